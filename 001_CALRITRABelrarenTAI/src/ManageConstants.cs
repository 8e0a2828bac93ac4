/*
 * Edits the shared name/value constants held in Moteur.Constantes through a list view and two text
 * boxes. On load the constants are reloaded and listed; selecting a row copies its name and value
 * into the text boxes and enables Modifier and Supprimer. Each add, modify or delete changes the
 * dictionary first, then enregistrer saves it, reloads it if saving fails, and rebuilds the list
 * with the edited name selected. The modifie flag, set by a successful save, becomes the dialog
 * result when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.Partagees;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Les constantes partagées par toutes les procédures (Moteur.Constantes), utilisables comme des
    /// variables : {Nom} est remplacé par leur valeur. Chaque ajout, modification ou suppression est
    /// enregistré aussitôt (Moteur.SauverConstantes) ; ShowDialog rend OK si quelque chose a changé,
    /// Cancel sinon.
    /// </summary>
    public class ManageConstants : Form
    {
        /// <summary>Les caractères qui feraient de {Nom} autre chose qu'un jeton de constante.</summary>
        private const string caracteresInterdits = "{}^";

        /// <summary>
        /// Set only after SauverConstantes returns without throwing and never reset, so one
        /// successful save makes the dialog return OK even if a later save fails.
        /// </summary>
        private bool modifie;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvwConstantes;
        private System.Windows.Forms.ColumnHeader clnNom;
        private System.Windows.Forms.ColumnHeader clnValeur;
        private System.Windows.Forms.Label lblNom;
        private System.Windows.Forms.TextBox txtNom;
        private System.Windows.Forms.Label lblValeur;
        private System.Windows.Forms.TextBox txtValeur;
        private System.Windows.Forms.Button btnAjouter;
        private System.Windows.Forms.Button btnModifier;
        private System.Windows.Forms.Button btnSupprimer;
        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.ToolTip ttpErreur;

        public ManageConstants()
        {
            InitializeComponent();
        }

        private void ManageConstants_Load(object sender, EventArgs e)
        {
            // Keyed on this.Name, the same key Sauver uses in FormClosing.
            new ContexteUtilisateur(this.Name).Restaurer(this);
            // The file is read again, so the list shows what the services will read.
            try
            {
                Moteur.ChargerConstantes();
            }
            catch (Exception ex)
            {
                // After a load error the list is still filled from whatever Moteur.Constantes
                // already holds.
                MessageErreur.Afficher(ex);
            }
            lister(null);
        }

        private void ManageConstants_FormClosing(object sender, FormClosingEventArgs e)
        {
            new ContexteUtilisateur(this.Name).Sauver(this);
            // Set here rather than in btnFermer_Click, so every way of closing (Fermer, Escape
            // through CancelButton, the title bar) returns the same result.
            this.DialogResult = modifie ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>Remplit la liste, triée par nom, et y sélectionne la constante nommée.</summary>
        private void lister(string selection)
        {
            List<string> noms = new List<string>(Moteur.Constantes.Keys);
            // Case is ignored in the order: "Zeta" and "alpha" list as alpha, Zeta, where an
            // ordinal sort would put Zeta first.
            noms.Sort(StringComparer.OrdinalIgnoreCase);
            lvwConstantes.BeginUpdate();
            lvwConstantes.Items.Clear();
            foreach (string nom in noms)
            {
                ListViewItem ligne = lvwConstantes.Items.Add(nom);
                ligne.SubItems.Add(Moteur.Constantes[nom]);
                // The selection is matched ignoring case; a null selection matches no row, so
                // nothing is selected after a delete.
                if (String.Equals(nom, selection, StringComparison.OrdinalIgnoreCase))
                {
                    ligne.Selected = true;
                    ligne.EnsureVisible();
                }
            }
            lvwConstantes.EndUpdate();
            // Called directly so the Modifier and Supprimer buttons follow the rebuilt list's
            // selection.
            lvwConstantes_SelectedIndexChanged(null, null);
        }

        /// <summary>Le nom de la constante sélectionnée, null sans sélection.</summary>
        private string nomSelectionne
        {
            get { return lvwConstantes.SelectedItems.Count > 0 ? lvwConstantes.SelectedItems[0].Text : null; }
        }

        private void lvwConstantes_SelectedIndexChanged(object sender, EventArgs e)
        {
            string nom = nomSelectionne;
            btnModifier.Enabled = nom != null;
            btnSupprimer.Enabled = nom != null;
            // With no selection the text boxes are left as they are, so typed text is not lost
            // when the selection clears.
            if (nom != null)
            {
                txtNom.Text = nom;
                txtValeur.Text = Moteur.Constantes[nom];
            }
        }

        /// <summary>Contrôle le nom saisi ; ancien est le nom de la constante modifiée (null pour un ajout).</summary>
        private bool controlerSaisie(string ancien)
        {
            // The trimmed name is written back, so the key added or renamed is exactly the one
            // checked; the value is never trimmed.
            txtNom.Text = txtNom.Text.Trim();
            string erreur = null;
            if (txtNom.Text == "")
            {
                erreur = "Le nom de la constante est obligatoire.";
            }
            else if (txtNom.Text.IndexOfAny(caracteresInterdits.ToCharArray()) >= 0)
            {
                erreur = "Le nom ne peut contenir aucun des caractères { } ^.";
            }
            else if (!String.Equals(txtNom.Text, ancien, StringComparison.OrdinalIgnoreCase) && Moteur.Constantes.ContainsKey(txtNom.Text))
            {
                erreur = "Une constante de ce même nom existe déjà.";
            }
            // The label turns red and its error tooltip carries the message; a valid entry
            // restores the colour and clears the tooltip to an empty string.
            lblNom.ForeColor = erreur == null ? SystemColors.ControlText : Color.Red;
            ttpErreur.SetToolTip(lblNom, erreur ?? "");
            if (erreur != null)
            {
                Console.Beep();
            }
            return erreur == null;
        }

        /// <summary>
        /// Enregistre les constantes ; en cas d'échec, l'erreur est montrée et les constantes sont
        /// relues, la liste montrant alors ce qui est réellement enregistré.
        /// </summary>
        private void enregistrer(string selection)
        {
            try
            {
                Moteur.SauverConstantes();
                modifie = true;
            }
            catch (Exception ex)
            {
                MessageErreur.Afficher(ex);
                try
                {
                    // Reloading makes the dictionary match what is stored again, undoing the
                    // in-memory edit that could not be saved.
                    Moteur.ChargerConstantes();
                }
                catch (Exception)
                {
                }
            }
            // Runs whether the save succeeded or not, so the list always reflects the dictionary
            // after this call.
            lister(selection);
        }

        private void btnAjouter_Click(object sender, EventArgs e)
        {
            if (!controlerSaisie(null))
            {
                return;
            }
            // controlerSaisie(null) has already rejected any name ContainsKey finds, so Add does
            // not meet an existing key here.
            Moteur.Constantes.Add(txtNom.Text, txtValeur.Text);
            enregistrer(txtNom.Text);
        }

        private void btnModifier_Click(object sender, EventArgs e)
        {
            string ancien = nomSelectionne;
            // Modifier needs both a selected row and a valid entry; otherwise the dictionary is
            // left untouched.
            if (ancien == null || !controlerSaisie(ancien))
            {
                return;
            }
            // A rename removes the old name first, so a change of case only is kept too.
            Moteur.Constantes.Remove(ancien);
            Moteur.Constantes[txtNom.Text] = txtValeur.Text;
            enregistrer(txtNom.Text);
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            string nom = nomSelectionne;
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (nom != null && MessageBox.Show("Confirmez-vous la suppression de la constante <" + nom + "> ?", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Moteur.Constantes.Remove(nom);
                // The boxes are cleared because lister(null) selects nothing and would otherwise
                // leave the deleted constant's name and value shown.
                txtNom.Text = "";
                txtValeur.Text = "";
                enregistrer(null);
            }
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            // Goes through ManageConstants_FormClosing, which saves the window context and sets
            // the dialog result.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two tooltips created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// All four buttons are built through initialiserBouton; btnFermer is also CancelButton, so
        /// Escape closes the form through the same closing handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvwConstantes = new System.Windows.Forms.ListView();
            this.clnNom = new System.Windows.Forms.ColumnHeader();
            this.clnValeur = new System.Windows.Forms.ColumnHeader();
            this.lblNom = new System.Windows.Forms.Label();
            this.txtNom = new System.Windows.Forms.TextBox();
            this.lblValeur = new System.Windows.Forms.Label();
            this.txtValeur = new System.Windows.Forms.TextBox();
            this.btnAjouter = new System.Windows.Forms.Button();
            this.btnModifier = new System.Windows.Forms.Button();
            this.btnSupprimer = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // clnNom, clnValeur
            this.clnNom.Text = "Nom";
            this.clnNom.Width = 140;
            this.clnValeur.Text = "Valeur";
            this.clnValeur.Width = 280;
            // lvwConstantes
            this.lvwConstantes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwConstantes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.clnNom, this.clnValeur });
            this.lvwConstantes.FullRowSelect = true;
            this.lvwConstantes.HideSelection = false;
            this.lvwConstantes.Location = new System.Drawing.Point(12, 12);
            this.lvwConstantes.MultiSelect = false;
            this.lvwConstantes.Name = "lvwConstantes";
            this.lvwConstantes.Size = new System.Drawing.Size(430, 180);
            this.lvwConstantes.TabIndex = 0;
            this.lvwConstantes.UseCompatibleStateImageBehavior = false;
            this.lvwConstantes.View = System.Windows.Forms.View.Details;
            this.lvwConstantes.SelectedIndexChanged += new System.EventHandler(this.lvwConstantes_SelectedIndexChanged);
            // lblNom, txtNom
            this.lblNom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNom.AutoSize = true;
            this.lblNom.Location = new System.Drawing.Point(12, 204);
            this.lblNom.Name = "lblNom";
            this.lblNom.TabIndex = 1;
            this.lblNom.Text = "Nom :";
            this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNom.Location = new System.Drawing.Point(72, 201);
            this.txtNom.Name = "txtNom";
            this.txtNom.Size = new System.Drawing.Size(370, 20);
            this.txtNom.TabIndex = 2;
            this.ttpAideContextuelle.SetToolTip(this.txtNom, "Le nom de la constante, utilisé comme une variable : {Nom}.");
            // lblValeur, txtValeur
            this.lblValeur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblValeur.AutoSize = true;
            this.lblValeur.Location = new System.Drawing.Point(12, 230);
            this.lblValeur.Name = "lblValeur";
            this.lblValeur.TabIndex = 3;
            this.lblValeur.Text = "Valeur :";
            this.txtValeur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValeur.Location = new System.Drawing.Point(72, 227);
            this.txtValeur.Name = "txtValeur";
            this.txtValeur.Size = new System.Drawing.Size(370, 20);
            this.txtValeur.TabIndex = 4;
            this.ttpAideContextuelle.SetToolTip(this.txtValeur, "La valeur qui remplace {Nom} dans les étapes de toutes les procédures.");
            // Buttons
            this.initialiserBouton(this.btnAjouter, "btnAjouter", "Ajouter", 12, 5, global::CALRITRA.Belraren.TAI.Properties.Resources.add16,
                "Ajouter une constante avec le nom et la valeur saisis.", this.btnAjouter_Click, AnchorStyles.Bottom | AnchorStyles.Left);
            this.initialiserBouton(this.btnModifier, "btnModifier", "Modifier", 98, 6, global::CALRITRA.Belraren.TAI.Properties.Resources.kfilereplace16,
                "Remplacer la constante sélectionnée par le nom et la valeur saisis.", this.btnModifier_Click, AnchorStyles.Bottom | AnchorStyles.Left);
            this.initialiserBouton(this.btnSupprimer, "btnSupprimer", "Supprimer", 184, 7, global::CALRITRA.Belraren.TAI.Properties.Resources.delete16,
                "Supprimer la constante sélectionnée.", this.btnSupprimer_Click, AnchorStyles.Bottom | AnchorStyles.Left);
            this.initialiserBouton(this.btnFermer, "btnFermer", "Fermer", 362, 8, global::CALRITRA.Belraren.TAI.Properties.Resources.cancel16,
                null, this.btnFermer_Click, AnchorStyles.Bottom | AnchorStyles.Right);
            // ttpErreur
            this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // ManageConstants
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(454, 291);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lvwConstantes, this.lblNom, this.txtNom, this.lblValeur, this.txtValeur,
                this.btnAjouter, this.btnModifier, this.btnSupprimer, this.btnFermer});
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 260);
            this.Name = "ManageConstants";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Constantes partagées";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageConstants_FormClosing);
            this.Load += new System.EventHandler(this.ManageConstants_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Un bouton plat du style des autres fenêtres, avec son image.</summary>
        private void initialiserBouton(Button bouton, string nom, string texte, int x, int tabIndex, System.Drawing.Image image, string aide,
            EventHandler clic, AnchorStyles ancrage)
        {
            // Every button sits on the same row (y 257) with an 80 by 24 size; only position x,
            // tab order, image, text, tooltip, handler and anchor differ.
            bouton.Anchor = ancrage;
            bouton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bouton.Image = image;
            bouton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bouton.Location = new System.Drawing.Point(x, 257);
            bouton.Name = nom;
            bouton.Size = new System.Drawing.Size(80, 24);
            bouton.TabIndex = tabIndex;
            bouton.Text = texte;
            bouton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bouton.UseVisualStyleBackColor = true;
            // Fermer passes null and so gets no help tooltip.
            if (aide != null)
            {
                this.ttpAideContextuelle.SetToolTip(bouton, aide);
            }
            bouton.Click += clic;
        }

        #endregion
    }
}
