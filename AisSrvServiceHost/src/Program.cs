/*
 * Entry point that runs AisWinService in console mode when the process is interactive and under
 * the service controller otherwise. Logging goes through two NLog loggers named "error" and
 * "info", which are looked up again on every property access and fall back to a logger that
 * discards messages if the lookup throws. GetLogFileName checks that a named NLog target is a file
 * target, directly or inside a wrapper.
 */
using NLog;
using NLog.Targets;
using System;
using System.ServiceProcess;

namespace AisSrvServiceHost
{
    static class Program
    {
        public static Logger Logger_Err 
        {
            get { return GetLogger("error"); }
        }

        public static Logger Logger_Info
        {
            get { return GetLogger("info"); }
        }

        /// <summary>
        /// Returning the null logger means a failed lookup never throws into the callers' own catch
        /// blocks.
        /// </summary>
        private static Logger GetLogger(string name)
        {
            try
            {
                return LogManager.GetLogger(name);
            }
            catch
            {
                return LogManager.CreateNullLogger();
            }
        }

        static void Main(string[] args)
        {
            try
            {
                // When launched from a desktop session, UserInteractive is true and the service
                // runs in the console. Under the service controller it is false.
                if (Environment.UserInteractive)
                {
                    Program.Logger_Info.Info("Démmarage de la console");

                    var hostConsole = new AisWinService();
                    hostConsole.StartInConsoleMode(args);

                    Program.Logger_Info.Info("Arrêt de la console");
                }
                else
                {
                    Program.Logger_Info.Info("Démmarage du service");

                    ServiceBase[] ServicesToRun;
                    ServicesToRun = new ServiceBase[] 
                { 
                    new AisWinService()
                };
                    // Blocks until the service stops, so the stop message below is logged only
                    // afterwards.
                    ServiceBase.Run(ServicesToRun);

                    Program.Logger_Info.Info("Arrêt du service");
                }
            }
            catch(Exception ex)
            {
                // Any exception escaping startup is logged and swallowed, so Main returns
                // normally.
                Program.Logger_Err.FatalException(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// Checks that the specified target exists and is a file target
        /// </summary>
        /// <param name="targetName"></param>
        /// <returns></returns>
        static string GetLogFileName(string targetName)
        {
            string logFileName = null;

            //  Look up the specificed target name
            Target target;
            target = LogManager.Configuration.FindTargetByName(targetName);

            //  Check if target found
            if (target == null)
            {
                throw new Exception("Could not find target named: " + targetName);
            }

            FileTarget fileTarget = null;

            //  Check if the requested target is a file target
            //  Unwrap if wrapper target (such as BufferingTargetWrapper)
            NLog.Targets.Wrappers.WrapperTargetBase wrapperTarget
                                = target as NLog.Targets.Wrappers.WrapperTargetBase;

            // Only one level of wrapping is unwrapped. A wrapper around another wrapper fails the
            // FileTarget check below and throws.
            if (wrapperTarget == null)
            {
                fileTarget = target as NLog.Targets.FileTarget;
            }
            else
            {
                fileTarget = wrapperTarget.WrappedTarget as NLog.Targets.FileTarget;
            }

            if (fileTarget == null)
            {
                throw new Exception("Could not get a FileTarget from " + target.GetType());
            }

            return logFileName;
        }
    }
}
