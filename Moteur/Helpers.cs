using System.Net;

namespace CALRITRA.Belraren.TAI
{
    public static class Helpers
    {
        /// <summary>Autorise les versions récentes de TLS pour toutes les connexions du programme.</summary>
        public static void HandleAvailableTlsVersions()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }
    }
}
