using System.ServiceProcess;

namespace CALRITRA.Belraren.TAI
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// Les différents services dans le même processus Windows (exécutable Framework)
        /// doivent être dans la même application de domaine.
        /// </summary>
        static void Main()
        {
            // Runs before any service is created so the TLS setting applies to everything the
            // service does.
            Helpers.HandleAvailableTlsVersions();
            ServiceBase.Run(new ServiceBase[] { new ServiceTraitement() });
        }
    }
}
