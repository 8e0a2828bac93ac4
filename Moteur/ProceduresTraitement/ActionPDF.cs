using System;
using CALRITRA.Belraren.TAI.TravauxImpression;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Génère un document PDF (nature 0) : les pages du document, à la destination (avec variables).</summary>
    public class ActionPDF : Action
    {
        private const int EMR_SETTEXTALIGN = 22;
        private const int EMR_EXTCREATEFONTINDIRECTW = 82;

        public ActionPDF()
        {
            Destination = "";
        }

        public override NatureAction Nature { get { return NatureAction.PDF; } }
        /// <summary>Le chemin du fichier PDF à écrire.</summary>
        public string Destination { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            string destination = document.Remplacer(Destination);
            PolicesPDF.Installer();
            using (PdfDocument pdf = new PdfDocument())
            {
                pdf.Info.Title = document.Travail.Nom;
                foreach (Page page in document.Pages())
                {
                    DessinerPage(pdf.AddPage(), page);
                }
                pdf.Save(destination);
            }
            document.Informer("Fichier : " + destination);
        }

        /// <summary>
        /// Dessine une page EMF sur une page PDF, à la taille de son cadre (rclFrame, en 0,01 mm).
        /// Les pages sont dessinées ici ainsi : la libgdiplus de Mono ne joue pas les textes EMF
        /// (EMR_EXTTEXTOUTW), et sur l'exemple elle ne dessine pas non plus ses graphismes ; la page
        /// PDF n'a donc que ses sorties de texte, écrites en texte PDF, à leur position (unités
        /// logiques MM_TEXT, les pixels du périphérique, mises à l'échelle par szlMillimeters /
        /// szlDevice), avec la hauteur, la graisse et l'alignement de la première police et du
        /// premier alignement du métafichier.
        /// </summary>
        internal static void DessinerPage(PdfPage feuille, Page page)
        {
            byte[] emf = page.Donnees;
            double gauche = BitConverter.ToInt32(emf, 24) / 100.0;
            double haut = BitConverter.ToInt32(emf, 28) / 100.0;
            double mmX = BitConverter.ToInt32(emf, 80) / (double)BitConverter.ToInt32(emf, 72);
            double mmY = BitConverter.ToInt32(emf, 84) / (double)BitConverter.ToInt32(emf, 76);
            feuille.Width = XUnit.FromMillimeter(BitConverter.ToInt32(emf, 32) / 100.0 - gauche);
            feuille.Height = XUnit.FromMillimeter(BitConverter.ToInt32(emf, 36) / 100.0 - haut);

            int hauteur = 0, graisse = 400, alignement = -1;
            bool italique = false;
            for (int debut = 0; debut + 8 <= emf.Length;)
            {
                int type = BitConverter.ToInt32(emf, debut);
                int taille = BitConverter.ToInt32(emf, debut + 4);
                if (taille < 8 || debut + taille > emf.Length)
                {
                    break;
                }
                if (type == EMR_EXTCREATEFONTINDIRECTW && hauteur == 0 && taille >= 40)
                {
                    // LOGFONTW after ihFont: lfHeight, then lfWeight at +16 and lfItalic at +20.
                    hauteur = Math.Abs(BitConverter.ToInt32(emf, debut + 12));
                    graisse = BitConverter.ToInt32(emf, debut + 28);
                    italique = emf[debut + 32] != 0;
                }
                else if (type == EMR_SETTEXTALIGN && alignement < 0)
                {
                    alignement = BitConverter.ToInt32(emf, debut + 8);
                }
                debut += taille;
            }
            alignement = Math.Max(alignement, 0);
            XStringFormat format = new XStringFormat
            {
                Alignment = (alignement & 6) == 6 ? XStringAlignment.Center : (alignement & 2) != 0 ? XStringAlignment.Far : XStringAlignment.Near,
                LineAlignment = (alignement & 24) == 24 ? XLineAlignment.BaseLine : (alignement & 8) != 0 ? XLineAlignment.Far : XLineAlignment.Near
            };
            XFontStyleEx style = (graisse >= 600 ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (italique ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            XFont police = new XFont("DejaVu Sans", hauteur == 0 ? 10 : XUnit.FromMillimeter(hauteur * mmY).Point, style);
            using (XGraphics graphique = XGraphics.FromPdfPage(feuille))
            {
                foreach (SortieTexte sortie in page.SortiesTextes)
                {
                    graphique.DrawString(sortie.Texte, police, XBrushes.Black,
                        XUnit.FromMillimeter(sortie.X * mmX - gauche).Point, XUnit.FromMillimeter(sortie.Y * mmY - haut).Point, format);
                }
            }
        }
    }
}
