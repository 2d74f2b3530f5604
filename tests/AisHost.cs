using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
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
                // Started on a thread of its own, as mono-service does, so that no ambient
                // transaction of the host's opening stays on the test thread.
                System.Threading.Thread start = new System.Threading.Thread(() => _host.OnStart(new string[0]));
                start.Start();
                start.Join();
                AppDomain.CurrentDomain.DomainUnload += (s, e) => _host.OnStop();
                AddUser();
            }
        }

        /// <summary>
        /// A connection to the database of the host's configuration.
        /// </summary>
        public static DBDatabase Open()
        {
            return new DBDatabase(PridalinConfigurationSection_Databases.GetDefaultConfig());
        }

        /// <summary>
        /// The branch 1, its department D1 and the user of the calls.
        /// </summary>
        private static void AddUser()
        {
            using (DBDatabase db = Open())
            {
                if (db.ExecuteDataTable("select usr_user_code from usr_users where usr_user_code = @user", new[] { "user" }, new object[] { User }, System.Data.CommandType.Text).Rows.Count > 0)
                    return;
                db.ExecuteNonQuery("insert into act_actors (act_actor_id, act_type_code) values (1, 'BRA')");
                db.ExecuteNonQuery("insert into act_branches (br_actor_id, br_short_code, br_display_name, br_culture_code, br_currency_code) values (1, 'BR1', 'Branche 1', 'fr-BE', 'EUR')");
                db.ExecuteNonQuery("insert into act_branches_departments (brdep_branch_id, brdep_department_code, brdep_l1, brdep_lx) values (1, 'D1', 'Dep 1', 'Dep 1')");
                db.ExecuteNonQuery("insert into usr_users (usr_user_code, usr_profil_code, usr_name, usr_culture_code, usr_action_code__fn, usr_action_code__fnr, usr_action_code__cs, usr_action_code__ct) values (@user, 'admin', 'Tester', 'fr-BE', 'A', 'A', 'A', 'A')", new[] { "user" }, new object[] { User });
                db.ExecuteNonQuery("insert into usr_users_branches_departments (usrbdep_user_code, usrbdep_branch_id, usrbdep_department_code) values (@user, 1, 'D1')", new[] { "user" }, new object[] { User });
            }
        }

        public static LanvoRo_CallResponse Call(params LanvoRo_Cmd[] cmds)
        {
            return Call(User, cmds);
        }

        public static LanvoRo_CallResponse Call(string uid, params LanvoRo_Cmd[] cmds)
        {
            EnsureStarted();
            return CallAt(Url, uid, cmds);
        }

        /// <summary>
        /// Calls the endpoint at the url with the commands.
        /// </summary>
        public static LanvoRo_CallResponse CallAt(string url, string uid, params LanvoRo_Cmd[] cmds)
        {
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
            ChannelFactory<IAisService> factory = new ChannelFactory<IAisService>(binding, new EndpointAddress(url));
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
        /// Starts the program as its users start it, under mono-service, from a copy of its folder
        /// whose configuration points at the database port and the endpoint given.
        /// </summary>
        public static Process StartService(string folder, int sqlPort, string url)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(bin, "*.dll"))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            File.Copy(Path.Combine(bin, "AisSrvServiceHost.exe"), Path.Combine(folder, "AisSrvServiceHost.exe"), true);
            File.WriteAllText(Path.Combine(folder, "AisSrvServiceHost.exe.config"), File.ReadAllText(Path.Combine(bin, "AisSrvServiceHost.exe.config"))
                .Replace("127.0.0.1,14330", "127.0.0.1," + sqlPort).Replace(Url, url));
            Process service = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:service.lock AisSrvServiceHost.exe") { WorkingDirectory = folder, UseShellExecute = false });
            WaitPort(new Uri(url).Port);
            return service;
        }

        /// <summary>
        /// Stops the service as its host system does, by SIGTERM.
        /// </summary>
        public static void StopService(Process service)
        {
            Process.Start("kill", "-TERM " + service.Id).WaitForExit();
            service.WaitForExit(30000);
        }

        public static void WaitPort(int port)
        {
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("Nothing listens on " + port);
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
