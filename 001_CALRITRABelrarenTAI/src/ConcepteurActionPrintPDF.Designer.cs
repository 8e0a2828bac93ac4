namespace CALRITRA.Belraren.TAI
{
	partial class ConcepteurActionPrintPDF
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Panel pnlTop;
			System.Windows.Forms.PictureBox picLogo;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConcepteurActionPrintPDF ) );
			System.Windows.Forms.Label lblDescriptionAction;
			System.Windows.Forms.Label lblPrinter;
			System.Windows.Forms.TabPage tbpOther;
			System.Windows.Forms.Label lblDescription;
			System.Windows.Forms.Label lblUserPassword;
			System.Windows.Forms.Label lblPageScaling;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblTrait = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip( this.components );
			this.tbc = new System.Windows.Forms.TabControl();
			this.tbpPDF = new System.Windows.Forms.TabPage();
			this.chkAutoRotate = new System.Windows.Forms.CheckBox();
			this.cboPageScaling = new System.Windows.Forms.ComboBox();
			this.txtUserPassword = new System.Windows.Forms.TextBox();
			this.cmsVariables = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.btnPDFFileName = new System.Windows.Forms.Button();
			this.txtPDFFileName = new System.Windows.Forms.TextBox();
			this.lblPDFFileName = new System.Windows.Forms.Label();
			this.tbpPrinter = new System.Windows.Forms.TabPage();
			this.btnPrinterProperties = new System.Windows.Forms.Button();
			this.txtPrintRanges = new System.Windows.Forms.TextBox();
			this.lblPrintRanges = new System.Windows.Forms.Label();
			this.chkPrintOtherPages = new System.Windows.Forms.CheckBox();
			this.chkPrintLastPage = new System.Windows.Forms.CheckBox();
			this.chkPrintFirstPage = new System.Windows.Forms.CheckBox();
			this.cboPrinter = new System.Windows.Forms.ComboBox();
			this.imgTabControl = new System.Windows.Forms.ImageList( this.components );
			this.ttpErreur = new System.Windows.Forms.ToolTip( this.components );
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ofdPDF = new System.Windows.Forms.OpenFileDialog();
			this.tbpStamps = new System.Windows.Forms.TabPage();
			this.btnDownStamp = new System.Windows.Forms.Button();
			this.btnUpStamp = new System.Windows.Forms.Button();
			this.dgvStamps = new System.Windows.Forms.DataGridView();
			this.btnChangeStamp = new System.Windows.Forms.Button();
			this.btnDeleteStamp = new System.Windows.Forms.Button();
			this.btnAddStamp = new System.Windows.Forms.Button();
			this.colStampNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStampDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grilleConditions = new GrilleConditions();
			pnlTop = new System.Windows.Forms.Panel();
			picLogo = new System.Windows.Forms.PictureBox();
			lblDescriptionAction = new System.Windows.Forms.Label();
			lblPrinter = new System.Windows.Forms.Label();
			tbpOther = new System.Windows.Forms.TabPage();
			lblDescription = new System.Windows.Forms.Label();
			lblUserPassword = new System.Windows.Forms.Label();
			lblPageScaling = new System.Windows.Forms.Label();
			pnlTop.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( picLogo ) ).BeginInit();
			tbpOther.SuspendLayout();
			this.tbc.SuspendLayout();
			this.tbpPDF.SuspendLayout();
			this.tbpPrinter.SuspendLayout();
			this.tbpStamps.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.dgvStamps ) ).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			pnlTop.BackColor = System.Drawing.SystemColors.Window;
			pnlTop.Controls.Add( picLogo );
			pnlTop.Controls.Add( lblDescriptionAction );
			pnlTop.Controls.Add( this.lblCaption );
			pnlTop.Controls.Add( this.lblTrait );
			pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			pnlTop.Location = new System.Drawing.Point( 0, 0 );
			pnlTop.Name = "pnlTop";
			pnlTop.Size = new System.Drawing.Size( 498, 88 );
			pnlTop.TabIndex = 1;
			// 
			// picLogo
			// 
			picLogo.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			picLogo.Image = ( (System.Drawing.Image) ( resources.GetObject( "picLogo.Image" ) ) );
			picLogo.Location = new System.Drawing.Point( 438, 12 );
			picLogo.Name = "picLogo";
			picLogo.Size = new System.Drawing.Size( 48, 48 );
			picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picLogo.TabIndex = 9;
			picLogo.TabStop = false;
			// 
			// lblDescriptionAction
			// 
			lblDescriptionAction.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			lblDescriptionAction.AutoEllipsis = true;
			lblDescriptionAction.Location = new System.Drawing.Point( 12, 22 );
			lblDescriptionAction.Name = "lblDescriptionAction";
			lblDescriptionAction.Padding = new System.Windows.Forms.Padding( 6, 3, 0, 0 );
			lblDescriptionAction.Size = new System.Drawing.Size( 420, 63 );
			lblDescriptionAction.TabIndex = 1;
			lblDescriptionAction.Text = "Réalise l'impression d'un ou plusieurs documents PDF. Définissez l'imprimante de destination, et avec quelles propriétés de l'imprimante, quelles pages imprimer, etc.";
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
			this.lblCaption.Location = new System.Drawing.Point( 12, 9 );
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size( 122, 13 );
			this.lblCaption.TabIndex = 0;
			this.lblCaption.Text = "Action Imprimer PDF";
			// 
			// lblTrait
			// 
			this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblTrait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTrait.Location = new System.Drawing.Point( 0, 87 );
			this.lblTrait.Name = "lblTrait";
			this.lblTrait.Size = new System.Drawing.Size( 498, 1 );
			this.lblTrait.TabIndex = 0;
			// 
			// lblPrinter
			// 
			lblPrinter.AutoSize = true;
			lblPrinter.Location = new System.Drawing.Point( 3, 9 );
			lblPrinter.Name = "lblPrinter";
			lblPrinter.Size = new System.Drawing.Size( 64, 13 );
			lblPrinter.TabIndex = 0;
			lblPrinter.Text = "Imprimante :";
			// 
			// tbpOther
			// 
			tbpOther.Controls.Add( this.txtDescription );
			tbpOther.Controls.Add( lblDescription );
			tbpOther.Controls.Add( this.grilleConditions );
			tbpOther.ImageIndex = 3;
			tbpOther.Location = new System.Drawing.Point( 4, 23 );
			tbpOther.Name = "tbpOther";
			tbpOther.Padding = new System.Windows.Forms.Padding( 3 );
			tbpOther.Size = new System.Drawing.Size( 487, 198 );
			tbpOther.TabIndex = 2;
			tbpOther.Text = "Autres";
			tbpOther.UseVisualStyleBackColor = true;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtDescription.Location = new System.Drawing.Point( 61, 6 );
			this.txtDescription.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 6 );
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size( 420, 48 );
			this.txtDescription.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip( this.txtDescription, "Résumé des options de l'action : une courte description de ce que fait l'action compte tenu des options définies (résumé facultatif)." );
			// 
			// lblDescription
			// 
			lblDescription.AutoSize = true;
			lblDescription.Location = new System.Drawing.Point( 3, 9 );
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new System.Drawing.Size( 52, 13 );
			lblDescription.TabIndex = 0;
			lblDescription.Text = "Résumé :";
			// 
			// lblUserPassword
			// 
			lblUserPassword.AutoSize = true;
			lblUserPassword.Location = new System.Drawing.Point( 3, 35 );
			lblUserPassword.Name = "lblUserPassword";
			lblUserPassword.Size = new System.Drawing.Size( 124, 13 );
			lblUserPassword.TabIndex = 3;
			lblUserPassword.Text = "Mot de passe utilisateur :";
			// 
			// lblPageScaling
			// 
			lblPageScaling.AutoSize = true;
			lblPageScaling.Location = new System.Drawing.Point( 3, 61 );
			lblPageScaling.Name = "lblPageScaling";
			lblPageScaling.Size = new System.Drawing.Size( 85, 13 );
			lblPageScaling.TabIndex = 5;
			lblPageScaling.Text = "Mise à l'échelle :";
			// 
			// tbc
			// 
			this.tbc.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tbc.Controls.Add( this.tbpPDF );
			this.tbc.Controls.Add( this.tbpPrinter );
			this.tbc.Controls.Add( this.tbpStamps );
			this.tbc.Controls.Add( tbpOther );
			this.tbc.ImageList = this.imgTabControl;
			this.tbc.Location = new System.Drawing.Point( 3, 91 );
			this.tbc.Name = "tbc";
			this.tbc.SelectedIndex = 0;
			this.tbc.Size = new System.Drawing.Size( 495, 225 );
			this.tbc.TabIndex = 0;
			this.ttpAideContextuelle.SetToolTip( this.tbc, "Chemin qualifié du fichier pdf à imprimer (l'utilisation de jokers est possible pour demander, par exemple, l'impression de tous les documents PDF d'un dossier)" );
			// 
			// tbpPDF
			// 
			this.tbpPDF.Controls.Add( this.chkAutoRotate );
			this.tbpPDF.Controls.Add( this.cboPageScaling );
			this.tbpPDF.Controls.Add( lblPageScaling );
			this.tbpPDF.Controls.Add( this.txtUserPassword );
			this.tbpPDF.Controls.Add( lblUserPassword );
			this.tbpPDF.Controls.Add( this.btnPDFFileName );
			this.tbpPDF.Controls.Add( this.txtPDFFileName );
			this.tbpPDF.Controls.Add( this.lblPDFFileName );
			this.tbpPDF.ImageIndex = 0;
			this.tbpPDF.Location = new System.Drawing.Point( 4, 23 );
			this.tbpPDF.Name = "tbpPDF";
			this.tbpPDF.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbpPDF.Size = new System.Drawing.Size( 487, 198 );
			this.tbpPDF.TabIndex = 3;
			this.tbpPDF.Text = "Documents";
			this.tbpPDF.UseVisualStyleBackColor = true;
			// 
			// chkAutoRotate
			// 
			this.chkAutoRotate.AutoSize = true;
			this.chkAutoRotate.Location = new System.Drawing.Point( 133, 85 );
			this.chkAutoRotate.Name = "chkAutoRotate";
			this.chkAutoRotate.Size = new System.Drawing.Size( 202, 17 );
			this.chkAutoRotate.TabIndex = 7;
			this.chkAutoRotate.Text = "Rotation auto. et centrage des pages";
			this.chkAutoRotate.UseVisualStyleBackColor = true;
			// 
			// cboPageScaling
			// 
			this.cboPageScaling.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboPageScaling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPageScaling.FormattingEnabled = true;
			this.cboPageScaling.Items.AddRange( new object[] {
			"Aucune",
			"Ajuster à la zone d'impression",
			"Réduire à la zone d'impression"} );
			this.cboPageScaling.Location = new System.Drawing.Point( 133, 58 );
			this.cboPageScaling.Name = "cboPageScaling";
			this.cboPageScaling.Size = new System.Drawing.Size( 318, 21 );
			this.cboPageScaling.TabIndex = 6;
			// 
			// txtUserPassword
			// 
			this.txtUserPassword.ContextMenuStrip = this.cmsVariables;
			this.txtUserPassword.Location = new System.Drawing.Point( 133, 32 );
			this.txtUserPassword.Name = "txtUserPassword";
			this.txtUserPassword.PasswordChar = '*';
			this.txtUserPassword.Size = new System.Drawing.Size( 92, 20 );
			this.txtUserPassword.TabIndex = 4;
			this.ttpAideContextuelle.SetToolTip( this.txtUserPassword, "Mot de passe de niveau gestionnaire du premier fichier PDF si celui-ci est protégé." );
			// 
			// cmsVariables
			// 
			this.cmsVariables.Name = "cmsVariables";
			this.cmsVariables.Size = new System.Drawing.Size( 61, 4 );
			// 
			// btnPDFFileName
			// 
			this.btnPDFFileName.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPDFFileName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPDFFileName.Location = new System.Drawing.Point( 457, 6 );
			this.btnPDFFileName.Name = "btnPDFFileName";
			this.btnPDFFileName.Size = new System.Drawing.Size( 24, 20 );
			this.btnPDFFileName.TabIndex = 2;
			this.btnPDFFileName.Text = "...";
			this.ttpAideContextuelle.SetToolTip( this.btnPDFFileName, "Choisir le premier fichier PDF à fusionner." );
			this.btnPDFFileName.UseVisualStyleBackColor = true;
			this.btnPDFFileName.Click += new System.EventHandler( this.btnPDFFileName_Click );
			// 
			// txtPDFFileName
			// 
			this.txtPDFFileName.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtPDFFileName.ContextMenuStrip = this.cmsVariables;
			this.txtPDFFileName.Location = new System.Drawing.Point( 133, 6 );
			this.txtPDFFileName.Margin = new System.Windows.Forms.Padding( 3, 6, 3, 3 );
			this.txtPDFFileName.Name = "txtPDFFileName";
			this.txtPDFFileName.Size = new System.Drawing.Size( 318, 20 );
			this.txtPDFFileName.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip( this.txtPDFFileName, "Chemin qualifié complet du fichier pdf à imprimer (l'utilisation des jokers est possible, par exemple, pour demander l'impression de tous les fichiers pdf d'un dossier)." );
			// 
			// lblPDFFileName
			// 
			this.lblPDFFileName.AutoSize = true;
			this.lblPDFFileName.Location = new System.Drawing.Point( 3, 9 );
			this.lblPDFFileName.Name = "lblPDFFileName";
			this.lblPDFFileName.Size = new System.Drawing.Size( 68, 13 );
			this.lblPDFFileName.TabIndex = 0;
			this.lblPDFFileName.Text = "Fichier PDF :";
			// 
			// tbpPrinter
			// 
			this.tbpPrinter.Controls.Add( this.btnPrinterProperties );
			this.tbpPrinter.Controls.Add( this.txtPrintRanges );
			this.tbpPrinter.Controls.Add( this.lblPrintRanges );
			this.tbpPrinter.Controls.Add( this.chkPrintOtherPages );
			this.tbpPrinter.Controls.Add( this.chkPrintLastPage );
			this.tbpPrinter.Controls.Add( this.chkPrintFirstPage );
			this.tbpPrinter.Controls.Add( this.cboPrinter );
			this.tbpPrinter.Controls.Add( lblPrinter );
			this.tbpPrinter.ImageIndex = 1;
			this.tbpPrinter.Location = new System.Drawing.Point( 4, 23 );
			this.tbpPrinter.Name = "tbpPrinter";
			this.tbpPrinter.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbpPrinter.Size = new System.Drawing.Size( 487, 198 );
			this.tbpPrinter.TabIndex = 0;
			this.tbpPrinter.Text = "Imprimante";
			this.tbpPrinter.UseVisualStyleBackColor = true;
			// 
			// btnPrinterProperties
			// 
			this.btnPrinterProperties.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPrinterProperties.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrinterProperties.Location = new System.Drawing.Point( 417, 6 );
			this.btnPrinterProperties.Name = "btnPrinterProperties";
			this.btnPrinterProperties.Size = new System.Drawing.Size( 64, 24 );
			this.btnPrinterProperties.TabIndex = 2;
			this.btnPrinterProperties.Text = "&Propriétés";
			this.ttpAideContextuelle.SetToolTip( this.btnPrinterProperties, "Accéder à la boîte de dialogue des propriétés d'impression de l'imprimante." );
			this.btnPrinterProperties.UseVisualStyleBackColor = true;
			this.btnPrinterProperties.Click += new System.EventHandler( this.btnPrinterProperties_Click );
			// 
			// txtPrintRanges
			// 
			this.txtPrintRanges.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtPrintRanges.Location = new System.Drawing.Point( 85, 102 );
			this.txtPrintRanges.Name = "txtPrintRanges";
			this.txtPrintRanges.Size = new System.Drawing.Size( 396, 20 );
			this.txtPrintRanges.TabIndex = 7;
			this.ttpAideContextuelle.SetToolTip( this.txtPrintRanges, "Numéros des pages séparés par une virgule (ex.: 1-3,7,9-12)." );
			// 
			// lblPrintRanges
			// 
			this.lblPrintRanges.AutoSize = true;
			this.lblPrintRanges.Location = new System.Drawing.Point( 3, 105 );
			this.lblPrintRanges.Name = "lblPrintRanges";
			this.lblPrintRanges.Size = new System.Drawing.Size( 76, 13 );
			this.lblPrintRanges.TabIndex = 6;
			this.lblPrintRanges.Text = "ou, les pages :";
			// 
			// chkPrintOtherPages
			// 
			this.chkPrintOtherPages.AutoSize = true;
			this.chkPrintOtherPages.Location = new System.Drawing.Point( 6, 56 );
			this.chkPrintOtherPages.Name = "chkPrintOtherPages";
			this.chkPrintOtherPages.Size = new System.Drawing.Size( 145, 17 );
			this.chkPrintOtherPages.TabIndex = 4;
			this.chkPrintOtherPages.Text = "Imprimer les autres pages";
			this.chkPrintOtherPages.UseVisualStyleBackColor = true;
			// 
			// chkPrintLastPage
			// 
			this.chkPrintLastPage.AutoSize = true;
			this.chkPrintLastPage.Location = new System.Drawing.Point( 6, 79 );
			this.chkPrintLastPage.Name = "chkPrintLastPage";
			this.chkPrintLastPage.Size = new System.Drawing.Size( 144, 17 );
			this.chkPrintLastPage.TabIndex = 5;
			this.chkPrintLastPage.Text = "Imprimer la dernière page";
			this.chkPrintLastPage.UseVisualStyleBackColor = true;
			// 
			// chkPrintFirstPage
			// 
			this.chkPrintFirstPage.AutoSize = true;
			this.chkPrintFirstPage.Location = new System.Drawing.Point( 6, 33 );
			this.chkPrintFirstPage.Name = "chkPrintFirstPage";
			this.chkPrintFirstPage.Size = new System.Drawing.Size( 127, 17 );
			this.chkPrintFirstPage.TabIndex = 3;
			this.chkPrintFirstPage.Text = "Imprimer la 1ere page";
			this.chkPrintFirstPage.UseVisualStyleBackColor = true;
			// 
			// cboPrinter
			// 
			this.cboPrinter.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrinter.Location = new System.Drawing.Point( 85, 6 );
			this.cboPrinter.Name = "cboPrinter";
			this.cboPrinter.Size = new System.Drawing.Size( 326, 21 );
			this.cboPrinter.TabIndex = 1;
			// 
			// imgTabControl
			// 
			this.imgTabControl.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "imgTabControl.ImageStream" ) ) );
			this.imgTabControl.TransparentColor = System.Drawing.Color.Transparent;
			this.imgTabControl.Images.SetKeyName( 0, "pdf.png" );
			this.imgTabControl.Images.SetKeyName( 1, "Imprimante.png" );
			this.imgTabControl.Images.SetKeyName( 2, "Tampon.png" );
			this.imgTabControl.Images.SetKeyName( 3, "Fenêtre Ajouter.png" );
			// 
			// ttpErreur
			// 
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOk.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnOk.Image" ) ) );
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point( 344, 322 );
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size( 68, 24 );
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "Valider";
			this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnCancel.Image" ) ) );
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point( 418, 322 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 68, 24 );
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ofdPDF
			// 
			this.ofdPDF.CheckFileExists = false;
			this.ofdPDF.DefaultExt = "pdf";
			this.ofdPDF.Filter = "Fichiers Adobe PDF (*.pdf)|*.pdf|Tous les fichiers|*.*";
			this.ofdPDF.Title = "Ouvrir";
			this.ofdPDF.ValidateNames = false;
			// 
			// tbpStamps
			// 
			this.tbpStamps.Controls.Add( this.btnDownStamp );
			this.tbpStamps.Controls.Add( this.btnUpStamp );
			this.tbpStamps.Controls.Add( this.dgvStamps );
			this.tbpStamps.Controls.Add( this.btnChangeStamp );
			this.tbpStamps.Controls.Add( this.btnDeleteStamp );
			this.tbpStamps.Controls.Add( this.btnAddStamp );
			this.tbpStamps.ImageIndex = 2;
			this.tbpStamps.Location = new System.Drawing.Point( 4, 23 );
			this.tbpStamps.Name = "tbpStamps";
			this.tbpStamps.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbpStamps.Size = new System.Drawing.Size( 487, 198 );
			this.tbpStamps.TabIndex = 4;
			this.tbpStamps.Text = "Tampons";
			this.tbpStamps.UseVisualStyleBackColor = true;
			// 
			// btnDownStamp
			// 
			this.btnDownStamp.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnDownStamp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDownStamp.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnDownStamp.Image" ) ) );
			this.btnDownStamp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnDownStamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDownStamp.Location = new System.Drawing.Point( 393, 126 );
			this.btnDownStamp.Name = "btnDownStamp";
			this.btnDownStamp.Size = new System.Drawing.Size( 86, 24 );
			this.btnDownStamp.TabIndex = 11;
			this.btnDownStamp.Text = "Descendre";
			this.btnDownStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip( this.btnDownStamp, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le bas." );
			this.btnDownStamp.UseVisualStyleBackColor = true;
			this.btnDownStamp.Click += new System.EventHandler( this.btnDownStamp_Click );
			// 
			// btnUpStamp
			// 
			this.btnUpStamp.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnUpStamp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUpStamp.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnUpStamp.Image" ) ) );
			this.btnUpStamp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnUpStamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUpStamp.Location = new System.Drawing.Point( 393, 96 );
			this.btnUpStamp.Name = "btnUpStamp";
			this.btnUpStamp.Size = new System.Drawing.Size( 86, 24 );
			this.btnUpStamp.TabIndex = 10;
			this.btnUpStamp.Text = "Monter";
			this.btnUpStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip( this.btnUpStamp, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le haut." );
			this.btnUpStamp.UseVisualStyleBackColor = true;
			this.btnUpStamp.Click += new System.EventHandler( this.btnUpStamp_Click );
			// 
			// dgvStamps
			// 
			this.dgvStamps.AllowUserToAddRows = false;
			this.dgvStamps.AllowUserToDeleteRows = false;
			this.dgvStamps.AllowUserToResizeRows = false;
			this.dgvStamps.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dgvStamps.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvStamps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvStamps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgvStamps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvStamps.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.colStampNumber,
			this.colStampDescription} );
			this.dgvStamps.EnableHeadersVisualStyles = false;
			this.dgvStamps.GridColor = System.Drawing.SystemColors.InactiveBorder;
			this.dgvStamps.Location = new System.Drawing.Point( 3, 6 );
			this.dgvStamps.MultiSelect = false;
			this.dgvStamps.Name = "dgvStamps";
			this.dgvStamps.ReadOnly = true;
			this.dgvStamps.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgvStamps.RowHeadersVisible = false;
			this.dgvStamps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvStamps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvStamps.Size = new System.Drawing.Size( 384, 187 );
			this.dgvStamps.TabIndex = 6;
			this.dgvStamps.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgvStamps_CellContentDoubleClick );
			// 
			// btnChangeStamp
			// 
			this.btnChangeStamp.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnChangeStamp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnChangeStamp.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnChangeStamp.Image" ) ) );
			this.btnChangeStamp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnChangeStamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnChangeStamp.Location = new System.Drawing.Point( 393, 66 );
			this.btnChangeStamp.Name = "btnChangeStamp";
			this.btnChangeStamp.Size = new System.Drawing.Size( 86, 24 );
			this.btnChangeStamp.TabIndex = 9;
			this.btnChangeStamp.Text = "Modifier";
			this.btnChangeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip( this.btnChangeStamp, "Modifier le tampon sélectionné." );
			this.btnChangeStamp.UseVisualStyleBackColor = true;
			this.btnChangeStamp.Click += new System.EventHandler( this.btnChangeStamp_Click );
			// 
			// btnDeleteStamp
			// 
			this.btnDeleteStamp.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnDeleteStamp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteStamp.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnDeleteStamp.Image" ) ) );
			this.btnDeleteStamp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnDeleteStamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDeleteStamp.Location = new System.Drawing.Point( 393, 36 );
			this.btnDeleteStamp.Name = "btnDeleteStamp";
			this.btnDeleteStamp.Size = new System.Drawing.Size( 86, 24 );
			this.btnDeleteStamp.TabIndex = 8;
			this.btnDeleteStamp.Text = "Supprimer";
			this.btnDeleteStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip( this.btnDeleteStamp, "Supprimer le tampon sélectionné." );
			this.btnDeleteStamp.UseVisualStyleBackColor = true;
			this.btnDeleteStamp.Click += new System.EventHandler( this.btnDeleteStamp_Click );
			// 
			// btnAddStamp
			// 
			this.btnAddStamp.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnAddStamp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddStamp.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnAddStamp.Image" ) ) );
			this.btnAddStamp.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAddStamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddStamp.Location = new System.Drawing.Point( 393, 6 );
			this.btnAddStamp.Name = "btnAddStamp";
			this.btnAddStamp.Size = new System.Drawing.Size( 86, 24 );
			this.btnAddStamp.TabIndex = 7;
			this.btnAddStamp.Text = "Ajouter";
			this.btnAddStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip( this.btnAddStamp, "Ajouter un nouveau tampon." );
			this.btnAddStamp.UseVisualStyleBackColor = true;
			this.btnAddStamp.Click += new System.EventHandler( this.btnAddStamp_Click );
			// 
			// colStampNumber
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colStampNumber.DefaultCellStyle = dataGridViewCellStyle1;
			this.colStampNumber.HeaderText = "N°";
			this.colStampNumber.Name = "colStampNumber";
			this.colStampNumber.ReadOnly = true;
			this.colStampNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colStampNumber.Width = 32;
			// 
			// colStampDescription
			// 
			this.colStampDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colStampDescription.HeaderText = "Description";
			this.colStampDescription.Name = "colStampDescription";
			this.colStampDescription.ReadOnly = true;
			this.colStampDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// grilleConditions
			// 
			this.grilleConditions.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.grilleConditions.Location = new System.Drawing.Point( 3, 60 );
			this.grilleConditions.Name = "grilleConditions";
			this.grilleConditions.Size = new System.Drawing.Size( 478, 132 );
			this.grilleConditions.TabIndex = 2;
			// 
			// ConcepteurActionPrintPDF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 498, 358 );
			this.ControlBox = false;
			this.Controls.Add( this.btnOk );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.tbc );
			this.Controls.Add( pnlTop );
			this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
			this.Name = "ConcepteurActionPrintPDF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ConcepteurAction_FormClosing );
			this.Load += new System.EventHandler( this.ConcepteurAction_Load );
			pnlTop.ResumeLayout( false );
			pnlTop.PerformLayout();
			( (System.ComponentModel.ISupportInitialize) ( picLogo ) ).EndInit();
			tbpOther.ResumeLayout( false );
			tbpOther.PerformLayout();
			this.tbc.ResumeLayout( false );
			this.tbpPDF.ResumeLayout( false );
			this.tbpPDF.PerformLayout();
			this.tbpPrinter.ResumeLayout( false );
			this.tbpPrinter.PerformLayout();
			this.tbpStamps.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize) ( this.dgvStamps ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label lblTrait;
		private System.Windows.Forms.ToolTip ttpAideContextuelle;
		private System.Windows.Forms.ImageList imgTabControl;
		private System.Windows.Forms.ToolTip ttpErreur;
		private System.Windows.Forms.ContextMenuStrip cmsVariables;
		private System.Windows.Forms.TabControl tbc;
		private System.Windows.Forms.TabPage tbpPrinter;
		private System.Windows.Forms.Button btnPrinterProperties;
		private System.Windows.Forms.TextBox txtPrintRanges;
		private System.Windows.Forms.CheckBox chkPrintOtherPages;
		private System.Windows.Forms.CheckBox chkPrintLastPage;
		private System.Windows.Forms.CheckBox chkPrintFirstPage;
		private System.Windows.Forms.ComboBox cboPrinter;
		private System.Windows.Forms.TextBox txtDescription;
		private GrilleConditions grilleConditions;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabPage tbpPDF;
		private System.Windows.Forms.TextBox txtUserPassword;
		private System.Windows.Forms.Button btnPDFFileName;
		private System.Windows.Forms.TextBox txtPDFFileName;
		private System.Windows.Forms.ComboBox cboPageScaling;
		private System.Windows.Forms.CheckBox chkAutoRotate;
		private System.Windows.Forms.OpenFileDialog ofdPDF;
		private System.Windows.Forms.Label lblPDFFileName;
		private System.Windows.Forms.Label lblPrintRanges;
		private System.Windows.Forms.TabPage tbpStamps;
		private System.Windows.Forms.Button btnDownStamp;
		private System.Windows.Forms.Button btnUpStamp;
		private System.Windows.Forms.DataGridView dgvStamps;
		private System.Windows.Forms.Button btnChangeStamp;
		private System.Windows.Forms.Button btnDeleteStamp;
		private System.Windows.Forms.Button btnAddStamp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStampNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStampDescription;
	}
}
