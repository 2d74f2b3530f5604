/*
 * Hosts the AisServiceHost communication host either as a Windows service or, when RunFromService
 * is false, as a console program that waits for keys. Start first loads three configuration
 * sections into ConfigurationParams.Instance and creates and opens the host only if all three
 * load. The host's Restart event and the console R key both lead to Restart, which closes the host
 * through OnStop. It then either runs cmd.exe to stop and start the installed service or launches
 * a new copy of the executable and exits this one. _serviceHost is the state shared by Start,
 * CloseServiceHost and the Restart handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using QuateNo.Service;
using System.Management;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using LanvoRo;

namespace AisSrvServiceHost
{
    public class AisWinService : ServiceBase
    {
         /// <summary>
         /// Fonction de la variable RunFromService
         /// </summary>
        private bool RunFromService { get; set; }

        /// <summary>
        /// Stays null when configuration loading fails, and CloseServiceHost then returns at once.
        /// </summary>
        private AisServiceHost _serviceHost = null;

        private string[] _initialArgs = null;

        private IContainer components = null;

        public AisWinService()
        {
            InitializeComponent();

            this.RunFromService = true;
        }

        private bool IsPortAvailable(Int32 portNumber)
        {
            return true;
        }

        /// <summary>
        /// Exceptions are logged as Fatal and not rethrown, so the caller carries on as though
        /// start returned normally. In console mode this call does not return until Q ends the key
        /// loop in Start.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                _initialArgs = args;
                Program.Logger_Info.Info("Starting AisService...");

                base.OnStart(args);
                this.Start();
            }
            catch (System.Exception ex)
            {
                Program.Logger_Err.Fatal(ex.ToString(), ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Program.Logger_Info.Info("Stopping AisService...");
                this.CloseServiceHost();                
                base.OnStop();
                Program.Logger_Info.Info("AisService stopped.");
            }
            catch (Exception ex)
            {
                Program.Logger_Err.Fatal(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// The host is closed through OnStop before the relaunch, so the old host is fully Closed
        /// before a new process or service start takes over.
        /// </summary>
        private void Restart()
        {
            try
            {
                Program.Logger_Info.Info("Restarting AisService...");
                OnStop();
                if (this.RunFromService)
                {
                    this.RestartService();
                }
                else
                {
                    this.RestartConsole();
                }
            }
            catch (Exception ex)
            {
               Program.Logger_Err.Fatal(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// OnStop runs only after OnStart returns, which in console mode happens when Q is pressed
        /// or startup fails.
        /// </summary>
        internal void StartInConsoleMode(string[] args)
        {
            this.RunFromService = false;
            this.OnStart(args);
            this.OnStop();
        }

        /// <summary>
        /// Finds the Windows service whose ProcessId matches this process through WMI. First throws
        /// when no service matches, for example when running as a console, and the catch in
        /// RestartService logs that.
        /// </summary>
        private string GetServiceName()
        {
            var currentProcess = Process.GetCurrentProcess();
            int processId = currentProcess.Id;
            var query = "SELECT * FROM Win32_Service where ProcessId = " + processId;
            var searcher = new ManagementObjectSearcher(query);
            var results = searcher.Get();
            var queryResult = results.Cast<ManagementBaseObject>().First();
            var serviceName = (string)queryResult["Name"];
            return serviceName;
        }

        private void RestartConsole()
        {
            try
            {
                Thread.Sleep(TimeSpan.FromSeconds(3));
                var executableName = Assembly.GetEntryAssembly().Location;
                Process.Start(executableName);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
               Program.Logger_Err.Fatal(ex.ToString(), ex);
            }
        }

        private void RestartService()
        {
            try
            {
                Program.Logger_Info.Info("Restarting service...");
                Thread.Sleep(TimeSpan.FromSeconds(2));

                var serviceName = this.GetServiceName();
                // Removes double quotes and percent signs so the name cannot close the quoted
                // argument or start a %variable% expansion in cmd.
                if (serviceName != null)
                    serviceName = serviceName.Replace("\"", string.Empty).Replace("%", string.Empty);
                // With "&&", net start runs only if net stop succeeds. cmd.exe runs in its own
                // process, so it can go on to net start after net stop has ended this service.
                var cmd = string.Format("/C net stop \"{0}\" && net start \"{0}\"", serviceName);

                Program.Logger_Info.Info(string.Format("Restarting service, command arguments {0}", cmd));

                var process = new Process();
                var startInfo = new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    FileName = "cmd.exe",
                    Arguments = cmd,
                    LoadUserProfile = false,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                };

                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                Program.Logger_Err.Fatal(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// When any configuration section fails, no host is created and the method returns after
        /// the console message, in service mode as well.
        /// </summary>
        private void Start()
        {
            List<string> erreursConfigs = loadParams();

            if (erreursConfigs.Count > 0)
                Console.WriteLine("Errors occurs while reading configuration files.");
            else
            {
                // No base addresses are passed here, so the count check below handles a host that
                // ends up with none.
                this._serviceHost = new AisServiceHost(typeof(AisService), new Uri[] { });
                _serviceHost.Restart += new AisServiceHost.RestartEventHandler(_host_Restart);

                if (this._serviceHost.BaseAddresses.Count > 0)
                {
                    string databaseFilePath = "";
                    string initialCatalog = "";
                    try
                    {
                        DatabaseConfiguration defaultConnection = PridalinConfigurationSection_Databases.GetDefaultConfig();
                        // The path is the value of the first ';' segment and the catalog is the
                        // value of the second. For "Data Source=C:\\db;Initial Catalog=Main" this
                        // gives "C:\db" and "Main". A missing segment or '=' throws, and the empty
                        // catch leaves both as "", which only affects the console title.
                        databaseFilePath = defaultConnection.connectionstring.Split(';')[0].Split('=')[1].Replace("\\\\", "\\");
                        initialCatalog = defaultConnection.connectionstring.Split(';')[1].Split('=')[1];
                    }
                    catch
                    {
                    }

                    if (!RunFromService)
                    {
                        Console.Title = string.Format("{0} - {1} - {2}", this._serviceHost.BaseAddresses[0].AbsoluteUri, databaseFilePath, initialCatalog);
                    }
                }

                this._serviceHost.Open();

                if (!RunFromService)
                {
                    Console.WriteLine("AisService started, press Q key to stop it, R key to restart it.");

                    // ReadKey blocks until a key is pressed. Q leaves the loop, R restarts, and
                    // every other key is ignored. After a console restart, Environment.Exit ends
                    // the process, so the loop continues only if the restart failed.
                    while (true)
                    {
                        ConsoleKeyInfo key = Console.ReadKey();
                        var keyName = key.KeyChar.ToString();

                        if (keyName.Equals("Q", StringComparison.InvariantCultureIgnoreCase))
                        {
                            break;
                        }
                        else if (keyName.Equals("R", StringComparison.InvariantCultureIgnoreCase))
                        {
                            this.Restart();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The message is logged only when it is non-empty and the logger exists, but the restart
        /// runs in every case.
        /// </summary>
        private void _host_Restart(object sender, AisServiceHost.RestartEventArgs e)
        {
            if (e != null && !string.IsNullOrEmpty(e.Message))
            {
                if (Program.Logger_Info != null)
                {
                    Program.Logger_Info.Info(e.Message);
                }
            }

            this.Restart();
        }

        private void CloseServiceHost()
        {
            if (_serviceHost == null)
                return;

            // A Faulted host is aborted rather than closed, because WCF's Close throws on a
            // faulted communication object. A host that is Closing or Closed is left alone.
            switch (_serviceHost.State)
            {
                case CommunicationState.Closing:
                case CommunicationState.Closed:
                    break;

                case CommunicationState.Faulted:
                    this._serviceHost.Abort();
                    break;

                default:
                    this._serviceHost.Close();
                    break;
            }

            // Unsubscribing means a Restart event raised during or after shutdown no longer
            // reaches this instance.
            _serviceHost.Restart -= new AisServiceHost.RestartEventHandler(_host_Restart);

            // Polls every 20 ms with no timeout, so a host that never reaches Closed blocks the
            // stop indefinitely.
            while (this._serviceHost.State != CommunicationState.Closed)
            {
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Each section is loaded in its own try, so one failure does not stop the others from
        /// loading and every error is collected. A non-empty result makes Start skip hosting.
        /// </summary>
        private List<string> loadParams()
        {
            List<string> listErreursConfigs = new List<string>();

            /// Chargement Configurations
            // Config Paths
            try
            {
                ConfigurationParams.Instance.ConfigPaths = PridalinConfigurationSection_Paths.GetConfig("AisConfiguration_Paths");
            }
            catch (System.Exception ex)
            {
                listErreursConfigs.Add("Config Paths - " + ex.Message);
            }

            // Config Commands
            try
            {
                ConfigurationParams.Instance.ConfigCommands = PridalinConfigurationSection_Commands.GetConfig("AisConfiguration_Commands");
            }
            catch (System.Exception ex)
            {
                listErreursConfigs.Add("Config Commands - " + ex.Message);
            }

            // Config Databases
            try
            {
                ConfigurationParams.Instance.ConfigDatabases = PridalinConfigurationSection_Databases.GetConfig("AisConfiguration_Databases");
            }
            catch (System.Exception ex)
            {
                listErreursConfigs.Add("Config Databases - " + ex.Message);
            }

            foreach (var err in listErreursConfigs)
                Program.Logger_Err.Fatal(err);

            return listErreursConfigs;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // AisWinService
            // 
            this.ServiceName = "AisWinService";
        }
        #endregion
    }
}
