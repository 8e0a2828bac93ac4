// Stand-in for the SAP Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine and
// CrystalDecisions.Shared), which these machines cannot have. A "report" here is a plain text
// template: each {Nom} is a parameter, a form feed starts a new page. It is filled with the
// parameter values, then exported (PDF through PDFsharp, or text) or printed (that PDF, through
// CUPS's lp command).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CrystalDecisions.Shared;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.Shared
{
    /// <summary>Les formats d'export ; seuls PortableDocFormat et Text sont produits ici.</summary>
    public enum ExportFormatType
    {
        PortableDocFormat,
        WordForWindows,
        Excel,
        RichText,
        Text
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>Les options d'impression d'un état.</summary>
    public class PrintOptions
    {
        /// <summary>L'imprimante ; vide : l'imprimante par défaut.</summary>
        public string PrinterName { get; set; } = "";
    }

    /// <summary>Un état : un modèle texte chargé, ses paramètres, son export ou son impression.</summary>
    public class ReportDocument : IDisposable
    {
        private static readonly Regex parametre = new Regex(@"\{([^{}]+)\}");
        private string modele;
        private readonly Dictionary<string, object> valeurs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>Charge le modèle (texte UTF-8) ; ses {Nom} sont ses paramètres.</summary>
        public void Load(string filename)
        {
            modele = File.ReadAllText(filename, Encoding.UTF8);
            valeurs.Clear();
        }

        public void SetParameterValue(string name, object val)
        {
            if (!parametres().Contains(name, StringComparer.OrdinalIgnoreCase))
            {
                throw new ArgumentException("L'état n'a pas de paramètre « " + name + " ».", nameof(name));
            }
            valeurs[name] = val;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            string texte = remplir();
            if (formatType == ExportFormatType.Text)
            {
                File.WriteAllText(fileName, texte, new UTF8Encoding(false));
                return;
            }
            if (formatType != ExportFormatType.PortableDocFormat)
            {
                throw new NotSupportedException("Le format " + formatType + " n'est pas produit par ce moteur de remplacement.");
            }
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new Polices();
            }
            using (PdfDocument pdf = new PdfDocument())
            {
                XFont police = new XFont("DejaVu Sans", 10);
                foreach (string page in texte.Split('\f'))
                {
                    List<string> lignes = page.Replace("\r", "").Split('\n').ToList();
                    for (int debut = 0; debut == 0 || debut < lignes.Count; debut += 60)
                    {
                        using (XGraphics dessin = XGraphics.FromPdfPage(pdf.AddPage()))
                        {
                            for (int i = debut; i < Math.Min(debut + 60, lignes.Count); i++)
                            {
                                dessin.DrawString(lignes[i], police, XBrushes.Black, 50, 60 + (i - debut) * 12);
                            }
                        }
                    }
                }
                pdf.Save(fileName);
            }
        }

        /// <summary>
        /// Imprime l'état : son export PDF est remis à CUPS par la commande lp ; startPageN et
        /// endPageN à 0 : toutes les pages.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string pdf = Path.Combine(Path.GetTempPath(), "etat-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                ExportToDisk(ExportFormatType.PortableDocFormat, pdf);
                string arguments = (PrintOptions.PrinterName == "" ? "" : "-d \"" + PrintOptions.PrinterName + "\" ") + "-n " + Math.Max(1, nCopies)
                    + (collated ? " -o collate=true" : "") + (startPageN > 0 ? " -P " + startPageN + "-" + (endPageN > 0 ? endPageN.ToString() : "") : "") + " \"" + pdf + "\"";
                using (Process lp = Process.Start(new ProcessStartInfo("lp", arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true }))
                {
                    string erreur = lp.StandardError.ReadToEnd();
                    lp.WaitForExit();
                    if (lp.ExitCode != 0)
                    {
                        throw new InvalidOperationException("L'impression de l'état a échoué : " + erreur.Trim());
                    }
                }
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        public void Close()
        {
            modele = null;
        }

        public void Dispose()
        {
            Close();
        }

        private IEnumerable<string> parametres()
        {
            if (modele == null)
            {
                throw new InvalidOperationException("Aucun état n'est chargé.");
            }
            return parametre.Matches(modele).Cast<Match>().Select(m => m.Groups[1].Value).Distinct(StringComparer.OrdinalIgnoreCase);
        }

        private string remplir()
        {
            string manquant = parametres().FirstOrDefault(p => !valeurs.ContainsKey(p));
            if (manquant != null)
            {
                throw new InvalidOperationException("Il manque la valeur du paramètre « " + manquant + " ».");
            }
            return parametre.Replace(modele, m => Convert.ToString(valeurs[m.Groups[1].Value]));
        }

        /// <summary>Toute famille en DejaVu Sans (paquet Debian fonts-dejavu-core).</summary>
        private class Polices : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans", false, italic);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
            }
        }
    }
}
