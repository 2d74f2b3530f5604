using System.ServiceProcess;
using System.Configuration.Install;
using System.ComponentModel;

namespace AisSrvServiceHost
{
    /// <summary>
    /// Classe de la fonction AisWinServiceInstall
    /// </summary>
    [RunInstaller(true)]
    public class AisWinServiceInstall : Installer
    {
        /// <summary>Valeur de la classe AisWinServiceProcessInstaller</summary>
        private ServiceProcessInstaller AisWinServiceProcessInstaller;
        /// <summary>Valeur de la classe ServiceInstaller</summary>
        private ServiceInstaller AisWinServiceInstaller;

        private IContainer components = null;

        /// <summary>
        /// Fonction AisWinServiceInstall
        /// </summary>
        public AisWinServiceInstall()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Fonction Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.AisWinServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.AisWinServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // AisWinServiceProcessInstaller
            // 
            this.AisWinServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.AisWinServiceProcessInstaller.Password = null;
            this.AisWinServiceProcessInstaller.Username = null;
            // 
            // AisWinServiceInstaller
            // 
            this.AisWinServiceInstaller.Description = "Service BO Ais";
            this.AisWinServiceInstaller.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.AisWinServiceProcessInstaller});
            this.AisWinServiceInstaller.ServiceName = "AisWinService";
            //
            // AisWinServiceInstall
            //

            this.Installers.AddRange(
                new System.Configuration.Install.Installer[] {
                    this.AisWinServiceInstaller });
        }

        #endregion
    }
}
