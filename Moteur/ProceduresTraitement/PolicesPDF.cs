using System.IO;
using PdfSharp.Fonts;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Les polices des PDF écrits avec PDFsharp : sous Mono, PDFsharp 6 ne trouve pas de police
    /// lui-même. Toute famille est rendue en DejaVu Sans (paquet Debian fonts-dejavu-core), en
    /// gras et en italique quand le fichier existe, sinon l'italique est simulé.
    /// </summary>
    internal class PolicesPDF : IFontResolver
    {
        private const string dossier = "/usr/share/fonts/truetype/dejavu";
        private static readonly object verrou = new object();
        private static bool installees;

        /// <summary>Installe ces polices dans PDFsharp, une seule fois, avant tout usage d'une police.</summary>
        internal static void Installer()
        {
            lock (verrou)
            {
                if (!installees)
                {
                    GlobalFontSettings.FontResolver = new PolicesPDF();
                    installees = true;
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string face = bold ? "DejaVuSans-Bold" : "DejaVuSans";
            string oblique = bold ? face + "Oblique" : face + "-Oblique";
            if (italic && File.Exists(chemin(oblique)))
            {
                return new FontResolverInfo(oblique);
            }
            return new FontResolverInfo(face, false, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(chemin(faceName));
        }

        private static string chemin(string face)
        {
            return Path.Combine(dossier, face + ".ttf");
        }
    }
}
