/*
 * Previews a print job in a topmost white form by drawing one page, read from the job named by a
 * folder and number, as a stretched background image, but only when the job's format is byte
 * metafile. On load and on close, a ContexteUtilisateur built from the form's Name restores and
 * saves the form. Afficher remembers the last job shown, so repeat calls do nothing. Errors are
 * shown through the shared error message instead of being thrown.
 */
using CALRITRA.IU;
using CALRITRA.Belraren.TAI.TravauxImpression;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
    public class ApercuTravailImpression : Form
    {
        private IContainer components;
        /// <summary>
        /// Folder and number of the job now shown. Both start empty, so Afficher("", "") returns at
        /// once.
        /// </summary>
        string dossier = "";
        string numero = "";

        public ApercuTravailImpression()
        {
            InitializeComponent();
        }

        private void ApercuTravailImpression_Load(object sender, EventArgs e)
        {
            new ContexteUtilisateur(Name).Restaurer(this);
        }

        private void ApercuTravailImpression_FormClosing(object sender, FormClosingEventArgs e)
        {
            new ContexteUtilisateur(Name).Sauver(this);
        }

        public void Afficher(string dossier, string numero)
        {
            if (dossier == this.dossier && numero == this.numero)
            {
                return;
            }

            TravailImpression travail = null;
            MemoryStream ms = null;
            Metafile m = null;
            try
            {
                travail = new TravailImpression(dossier, numero);
                if (travail.Format == FormatTravailImpression.BYTE_METAFILE)
                {
                    // Keeps the caption up to its first colon so numbers don't pile up: "Aperçu du
                    // travail d'impression :" with number 42 becomes "Aperçu du travail
                    // d'impression : 42".
                    Text = Text.Split(':')[0] + ": " + numero;
                    TravauxImpression.Page page = travail.LirePage();
                    if (page != null)
                    {
                        ms = new MemoryStream(page.Donnees);
                        m = new Metafile(ms);
                        // Clone so the background image outlives the metafile and stream disposed
                        // in the finally block; the previous job's clone is released.
                        Image precedente = BackgroundImage;
                        BackgroundImage = (Image)m.Clone();
                        if (precedente != null)
                        {
                            precedente.Dispose();
                        }
                        // The job is only recorded once a page is displayed, so a missing page,
                        // another format or a failure is retried on the next call.
                        this.dossier = dossier;
                        this.numero = numero;
                    }
                }
            }
            catch (Exception exception)
            {
                CALRITRA.Belraren.Partagees.MessageErreur.Afficher(exception);
            }
            finally
            {
                // Runs whether or not display succeeded.
                if (travail != null)
                {
                    travail.Dispose();
                }
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
                if (m != null)
                {
                    m.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stretch scales the page to fill the client area.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(412, 567);
            Icon = Properties.Resources.ValvavikTAI;
            Name = "ApercuTravailImpression";
            Text = "Aperçu du travail d'impression :";
            TopMost = true;
            FormClosing += new FormClosingEventHandler(ApercuTravailImpression_FormClosing);
            Load += new EventHandler(ApercuTravailImpression_Load);
            ResumeLayout(false);
        }
    }
}
