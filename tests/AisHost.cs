using System;
using System.ServiceModel;
using AisSrvServiceHost;
using LanvoRo;
using QuateNo.Service;

namespace Tests
{
    /// <summary>
    /// The program's own service, started once for all tests through OnStart as mono-service
    /// starts it, and a WCF client of its endpoint.
    /// </summary>
    public class AisHost : AisWinService
    {
        private static readonly object _lock = new object();
        private static AisHost _host;
        public const string Url = "http://127.0.0.1:8733/AisService/";
        public const string User = "tester";

        public static void EnsureStarted()
        {
            lock (_lock)
            {
                if (_host != null) return;
                _host = new AisHost();
                _host.OnStart(new string[0]);
                AppDomain.CurrentDomain.DomainUnload += (s, e) => _host.OnStop();
            }
        }

        public static LanvoRo_CallResponse Call(params LanvoRo_Cmd[] cmds)
        {
            return Call(User, cmds);
        }

        public static LanvoRo_CallResponse Call(string uid, params LanvoRo_Cmd[] cmds)
        {
            EnsureStarted();
            LanvoRo_CallRequest request = new LanvoRo_CallRequest()
            {
                header = new LanvoRo_Header() { uid = uid, env = new LanvoRo_Environment() { type = LanvoRoEnvironmentTypesEnum.TEST } },
                cmds = new LanvoRo_Cmds(),
                dataformat_response = LanvoRoExchangeFormatTypesEnum.DATASETBINARY
            };
            foreach (LanvoRo_Cmd cmd in cmds)
            {
                cmd.SerializeDataSet();
                request.cmds.Add(cmd);
            }
            BasicHttpBinding binding = new BasicHttpBinding() { MaxReceivedMessageSize = int.MaxValue, SendTimeout = TimeSpan.FromMinutes(5) };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            ChannelFactory<IAisService> factory = new ChannelFactory<IAisService>(binding, new EndpointAddress(Url));
            try
            {
                return factory.CreateChannel().Call(request);
            }
            finally
            {
                factory.Close();
            }
        }

        /// <summary>
        /// A command of the type with its op, name and xml parameter.
        /// </summary>
        public static LanvoRo_Cmd Cmd<T>(AisCommandTypesEnum type, LanvoRoCmdOperationTypesEnum op, string name, T xmlParam) where T : class
        {
            LanvoRo_Cmd cmd = new LanvoRo_Cmd(false, type, name ?? type.ToString(), op);
            if (xmlParam != null)
                cmd.SetXmlParam(xmlParam);
            return cmd;
        }
    }
}
