using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Générer un document
    /// PDF » : les pages du document en cours sont écrites dans un fichier PDF.
    /// </summary>
    public class ConcepteurActionPDF : Form
    {
        /// <summary>Procédure de traitement associée à l'action.</summary>
        private ProcedureTraitement procedure;

        /// <summary>Action en cours d'édition ; nulle en création jusqu'à la validation.</summary>
        private ActionPDF action;

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Générer un document PDF ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionPDF(ProcedureTraitement procedure, int numero)
        {
            this.InitializeComponent();
            this.procedure = procedure;
            // The grid needs the procedure before its conditions, to offer the variables.
            this.grilleConditions.Procedure = this.procedure;

            if (numero > -1)
            {
                // numero must index an ActionPDF in procedure.Actions, or the cast throws.
                this.action = (ActionPDF)this.procedure.Actions[numero];
                this.grilleConditions.Conditions = this.action.Conditions;
                this.Text = ConstantStrings.ModificationMode;
            }
            else
            {
                this.Text = ConstantStrings.CreationMode;
            }

            // In creation mode a new step, not attached to the procedure, shows the engine's
            // defaults; the procedure gets its step only on Valider.
            this.afficher(this.action ?? new ActionPDF());

            // One menu serves every text box that takes {Variable} tokens.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
        }

        /// <summary>L'action saisie via cette fenêtre ; nulle après une création annulée.</summary>
        public ActionPDF Action
        {
            get { return this.action; }
        }

        #region Gestionnaires d'événements

        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            // Restaurer le paramétrage ergonomique (clé : le nom de la fenêtre)
            new ContexteUtilisateur(this.Name).Restaurer(this);
        }

        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sauvegarder le paramétrage ergonomique
            new ContexteUtilisateur(this.Name).Sauver(this);
        }

        // La validation (OK) exige les champs obligatoires : chacun est contrôlé, pour les
        // signaler tous à la fois
        private void btnValider_Click(object sender, EventArgs e)
        {
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            bool validationOk = true;
            validationOk &= this.controler(this.txtDestination.Text != "", this.lblDestination,
                "La définition du fichier PDF à générer est obligatoire.");
            if (!validationOk)
            {
                // TabPage.Select does not bring a hidden page forward: the tab control switches.
                this.tbc.SelectedTab = this.tbpPDF;
                Console.Beep();
                return;
            }

            // In creation mode the step is created, and appended to the procedure, only once the
            // input is valid.
            if (this.action == null)
            {
                this.action = (ActionPDF)this.procedure.CreerAction(NatureAction.PDF);
            }
            this.action.Destination = this.txtDestination.Text;
            this.action.Description = this.txtDescription.Text;
            this.action.Conditions = this.grilleConditions.ObtenirConditions();
            // The combo items follow the values of HandlingActionError (0 stop, 1 continue).
            this.action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), this.cboHandlingError.SelectedIndex);
            this.DialogResult = DialogResult.OK;
        }

        private void btnParcourirDestination_Click(object sender, EventArgs e)
        {
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>Affiche les valeurs d'une action dans la fenêtre.</summary>
        private void afficher(ActionPDF action)
        {
            this.txtDestination.Text = action.Destination;
            this.txtDescription.Text = action.Description;
            this.cboHandlingError.SelectedIndex = int.Parse(action.HandlingError.ToString("d"));
        }

        /// <summary>
        /// Signale un champ invalide (libellé en rouge, info-bulle d'erreur) ou efface le
        /// signalement d'une tentative précédente ; rend la validité du champ.
        /// </summary>
        private bool controler(bool valide, Label libelle, string message)
        {
            libelle.ForeColor = valide ? SystemColors.ControlText : Color.Red;
            this.ttpErreur.SetToolTip(libelle, valide ? "" : message);
            return valide;
        }

        #endregion

        #region Code du concepteur Windows Form

        private IContainer components;
        private TabControl tbc;
        private TabPage tbpPDF;
        private TableLayoutPanel tlpSaisie;
        private GrilleConditions grilleConditions;
        private ContextMenuStrip cmsVariables;
        private ToolTip ttpErreur, ttpAideContextuelle;
        private Label lblDestination;
        private TextBox txtDestination, txtDescription;
        private Button btnParcourirDestination, btnValider;
        private ComboBox cboHandlingError;
        private SaveFileDialog sfdDestination;

        /// <summary>Nettoyer les ressources utilisées.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ajoute une ligne au tableau de saisie : le libellé, le champ (sur deux colonnes s'il
        /// n'a pas de bouton « ... ») et le bouton ; un champ extensible prend la hauteur restante.
        /// </summary>
        private void ajouterLigne(Label libelle, string texte, Control champ, Button bouton, bool extensible)
        {
            int rang = this.tlpSaisie.RowCount++;
            this.tlpSaisie.RowStyles.Add(extensible ? new RowStyle(SizeType.Percent, 100F) : new RowStyle());
            if (libelle != null)
            {
                libelle.AutoSize = true;
                libelle.Margin = new Padding(3, 6, 3, 3);
                libelle.Text = texte;
                this.tlpSaisie.Controls.Add(libelle, 0, rang);
            }
            if (champ.ContextMenuStrip != null)
            {
                // Mono gives each TextBox a built-in edit menu, shown instead of the variables
                // menu until ContextMenu is set (its getter still says null).
                champ.ContextMenu = null;
            }
            champ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | (extensible ? AnchorStyles.Bottom : AnchorStyles.None);
            champ.TabIndex = 2 * rang;
            this.tlpSaisie.Controls.Add(champ, 1, rang);
            if (bouton == null)
            {
                this.tlpSaisie.SetColumnSpan(champ, 2);
                return;
            }
            bouton.FlatStyle = FlatStyle.Popup;
            bouton.Size = new Size(24, 20);
            bouton.TabIndex = 2 * rang + 1;
            bouton.Text = "...";
            bouton.UseVisualStyleBackColor = true;
            this.tlpSaisie.Controls.Add(bouton, 2, rang);
        }

        /// <summary>
        /// Construit la fenêtre : le bandeau, l'onglet de saisie (un tableau libellé / champ /
        /// bouton), l'onglet « Autres » (résumé, conditions, échec) et les boutons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmsVariables = new ContextMenuStrip(this.components) { Name = "cmsVariables" };
            this.ttpErreur = new ToolTip(this.components) { ToolTipIcon = ToolTipIcon.Warning };
            this.ttpAideContextuelle = new ToolTip(this.components);
            this.SuspendLayout();
            //
            // pnlBandeau : title, description of the step, bottom rule
            //
            Panel pnlBandeau = new Panel { BackColor = SystemColors.Window, Dock = DockStyle.Top, Name = "pnlBandeau", Size = new Size(576, 88) };
            pnlBandeau.Controls.Add(new Label
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AutoEllipsis = true, Location = new Point(15, 22), Name = "lblDescriptionEtape", Padding = new Padding(6, 3, 0, 0), Size = new Size(549, 63),
                Text = "Génère un document PDF à partir des pages du document en cours. Définissez le chemin d'accès complet du fichier PDF à créer ; il peut contenir des variables (clic droit), et un fichier existant est remplacé."
            });
            pnlBandeau.Controls.Add(new Label
            {
                AutoSize = true, Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold), Location = new Point(12, 9), Name = "lblTitreAction",
                Text = "Action PDF"
            });
            pnlBandeau.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Bottom, Name = "lblTrait", Size = new Size(576, 1) });
            //
            // tbc, tbpPDF : tlpSaisie holds one row per field, built by ajouterLigne
            //
            this.tbc = new TabControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 91), Name = "tbc", Size = new Size(573, 351), TabIndex = 0
            };
            this.tbpPDF = new TabPage { Name = "tbpPDF", Padding = new Padding(3), Text = "Document PDF", UseVisualStyleBackColor = true };
            this.tlpSaisie = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Fill, Name = "tlpSaisie", RowCount = 0 };
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.SuspendLayout();
            this.lblDestination = new Label();
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet du fichier PDF à générer, par exemple C:\\Archives\\{Client}\\Facture {Numero}.pdf.");
            this.btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
            this.btnParcourirDestination.Click += new EventHandler(this.btnParcourirDestination_Click);
            this.ttpAideContextuelle.SetToolTip(this.btnParcourirDestination, "Choisir le fichier PDF à générer.");
            this.ajouterLigne(this.lblDestination, "Fichier PDF :", this.txtDestination, this.btnParcourirDestination, false);
            // A last row of remaining height keeps the fields at the top of the page.
            this.tlpSaisie.RowCount++;
            this.tlpSaisie.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpSaisie.ResumeLayout(false);
            this.tlpSaisie.PerformLayout();
            this.tbpPDF.Controls.Add(this.tlpSaisie);
            this.tbc.Controls.Add(this.tbpPDF);
            //
            // tbpAutres : summary, conditions, what a failure does
            //
            TabPage tbpAutres = new TabPage { Name = "tbpAutres", Padding = new Padding(3), Size = new Size(565, 325), Text = "Autres", UseVisualStyleBackColor = true };
            tbpAutres.Controls.Add(new Label { AutoSize = true, Location = new Point(3, 9), Name = "lblDescription", Text = "Résumé :" });
            this.txtDescription = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(61, 6), Multiline = true, Name = "txtDescription", ScrollBars = ScrollBars.Both, Size = new Size(498, 48), TabIndex = 1
            };
            this.ttpAideContextuelle.SetToolTip(this.txtDescription, "Résumé facultatif de ce que fait l'action compte tenu des options définies.");
            this.grilleConditions = new GrilleConditions
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 63), Name = "grilleConditions", Size = new Size(556, 223), TabIndex = 2
            };
            this.cboHandlingError = new ComboBox
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(147, 295), Name = "cboHandlingError", Size = new Size(412, 21), TabIndex = 4
            };
            // The items follow the values of HandlingActionError: 0 stop, 1 continue.
            this.cboHandlingError.Items.AddRange(new object[] {
                "Stopper la procédure : passer au document suivant",
                "Continuer : passer à l'action suivante"});
            tbpAutres.Controls.Add(this.txtDescription);
            tbpAutres.Controls.Add(this.grilleConditions);
            tbpAutres.Controls.Add(new Label
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left, AutoSize = true, Location = new Point(3, 298), Name = "lblHandlingError",
                TabIndex = 3, Text = "En cas d'échec de l'action :"
            });
            tbpAutres.Controls.Add(this.cboHandlingError);
            this.tbc.Controls.Add(tbpAutres);
            //
            // btnValider, btnAnnuler, sfdDestination
            //
            this.btnValider = new Button
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, FlatStyle = FlatStyle.Popup, Location = new Point(422, 448), Name = "btnValider",
                Size = new Size(68, 24), TabIndex = 1, Text = "Valider", UseVisualStyleBackColor = true
            };
            this.btnValider.Click += new EventHandler(this.btnValider_Click);
            Button btnAnnuler = new Button
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, FlatStyle = FlatStyle.Popup, Location = new Point(496, 448),
                Name = "btnAnnuler", Size = new Size(68, 24), TabIndex = 2, Text = "Annuler", UseVisualStyleBackColor = true
            };
            this.sfdDestination = new SaveFileDialog { DefaultExt = "pdf", Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Fichier PDF à générer" };
            //
            // ConcepteurActionPDF
            //
            this.AcceptButton = this.btnValider;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnAnnuler;
            this.ClientSize = new Size(576, 484);
            this.ControlBox = false;
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(btnAnnuler);
            this.Controls.Add(pnlBandeau);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MinimumSize = new Size(480, 420);
            this.Name = "ConcepteurActionPDF";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            this.Load += new EventHandler(this.ConcepteurAction_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
