/*
 * Gathers fixed outside contact strings in one internal class: a product page, a support mailbox,
 * a video channel, a terms-of-use document and a remote maintenance page.
 */
namespace CALRITRA.Belraren.TAI
{
    internal static class Constants
    {
        public const string UrlListeRecherche = "https://www.editeur.example/les-applications/tai.html";

        public const string EmailSupport = "support@editeur.example";
        public const string UrlBelrarenYoutube = @"https://www.youtube.com/user/EditeurTV/videos";
        public const string UrlBelrarenCgu = "https://www.editeur.example/wp-content/uploads/2023/04/CG_Conditions_Generales_Utilisation_Solutions_On-premise_2022.pdf";
        public const string UrlBelrarenMaintenance = @"https://www.editeur.example/telemaintenance.html";
    }
}
