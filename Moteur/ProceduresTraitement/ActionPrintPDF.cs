using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>La mise à l'échelle des pages d'un PDF imprimé, dans l'ordre de la liste du concepteur.</summary>
    public enum PrintPDFPageScaling
    {
        /// <summary>Aucune : la page à sa taille.</summary>
        None = 0,
        /// <summary>Ajuster à la zone d'impression (agrandir ou réduire).</summary>
        FitToPrintableArea = 1,
        /// <summary>Réduire à la zone d'impression, seulement si la page la dépasse.</summary>
        ShrinkToPrintableArea = 2
    }

    /// <summary>
    /// Imprime des documents PDF (nature 10) : chaque fichier que le chemin désigne (variables,
    /// et jokers * et ? dans le nom du fichier), ouvert avec le mot de passe s'il est protégé,
    /// ses tampons posés dans leur ordre (leurs pages sont celles du fichier), copié en clair
    /// dans un fichier temporaire et remis au système d'impression avec les pages choisies, la
    /// mise à l'échelle et la rotation automatique (options de CUPS).
    /// </summary>
    public class ActionPrintPDF : Action
    {
        public ActionPrintPDF()
        {
            Stamps = new List<Tampon>();
            PDFFileName = "";
            UserPassword = "";
            PrinterName = "";
            PrintRanges = "";
        }

        public override NatureAction Nature { get { return NatureAction.ActionPrintPDF; } }
        public List<Tampon> Stamps { get; set; }
        /// <summary>Le chemin du ou des fichiers PDF, avec variables et jokers dans le nom du fichier.</summary>
        public string PDFFileName { get; set; }
        /// <summary>Le mot de passe (avec variables) des fichiers protégés, "" : aucun.</summary>
        public string UserPassword { get; set; }
        public PrintPDFPageScaling PageScaling { get; set; }
        /// <summary>Tourner et centrer chaque page selon l'orientation du papier.</summary>
        public bool AutoRotate { get; set; }
        /// <summary>Une imprimante installée, "" : à demander à l'utilisateur, ou {Variable} (de type Imprimante).</summary>
        public string PrinterName { get; set; }
        /// <summary>
        /// Les réglages du pilote (DEVMODE) capturés sous Windows pour l'imprimante nommée, null :
        /// ceux par défaut. Ils sont gardés dans la définition mais pas appliqués ici : CUPS ne lit
        /// pas un DEVMODE Windows.
        /// </summary>
        public byte[] DevMode { get; set; }
        public bool PrintFirstPage { get; set; }
        /// <summary>Les pages qui ne sont ni la première ni la dernière.</summary>
        public bool PrintOtherPages { get; set; }
        public bool PrintLastPage { get; set; }
        /// <summary>Numéros et plages de pages de chaque fichier séparés par des virgules, par exemple « 1-3,7,9-12 ».</summary>
        public string PrintRanges { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            List<string> fichiers = Fichiers(document.Remplacer(PDFFileName));
            string imprimante = Impression.Imprimante(document, PrinterName, String.Join(", ", fichiers));
            string motDePasse = document.Remplacer(UserPassword);
            string[] options =
            {
                "print-scaling=" + (PageScaling == PrintPDFPageScaling.FitToPrintableArea ? "fit" : PageScaling == PrintPDFPageScaling.ShrinkToPrintableArea ? "auto-fit" : "none"),
                "pdftopdfAutoRotate=" + (AutoRotate ? "true" : "false")
            };
            foreach (string chemin in fichiers)
            {
                string fichier = Impression.FichierTemporaire();
                List<int> pages;
                int nombrePages;
                using (PdfDocument pdf = new PdfDocument())
                {
                    // Opened for import, which the user password allows (modifying needs the owner
                    // password): its pages are copied into a new document, which is not encrypted.
                    using (PdfDocument source = motDePasse == "" ? PdfReader.Open(chemin, PdfDocumentOpenMode.Import) : PdfReader.Open(chemin, motDePasse, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in source.Pages)
                        {
                            pdf.AddPage(page);
                        }
                    }
                    nombrePages = pdf.PageCount;
                    pages = Impression.PagesChoisies(PrintFirstPage, PrintOtherPages, PrintLastPage, PrintRanges, nombrePages);
                    if (pages.Count == 0)
                    {
                        document.Informer("Aucune page à imprimer : " + chemin);
                        continue;
                    }
                    Tampon.Appliquer(pdf, Stamps, document.Remplacer);
                    pdf.Save(fichier);
                }
                Impression.Imprimer(document, fichier, imprimante, Path.GetFileName(chemin), chemin, pages, nombrePages, options);
            }
        }

        /// <summary>
        /// Les fichiers que le chemin désigne : lui-même, ou avec des jokers (* et ?) dans le nom
        /// du fichier, ceux du dossier qui y répondent, dans l'ordre de leur nom. Lève une
        /// exception si aucun fichier n'existe.
        /// </summary>
        public static List<string> Fichiers(string chemin)
        {
            int separateur = chemin.LastIndexOfAny(new char[] { '/', '\\' });
            string motif = chemin.Substring(separateur + 1);
            List<string> fichiers = new List<string>();
            if (motif.IndexOfAny(new char[] { '*', '?' }) < 0)
            {
                if (File.Exists(chemin))
                {
                    fichiers.Add(chemin);
                }
            }
            else
            {
                string dossier = separateur < 0 ? "." : chemin.Substring(0, separateur + 1);
                if (Directory.Exists(dossier))
                {
                    fichiers.AddRange(Directory.GetFiles(dossier, motif).OrderBy(f => f, StringComparer.OrdinalIgnoreCase));
                }
            }
            if (fichiers.Count == 0)
            {
                throw new FileNotFoundException("Aucun fichier PDF « " + chemin + " ».", chemin);
            }
            return fichiers;
        }
    }
}
