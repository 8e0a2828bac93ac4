/*
 * Registers the service with the install tools as an automatically started service running under
 * LocalSystem. Its ServiceName matches Program.ServiceName, so the installed entry is the service
 * that Host runs.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CALRITRA.Belraren.TAI
{
    [RunInstaller(true)]
    public class HostInstaller : Installer
    {
        private IContainer components;
        private ServiceInstaller serviceInstaller;
        private ServiceProcessInstaller serviceProcessInstaller;

        public HostInstaller()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            serviceInstaller = new ServiceInstaller();
            serviceProcessInstaller = new ServiceProcessInstaller();
            serviceInstaller.Description = "Service serveur ";
            serviceInstaller.DisplayName = "Valvavik TAI - Server Service";
            serviceInstaller.ServiceName = "ValvavikTAI-ServerService";
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;
            Installers.AddRange(new System.Configuration.Install.Installer[] { serviceInstaller, serviceProcessInstaller });
        }
    }
}
