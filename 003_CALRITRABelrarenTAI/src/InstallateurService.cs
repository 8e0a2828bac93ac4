/*
 * Registers the print-job processing service with Windows at install time. InitializeComponent
 * sets up a process installer running as LocalSystem and a service installer set to start
 * automatically. Install can switch the account to a named user from the install command line
 * before the base installer writes the registration.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CALRITRA.Belraren.TAI
{
    [System.ComponentModel.RunInstaller(true)]
    public class InstallateurService : Installer
    {
        private System.ComponentModel.IContainer components;
        private ServiceProcessInstaller processusInstallationServices;
        private ServiceInstaller installateurServiceTraitement;

        private ServiceController serviceController1;

        public InstallateurService()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A non-blank utilisateur parameter makes the service run under that user account. A
        /// password is copied only when a password parameter is also present; otherwise Password
        /// stays null.
        /// </summary>
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            // Lecture des paramètres de la ligne de commande

            if (this.Context.Parameters.ContainsKey("utilisateur") && this.Context.Parameters["utilisateur"].Trim() != "")
            {
                this.processusInstallationServices.Account = System.ServiceProcess.ServiceAccount.User;
                this.processusInstallationServices.Username = this.Context.Parameters["utilisateur"];

                if (this.Context.Parameters.ContainsKey("motpasse"))
                {
                    this.processusInstallationServices.Password = this.Context.Parameters["motPasse"];
                }
            }

            // Installation

            base.Install(stateSaver);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.processusInstallationServices = new ServiceProcessInstaller();
            this.installateurServiceTraitement = new ServiceInstaller();
            this.serviceController1 = new ServiceController();

            this.processusInstallationServices.Account = ServiceAccount.LocalSystem;
            this.processusInstallationServices.Password = null;
            this.processusInstallationServices.Username = null;

            this.installateurServiceTraitement.Description = "Service de traitement des travaux d'impression";
            this.installateurServiceTraitement.DisplayName = "Valvavik TAI - Service de traitement";
            this.installateurServiceTraitement.ServiceName = "ValvavikTAI-ST";
            this.installateurServiceTraitement.StartType = ServiceStartMode.Automatic;

            this.Installers.AddRange(new Installer[]{this.processusInstallationServices, this.installateurServiceTraitement});
        }
    }
}
