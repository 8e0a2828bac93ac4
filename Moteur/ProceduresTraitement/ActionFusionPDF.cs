using System;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Fusionne des documents PDF (nature 7) : les pages des sources, dans leur ordre, en un PDF
    /// destination. Chemins avec variables ; les sources, une par ligne, lignes vides ignorées.
    /// </summary>
    public class ActionFusionPDF : Action
    {
        public ActionFusionPDF()
        {
            Sources = "";
            Destination = "";
        }

        public override NatureAction Nature { get { return NatureAction.FusionPDF; } }
        /// <summary>Les chemins des PDF à fusionner, un par ligne.</summary>
        public string Sources { get; set; }
        public string Destination { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            string destination = document.Remplacer(Destination);
            using (PdfDocument fusion = new PdfDocument())
            {
                foreach (string ligne in Sources.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (ligne.Trim() == "")
                    {
                        continue;
                    }
                    using (PdfDocument source = PdfReader.Open(document.Remplacer(ligne.Trim()), PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in source.Pages)
                        {
                            fusion.AddPage(page);
                        }
                    }
                }
                if (fusion.PageCount == 0)
                {
                    throw new InvalidOperationException("Aucun document PDF à fusionner.");
                }
                fusion.Save(destination);
            }
            document.Informer("Fichier : " + destination);
        }
    }
}
