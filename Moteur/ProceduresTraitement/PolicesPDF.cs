using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using PdfSharp.Fonts;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Les polices des PDF écrits avec PDFsharp : sous Mono, PDFsharp 6 ne trouve pas de police
    /// lui-même. fc-match (fontconfig) donne le fichier TrueType de la famille et du style
    /// demandés, le gras et l'italique étant simulés si la police trouvée ne les a pas ; sans
    /// lui, DejaVu Sans (paquet Debian fonts-dejavu-core), en gras et en italique quand le
    /// fichier existe, sinon l'italique est simulé.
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
            // The fields of fc-match's answer: file, weight (bold: 200), slant (roman: 0).
            string[] police = chercher(familyName, bold, italic);
            int poids;
            if (police != null)
            {
                return new FontResolverInfo(police[0], bold && !(int.TryParse(police[1], out poids) && poids >= 200), italic && police[2] == "0");
            }
            string face = bold ? "DejaVuSans-Bold" : "DejaVuSans";
            string oblique = bold ? face + "Oblique" : face + "-Oblique";
            if (italic && File.Exists(chemin(oblique)))
            {
                return new FontResolverInfo(chemin(oblique));
            }
            return new FontResolverInfo(chemin(face), false, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        /// <summary>La réponse de fc-match pour la famille et le style ; null sans fontconfig ou sans fichier TrueType.</summary>
        private static string[] chercher(string famille, bool gras, bool italique)
        {
            string motif = Regex.Replace(famille.Replace("\"", ""), @"[\-:,]", @"\$0") + (gras ? ":bold" : "") + (italique ? ":italic" : "");
            ProcessStartInfo info = new ProcessStartInfo("fc-match", "-f \"%{file}|%{weight}|%{slant}\" \"" + motif + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true
            };
            try
            {
                using (Process processus = Process.Start(info))
                {
                    string[] police = processus.StandardOutput.ReadToEnd().Split('|');
                    processus.WaitForExit();
                    return police.Length == 3 && police[0].EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && File.Exists(police[0]) ? police : null;
                }
            }
            catch (Win32Exception)
            {
                return null;
            }
        }

        private static string chemin(string face)
        {
            return Path.Combine(dossier, face + ".ttf");
        }
    }
}
