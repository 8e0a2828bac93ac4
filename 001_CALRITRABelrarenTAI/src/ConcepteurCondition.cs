/*
 * Dialog that lets the user create or edit one condition of a processing procedure: a variable
 * chosen among the procedure's variables, an operator offered for that variable's type, and a list
 * of right-hand values. The constructor fills the variable list and, when editing, preloads the
 * existing condition. Choosing a variable refills the operator list and shows the one input
 * control that matches the variable's type. Values are collected as strings in lstValeurs through
 * the Ajouter and Supprimer buttons. On Valider the fields are checked, the strings are converted
 * to the variable's type and written into the condition, and DialogResult OK closes the dialog so
 * the caller can read the Condition property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace CALRITRA.Belraren.TAI
{
    public class ConcepteurCondition : Form
    {
        private ProcedureTraitement procedure;
        /// <summary>
        /// Null when creating, in which case btnValider_Click creates a new Condition. A condition
        /// passed in is updated in place on validation, so the caller's object changes.
        /// </summary>
        private ProceduresTraitement.Condition condition;

        /// <summary>
        /// Owns the two ToolTips and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Label lblVariable;
        private System.Windows.Forms.ComboBox cboVariable;
        private System.Windows.Forms.ComboBox cboOperateur;
        private System.Windows.Forms.Label lblOperateur;
        private System.Windows.Forms.GroupBox gpbValeurs;
        private System.Windows.Forms.Button btnSupprimerValeur;
        private System.Windows.Forms.Button btnAjouterValeur;
        /// <summary>
        /// txtTexte, txtNumerique and dtpDateHeure sit at the same spot in gpbValeurs.
        /// cboVariable_SelectedIndexChanged keeps at most one of them visible.
        /// </summary>
        private System.Windows.Forms.TextBox txtTexte;
        private System.Windows.Forms.DateTimePicker dtpDateHeure;
        private System.Windows.Forms.TextBox txtNumerique;
        private System.Windows.Forms.ListBox lstValeurs;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.ToolTip ttpErreur;

        public ConcepteurCondition(ProcedureTraitement procedure, ProceduresTraitement.Condition condition)
        {
            this.InitializeComponent();

            this.procedure = procedure;
            this.condition = condition;

            foreach (ProceduresTraitement.Variable variable in this.procedure.Variables.Values)
            {
                this.cboVariable.Items.Add(variable.Nom);
            }

            if (this.condition != null)
            {
                if (this.procedure.Variables.ContainsKey(this.condition.OperandeGauche))
                {
                    // In a DropDownList combo, setting Text selects the matching item, which
                    // raises cboVariable_SelectedIndexChanged and refills cboOperateur. The
                    // operator must therefore be set afterwards, or the refill would reset it to
                    // the first entry. If the stored variable no longer exists, cboOperateur stays
                    // empty and the operator finds no entry.
                    this.cboVariable.Text = condition.OperandeGauche;
                }

                this.cboOperateur.Text = ProceduresTraitement.Condition.IntituleOperateur(this.condition.Operateur);

                // Stored values are shown through ToString, so numbers and dates appear in the
                // current culture, which is the same culture the parsing in btnValider_Click uses.
                foreach (object valeur in (object[])this.condition.OperandeDroite)
                {
                    this.lstValeurs.Items.Add(valeur.ToString());
                }

                if (this.lstValeurs.Items.Count > 0)
                {
                    this.lstValeurs.SelectedIndex = 0;
                }

                this.Text = "Modification";
            }
            else
            {
                this.Text = "Création";
            }

            // Replaces the designer's fixed format with the current culture's date and time
            // patterns. dtpDateHeure.Text, which btnAjouterValeur_Click adds to the list, then
            // reads back with culture-based DateTime parsing.
            this.dtpDateHeure.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " "
                + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        }

        private void cboVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when the text matches no variable name.
            if (this.procedure.Variables.ContainsKey(this.cboVariable.Text))
            {
                ProceduresTraitement.Variable variable = this.procedure.Variables[this.cboVariable.Text];

                this.cboOperateur.Items.Clear();

                // "change" is offered too, so a CHANGE condition keeps its operator when edited.
                foreach (string intitule in ProceduresTraitement.Condition.IntitulesOperateurs(variable.Type))
                {
                    this.cboOperateur.Items.Add(intitule);
                }
                // Throws if the variable type yields no operator.
                this.cboOperateur.SelectedIndex = 0;

                // All three inputs are hidden first so that switching variables never leaves two
                // of them shown. A type outside the three cases leaves none visible, and
                // btnAjouterValeur_Click then adds an empty string.
                this.txtTexte.Visible = false;
                this.txtNumerique.Visible = false;
                this.dtpDateHeure.Visible = false;

                switch (variable.Type)
                {
                    case ProceduresTraitement.TypeVariable.TEXTE:
                        this.txtTexte.Visible = true;
                        break;

                    case ProceduresTraitement.TypeVariable.NUMERIQUE:
                        this.txtNumerique.Visible = true;
                        break;

                    case ProceduresTraitement.TypeVariable.DATE:
                        this.dtpDateHeure.Visible = true;
                        break;
                }
            }
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            // Every check runs even after one fails, so all wrong fields are marked red with their
            // tooltip at once, and each passing field has its earlier marking cleared.
            bool ok = true;
            ProceduresTraitement.Variable variableSelectionnee = null;

            if (this.cboVariable.Text == "")
            {
                this.lblVariable.ForeColor = Color.Red;
                ttpErreur.SetToolTip(this.lblVariable, "Une variable doit être spécifiée.");
                ok = false;
            }
            else
            {
                variableSelectionnee = procedure.Variables[this.cboVariable.Text];
                this.lblVariable.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ttpErreur.SetToolTip(this.lblVariable, "");
            }

            if (this.cboOperateur.Text == "")
            {
                this.lblOperateur.ForeColor = Color.Red;
                ttpErreur.SetToolTip(this.lblOperateur, "Un opérateur doit être spécifié.");
                ok = false;
            }
            else
            {
                this.lblOperateur.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ttpErreur.SetToolTip(this.lblOperateur, "");

                if (ProceduresTraitement.Condition.OperateurIntitule(this.cboOperateur.Text) == ProceduresTraitement.OperateurConditionnel.CHANGE)
                {
                    // The list is replaced by one empty placeholder, which satisfies the
                    // at-least-one-value check below. The values the user entered are gone from
                    // the list even if validation then fails.
                    this.lstValeurs.Items.Clear();
                    this.lstValeurs.Items.Add("");
                }
            }

            if (this.lstValeurs.Items.Count == 0)
            {
                this.gpbValeurs.ForeColor = Color.Red;
                ttpErreur.SetToolTip(this.gpbValeurs, "Une valeur au moins doit être spécifiée.");
                ok = false;
            }
            else
            {
                this.gpbValeurs.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                ttpErreur.SetToolTip(this.gpbValeurs, "");
            }

            // A value that does not read as a number or a date (pasted, or kept from a variable of
            // another type) is refused; only the placeholder of a "change" condition is not read.
            if (ok && ProceduresTraitement.Condition.OperateurIntitule(this.cboOperateur.Text) != ProceduresTraitement.OperateurConditionnel.CHANGE)
            {
                // TEXTE values are not checked. The loop goes on after a failure, so the tooltip
                // names the last refused value: with a NUMERIQUE variable and the values "12" and
                // "abc", only "abc" is reported.
                foreach (string valeur in this.lstValeurs.Items)
                {
                    decimal nombre;
                    DateTime date;
                    if ((variableSelectionnee.Type == ProceduresTraitement.TypeVariable.NUMERIQUE && !decimal.TryParse(valeur, out nombre))
                        || (variableSelectionnee.Type == ProceduresTraitement.TypeVariable.DATE && !DateTime.TryParse(valeur, out date)))
                    {
                        this.gpbValeurs.ForeColor = Color.Red;
                        ttpErreur.SetToolTip(this.gpbValeurs, "La valeur « " + valeur + " » n'est pas du type de la variable.");
                        ok = false;
                    }
                }
            }

            // btnValider has no DialogResult of its own, so returning here keeps the dialog open
            // for correction.
            if (!ok)
            {
                Console.Beep();
                return;
            }

            if (this.condition == null)
            {
                this.condition = new ProceduresTraitement.Condition(this.procedure);
            }

            this.condition.OperandeGauche = variableSelectionnee.Nom;
            this.condition.Operateur = ProceduresTraitement.Condition.OperateurIntitule(this.cboOperateur.Text);
            // One slot per list entry, filled in list order through rang.
            this.condition.OperandeDroite = new object[this.lstValeurs.Items.Count];

            int rang = 0;
            foreach (string valeur in this.lstValeurs.Items)
            {
                switch (variableSelectionnee.Type)
                {
                    case ProceduresTraitement.TypeVariable.TEXTE:
                        ((object[])this.condition.OperandeDroite)[rang] = valeur;
                        break;

                    case ProceduresTraitement.TypeVariable.NUMERIQUE:
                        // Only the placeholder of a "change" condition doesn't parse; it is saved as 0.
                        try
                        {
                            ((object[])this.condition.OperandeDroite)[rang] = Convert.ToDecimal(valeur);
                        }
                        catch
                        {
                            ((object[])this.condition.OperandeDroite)[rang] = 0m;
                        }
                        break;

                    case ProceduresTraitement.TypeVariable.DATE:
                        // Only the placeholder of a "change" condition doesn't parse; it is saved as
                        // 1900-01-01 00:00:00.
                        try
                        {
                            ((object[])this.condition.OperandeDroite)[rang] = Convert.ToDateTime(valeur);
                        }
                        catch
                        {
                            ((object[])this.condition.OperandeDroite)[rang] = new DateTime(1900, 1, 1, 0, 0, 0);
                        }
                        break;
                }

                rang++;
            }

            // Setting DialogResult closes the modal dialog, and the caller can then read
            // Condition.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the edited condition, or the one created on validation. For a new condition
        /// closed with Annuler it stays null.
        /// </summary>
        public ProceduresTraitement.Condition Condition
        {
            get { return this.condition; }
        }
        private void btnAjouterValeur_Click(object sender, EventArgs e)
        {
            // Nothing is added until a known variable is selected.
            if (!this.procedure.Variables.ContainsKey(this.cboVariable.Text))
            {
                return;
            }

            string valeur = "";

            switch (this.procedure.Variables[this.cboVariable.Text].Type)
            {
                case ProceduresTraitement.TypeVariable.TEXTE:
                    valeur = this.txtTexte.Text.Trim();
                    break;
                case ProceduresTraitement.TypeVariable.NUMERIQUE:
                    valeur = this.txtNumerique.Text.Trim();
                    break;
                case ProceduresTraitement.TypeVariable.DATE:
                    valeur = this.dtpDateHeure.Text.Trim();
                    break;
                default:
                    break;
            }

            // Empty strings are accepted; for example, an empty txtTexte adds "". Items.Add
            // returns the new entry's index, which is then selected.
            this.lstValeurs.SelectedIndex = this.lstValeurs.Items.Add(valeur);

            this.txtTexte.Text = "";
            this.txtNumerique.Text = "";
            // The picker is reset to 1900-01-01 00:00:00, the same value btnValider_Click stores
            // for a date that does not parse.
            this.dtpDateHeure.Value = new DateTime(1900, 1, 1, 0, 0, 0);
        }

        private void btnSupprimerValeur_Click(object sender, EventArgs e)
        {
            if (this.lstValeurs.SelectedItem != null)
            {
                // After a removal the first remaining value is selected, if there is one.
                this.lstValeurs.Items.RemoveAt(this.lstValeurs.SelectedIndex);
                if (this.lstValeurs.Items.Count > 0)
                {
                    this.lstValeurs.SelectedIndex = 0;
                }
            }
        }

        private void txtNumerique_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through, so a separator or a
            // minus sign cannot be typed. Char.IsNumber also lets through other Unicode number
            // characters such as '½', which the type check in btnValider_Click then refuses.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #region Code généré par le Concepteur Windows Form

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the container also disposes the ToolTips it owns.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three value inputs share location (6, 19) inside gpbValeurs. AcceptButton makes
        /// Enter run btnValider_Click. CancelButton together with btnAnnuler's DialogResult.Cancel
        /// lets Escape or Annuler close the dialog without changing the condition.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurCondition));
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitre = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.lblVariable = new System.Windows.Forms.Label();
            this.cboVariable = new System.Windows.Forms.ComboBox();
            this.cboOperateur = new System.Windows.Forms.ComboBox();
            this.lblOperateur = new System.Windows.Forms.Label();
            this.gpbValeurs = new System.Windows.Forms.GroupBox();
            this.lstValeurs = new System.Windows.Forms.ListBox();
            this.btnSupprimerValeur = new System.Windows.Forms.Button();
            this.btnAjouterValeur = new System.Windows.Forms.Button();
            this.txtTexte = new System.Windows.Forms.TextBox();
            this.dtpDateHeure = new System.Windows.Forms.DateTimePicker();
            this.txtNumerique = new System.Windows.Forms.TextBox();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.gpbValeurs.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlBandeau
            //
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitre);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(310, 88);
            this.pnlBandeau.TabIndex = 0;
            //
            // lblDescriptionEtape
            //
            this.lblDescriptionEtape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |  (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(232, 63);
            this.lblDescriptionEtape.TabIndex = 0;
            this.lblDescriptionEtape.Text = "Définissez une condition : sélectionnez la variable à tester, l\'opérateur de compa" +
"raison, et définissez la ou les valeurs qui doivent être vérifiées.";
            //
            // lblTitre
            //
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.Location = new System.Drawing.Point(12, 9);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(60, 13);
            this.lblTitre.TabIndex = 0;
            this.lblTitre.Text = "Condition";
            //
            // picLogo
            //
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(250, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            //
            // lblTrait
            //
            this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTrait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTrait.Location = new System.Drawing.Point(0, 87);
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new System.Drawing.Size(310, 1);
            this.lblTrait.TabIndex = 2;
            //
            // btnValider
            //
            this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(156, 291);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(68, 24);
            this.btnValider.TabIndex = 6;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            //
            // btnAnnuler
            //
            this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
            this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(230, 291);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
            this.btnAnnuler.TabIndex = 7;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            //
            // lblVariable
            //
            this.lblVariable.AutoSize = true;
            this.lblVariable.Location = new System.Drawing.Point(12, 97);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new System.Drawing.Size(51, 13);
            this.lblVariable.TabIndex = 1;
            this.lblVariable.Text = "Variable :";
            //
            // cboVariable
            //
            this.cboVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.cboVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariable.FormattingEnabled = true;
            this.cboVariable.Location = new System.Drawing.Point(78, 94);
            this.cboVariable.Name = "cboVariable";
            this.cboVariable.Size = new System.Drawing.Size(220, 21);
            this.cboVariable.TabIndex = 2;
            this.cboVariable.SelectedIndexChanged += new System.EventHandler(this.cboVariable_SelectedIndexChanged);
            //
            // cboOperateur
            //
            this.cboOperateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.cboOperateur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperateur.FormattingEnabled = true;
            this.cboOperateur.Location = new System.Drawing.Point(78, 121);
            this.cboOperateur.Name = "cboOperateur";
            this.cboOperateur.Size = new System.Drawing.Size(220, 21);
            this.cboOperateur.TabIndex = 4;
            //
            // lblOperateur
            //
            this.lblOperateur.AutoSize = true;
            this.lblOperateur.Location = new System.Drawing.Point(12, 124);
            this.lblOperateur.Name = "lblOperateur";
            this.lblOperateur.Size = new System.Drawing.Size(60, 13);
            this.lblOperateur.TabIndex = 3;
            this.lblOperateur.Text = "Opérateur :";
            //
            // gpbValeurs
            //
            this.gpbValeurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |  System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.gpbValeurs.Controls.Add(this.lstValeurs);
            this.gpbValeurs.Controls.Add(this.btnSupprimerValeur);
            this.gpbValeurs.Controls.Add(this.btnAjouterValeur);
            this.gpbValeurs.Controls.Add(this.txtTexte);
            this.gpbValeurs.Controls.Add(this.dtpDateHeure);
            this.gpbValeurs.Controls.Add(this.txtNumerique);
            this.gpbValeurs.Location = new System.Drawing.Point(12, 148);
            this.gpbValeurs.Name = "gpbValeurs";
            this.gpbValeurs.Size = new System.Drawing.Size(286, 137);
            this.gpbValeurs.TabIndex = 5;
            this.gpbValeurs.TabStop = false;
            this.gpbValeurs.Text = "Valeur(s) :";
            //
            // lstValeurs
            //
            this.lstValeurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |  System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.lstValeurs.FormattingEnabled = true;
            this.lstValeurs.Location = new System.Drawing.Point(6, 49);
            this.lstValeurs.Name = "lstValeurs";
            this.lstValeurs.Size = new System.Drawing.Size(188, 82);
            this.lstValeurs.TabIndex = 2;
            //
            // btnSupprimerValeur
            //
            this.btnSupprimerValeur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupprimerValeur.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSupprimerValeur.Image = ((System.Drawing.Image)(resources.GetObject("btnSupprimerValeur.Image")));
            this.btnSupprimerValeur.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSupprimerValeur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSupprimerValeur.Location = new System.Drawing.Point(200, 49);
            this.btnSupprimerValeur.Name = "btnSupprimerValeur";
            this.btnSupprimerValeur.Size = new System.Drawing.Size(80, 24);
            this.btnSupprimerValeur.TabIndex = 3;
            this.btnSupprimerValeur.Text = "Supprimer";
            this.ttpAideContextuelle.SetToolTip(this.btnSupprimerValeur, "Supprimer la valeur actuellement sélectionnée.");
            this.btnSupprimerValeur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSupprimerValeur.UseVisualStyleBackColor = true;
            this.btnSupprimerValeur.Click += new System.EventHandler(this.btnSupprimerValeur_Click);
            //
            // btnAjouterValeur
            //
            this.btnAjouterValeur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAjouterValeur.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAjouterValeur.Image = ((System.Drawing.Image)(resources.GetObject("btnAjouterValeur.Image")));
            this.btnAjouterValeur.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAjouterValeur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAjouterValeur.Location = new System.Drawing.Point(200, 19);
            this.btnAjouterValeur.Name = "btnAjouterValeur";
            this.btnAjouterValeur.Size = new System.Drawing.Size(80, 24);
            this.btnAjouterValeur.TabIndex = 1;
            this.btnAjouterValeur.Text = "Ajouter";
            this.ttpAideContextuelle.SetToolTip(this.btnAjouterValeur, "Ajouter une nouvelle valeur.");
            this.btnAjouterValeur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAjouterValeur.UseVisualStyleBackColor = true;
            this.btnAjouterValeur.Click += new System.EventHandler(this.btnAjouterValeur_Click);
            //
            // txtTexte
            //
            this.txtTexte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.txtTexte.Location = new System.Drawing.Point(6, 19);
            this.txtTexte.Name = "txtTexte";
            this.txtTexte.Size = new System.Drawing.Size(188, 20);
            this.txtTexte.TabIndex = 0;
            //
            // dtpDateHeure
            //
            this.dtpDateHeure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateHeure.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpDateHeure.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateHeure.Location = new System.Drawing.Point(6, 19);
            this.dtpDateHeure.Name = "dtpDateHeure";
            this.dtpDateHeure.Size = new System.Drawing.Size(188, 20);
            this.dtpDateHeure.TabIndex = 2;
            //
            // txtNumerique
            //
            this.txtNumerique.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |  System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumerique.Location = new System.Drawing.Point(6, 19);
            this.txtNumerique.Name = "txtNumerique";
            this.txtNumerique.Size = new System.Drawing.Size(188, 20);
            this.txtNumerique.TabIndex = 1;
            this.txtNumerique.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumerique_KeyPress);
            //
            // ttpErreur
            //
            this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            //
            // ConcepteurCondition
            //
            this.AcceptButton = this.btnValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new System.Drawing.Size(310, 327);
            this.ControlBox = false;
            this.Controls.Add(this.gpbValeurs);
            this.Controls.Add(this.cboOperateur);
            this.Controls.Add(this.lblOperateur);
            this.Controls.Add(this.cboVariable);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.pnlBandeau);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurCondition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.gpbValeurs.ResumeLayout(false);
            this.gpbValeurs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
