using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Tamponne un PDF (nature 15) : pose les tampons, dans leur ordre, sur les pages du PDF
    /// source et écrit le PDF destination (un fichier, ou un dossier existant où il garde le nom
    /// de la source). Chemins avec variables. SilentlyFail : un échec est seulement signalé.
    /// </summary>
    public class ActionTamponnerPDF : Action
    {
        public ActionTamponnerPDF()
        {
            Source = "";
            Destination = "";
            Tampons = new List<Tampon>();
        }

        public override NatureAction Nature { get { return NatureAction.TamponnerPDF; } }
        public string Source { get; set; }
        public string Destination { get; set; }
        /// <summary>Ne pas lever d'erreur : un échec est signalé et l'étape réussit.</summary>
        public bool SilentlyFail { get; set; }
        public List<Tampon> Tampons { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            try
            {
                string source = document.Remplacer(Source);
                string destination = document.Remplacer(Destination);
                if (Directory.Exists(destination))
                {
                    destination = Path.Combine(destination, Path.GetFileName(source));
                }
                using (PdfDocument pdf = PdfReader.Open(source, PdfDocumentOpenMode.Modify))
                {
                    Tampon.Appliquer(pdf, Tampons, document.Remplacer);
                    pdf.Save(destination);
                }
                document.Informer("Fichier : " + destination);
            }
            catch (Exception exception) when (SilentlyFail && !(exception is OutOfMemoryException))
            {
                document.Informer("Echec ignoré du tamponnage : " + exception.Message);
            }
        }
    }
}
