/*
 * Edits an existing text-file action of a processing procedure, or creates a new one, through a
 * modal-style form with a destination, a code page, the text, an append flag, a summary and
 * conditions. The constructor first fills the code-page table that the combo is bound to. It then
 * loads the action at index numero, or prepares a creation when numero is negative. Valider checks
 * the three required fields and creates the action only once they pass. It then copies every
 * control into the action and sets DialogResult to OK. Load and FormClosing restore and save the
 * window layout under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using CALRITRA.IU;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    public class ConcepteurActionFichierTexte : Form
    {
        /// <summary>
        /// Serves three roles: it supplies the action being edited, it creates a new action, and it
        /// is handed to the conditions grid and the context menu.
        /// </summary>
        private ProcedureTraitement procedure;

        // L'action liée couramment au concepteur
        private ActionFichierTexte action;

        /// <summary>
        /// numero indexes procedure.Actions, and any negative value means creation. The cast throws
        /// if the action at that index is not an ActionFichierTexte.
        /// </summary>
        public ConcepteurActionFichierTexte(ProcedureTraitement procedure, int numero)
        {
            InitializeComponent();

            // The combo is bound to this table, so row order is list order and the last row's
            // index is Rows.Count - 1. Code page 1252 becomes the default selection when the
            // platform lists it. Mono fills a bound combo only once it has a binding context,
            // which a form not yet shown lacks: it is given the form's.
            this.cboEncodage.BindingContext = this.BindingContext;
            foreach (EncodingInfo enc in Encoding.GetEncodings())
            {
                string lib = enc.CodePage.ToString() + " : " + enc.Name + " / " + enc.DisplayName;

                this.dttEncodage.Rows.Add(new object[] { enc.CodePage, lib });

                if (enc.CodePage == 1252)
                    this.cboEncodage.SelectedIndex = this.dttEncodage.Rows.Count - 1;
            }
            // Mono drops that selection as the next rows join the bound table: it is made again.
            this.cboEncodage.SelectedValue = 1252;

            this.procedure = procedure;

            if (numero > -1) 
            {
                this.action = (ActionFichierTexte)this.procedure.Actions[numero];

                this.txtDestination.Text = this.action.Destination;
                this.txtTexte.Text = this.action.Texte;

                try
                {
                    // On essaie de sélectionner l'encodage, mais si la valeur n'existe pas
                    // on renvoie une exception
                    this.cboEncodage.SelectedValue = this.action.Encodage;
                }
                catch { }

                // The catch above swallows any exception from the code-page assignment, so the
                // remaining fields still load.
                this.chkAjouter.Checked = this.action.Ajouter;

                this.txtDescription.Text = this.action.Description;
                this.grilleConditions.Procedure = this.procedure;
                this.grilleConditions.Conditions = this.action.Conditions;

                this.Text = "Modification";
            }
            else
            {
                // A new action starts with no conditions, so the grid only receives the procedure.
                this.grilleConditions.Procedure = this.procedure;
                this.Text = "Création";
            }

            // The same menu is the ContextMenuStrip of txtTexte and txtDestination, and its items
            // are built from this procedure.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
            ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);
        }

        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            // Restaurer le paramétrage ergonomique
            ContexteUtilisateur context = new ContexteUtilisateur(this.Name);
            context.Restaurer(this);
        }

        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sauvegarder le paramétrage ergonomique
            ContexteUtilisateur context = new ContexteUtilisateur(this.Name);
            context.Sauver(this);
        }

        // La validation (OK) a comme obligation que l'on ait défini un 
        // nom de fichier à générer, un codage de caractères et un texte
        private void btnValider_Click(object sender, EventArgs e)
        {
            // Each check either marks its label red with a warning tooltip or resets both. All
            // three run, so every missing field is flagged in one click, and each failure switches
            // to the first tab.
            bool validationOk = true;

            if (this.txtDestination.Text == "")
            {
                this.lblDestination.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblDestination, "La définition de la destination est obligatoire.");
                this.tbc.SelectedTab = this.tbcFichierTexte;
                validationOk = false;
            }
            else
            {
                this.lblDestination.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                this.ttpErreur.SetToolTip(this.lblDestination, "");
            }

            // The combo is a DropDownList, so Text is empty only when nothing is selected, for
            // instance when the table is empty.
            if (this.cboEncodage.Text == "")
            {
                this.lblEncodage.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblEncodage, "La définition du codage de caractères est obligatoire.");
                this.tbc.SelectedTab = this.tbcFichierTexte;
                validationOk = false;
            }
            else
            {
                this.lblEncodage.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                this.ttpErreur.SetToolTip(this.lblEncodage, "");
            }

            if (this.txtTexte.Text == "")
            {
                this.lblTexte.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblTexte, "La définition d'un texte à générer est obligatoire.");
                this.tbc.SelectedTab = this.tbcFichierTexte;
                validationOk = false;
            }
            else
            {
                this.lblTexte.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                this.ttpErreur.SetToolTip(this.lblTexte, "");
            }

            if (validationOk == false)
            {
                // No DialogResult is set on failure, so the form stays open and the action is left
                // untouched.
                Console.Beep();
                return;
            }

            // Si c'est une création, le champ "Action" est encore nul, on le positionne
            // alors à une nouvelle instance. Ensuite, on transfert l'ensemble des valeurs
            // du formulaire ver l'action
            if (this.action == null)
            {
                // The action is created only after validation passes, so a failed click creates
                // nothing.
                this.action = (ActionFichierTexte)this.procedure.CreerAction(NatureAction.fichierTexte);
            }

            this.action.Destination = this.txtDestination.Text;
            // pageCode is typed int, so the selected value unboxes directly. The check above
            // guarantees that a row is selected.
            this.action.Encodage = (int)this.cboEncodage.SelectedValue;
            this.action.Texte = this.txtTexte.Text;
            this.action.Ajouter = this.chkAjouter.Checked;

            this.action.Description = this.txtDescription.Text;
            // Replaces the action's conditions with the grid's current list.
            this.action.Conditions = this.grilleConditions.ObtenirConditions();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns null when a creation is never validated. When editing, it returns the same
        /// instance that was taken from procedure.Actions, changed in place.
        /// </summary>
        public ActionFichierTexte Action
        {
            get { return this.action; }
        }

        private void btnParcourir_Click(object sender, EventArgs e)
        {
            // The dialog picks a folder, and its path replaces the whole destination text.
            if (this.fbd.ShowDialog() == DialogResult.OK)
            {
                this.txtDestination.Text = this.fbd.SelectedPath;
            }
        }

        private System.ComponentModel.IContainer components;
        private TabControl tbc;
        private TabPage tbcFichierTexte;
        private TextBox txtTexte;
        private Label lblDestination;
        private TextBox txtDestination;
        private Label lblTexte;
        private TextBox txtDescription;
        private Label lblDescription;
        private GrilleConditions grilleConditions;
        private Button btnValider;
        private Button btnAnnuler;
        private Panel pnlBandeau;
        private Label lblDescriptionEtape;
        private Label lblTitreAction;
        private PictureBox picLogo;
        private Label lblTrait;
        private ImageList imgOnglet;
        private ToolTip ttpErreur;
        private ToolTip ttpAideContextuelle;
        private ContextMenuStrip cmsVariables;
        private FolderBrowserDialog fbd;
        private ComboBox cboEncodage;
        private Label lblEncodage;
        /// <summary>
        /// Filled only by the constructor. Each row holds a pageCode (int) and a libelle, which the
        /// combo uses as its value and its display text.
        /// </summary>
        private DataSet dtsEncodages;
        private DataTable dttEncodage;
        private DataColumn dtcPageCode;
        private DataColumn dtcLibelle;
        private CheckBox chkAjouter;

        /// <summary>
        /// Disposes the components container, which holds the context menu, the image list and both
        /// tooltips.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and binds cboEncodage to dttEncodage. It makes Valider the Enter key
        /// and Annuler the Escape key, the latter returning Cancel. It also wires the Load and
        /// FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Button btnParcourir;
            TabPage tbcAutres;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurActionFichierTexte));
            this.txtDescription = new TextBox();
            this.lblDescription = new Label();
            this.grilleConditions = new GrilleConditions();
            this.tbc = new TabControl();
            this.tbcFichierTexte = new TabPage();
            this.chkAjouter = new CheckBox();
            this.cboEncodage = new ComboBox();
            this.dtsEncodages = new DataSet();
            this.dttEncodage = new DataTable();
            this.dtcPageCode = new DataColumn();
            this.dtcLibelle = new DataColumn();
            this.lblEncodage = new Label();
            this.txtTexte = new TextBox();
            this.cmsVariables = new ContextMenuStrip(this.components);
            this.lblDestination = new Label();
            this.txtDestination = new TextBox();
            this.lblTexte = new Label();
            this.imgOnglet = new ImageList(this.components);
            this.btnValider = new Button();
            this.btnAnnuler = new Button();
            this.pnlBandeau = new Panel();
            this.lblDescriptionEtape = new Label();
            this.lblTitreAction = new Label();
            this.picLogo = new PictureBox();
            this.lblTrait = new Label();
            this.ttpErreur = new ToolTip(this.components);
            this.ttpAideContextuelle = new ToolTip(this.components);
            this.fbd = new FolderBrowserDialog();
            btnParcourir = new Button();
            tbcAutres = new TabPage();
            tbcAutres.SuspendLayout();
            this.tbc.SuspendLayout();
            this.tbcFichierTexte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncodage)).BeginInit();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnParcourir
            // 
            btnParcourir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnParcourir.FlatStyle = FlatStyle.Popup;
            btnParcourir.Location = new Point(535, 26);
            btnParcourir.Name = "btnParcourir";
            btnParcourir.Size = new Size(24, 20);
            btnParcourir.TabIndex = 2;
            btnParcourir.Text = "...";
            btnParcourir.UseVisualStyleBackColor = true;
            btnParcourir.Click += new EventHandler(this.btnParcourir_Click);
            // 
            // tbcAutres
            // 
            tbcAutres.Controls.Add(this.txtDescription);
            tbcAutres.Controls.Add(this.lblDescription);
            tbcAutres.Controls.Add(this.grilleConditions);
            tbcAutres.ImageIndex = 1;
            tbcAutres.Location = new Point(4, 23);
            tbcAutres.Name = "tbcAutres";
            tbcAutres.Padding = new Padding(3);
            tbcAutres.Size = new Size(565, 324);
            tbcAutres.TabIndex = 1;
            tbcAutres.Text = "Autres";
            tbcAutres.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtDescription.Location = new Point(61, 6);
            this.txtDescription.Margin = new Padding(3, 3, 3, 6);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Both;
            this.txtDescription.Size = new Size(498, 48);
            this.txtDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(3, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(52, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Résumé :";
            // 
            // grilleConditions
            // 
            this.grilleConditions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grilleConditions.Location = new Point(3, 63);
            this.grilleConditions.Name = "grilleConditions";
            this.grilleConditions.Size = new Size(556, 255);
            this.grilleConditions.TabIndex = 2;
            // 
            // tbc
            // 
            this.tbc.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbc.Controls.Add(this.tbcFichierTexte);
            this.tbc.Controls.Add(tbcAutres);
            this.tbc.ImageList = this.imgOnglet;
            this.tbc.Location = new Point(3, 91);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new Size(573, 351);
            this.tbc.TabIndex = 0;
            // 
            // tbcFichierTexte
            // 
            this.tbcFichierTexte.Controls.Add(this.chkAjouter);
            this.tbcFichierTexte.Controls.Add(this.cboEncodage);
            this.tbcFichierTexte.Controls.Add(this.lblEncodage);
            this.tbcFichierTexte.Controls.Add(this.txtTexte);
            this.tbcFichierTexte.Controls.Add(this.lblDestination);
            this.tbcFichierTexte.Controls.Add(this.txtDestination);
            this.tbcFichierTexte.Controls.Add(this.lblTexte);
            this.tbcFichierTexte.Controls.Add(btnParcourir);
            this.tbcFichierTexte.ImageIndex = 0;
            this.tbcFichierTexte.Location = new Point(4, 23);
            this.tbcFichierTexte.Name = "tbcFichierTexte";
            this.tbcFichierTexte.Padding = new Padding(3);
            this.tbcFichierTexte.Size = new Size(565, 324);
            this.tbcFichierTexte.TabIndex = 0;
            this.tbcFichierTexte.Text = "Fichier texte";
            this.tbcFichierTexte.UseVisualStyleBackColor = true;
            // 
            // chkAjouter
            // 
            this.chkAjouter.AutoSize = true;
            this.chkAjouter.Location = new Point(3, 79);
            this.chkAjouter.Name = "chkAjouter";
            this.chkAjouter.Size = new Size(474, 17);
            this.chkAjouter.TabIndex = 7;
            this.chkAjouter.Text = "Ajouter (si le fichier existe déjà, les données seront ajoutées au fichier, sinon le fichier sera crée)";
            this.chkAjouter.UseVisualStyleBackColor = true;
            // 
            // cboEncodage
            // 
            this.cboEncodage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cboEncodage.DataSource = this.dttEncodage;
            this.cboEncodage.DisplayMember = "libelle";
            this.cboEncodage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEncodage.FormattingEnabled = true;
            this.cboEncodage.Location = new Point(127, 52);
            this.cboEncodage.Name = "cboEncodage";
            this.cboEncodage.Size = new Size(402, 21);
            this.cboEncodage.TabIndex = 4;
            this.ttpAideContextuelle.SetToolTip(this.cboEncodage, "Codage de caractères à utiliser pour générer le fichier");
            this.cboEncodage.ValueMember = "pageCode";
            // 
            // dtsEncodages
            // 
            this.dtsEncodages.DataSetName = "encodage";
            this.dtsEncodages.Tables.AddRange(new DataTable[] {
            this.dttEncodage});
            // 
            // dttEncodage
            // 
            this.dttEncodage.Columns.AddRange(new DataColumn[] {
            this.dtcPageCode,
            this.dtcLibelle});
            this.dttEncodage.TableName = "encodage";
            // 
            // dtcPageCode
            // 
            this.dtcPageCode.ColumnName = "pageCode";
            this.dtcPageCode.DataType = typeof(int);
            // 
            // dtcLibelle
            // 
            this.dtcLibelle.ColumnName = "libelle";
            // 
            // lblEncodage
            // 
            this.lblEncodage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblEncodage.AutoSize = true;
            this.lblEncodage.Location = new Point(3, 55);
            this.lblEncodage.Name = "lblEncodage";
            this.lblEncodage.Size = new Size(118, 13);
            this.lblEncodage.TabIndex = 3;
            this.lblEncodage.Text = "Codage de caractères :";
            // 
            // txtTexte
            // 
            this.txtTexte.AcceptsReturn = true;
            this.txtTexte.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtTexte.ContextMenuStrip = this.cmsVariables;
            this.txtTexte.Location = new Point(3, 115);
            this.txtTexte.Multiline = true;
            this.txtTexte.Name = "txtTexte";
            this.txtTexte.ScrollBars = ScrollBars.Both;
            this.txtTexte.Size = new Size(556, 203);
            this.txtTexte.TabIndex = 6;
            this.txtTexte.WordWrap = false;
            // 
            // cmsVariables
            // 
            this.cmsVariables.Name = "cmsVariables";
            this.cmsVariables.Size = new Size(61, 4);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new Point(3, 10);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new Size(66, 13);
            this.lblDestination.TabIndex = 0;
            this.lblDestination.Text = "Destination :";
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtDestination.ContextMenuStrip = this.cmsVariables;
            this.txtDestination.Location = new Point(3, 26);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new Size(526, 20);
            this.txtDestination.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet et nom du fichier texte à générer.");
            // 
            // lblTexte
            // 
            this.lblTexte.AutoSize = true;
            this.lblTexte.Location = new Point(3, 99);
            this.lblTexte.Name = "lblTexte";
            this.lblTexte.Size = new Size(40, 13);
            this.lblTexte.TabIndex = 5;
            this.lblTexte.Text = "Texte :";
            // 
            // imgOnglet
            // 
            this.imgOnglet.ImageStream = ((ImageListStreamer)(resources.GetObject("imgOnglet.ImageStream")));
            this.imgOnglet.TransparentColor = Color.Transparent;
            this.imgOnglet.Images.SetKeyName(0, "Document 2 Attach.png");
            this.imgOnglet.Images.SetKeyName(1, "Fenêtre Ajouter.png");
            // 
            // btnValider
            // 
            this.btnValider.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnValider.FlatStyle = FlatStyle.Popup;
            this.btnValider.Image = ((Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImageAlign = ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = ImeMode.NoControl;
            this.btnValider.Location = new Point(422, 448);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new Size(68, 24);
            this.btnValider.TabIndex = 2;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new EventHandler(this.btnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnAnnuler.DialogResult = DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = FlatStyle.Popup;
            this.btnAnnuler.Image = ((Image)(resources.GetObject("btnAnnuler.Image")));
            this.btnAnnuler.ImageAlign = ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = ImeMode.NoControl;
            this.btnAnnuler.Location = new Point(496, 448);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new Size(68, 24);
            this.btnAnnuler.TabIndex = 3;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitreAction);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = DockStyle.Top;
            this.pnlBandeau.Location = new Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new Size(576, 88);
            this.pnlBandeau.TabIndex = 0;
            // 
            // lblDescriptionEtape
            // 
            this.lblDescriptionEtape.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new Point(15, 22);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new Size(495, 63);
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = "Génère un nouveau fichier texte. Définissez le fichier cible à créer, le codage de caractères à utiliser, et le texte à générer.";
            // 
            // lblTitreAction
            // 
            this.lblTitreAction.AutoSize = true;
            this.lblTitreAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreAction.Location = new Point(12, 9);
            this.lblTitreAction.Name = "lblTitreAction";
            this.lblTitreAction.Size = new Size(117, 13);
            this.lblTitreAction.TabIndex = 0;
            this.lblTitreAction.Text = "Action Fichier texte";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picLogo.Image = ((Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new Point(516, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(48, 48);
            this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            // 
            // lblTrait
            // 
            this.lblTrait.BorderStyle = BorderStyle.Fixed3D;
            this.lblTrait.Dock = DockStyle.Bottom;
            this.lblTrait.ImeMode = ImeMode.NoControl;
            this.lblTrait.Location = new Point(0, 87);
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new Size(576, 1);
            this.lblTrait.TabIndex = 0;
            // 
            // ttpErreur
            // 
            this.ttpErreur.ToolTipIcon = ToolTipIcon.Warning;
            // 
            // fbd
            // 
            this.fbd.Description = "Sélectionner un dossier de destination";
            // 
            // ConcepteurActionFichierTexte
            // 
            this.AcceptButton = this.btnValider;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new Size(576, 484);
            this.ControlBox = false;
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.pnlBandeau);
            this.Icon = CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurActionFichierTexte";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            this.Load += new EventHandler(this.ConcepteurAction_Load);
            tbcAutres.ResumeLayout(false);
            tbcAutres.PerformLayout();
            this.tbc.ResumeLayout(false);
            this.tbcFichierTexte.ResumeLayout(false);
            this.tbcFichierTexte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncodage)).EndInit();
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
