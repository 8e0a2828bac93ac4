namespace CALRITRA.Belraren.TAI
{
    partial class ConcepteurActionEMail
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage tbpAttachements;
            System.Windows.Forms.TabPage tbpAutres;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurActionEMail));
            this.lstFichiers = new System.Windows.Forms.ListBox();
            this.btnSupprimerFichier = new System.Windows.Forms.Button();
            this.btnAjouterFichier = new System.Windows.Forms.Button();
            this.btnParcourirFichier = new System.Windows.Forms.Button();
            this.txtFichier = new System.Windows.Forms.TextBox();
            this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblFichier = new System.Windows.Forms.Label();
            this.grilleConditions = new GrilleConditions();
            this.cboHandlingError = new System.Windows.Forms.ComboBox();
            this.lblHandlingError = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbpMessage = new System.Windows.Forms.TabPage();
            this.chkHTML = new System.Windows.Forms.CheckBox();
            this.cboEncodage = new System.Windows.Forms.ComboBox();
            this.dtsEncodages = new System.Data.DataSet();
            this.dttEncodage = new System.Data.DataTable();
            this.dtcPageCode = new System.Data.DataColumn();
            this.dtcLibelle = new System.Data.DataColumn();
            this.lblEncodage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.txtObjet = new System.Windows.Forms.TextBox();
            this.lblObjet = new System.Windows.Forms.Label();
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitreAction = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.tbc = new System.Windows.Forms.TabControl();
            this.tbpAdresses = new System.Windows.Forms.TabPage();
            this.lblOutlookOption = new System.Windows.Forms.Label();
            this.cboOutlookOption = new System.Windows.Forms.ComboBox();
            this.cboSenderType = new System.Windows.Forms.ComboBox();
            this.lblSenderType = new System.Windows.Forms.Label();
            this.chkNotifierAdressesIncorrectes = new System.Windows.Forms.CheckBox();
            this.chkConfirmationLecture = new System.Windows.Forms.CheckBox();
            this.chkAccuseReception = new System.Windows.Forms.CheckBox();
            this.cboImportance = new System.Windows.Forms.ComboBox();
            this.lblImportance = new System.Windows.Forms.Label();
            this.btnParcourirServeur = new System.Windows.Forms.Button();
            this.txtNomServeur = new System.Windows.Forms.TextBox();
            this.lblNomServeur = new System.Windows.Forms.Label();
            this.txtCCC = new System.Windows.Forms.TextBox();
            this.lblCCC = new System.Windows.Forms.Label();
            this.txtCC = new System.Windows.Forms.TextBox();
            this.lblCC = new System.Windows.Forms.Label();
            this.txtDestinataire = new System.Windows.Forms.TextBox();
            this.lblDestinataire = new System.Windows.Forms.Label();
            this.txtExpediteur = new System.Windows.Forms.TextBox();
            this.lblExpediteur = new System.Windows.Forms.Label();
            this.imgOnglet = new System.Windows.Forms.ImageList(this.components);
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            tbpAttachements = new System.Windows.Forms.TabPage();
            tbpAutres = new System.Windows.Forms.TabPage();
            tbpAttachements.SuspendLayout();
            tbpAutres.SuspendLayout();
            this.tbpMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncodage)).BeginInit();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tbc.SuspendLayout();
            this.tbpAdresses.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpAttachements
            // 
            tbpAttachements.Controls.Add(this.lstFichiers);
            tbpAttachements.Controls.Add(this.btnSupprimerFichier);
            tbpAttachements.Controls.Add(this.btnAjouterFichier);
            tbpAttachements.Controls.Add(this.btnParcourirFichier);
            tbpAttachements.Controls.Add(this.txtFichier);
            tbpAttachements.Controls.Add(this.lblFichier);
            tbpAttachements.ImageIndex = 2;
            tbpAttachements.Location = new System.Drawing.Point(4, 23);
            tbpAttachements.Name = "tbpAttachements";
            tbpAttachements.Size = new System.Drawing.Size(462, 291);
            tbpAttachements.TabIndex = 2;
            tbpAttachements.Text = "Fichiers joints";
            tbpAttachements.UseVisualStyleBackColor = true;
            // 
            // lstFichiers
            // 
            this.lstFichiers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lstFichiers.FormattingEnabled = true;
            this.lstFichiers.HorizontalScrollbar = true;
            this.lstFichiers.IntegralHeight = false;
            this.lstFichiers.Location = new System.Drawing.Point(3, 32);
            this.lstFichiers.Name = "lstFichiers";
            this.lstFichiers.Size = new System.Drawing.Size(367, 256);
            this.lstFichiers.TabIndex = 3;
            // 
            // btnSupprimerFichier
            // 
            this.btnSupprimerFichier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSupprimerFichier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSupprimerFichier.Image = ((System.Drawing.Image)(resources.GetObject("btnSupprimerFichier.Image")));
            this.btnSupprimerFichier.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSupprimerFichier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSupprimerFichier.Location = new System.Drawing.Point(376, 36);
            this.btnSupprimerFichier.Name = "btnSupprimerFichier";
            this.btnSupprimerFichier.Size = new System.Drawing.Size(78, 24);
            this.btnSupprimerFichier.TabIndex = 5;
            this.btnSupprimerFichier.Text = "Supprimer";
            this.btnSupprimerFichier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnSupprimerFichier, "Supprimer le fichier sélectionné.");
            this.btnSupprimerFichier.UseVisualStyleBackColor = true;
            this.btnSupprimerFichier.Click += new System.EventHandler(this.btnSupprimerFichier_Click);
            // 
            // btnAjouterFichier
            // 
            this.btnAjouterFichier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAjouterFichier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAjouterFichier.Image = ((System.Drawing.Image)(resources.GetObject("btnAjouterFichier.Image")));
            this.btnAjouterFichier.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAjouterFichier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAjouterFichier.Location = new System.Drawing.Point(376, 6);
            this.btnAjouterFichier.Name = "btnAjouterFichier";
            this.btnAjouterFichier.Size = new System.Drawing.Size(78, 24);
            this.btnAjouterFichier.TabIndex = 4;
            this.btnAjouterFichier.Text = "Ajouter";
            this.btnAjouterFichier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnAjouterFichier, "Ajouter le fichier à la liste des fichiers joints.");
            this.btnAjouterFichier.UseVisualStyleBackColor = true;
            this.btnAjouterFichier.Click += new System.EventHandler(this.btnAjouterFichier_Click);
            // 
            // btnParcourirFichier
            // 
            this.btnParcourirFichier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnParcourirFichier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnParcourirFichier.Location = new System.Drawing.Point(346, 6);
            this.btnParcourirFichier.Name = "btnParcourirFichier";
            this.btnParcourirFichier.Size = new System.Drawing.Size(24, 20);
            this.btnParcourirFichier.TabIndex = 0;
            this.btnParcourirFichier.Text = "...";
            this.ttpAideContextuelle.SetToolTip(this.btnParcourirFichier, "Ouvrir l'explorateur pour choisir un fichier.");
            this.btnParcourirFichier.UseVisualStyleBackColor = true;
            this.btnParcourirFichier.Click += new System.EventHandler(this.btnParcourirFichier_Click);
            // 
            // txtFichier
            // 
            this.txtFichier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFichier.ContextMenuStrip = this.cmsVariables;
            this.txtFichier.Location = new System.Drawing.Point(53, 6);
            this.txtFichier.Name = "txtFichier";
            this.txtFichier.Size = new System.Drawing.Size(287, 20);
            this.txtFichier.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip(this.txtFichier, "Emplacement et nom d'un fichier à ajouter à la liste des fichiers joints.");
            // 
            // cmsVariables
            // 
            this.cmsVariables.Name = "cmsVariables";
            this.cmsVariables.Size = new System.Drawing.Size(61, 4);
            // 
            // lblFichier
            // 
            this.lblFichier.AutoSize = true;
            this.lblFichier.Location = new System.Drawing.Point(3, 9);
            this.lblFichier.Name = "lblFichier";
            this.lblFichier.Size = new System.Drawing.Size(44, 13);
            this.lblFichier.TabIndex = 0;
            this.lblFichier.Text = "Fichier :";
            // 
            // tbpAutres
            // 
            tbpAutres.Controls.Add(this.grilleConditions);
            tbpAutres.Controls.Add(this.cboHandlingError);
            tbpAutres.Controls.Add(this.lblHandlingError);
            tbpAutres.Controls.Add(this.txtDescription);
            tbpAutres.Controls.Add(this.lblDescription);
            tbpAutres.ImageIndex = 3;
            tbpAutres.Location = new System.Drawing.Point(4, 23);
            tbpAutres.Name = "tbpAutres";
            tbpAutres.Padding = new System.Windows.Forms.Padding(3);
            tbpAutres.Size = new System.Drawing.Size(462, 291);
            tbpAutres.TabIndex = 3;
            tbpAutres.Text = "Autres";
            tbpAutres.UseVisualStyleBackColor = true;
            // 
            // grilleConditions
            // 
            this.grilleConditions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grilleConditions.Location = new System.Drawing.Point(6, 63);
            this.grilleConditions.Name = "grilleConditions";
            this.grilleConditions.Size = new System.Drawing.Size(448, 195);
            this.grilleConditions.TabIndex = 8;
            // 
            // cboHandlingError
            // 
            this.cboHandlingError.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboHandlingError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHandlingError.FormattingEnabled = true;
            this.cboHandlingError.Items.AddRange(new object[] {
            "Stopper la procédure : passer au document suivant",
            "Continuer : passer à l'action suivante"});
            this.cboHandlingError.Location = new System.Drawing.Point(147, 264);
            this.cboHandlingError.Name = "cboHandlingError";
            this.cboHandlingError.Size = new System.Drawing.Size(309, 21);
            this.cboHandlingError.TabIndex = 7;
            // 
            // lblHandlingError
            // 
            this.lblHandlingError.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblHandlingError.AutoSize = true;
            this.lblHandlingError.Location = new System.Drawing.Point(3, 267);
            this.lblHandlingError.Name = "lblHandlingError";
            this.lblHandlingError.Size = new System.Drawing.Size(138, 13);
            this.lblHandlingError.TabIndex = 6;
            this.lblHandlingError.Text = "En cas d'échec de l'action :";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.Location = new System.Drawing.Point(61, 6);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(395, 48);
            this.txtDescription.TabIndex = 4;
            this.ttpAideContextuelle.SetToolTip(this.txtDescription, "Résumé des options de l'action : une courte description de ce que fait l'action compte tenu des options définies (résumé facultatif).");
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(52, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Résumé :";
            // 
            // tbpMessage
            // 
            this.tbpMessage.Controls.Add(this.chkHTML);
            this.tbpMessage.Controls.Add(this.cboEncodage);
            this.tbpMessage.Controls.Add(this.lblEncodage);
            this.tbpMessage.Controls.Add(this.txtMessage);
            this.tbpMessage.Controls.Add(this.txtObjet);
            this.tbpMessage.Controls.Add(this.lblObjet);
            this.tbpMessage.ImageIndex = 1;
            this.tbpMessage.Location = new System.Drawing.Point(4, 23);
            this.tbpMessage.Name = "tbpMessage";
            this.tbpMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMessage.Size = new System.Drawing.Size(462, 291);
            this.tbpMessage.TabIndex = 1;
            this.tbpMessage.Text = "Message";
            this.tbpMessage.UseVisualStyleBackColor = true;
            // 
            // chkHTML
            // 
            this.chkHTML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkHTML.AutoSize = true;
            this.chkHTML.Location = new System.Drawing.Point(3, 277);
            this.chkHTML.Name = "chkHTML";
            this.chkHTML.Size = new System.Drawing.Size(206, 17);
            this.chkHTML.TabIndex = 5;
            this.chkHTML.Text = "Contenu du message au format HTML";
            this.chkHTML.UseVisualStyleBackColor = true;
            // 
            // cboEncodage
            // 
            this.cboEncodage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboEncodage.DataSource = this.dttEncodage;
            this.cboEncodage.DisplayMember = "libelle";
            this.cboEncodage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEncodage.FormattingEnabled = true;
            this.cboEncodage.Location = new System.Drawing.Point(127, 6);
            this.cboEncodage.Name = "cboEncodage";
            this.cboEncodage.Size = new System.Drawing.Size(322, 21);
            this.cboEncodage.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip(this.cboEncodage, "Codage de caractères à utiliser pour composer l'objet et le corps de l'email");
            this.cboEncodage.ValueMember = "pageCode";
            // 
            // dtsEncodages
            // 
            this.dtsEncodages.DataSetName = "encodage";
            this.dtsEncodages.Tables.AddRange(new System.Data.DataTable[] {
            this.dttEncodage});
            // 
            // dttEncodage
            // 
            this.dttEncodage.Columns.AddRange(new System.Data.DataColumn[] {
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
            this.lblEncodage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblEncodage.AutoSize = true;
            this.lblEncodage.Location = new System.Drawing.Point(3, 9);
            this.lblEncodage.Name = "lblEncodage";
            this.lblEncodage.Size = new System.Drawing.Size(118, 13);
            this.lblEncodage.TabIndex = 0;
            this.lblEncodage.Text = "Codage de caractères :";
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsReturn = true;
            this.txtMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMessage.ContextMenuStrip = this.cmsVariables;
            this.txtMessage.Location = new System.Drawing.Point(3, 59);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(446, 212);
            this.txtMessage.TabIndex = 4;
            this.ttpAideContextuelle.SetToolTip(this.txtMessage, "Le corps du message (en texte brut ou du code HTML).");
            // 
            // txtObjet
            // 
            this.txtObjet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtObjet.ContextMenuStrip = this.cmsVariables;
            this.txtObjet.Location = new System.Drawing.Point(47, 33);
            this.txtObjet.Name = "txtObjet";
            this.txtObjet.Size = new System.Drawing.Size(402, 20);
            this.txtObjet.TabIndex = 3;
            this.ttpAideContextuelle.SetToolTip(this.txtObjet, "Objet du message.");
            // 
            // lblObjet
            // 
            this.lblObjet.AutoSize = true;
            this.lblObjet.Location = new System.Drawing.Point(3, 36);
            this.lblObjet.Name = "lblObjet";
            this.lblObjet.Size = new System.Drawing.Size(38, 13);
            this.lblObjet.TabIndex = 2;
            this.lblObjet.Text = "Objet :";
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitreAction);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(473, 88);
            this.pnlBandeau.TabIndex = 0;
            // 
            // lblDescriptionEtape
            // 
            this.lblDescriptionEtape.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(395, 63);
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = "Envoi un message électronique. Définissez les propriétés du message : l'expéditeur, le destinataire, le corps de message, les éventuels fichiers attachés, etc.";
            // 
            // lblTitreAction
            // 
            this.lblTitreAction.AutoSize = true;
            this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
            this.lblTitreAction.Name = "lblTitreAction";
            this.lblTitreAction.Size = new System.Drawing.Size(78, 13);
            this.lblTitreAction.TabIndex = 0;
            this.lblTitreAction.Text = "Action EMail";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(413, 12);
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
            this.lblTrait.Size = new System.Drawing.Size(473, 1);
            this.lblTrait.TabIndex = 0;
            // 
            // tbc
            // 
            this.tbc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbc.Controls.Add(this.tbpAdresses);
            this.tbc.Controls.Add(this.tbpMessage);
            this.tbc.Controls.Add(tbpAttachements);
            this.tbc.Controls.Add(tbpAutres);
            this.tbc.ImageList = this.imgOnglet;
            this.tbc.Location = new System.Drawing.Point(3, 91);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(470, 318);
            this.tbc.TabIndex = 2;
            // 
            // tbpAdresses
            // 
            this.tbpAdresses.AutoScroll = true;
            this.tbpAdresses.Controls.Add(this.lblOutlookOption);
            this.tbpAdresses.Controls.Add(this.cboOutlookOption);
            this.tbpAdresses.Controls.Add(this.cboSenderType);
            this.tbpAdresses.Controls.Add(this.lblSenderType);
            this.tbpAdresses.Controls.Add(this.chkNotifierAdressesIncorrectes);
            this.tbpAdresses.Controls.Add(this.chkConfirmationLecture);
            this.tbpAdresses.Controls.Add(this.chkAccuseReception);
            this.tbpAdresses.Controls.Add(this.cboImportance);
            this.tbpAdresses.Controls.Add(this.lblImportance);
            this.tbpAdresses.Controls.Add(this.btnParcourirServeur);
            this.tbpAdresses.Controls.Add(this.txtNomServeur);
            this.tbpAdresses.Controls.Add(this.lblNomServeur);
            this.tbpAdresses.Controls.Add(this.txtCCC);
            this.tbpAdresses.Controls.Add(this.lblCCC);
            this.tbpAdresses.Controls.Add(this.txtCC);
            this.tbpAdresses.Controls.Add(this.lblCC);
            this.tbpAdresses.Controls.Add(this.txtDestinataire);
            this.tbpAdresses.Controls.Add(this.lblDestinataire);
            this.tbpAdresses.Controls.Add(this.txtExpediteur);
            this.tbpAdresses.Controls.Add(this.lblExpediteur);
            this.tbpAdresses.ImageIndex = 0;
            this.tbpAdresses.Location = new System.Drawing.Point(4, 23);
            this.tbpAdresses.Name = "tbpAdresses";
            this.tbpAdresses.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAdresses.Size = new System.Drawing.Size(462, 291);
            this.tbpAdresses.TabIndex = 0;
            this.tbpAdresses.Text = "Adresses";
            this.tbpAdresses.UseVisualStyleBackColor = true;
            // 
            // lblOutlookOption
            // 
            this.lblOutlookOption.AutoSize = true;
            this.lblOutlookOption.Location = new System.Drawing.Point(3, 36);
            this.lblOutlookOption.Name = "lblOutlookOption";
            this.lblOutlookOption.Size = new System.Drawing.Size(84, 13);
            this.lblOutlookOption.TabIndex = 2;
            this.lblOutlookOption.Text = "Option Outlook :";
            // 
            // cboOutlookOption
            // 
            this.cboOutlookOption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboOutlookOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutlookOption.FormattingEnabled = true;
            this.cboOutlookOption.Items.AddRange(new object[] {
            "Envoyer le message",
            "Afficher la boîte de dialogue d'envoi du message",
            "Enregistrer le message parmi les brouillons"});
            this.cboOutlookOption.Location = new System.Drawing.Point(97, 33);
            this.cboOutlookOption.Name = "cboOutlookOption";
            this.cboOutlookOption.Size = new System.Drawing.Size(357, 21);
            this.cboOutlookOption.TabIndex = 3;
            // 
            // cboSenderType
            // 
            this.cboSenderType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboSenderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSenderType.FormattingEnabled = true;
            this.cboSenderType.Items.AddRange(new object[] {
            "Serveur SMTP",
            "Outlook pour Office",
            "Client de messagerie"});
            this.cboSenderType.Location = new System.Drawing.Point(97, 6);
            this.cboSenderType.Name = "cboSenderType";
            this.cboSenderType.Size = new System.Drawing.Size(357, 21);
            this.cboSenderType.TabIndex = 1;
            this.cboSenderType.SelectedIndexChanged += new System.EventHandler(this.cboSenderType_SelectedIndexChanged);
            // 
            // lblSenderType
            // 
            this.lblSenderType.AutoSize = true;
            this.lblSenderType.Location = new System.Drawing.Point(3, 9);
            this.lblSenderType.Name = "lblSenderType";
            this.lblSenderType.Size = new System.Drawing.Size(86, 13);
            this.lblSenderType.TabIndex = 0;
            this.lblSenderType.Text = "Type d'emetteur:";
            // 
            // chkNotifierAdressesIncorrectes
            // 
            this.chkNotifierAdressesIncorrectes.AutoSize = true;
            this.chkNotifierAdressesIncorrectes.Checked = true;
            this.chkNotifierAdressesIncorrectes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotifierAdressesIncorrectes.Location = new System.Drawing.Point(6, 263);
            this.chkNotifierAdressesIncorrectes.Name = "chkNotifierAdressesIncorrectes";
            this.chkNotifierAdressesIncorrectes.Size = new System.Drawing.Size(330, 17);
            this.chkNotifierAdressesIncorrectes.TabIndex = 19;
            this.chkNotifierAdressesIncorrectes.Text = "Notifier en cas d'adresses (destinataire(s), cc ou ccc) incorrectes";
            this.ttpAideContextuelle.SetToolTip(this.chkNotifierAdressesIncorrectes, "En cas d'erreur de format d'adresse de messagerie (parmi l'une des adresses du destinataire, cc ou ccc), envoyer un email de notification à l'expéditeur.");
            this.chkNotifierAdressesIncorrectes.UseVisualStyleBackColor = true;
            // 
            // chkConfirmationLecture
            // 
            this.chkConfirmationLecture.AutoSize = true;
            this.chkConfirmationLecture.Location = new System.Drawing.Point(6, 240);
            this.chkConfirmationLecture.Name = "chkConfirmationLecture";
            this.chkConfirmationLecture.Size = new System.Drawing.Size(206, 17);
            this.chkConfirmationLecture.TabIndex = 18;
            this.chkConfirmationLecture.Text = "Demander une confirmation de lecture";
            this.chkConfirmationLecture.UseVisualStyleBackColor = true;
            // 
            // chkAccuseReception
            // 
            this.chkAccuseReception.AutoSize = true;
            this.chkAccuseReception.Location = new System.Drawing.Point(6, 217);
            this.chkAccuseReception.Name = "chkAccuseReception";
            this.chkAccuseReception.Size = new System.Drawing.Size(190, 17);
            this.chkAccuseReception.TabIndex = 17;
            this.chkAccuseReception.Text = "Demander un accusé de réception";
            this.chkAccuseReception.UseVisualStyleBackColor = true;
            // 
            // cboImportance
            // 
            this.cboImportance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImportance.FormattingEnabled = true;
            this.cboImportance.Location = new System.Drawing.Point(97, 190);
            this.cboImportance.Name = "cboImportance";
            this.cboImportance.Size = new System.Drawing.Size(102, 21);
            this.cboImportance.TabIndex = 16;
            // 
            // lblImportance
            // 
            this.lblImportance.AutoSize = true;
            this.lblImportance.Location = new System.Drawing.Point(3, 193);
            this.lblImportance.Name = "lblImportance";
            this.lblImportance.Size = new System.Drawing.Size(66, 13);
            this.lblImportance.TabIndex = 15;
            this.lblImportance.Text = "Importance :";
            // 
            // btnParcourirServeur
            // 
            this.btnParcourirServeur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnParcourirServeur.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnParcourirServeur.Location = new System.Drawing.Point(430, 59);
            this.btnParcourirServeur.Name = "btnParcourirServeur";
            this.btnParcourirServeur.Size = new System.Drawing.Size(24, 20);
            this.btnParcourirServeur.TabIndex = 6;
            this.btnParcourirServeur.Text = "...";
            this.ttpAideContextuelle.SetToolTip(this.btnParcourirServeur, "Ouvrir l'explorateur pour choisir un fichier.");
            this.btnParcourirServeur.UseVisualStyleBackColor = true;
            this.btnParcourirServeur.Click += new System.EventHandler(this.btnParcourirServeur_Click);
            // 
            // txtNomServeur
            // 
            this.txtNomServeur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNomServeur.Location = new System.Drawing.Point(97, 60);
            this.txtNomServeur.Name = "txtNomServeur";
            this.txtNomServeur.ReadOnly = true;
            this.txtNomServeur.Size = new System.Drawing.Size(327, 20);
            this.txtNomServeur.TabIndex = 5;
            // 
            // lblNomServeur
            // 
            this.lblNomServeur.AutoSize = true;
            this.lblNomServeur.Location = new System.Drawing.Point(3, 63);
            this.lblNomServeur.Name = "lblNomServeur";
            this.lblNomServeur.Size = new System.Drawing.Size(88, 13);
            this.lblNomServeur.TabIndex = 4;
            this.lblNomServeur.Text = "Nom du serveur :";
            // 
            // txtCCC
            // 
            this.txtCCC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCCC.ContextMenuStrip = this.cmsVariables;
            this.txtCCC.Location = new System.Drawing.Point(97, 164);
            this.txtCCC.Name = "txtCCC";
            this.txtCCC.Size = new System.Drawing.Size(357, 20);
            this.txtCCC.TabIndex = 14;
            this.ttpAideContextuelle.SetToolTip(this.txtCCC, "Liste des adresses email des destinataires mis en copie cachée (les adresses doivent être séparées par des points-virgules).");
            // 
            // lblCCC
            // 
            this.lblCCC.AutoSize = true;
            this.lblCCC.Location = new System.Drawing.Point(3, 167);
            this.lblCCC.Name = "lblCCC";
            this.lblCCC.Size = new System.Drawing.Size(32, 13);
            this.lblCCC.TabIndex = 13;
            this.lblCCC.Text = "Ccc :";
            // 
            // txtCC
            // 
            this.txtCC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCC.ContextMenuStrip = this.cmsVariables;
            this.txtCC.Location = new System.Drawing.Point(97, 138);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(357, 20);
            this.txtCC.TabIndex = 12;
            this.ttpAideContextuelle.SetToolTip(this.txtCC, "Liste des adresses email des destinataires mis en copie (les adresses doivent être séparées par des points-virgules).");
            // 
            // lblCC
            // 
            this.lblCC.AutoSize = true;
            this.lblCC.Location = new System.Drawing.Point(3, 141);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(26, 13);
            this.lblCC.TabIndex = 11;
            this.lblCC.Text = "Cc :";
            // 
            // txtDestinataire
            // 
            this.txtDestinataire.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDestinataire.ContextMenuStrip = this.cmsVariables;
            this.txtDestinataire.Location = new System.Drawing.Point(97, 112);
            this.txtDestinataire.Name = "txtDestinataire";
            this.txtDestinataire.Size = new System.Drawing.Size(357, 20);
            this.txtDestinataire.TabIndex = 10;
            this.ttpAideContextuelle.SetToolTip(this.txtDestinataire, "Liste des adresses email des destinataires (les adresses doivent être séparées par des points-virgules).");
            // 
            // lblDestinataire
            // 
            this.lblDestinataire.AutoSize = true;
            this.lblDestinataire.Location = new System.Drawing.Point(3, 115);
            this.lblDestinataire.Name = "lblDestinataire";
            this.lblDestinataire.Size = new System.Drawing.Size(80, 13);
            this.lblDestinataire.TabIndex = 9;
            this.lblDestinataire.Text = "Destinataire(s) :";
            // 
            // txtExpediteur
            // 
            this.txtExpediteur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtExpediteur.ContextMenuStrip = this.cmsVariables;
            this.txtExpediteur.Location = new System.Drawing.Point(97, 86);
            this.txtExpediteur.Name = "txtExpediteur";
            this.txtExpediteur.Size = new System.Drawing.Size(357, 20);
            this.txtExpediteur.TabIndex = 8;
            this.ttpAideContextuelle.SetToolTip(this.txtExpediteur, "Adresse email de l'expéditeur.");
            // 
            // lblExpediteur
            // 
            this.lblExpediteur.AutoSize = true;
            this.lblExpediteur.Location = new System.Drawing.Point(3, 89);
            this.lblExpediteur.Name = "lblExpediteur";
            this.lblExpediteur.Size = new System.Drawing.Size(63, 13);
            this.lblExpediteur.TabIndex = 7;
            this.lblExpediteur.Text = "Expéditeur :";
            // 
            // imgOnglet
            // 
            this.imgOnglet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOnglet.ImageStream")));
            this.imgOnglet.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOnglet.Images.SetKeyName(0, "Boîte aux lettres fermée.png");
            this.imgOnglet.Images.SetKeyName(1, "EMail Lire.png");
            this.imgOnglet.Images.SetKeyName(2, "Document attaché.png");
            this.imgOnglet.Images.SetKeyName(3, "Fenêtre Ajouter.png");
            // 
            // ttpErreur
            // 
            this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // btnValider
            // 
            this.btnValider.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(319, 415);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(68, 24);
            this.btnValider.TabIndex = 2;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
            this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(393, 415);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
            this.btnAnnuler.TabIndex = 3;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // ofd
            // 
            this.ofd.Filter = "Tous les fichiers (*.*)|*.*";
            this.ofd.Title = "Sélectionner un fichier à joindre au message";
            // 
            // ConcepteurActionEMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 451);
            this.ControlBox = false;
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.pnlBandeau);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnValider);
            this.MinimumSize = new System.Drawing.Size(400, 324);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurActionEMail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            this.Load += new System.EventHandler(this.ConcepteurAction_Load);
            tbpAttachements.ResumeLayout(false);
            tbpAttachements.PerformLayout();
            tbpAutres.ResumeLayout(false);
            tbpAutres.PerformLayout();
            this.tbpMessage.ResumeLayout(false);
            this.tbpMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncodage)).EndInit();
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tbc.ResumeLayout(false);
            this.tbpAdresses.ResumeLayout(false);
            this.tbpAdresses.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Label lblTitreAction;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.TabControl tbc;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.ToolTip ttpErreur;
        private System.Windows.Forms.ImageList imgOnglet;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.TextBox txtExpediteur;
        private System.Windows.Forms.Label lblExpediteur;
        private System.Windows.Forms.TextBox txtCCC;
        private System.Windows.Forms.Label lblCCC;
        private System.Windows.Forms.TextBox txtCC;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox txtDestinataire;
        private System.Windows.Forms.Label lblDestinataire;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.TextBox txtObjet;
        private System.Windows.Forms.Label lblObjet;
        private System.Windows.Forms.TextBox txtFichier;
        private System.Windows.Forms.Label lblFichier;
        private System.Windows.Forms.Button btnParcourirFichier;
        private System.Windows.Forms.Button btnSupprimerFichier;
        private System.Windows.Forms.Button btnAjouterFichier;
        private System.Windows.Forms.ListBox lstFichiers;
        private System.Windows.Forms.ContextMenuStrip cmsVariables;
        private System.Windows.Forms.TabPage tbpAdresses;
        private System.Windows.Forms.TextBox txtNomServeur;
        private System.Windows.Forms.Label lblNomServeur;
        private System.Windows.Forms.Button btnParcourirServeur;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cboImportance;
        private System.Windows.Forms.Label lblImportance;
        private System.Windows.Forms.CheckBox chkConfirmationLecture;
        private System.Windows.Forms.CheckBox chkAccuseReception;
        private System.Windows.Forms.ComboBox cboEncodage;
        private System.Windows.Forms.Label lblEncodage;
        private System.Windows.Forms.TabPage tbpMessage;
        private System.Data.DataSet dtsEncodages;
        private System.Data.DataTable dttEncodage;
        private System.Data.DataColumn dtcPageCode;
        private System.Data.DataColumn dtcLibelle;
        private System.Windows.Forms.CheckBox chkHTML;
        private System.Windows.Forms.ComboBox cboHandlingError;
        private System.Windows.Forms.Label lblHandlingError;
        private System.Windows.Forms.CheckBox chkNotifierAdressesIncorrectes;
        private GrilleConditions grilleConditions;
        private System.Windows.Forms.Label lblOutlookOption;
        private System.Windows.Forms.ComboBox cboOutlookOption;
        private System.Windows.Forms.ComboBox cboSenderType;
        private System.Windows.Forms.Label lblSenderType;
    }
}
