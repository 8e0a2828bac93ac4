using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Les formats d'export d'un état Crystal Reports.</summary>
    public enum FormatExportCrystalReports
    {
        PDF,
        Word,
        Excel,
        RTF,
        Texte
    }

    /// <summary>
    /// Imprime ou exporte un état Crystal Reports (nature 9) : le fichier de l'état, ses paramètres
    /// pris dans les variables, puis l'export dans un format à la destination, ou l'impression.
    /// </summary>
    public class ActionCrystalReports : Action
    {
        public override NatureAction Nature { get { return NatureAction.CrystalReports; } }
        /// <summary>Le fichier de l'état (.rpt).</summary>
        public string Etat { get; set; } = "";
        /// <summary>Les paramètres de l'état, un « Nom=Valeur » par ligne (valeurs avec variables).</summary>
        public string Parametres { get; set; } = "";
        /// <summary>Imprimer l'état, sinon l'exporter.</summary>
        public bool Imprimer { get; set; }
        public FormatExportCrystalReports FormatExport { get; set; }
        /// <summary>Le chemin du fichier exporté.</summary>
        public string Destination { get; set; } = "";
        /// <summary>L'imprimante ; vide : l'imprimante par défaut.</summary>
        public string Imprimante { get; set; } = "";
        public short Copies { get; set; } = 1;

        public override void Executer(DocumentEnCours document)
        {
            // Le moteur de remplacement de stubs/ écrit ses PDF avec PDFsharp, dont les polices ne
            // se fixent qu'une fois : celles du moteur sont installées d'abord.
            PolicesPDF.Installer();
            using (ReportDocument etat = new ReportDocument())
            {
                etat.Load(document.Remplacer(Etat));
                foreach (KeyValuePair<string, string> parametre in ClientServiceDocuments.Paires(document, Parametres))
                {
                    etat.SetParameterValue(parametre.Key, parametre.Value);
                }
                if (Imprimer)
                {
                    etat.PrintOptions.PrinterName = document.Remplacer(Imprimante);
                    etat.PrintToPrinter(Copies, true, 0, 0);
                    document.Informer("Imprimante : " + (etat.PrintOptions.PrinterName == "" ? "(par défaut)" : etat.PrintOptions.PrinterName));
                }
                else
                {
                    string destination = document.Remplacer(Destination);
                    etat.ExportToDisk(FormatExport == FormatExportCrystalReports.PDF ? ExportFormatType.PortableDocFormat
                        : FormatExport == FormatExportCrystalReports.Word ? ExportFormatType.WordForWindows
                        : FormatExport == FormatExportCrystalReports.Excel ? ExportFormatType.Excel
                        : FormatExport == FormatExportCrystalReports.RTF ? ExportFormatType.RichText : ExportFormatType.Text, destination);
                    document.Informer("Fichier : " + destination);
                }
            }
        }
    }
}
