using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
	partial class ConcepteurActionTamponnerPDF
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TabPage tbpOptionsAutres;
			System.Windows.Forms.TabPage tbpTampons;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurActionTamponnerPDF));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grilleConditions = new CALRITRA.Belraren.TAI.GrilleConditions();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.chkSilentlyFail = new System.Windows.Forms.CheckBox();
			this.btnParcourir = new System.Windows.Forms.Button();
			this.txtDestination = new System.Windows.Forms.TextBox();
			this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.txtSource = new System.Windows.Forms.TextBox();
			this.lblDestination = new System.Windows.Forms.Label();
			this.btnParcourirSource = new System.Windows.Forms.Button();
			this.lblSource = new System.Windows.Forms.Label();
			this.btnDescendreTampon = new System.Windows.Forms.Button();
			this.btnMonterTampon = new System.Windows.Forms.Button();
			this.dgvTampons = new System.Windows.Forms.DataGridView();
			this.colNumeroTampon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDescriptionTampon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnModifierTampon = new System.Windows.Forms.Button();
			this.btnSupprimerTampon = new System.Windows.Forms.Button();
			this.btnAjouterTampon = new System.Windows.Forms.Button();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			this.pnlBandeau = new System.Windows.Forms.Panel();
			this.lblDescriptionEtape = new System.Windows.Forms.Label();
			this.lblTitreAction = new System.Windows.Forms.Label();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblTrait = new System.Windows.Forms.Label();
			this.imgOnglet = new System.Windows.Forms.ImageList(this.components);
			this.btnValider = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.ofdCertificat = new System.Windows.Forms.OpenFileDialog();
			this.tbc = new System.Windows.Forms.TabControl();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.panelFooter = new System.Windows.Forms.Panel();
			tbpOptionsAutres = new System.Windows.Forms.TabPage();
			tbpTampons = new System.Windows.Forms.TabPage();
			tbpOptionsAutres.SuspendLayout();
			tbpTampons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTampons)).BeginInit();
			this.pnlBandeau.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.tbc.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbpOptionsAutres
			// 
			tbpOptionsAutres.Controls.Add(this.grilleConditions);
			tbpOptionsAutres.Controls.Add(this.txtDescription);
			tbpOptionsAutres.Controls.Add(this.lblDescription);
			tbpOptionsAutres.ImageIndex = 6;
			tbpOptionsAutres.Location = new System.Drawing.Point(4, 23);
			tbpOptionsAutres.Name = "tbpAutres";
			tbpOptionsAutres.Padding = new System.Windows.Forms.Padding(3);
			tbpOptionsAutres.Size = new System.Drawing.Size(587, 424);
			tbpOptionsAutres.TabIndex = 6;
			tbpOptionsAutres.Text = "Autres";
			tbpOptionsAutres.UseVisualStyleBackColor = true;
			// 
			// grilleConditions
			// 
			this.grilleConditions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grilleConditions.Location = new System.Drawing.Point(3, 63);
			this.grilleConditions.Name = "grilleConditions";
			this.grilleConditions.Size = new System.Drawing.Size(575, 355);
			this.grilleConditions.TabIndex = 2;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDescription.Location = new System.Drawing.Point(61, 6);
			this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size(517, 48);
			this.txtDescription.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip(this.txtDescription, "Résumé des options de l'action : une courte description de ce que fait l'action compte tenu des options définies (résumé facultatif).");
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(3, 9);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(52, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Résumé :";
			// 
			// tbpTampons
			// 
			tbpTampons.Controls.Add(this.chkSilentlyFail);
			tbpTampons.Controls.Add(this.btnParcourir);
			tbpTampons.Controls.Add(this.txtDestination);
			tbpTampons.Controls.Add(this.txtSource);
			tbpTampons.Controls.Add(this.lblDestination);
			tbpTampons.Controls.Add(this.btnParcourirSource);
			tbpTampons.Controls.Add(this.lblSource);
			tbpTampons.Controls.Add(this.btnDescendreTampon);
			tbpTampons.Controls.Add(this.btnMonterTampon);
			tbpTampons.Controls.Add(this.dgvTampons);
			tbpTampons.Controls.Add(this.btnModifierTampon);
			tbpTampons.Controls.Add(this.btnSupprimerTampon);
			tbpTampons.Controls.Add(this.btnAjouterTampon);
			tbpTampons.ImageIndex = 2;
			tbpTampons.Location = new System.Drawing.Point(4, 23);
			tbpTampons.Name = "tbpTampons";
			tbpTampons.Size = new System.Drawing.Size(587, 424);
			tbpTampons.TabIndex = 3;
			tbpTampons.Text = "Tampons";
			this.ttpAideContextuelle.SetToolTip(tbpTampons, "Tampons à insérer en fond du document.");
			tbpTampons.UseVisualStyleBackColor = true;
			// 
			// chkSilentlyFail
			// 
			this.chkSilentlyFail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.chkSilentlyFail.AutoSize = true;
			this.chkSilentlyFail.Location = new System.Drawing.Point(3, 392);
			this.chkSilentlyFail.Name = "chkSilentlyFail";
			this.chkSilentlyFail.Size = new System.Drawing.Size(124, 17);
			this.chkSilentlyFail.TabIndex = 12;
			this.chkSilentlyFail.Text = "Ne pas lever d'erreur";
			this.ttpAideContextuelle.SetToolTip(this.chkSilentlyFail, resources.GetString("chkSilentlyFail.ToolTip"));
			this.chkSilentlyFail.UseVisualStyleBackColor = true;
			// 
			// btnParcourir
			// 
			this.btnParcourir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnParcourir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnParcourir.Location = new System.Drawing.Point(555, 34);
			this.btnParcourir.Name = "btnParcourir";
			this.btnParcourir.Size = new System.Drawing.Size(24, 20);
			this.btnParcourir.TabIndex = 4;
			this.btnParcourir.Text = "...";
			this.ttpAideContextuelle.SetToolTip(this.btnParcourir, "Choisir un dossier de destination.");
			this.btnParcourir.UseVisualStyleBackColor = true;
			this.btnParcourir.Click += new System.EventHandler(this.btnParcourir_Click);
			// 
			// txtDestination
			// 
			this.txtDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDestination.ContextMenuStrip = this.cmsVariables;
			this.txtDestination.Location = new System.Drawing.Point(77, 34);
			this.txtDestination.Name = "txtDestination";
			this.txtDestination.Size = new System.Drawing.Size(472, 20);
			this.txtDestination.TabIndex = 3;
			this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet et nom du fichier PDF à générer.");
			// 
			// cmsVariables
			// 
			this.cmsVariables.Name = "cmsVariables";
			this.cmsVariables.Size = new System.Drawing.Size(61, 4);
			// 
			// txtSource
			// 
			this.txtSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtSource.ContextMenuStrip = this.cmsVariables;
			this.txtSource.Location = new System.Drawing.Point(77, 8);
			this.txtSource.Name = "txtSource";
			this.txtSource.Size = new System.Drawing.Size(472, 20);
			this.txtSource.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip(this.txtSource, "Chemin d'accès complet et nom du fichier PDF à générer.");
			// 
			// lblDestination
			// 
			this.lblDestination.AutoSize = true;
			this.lblDestination.Location = new System.Drawing.Point(5, 37);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(66, 13);
			this.lblDestination.TabIndex = 9;
			this.lblDestination.Text = "Destination :";
			// 
			// btnParcourirSource
			// 
			this.btnParcourirSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnParcourirSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnParcourirSource.Location = new System.Drawing.Point(555, 8);
			this.btnParcourirSource.Name = "btnParcourirSource";
			this.btnParcourirSource.Size = new System.Drawing.Size(24, 20);
			this.btnParcourirSource.TabIndex = 2;
			this.btnParcourirSource.Text = "...";
			this.ttpAideContextuelle.SetToolTip(this.btnParcourirSource, "Choisir un dossier de destination.");
			this.btnParcourirSource.UseVisualStyleBackColor = true;
			this.btnParcourirSource.Click += new System.EventHandler(this.btnParcourirSource_Click);
			// 
			// lblSource
			// 
			this.lblSource.AutoSize = true;
			this.lblSource.Location = new System.Drawing.Point(5, 11);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(47, 13);
			this.lblSource.TabIndex = 6;
			this.lblSource.Text = "Source :";
			// 
			// btnDescendreTampon
			// 
			this.btnDescendreTampon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDescendreTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDescendreTampon.Image = ((System.Drawing.Image)(resources.GetObject("btnDescendreTampon.Image")));
			this.btnDescendreTampon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnDescendreTampon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDescendreTampon.Location = new System.Drawing.Point(493, 181);
			this.btnDescendreTampon.Name = "btnDescendreTampon";
			this.btnDescendreTampon.Size = new System.Drawing.Size(86, 24);
			this.btnDescendreTampon.TabIndex = 10;
			this.btnDescendreTampon.Text = "Descendre";
			this.btnDescendreTampon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnDescendreTampon, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le bas.");
			this.btnDescendreTampon.UseVisualStyleBackColor = true;
			this.btnDescendreTampon.Click += new System.EventHandler(this.btnDescendreTampon_Click);
			// 
			// btnMonterTampon
			// 
			this.btnMonterTampon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnMonterTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMonterTampon.Image = ((System.Drawing.Image)(resources.GetObject("btnMonterTampon.Image")));
			this.btnMonterTampon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnMonterTampon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnMonterTampon.Location = new System.Drawing.Point(493, 151);
			this.btnMonterTampon.Name = "btnMonterTampon";
			this.btnMonterTampon.Size = new System.Drawing.Size(86, 24);
			this.btnMonterTampon.TabIndex = 9;
			this.btnMonterTampon.Text = "Monter";
			this.btnMonterTampon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnMonterTampon, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le haut.");
			this.btnMonterTampon.UseVisualStyleBackColor = true;
			this.btnMonterTampon.Click += new System.EventHandler(this.btnMonterTampon_Click);
			// 
			// dgvTampons
			// 
			this.dgvTampons.AllowUserToAddRows = false;
			this.dgvTampons.AllowUserToDeleteRows = false;
			this.dgvTampons.AllowUserToResizeRows = false;
			this.dgvTampons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvTampons.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvTampons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvTampons.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgvTampons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTampons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumeroTampon,
            this.colDescriptionTampon});
			this.dgvTampons.EnableHeadersVisualStyles = false;
			this.dgvTampons.GridColor = System.Drawing.SystemColors.InactiveBorder;
			this.dgvTampons.Location = new System.Drawing.Point(3, 61);
			this.dgvTampons.MultiSelect = false;
			this.dgvTampons.Name = "dgvTampons";
			this.dgvTampons.ReadOnly = true;
			this.dgvTampons.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgvTampons.RowHeadersVisible = false;
			this.dgvTampons.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvTampons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTampons.Size = new System.Drawing.Size(486, 315);
			this.dgvTampons.TabIndex = 5;
			this.dgvTampons.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTampons_CellContentDoubleClick);
			// 
			// colNumeroTampon
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colNumeroTampon.DefaultCellStyle = dataGridViewCellStyle1;
			this.colNumeroTampon.HeaderText = "N°";
			this.colNumeroTampon.Name = "colNumeroTampon";
			this.colNumeroTampon.ReadOnly = true;
			this.colNumeroTampon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colNumeroTampon.Width = 32;
			// 
			// colDescriptionTampon
			// 
			this.colDescriptionTampon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDescriptionTampon.HeaderText = "Description";
			this.colDescriptionTampon.Name = "colDescriptionTampon";
			this.colDescriptionTampon.ReadOnly = true;
			this.colDescriptionTampon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnModifierTampon
			// 
			this.btnModifierTampon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnModifierTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnModifierTampon.Image = ((System.Drawing.Image)(resources.GetObject("btnModifierTampon.Image")));
			this.btnModifierTampon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnModifierTampon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModifierTampon.Location = new System.Drawing.Point(493, 121);
			this.btnModifierTampon.Name = "btnModifierTampon";
			this.btnModifierTampon.Size = new System.Drawing.Size(86, 24);
			this.btnModifierTampon.TabIndex = 8;
			this.btnModifierTampon.Text = "Modifier";
			this.btnModifierTampon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnModifierTampon, "Modifier le tampon sélectionné.");
			this.btnModifierTampon.UseVisualStyleBackColor = true;
			this.btnModifierTampon.Click += new System.EventHandler(this.btnModifierTampon_Click);
			// 
			// btnSupprimerTampon
			// 
			this.btnSupprimerTampon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSupprimerTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSupprimerTampon.Image = ((System.Drawing.Image)(resources.GetObject("btnSupprimerTampon.Image")));
			this.btnSupprimerTampon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnSupprimerTampon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSupprimerTampon.Location = new System.Drawing.Point(493, 91);
			this.btnSupprimerTampon.Name = "btnSupprimerTampon";
			this.btnSupprimerTampon.Size = new System.Drawing.Size(86, 24);
			this.btnSupprimerTampon.TabIndex = 7;
			this.btnSupprimerTampon.Text = "Supprimer";
			this.btnSupprimerTampon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnSupprimerTampon, "Supprimer le tampon sélectionné.");
			this.btnSupprimerTampon.UseVisualStyleBackColor = true;
			this.btnSupprimerTampon.Click += new System.EventHandler(this.btnSupprimerTampon_Click);
			// 
			// btnAjouterTampon
			// 
			this.btnAjouterTampon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAjouterTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAjouterTampon.Image = ((System.Drawing.Image)(resources.GetObject("btnAjouterTampon.Image")));
			this.btnAjouterTampon.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAjouterTampon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAjouterTampon.Location = new System.Drawing.Point(493, 61);
			this.btnAjouterTampon.Name = "btnAjouterTampon";
			this.btnAjouterTampon.Size = new System.Drawing.Size(86, 24);
			this.btnAjouterTampon.TabIndex = 6;
			this.btnAjouterTampon.Text = "Ajouter";
			this.btnAjouterTampon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnAjouterTampon, "Ajouter un nouveau tampon.");
			this.btnAjouterTampon.UseVisualStyleBackColor = true;
			this.btnAjouterTampon.Click += new System.EventHandler(this.btnAjouterTampon_Click);
			// 
			// ttpErreur
			// 
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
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
			this.pnlBandeau.Size = new System.Drawing.Size(595, 88);
			this.pnlBandeau.TabIndex = 0;
			// 
			// lblDescriptionEtape
			// 
			this.lblDescriptionEtape.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblDescriptionEtape.AutoEllipsis = true;
			this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
			this.lblDescriptionEtape.Name = "lblDescriptionEtape";
			this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
			this.lblDescriptionEtape.Size = new System.Drawing.Size(517, 63);
			this.lblDescriptionEtape.TabIndex = 1;
			this.lblDescriptionEtape.Text = "Intègre une ou plusieurs images à un document PDF";
			// 
			// lblTitreAction
			// 
			this.lblTitreAction.AutoSize = true;
			this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
			this.lblTitreAction.Name = "lblTitreAction";
			this.lblTitreAction.Size = new System.Drawing.Size(120, 13);
			this.lblTitreAction.TabIndex = 0;
			this.lblTitreAction.Text = "Action Tampon PDF";
			// 
			// picLogo
			// 
			this.picLogo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(535, 12);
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
			this.lblTrait.Size = new System.Drawing.Size(595, 1);
			this.lblTrait.TabIndex = 2;
			// 
			// imgOnglet
			// 
			this.imgOnglet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOnglet.ImageStream")));
			this.imgOnglet.TransparentColor = System.Drawing.Color.Transparent;
			this.imgOnglet.Images.SetKeyName(0, "Document information.png");
			this.imgOnglet.Images.SetKeyName(1, "Document chercher.png");
			this.imgOnglet.Images.SetKeyName(2, "Tampon.png");
			this.imgOnglet.Images.SetKeyName(3, "Document configuration.png");
			this.imgOnglet.Images.SetKeyName(4, "Document contrôler et sauver.png");
			this.imgOnglet.Images.SetKeyName(5, "Certificat.png");
			this.imgOnglet.Images.SetKeyName(6, "Fenêtre Ajouter.png");
			// 
			// btnValider
			// 
			this.btnValider.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(438, 9);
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
			this.btnAnnuler.Location = new System.Drawing.Point(512, 9);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
			this.btnAnnuler.TabIndex = 3;
			this.btnAnnuler.Text = "Annuler";
			this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnnuler.UseVisualStyleBackColor = true;
			// 
			// fbd
			// 
			this.fbd.Description = "Sélectionner un dossier de destination";
			// 
			// ofdCertificat
			// 
			this.ofdCertificat.DefaultExt = "*.pfx";
			this.ofdCertificat.Filter = "Echange d'informations personnelles (*.pfx)|*.pfx|Tous les fichiers|*.*";
			this.ofdCertificat.Title = "Ouvrir";
			// 
			// tbc
			// 
			this.tbc.Controls.Add(tbpTampons);
			this.tbc.Controls.Add(tbpOptionsAutres);
			this.tbc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbc.ImageList = this.imgOnglet;
			this.tbc.Location = new System.Drawing.Point(0, 88);
			this.tbc.Name = "tbc";
			this.tbc.SelectedIndex = 0;
			this.tbc.Size = new System.Drawing.Size(595, 451);
			this.tbc.TabIndex = 1;
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnAnnuler);
			this.panelFooter.Controls.Add(this.btnValider);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 539);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(595, 45);
			this.panelFooter.TabIndex = 4;
			// 
			// ConcepteurActionTamponnerPDF
			// 
			this.AcceptButton = this.btnValider;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(595, 584);
			this.ControlBox = false;
			this.Controls.Add(this.tbc);
			this.Controls.Add(this.pnlBandeau);
			this.Controls.Add(this.panelFooter);
			this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
			this.Name = "ConcepteurActionTamponnerPDF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcepteurAction_FormClosing);
			this.Load += new System.EventHandler(this.ConcepteurAction_Load);
			tbpOptionsAutres.ResumeLayout(false);
			tbpOptionsAutres.PerformLayout();
			tbpTampons.ResumeLayout(false);
			tbpTampons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTampons)).EndInit();
			this.pnlBandeau.ResumeLayout(false);
			this.pnlBandeau.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.tbc.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private Panel pnlBandeau;
		private Label lblDescriptionEtape;
		private Label lblTitreAction;
		private System.Windows.Forms.PictureBox picLogo;
		private Label lblTrait;
		private Button btnValider;
		private Button btnAnnuler;

		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolTip		ttpAideContextuelle;
		private System.Windows.Forms.ToolTip		ttpErreur;

		private System.Windows.Forms.ImageList		imgOnglet;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private System.Windows.Forms.ContextMenuStrip cmsVariables;
		private System.Windows.Forms.OpenFileDialog ofdCertificat;
        private GrilleConditions grilleConditions;
        private TextBox txtDescription;
        private Label lblDescription;
        private Button btnParcourir;
        private TextBox txtDestination;
        private TextBox txtSource;
        private Label lblDestination;
        private Button btnParcourirSource;
        private Label lblSource;
        private Button btnDescendreTampon;
        private Button btnMonterTampon;
        private DataGridView dgvTampons;
        private DataGridViewTextBoxColumn colNumeroTampon;
        private DataGridViewTextBoxColumn colDescriptionTampon;
        private Button btnModifierTampon;
        private Button btnSupprimerTampon;
        private Button btnAjouterTampon;
        private TabControl tbc;
        private OpenFileDialog ofd;
        private Panel panelFooter;
        private CheckBox chkSilentlyFail;

	}
}
