using System;
using System.Collections.Generic;
using CALRITRA.Belraren.TAI.TravauxImpression;
using PdfSharp.Pdf;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Imprime le document (nature 3) : ses pages choisies, avec les tampons, sur l'imprimante.
    /// Les pages du document sont dessinées en PDF comme l'étape PDF les dessine (ActionPDF), les
    /// tampons y sont posés dans leur ordre (leurs pages sont celles du document), puis ce PDF
    /// est remis au système d'impression avec les pages choisies (Impression).
    /// </summary>
    public class ActionImprimer : Action
    {
        public ActionImprimer()
        {
            Tampons = new List<Tampon>();
            NomImprimante = "";
            Pages = "";
        }

        public override NatureAction Nature { get { return NatureAction.Imprimer; } }
        public List<Tampon> Tampons { get; set; }
        /// <summary>Une imprimante installée, "" : à demander à l'utilisateur, ou {Variable} (de type Chaine).</summary>
        public string NomImprimante { get; set; }
        /// <summary>
        /// Les réglages du pilote (DEVMODE) capturés sous Windows pour l'imprimante nommée, null :
        /// ceux par défaut. Ils sont gardés dans la définition mais pas appliqués ici : CUPS ne lit
        /// pas un DEVMODE Windows.
        /// </summary>
        public byte[] DevMode { get; set; }
        public bool PremierePage { get; set; }
        /// <summary>Les pages qui ne sont ni la première ni la dernière.</summary>
        public bool AutresPages { get; set; }
        public bool DernierePage { get; set; }
        /// <summary>Numéros et plages de pages du document séparés par des virgules, par exemple « 2,5-9,1 ».</summary>
        public string Pages { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            List<Page> pages = document.Pages();
            List<int> choisies = Impression.PagesChoisies(PremierePage, AutresPages, DernierePage, Pages, pages.Count);
            string quoi = "le document (pages " + document.PageDe + " à " + document.PageA + " du travail « " + document.Travail.Nom + " »)";
            if (choisies.Count == 0)
            {
                document.Informer("Aucune page à imprimer : " + quoi);
                return;
            }
            string imprimante = Impression.Imprimante(document, NomImprimante, quoi);
            string fichier = Impression.FichierTemporaire();
            PolicesPDF.Installer();
            using (PdfDocument pdf = new PdfDocument())
            {
                pdf.Info.Title = document.Travail.Nom;
                foreach (Page page in pages)
                {
                    ActionPDF.DessinerPage(pdf.AddPage(), page);
                }
                Tampon.Appliquer(pdf, Tampons, document.Remplacer);
                pdf.Save(fichier);
            }
            Impression.Imprimer(document, fichier, imprimante, document.Travail.Nom, quoi, choisies, pages.Count, new string[0]);
        }
    }
}
