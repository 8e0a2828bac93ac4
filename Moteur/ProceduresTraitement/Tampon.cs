using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Le rendu du texte d'un tampon, dans l'ordre de la liste du concepteur.</summary>
    public enum TamponStyleTexte
    {
        Normal,
        Contour,
        ContourEtRemplissage
    }

    /// <summary>Le style de la police du texte d'un tampon.</summary>
    [Flags]
    public enum TamponStylePolice
    {
        Aucun = 0,
        Gras = 1,
        Italique = 2,
        Souligne = 4,
        Barre = 8
    }

    /// <summary>
    /// Un tampon : une image et/ou un texte (avec variables) posés sur des pages choisies, en
    /// premier plan ou en arrière-plan. Positions et tailles en centièmes de centimètre depuis
    /// le coin haut gauche, orientation en degrés (sens inverse des aiguilles d'une montre),
    /// couleurs en ARGB ; une couleur de fond transparente ne dessine pas de fond.
    /// </summary>
    public class Tampon : ICloneable
    {
        public Tampon()
        {
            Pages = "";
            Image = "";
            Texte = "";
            TextePolice = "Arial";
            TexteTaillePolice = 12;
            TexteCouleur = unchecked((int)0xFF000000);
        }

        public bool PremierePage { get; set; }
        public bool DernierePage { get; set; }
        public bool PagesImpaires { get; set; }
        public bool PagesPaires { get; set; }
        /// <summary>Numéros et plages de pages séparés par des virgules, par exemple « 1,3-5 » ou « 4- ».</summary>
        public string Pages { get; set; }
        /// <summary>Sur le contenu de la page, sinon dessous.</summary>
        public bool PremierPlan { get; set; }
        /// <summary>Le chemin du fichier image (BMP, GIF, PNG...), "" : pas d'image.</summary>
        public string Image { get; set; }
        public int ImageX { get; set; }
        public int ImageY { get; set; }
        /// <summary>La largeur de l'image ; 0 : d'après la hauteur, ou sa taille propre.</summary>
        public int ImageLargeur { get; set; }
        public int ImageHauteur { get; set; }
        /// <summary>Le texte, "" : pas de texte.</summary>
        public string Texte { get; set; }
        public int TexteX { get; set; }
        public int TexteY { get; set; }
        public short TexteOrientation { get; set; }
        public TamponStyleTexte TexteStyle { get; set; }
        public string TextePolice { get; set; }
        /// <summary>La taille de la police, en points.</summary>
        public float TexteTaillePolice { get; set; }
        public TamponStylePolice TexteStylePolice { get; set; }
        public int TexteCouleur { get; set; }
        public int TexteCouleurFond { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Le tampon va-t-il sur cette page (à partir de 1) ? Sur la première, la dernière, les
        /// impaires, les paires ou celles de la liste cochées ; sur toutes si rien n'est choisi.
        /// </summary>
        public bool Concerne(int page, int nombrePages)
        {
            if (!PremierePage && !DernierePage && !PagesImpaires && !PagesPaires && String.IsNullOrWhiteSpace(Pages))
            {
                return true;
            }
            if ((PremierePage && page == 1) || (DernierePage && page == nombrePages) || (PagesImpaires && page % 2 == 1) || (PagesPaires && page % 2 == 0))
            {
                return true;
            }
            foreach (string plage in (Pages ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] bornes = plage.Split('-');
                int de, a;
                if (bornes.Length > 2 || !int.TryParse(bornes[0].Trim(), out de)
                    || !int.TryParse(bornes.Length == 1 ? bornes[0].Trim() : bornes[1].Trim() == "" ? nombrePages.ToString() : bornes[1].Trim(), out a))
                {
                    throw new FormatException("La liste de pages « " + Pages + " » du tampon n'est pas valide.");
                }
                if (page >= de && page <= a)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Pose les tampons, dans leur ordre, sur les pages du document qu'ils concernent.</summary>
        public static void Appliquer(PdfDocument pdf, IEnumerable<Tampon> tampons, Func<string, string> remplacer)
        {
            foreach (Tampon tampon in tampons)
            {
                for (int page = 1; page <= pdf.PageCount; page++)
                {
                    if (tampon.Concerne(page, pdf.PageCount))
                    {
                        using (XGraphics graphique = XGraphics.FromPdfPage(pdf.Pages[page - 1], tampon.PremierPlan ? XGraphicsPdfPageOptions.Append : XGraphicsPdfPageOptions.Prepend))
                        {
                            tampon.Dessiner(graphique, remplacer);
                        }
                    }
                }
            }
        }

        /// <summary>Dessine le tampon ; remplacer donne la valeur des variables du texte et du chemin de l'image.</summary>
        public void Dessiner(XGraphics graphique, Func<string, string> remplacer)
        {
            PolicesPDF.Installer();
            string image = remplacer(Image);
            if (image != "")
            {
                // Any image System.Drawing reads (GIF too) is handed to PDFsharp as PNG.
                using (MemoryStream flux = new MemoryStream())
                {
                    using (System.Drawing.Image bitmap = System.Drawing.Image.FromFile(image))
                    {
                        bitmap.Save(flux, ImageFormat.Png);
                    }
                    flux.Position = 0;
                    using (XImage ximage = XImage.FromStream(flux))
                    {
                        double largeur = ImageLargeur > 0 ? points(ImageLargeur) : ImageHauteur > 0 ? points(ImageHauteur) * ximage.PointWidth / ximage.PointHeight : ximage.PointWidth;
                        double hauteur = ImageHauteur > 0 ? points(ImageHauteur) : largeur * ximage.PointHeight / ximage.PointWidth;
                        graphique.DrawImage(ximage, points(ImageX), points(ImageY), largeur, hauteur);
                    }
                }
            }
            string texte = remplacer(Texte);
            if (texte == "")
            {
                return;
            }
            XFontStyleEx style = ((TexteStylePolice & TamponStylePolice.Gras) != 0 ? XFontStyleEx.Bold : 0) | ((TexteStylePolice & TamponStylePolice.Italique) != 0 ? XFontStyleEx.Italic : 0)
                | ((TexteStylePolice & TamponStylePolice.Souligne) != 0 ? XFontStyleEx.Underline : 0) | ((TexteStylePolice & TamponStylePolice.Barre) != 0 ? XFontStyleEx.Strikeout : 0);
            XFont police = new XFont(TextePolice, TexteTaillePolice, style);
            XPoint position = new XPoint(points(TexteX), points(TexteY));
            XGraphicsState etat = graphique.Save();
            graphique.RotateAtTransform(-TexteOrientation, position);
            if (((uint)TexteCouleurFond >> 24) != 0)
            {
                XSize taille = graphique.MeasureString(texte, police);
                graphique.DrawRectangle(new XSolidBrush(XColor.FromArgb(TexteCouleurFond)), position.X, position.Y, taille.Width, taille.Height);
            }
            XColor couleur = XColor.FromArgb(TexteCouleur);
            StringBuilder contenu = graphique.Internals.ContentStringBuilder;
            int debut = contenu == null ? 0 : contenu.Length;
            graphique.DrawString(texte, police, new XSolidBrush(couleur), position, XStringFormats.TopLeft);
            if (TexteStyle != TamponStyleTexte.Normal && contenu != null)
            {
                // PDFsharp has no outlined text (its paths take no text without GDI+), so the
                // text object it has just written gets the PDF rendering mode: 1 stroke, 2 fill
                // and stroke, with the text colour.
                contenu.Replace("BT\n", String.Format(CultureInfo.InvariantCulture, "BT\n{0} Tr 0.5 w {1:0.###} {2:0.###} {3:0.###} RG\n",
                    (int)TexteStyle, couleur.R / 255.0, couleur.G / 255.0, couleur.B / 255.0), debut, contenu.Length - debut);
            }
            graphique.Restore(etat);
        }

        /// <summary>Des centièmes de centimètre en points.</summary>
        private static double points(int centiemes)
        {
            return centiemes * 72 / 254.0;
        }
    }
}
