/*
 * A modal Windows Forms dialog that creates or edits an FTP action belonging to a processing
 * procedure. The constructor either copies an existing action, found by its index, into the
 * controls, or prepares an empty form. When the user clicks Valider, the handler validates the
 * controls and writes them back into that action, asking the procedure for a new action only if
 * none was loaded. The command combo's selected index and the FTPCommande value are converted into
 * each other numerically in both directions. The combo's change handler relabels the parameter
 * fields and shows or hides them, and validation depends on that visibility.
 */
namespace CALRITRA.Belraren.TAI {

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	using CALRITRA.Belraren.TAI.ProceduresTraitement;
	using CALRITRA.IU;


	/// <summary>
	/// Cette classe représente la fenêtre de paramétrage d'une action FTP.
	/// </summary>
	public class ConcepteurActionFTP: Form {

		#region Constructeurs

		/// <summary>
		/// Constructeur standard utilisé lors de la création ou de la modification
		/// d'une action de type FTP.
		/// </summary>
		/// <param name="procedure">Procédure de traitement associée à l'action.</param>
		/// <param name="numero">Numéro de l'action dans la procédure de traitement.</param>
		public ConcepteurActionFTP(ProcedureTraitement procedure, int numero) {
			this.InitializeComponent();
			this.procedure= procedure;
			// A negative number means creation. Otherwise the number must be a valid index into
			// the procedure's actions, and that entry must be an ActionFTP, or the cast throws.
			if (numero > -1) {
				this.action= ((ActionFTP)this.procedure.Actions[numero]);
				this.txtNomServeurFTP.Text= this.action.NomServeurFTP;
				// The "d" format writes the enum's underlying number as text, which is parsed back
				// into the combo index. For example, a command value of 3 becomes "3", then index
				// 3, "Renommer un fichier". Setting the index fires
				// cboCommande_SelectedIndexChanged, so the labels and visibility already match the
				// command when the form appears.
				this.cboCommande.SelectedIndex= Int32.Parse(this.action.Commande.ToString("d"));
				this.txtParametre1.Text= this.action.Parametre1;
				this.txtParametre2.Text= this.action.Parametre2;
				this.chkRemplacer.Checked= this.action.Remplacer;
				this.txtDescription.Text= this.action.Description;
				this.grilleConditions.Procedure= this.procedure;
				this.grilleConditions.Conditions= this.action.Conditions;
				this.Text= "Modification";
			} else {
				this.cboCommande.SelectedIndex= 0;
				this.grilleConditions.Procedure= this.procedure;
				this.Text= "Création";
			}
			// The variables menu is filled from the procedure before it is activated on the form.
			// Both parameter boxes use this menu as their context menu.
			ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
			ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);
		}

		#endregion

		#region Gestionnaires d'événements

		private void ConcepteurAction_Load(Object sender, EventArgs e) {
			// The window's saved state is restored here and saved on closing, both keyed by the
			// form's Name.
			new ContexteUtilisateur(this.Name).Restaurer(this);
		}

		private void ConcepteurAction_FormClosing(Object sender, FormClosingEventArgs e) {
			new ContexteUtilisateur(this.Name).Sauver(this);
		}

		private void btnValider_Click(Object sender, EventArgs e) {
			Boolean formateValide= true;
			// Trimming happens before the emptiness checks, so parameters made only of spaces
			// count as missing and are saved trimmed.
			this.txtParametre1.Text= this.txtParametre1.Text.Trim();
			this.txtParametre2.Text= this.txtParametre2.Text.Trim();
			if (this.txtNomServeurFTP.Text == "") {
				this.lblNomServeurFTP.ForeColor= Color.Red;
				this.ttpErreur.SetToolTip(this.lblNomServeurFTP, "L'identifiaction du serveur FTP est obligatoire.");
				this.tbcFTP.Select();
				formateValide= false;
			} else {
				this.lblNomServeurFTP.ForeColor= SystemColors.ControlText;
				this.ttpErreur.SetToolTip(this.lblNomServeurFTP, "");
			}
			if (this.txtParametre1.Text == "") {
				this.lblParametre1.ForeColor= Color.Red;
				this.ttpErreur.SetToolTip(this.lblParametre1, "La définition du nom de la ressource est obligatoire.");
				this.tbcFTP.Select();
				formateValide= false;
			} else {
				this.lblParametre1.ForeColor= SystemColors.ControlText;
				this.ttpErreur.SetToolTip(this.lblParametre1, "");
			}
			// The second parameter is required only while visible, that is, for commands 0, 1 and
			// 3.
			if ((this.txtParametre2.Text == "") && (this.txtParametre2.Visible)) {
				this.lblParametre2.ForeColor= Color.Red;
				this.ttpErreur.SetToolTip(this.lblParametre2, "La définition du nom de la ressource est obligatoire.");
				this.tbcFTP.Select();
				formateValide= false;
			} else {
				this.lblParametre2.ForeColor= SystemColors.ControlText;
				this.ttpErreur.SetToolTip(this.lblParametre2, "");
			}
			// Every check runs before this return, so all missing fields are flagged red at once,
			// and fields that became valid have their marking cleared.
			if (!formateValide) {
				Console.Beep();
				return;
			}
			// An action is created through the procedure only in creation mode. A later successful
			// click reuses the same object instead of creating a second one.
			if (this.action == null) {
				this.action= ((ActionFTP)this.procedure.CreerAction(NatureAction.ActionFTP));
			}
			this.action.NomServeurFTP= this.txtNomServeurFTP.Text;
			// This is the reverse of the constructor's mapping: the combo index is taken as the
			// enum's numeric value.
			this.action.Commande= ((FTPCommande)Enum.ToObject(typeof(FTPCommande), this.cboCommande.SelectedIndex));
			this.action.Parametre1= this.txtParametre1.Text;
			this.action.Parametre2= this.txtParametre2.Text;
			this.action.Remplacer= this.chkRemplacer.Checked;
			this.action.Description= this.txtDescription.Text;
			this.action.Conditions= this.grilleConditions.ObtenirConditions();
			// Setting DialogResult closes the modal dialog with OK. A failed validation returns
			// earlier, which leaves the form open.
			this.DialogResult= DialogResult.OK;
		}

		/// <summary>
		/// An index outside 0 to 5, such as -1 when nothing is selected, matches no case and leaves
		/// the labels unchanged.
		/// </summary>
		private void cboCommande_SelectedIndexChanged(Object sender, EventArgs e) {
			switch (this.cboCommande.SelectedIndex) {
			case 0:
				this.lblParametre1.Text= "Fichier local :";
				this.lblParametre2.Text= "Fichier de destination :";
				this.lblParametre2.Visible= true;
				this.txtParametre2.Visible= true;
				this.chkRemplacer.Visible= false;
				break;
			case 1:
				this.lblParametre1.Text= "Fichier distant :";
				this.lblParametre2.Text= "Fichier local :";
				this.lblParametre2.Visible= true;
				this.txtParametre2.Visible= true;
				this.chkRemplacer.Visible= true;
				break;
			case 2:
				this.lblParametre1.Text= "Fichier distant à supprimer :";
				this.lblParametre2.Text= " ";
				this.lblParametre2.Visible= false;
				this.txtParametre2.Visible= false;
				this.chkRemplacer.Visible= false;
				break;
			case 3:
				this.lblParametre1.Text= "Fichier distant à renommer :";
				this.lblParametre2.Text= "Nouveau nom :";
				this.lblParametre2.Visible= true;
				this.txtParametre2.Visible= true;
				this.chkRemplacer.Visible= false;
				break;
			case 4:
				this.lblParametre1.Text= "Dossier distant à créer :";
				this.lblParametre2.Text= " ";
				this.lblParametre2.Visible= false;
				this.txtParametre2.Visible= false;
				this.chkRemplacer.Visible= false;
				break;
			case 5:
				this.lblParametre1.Text= "Dossier distant à supprimer :";
				this.lblParametre2.Text= " ";
				this.lblParametre2.Visible= false;
				this.txtParametre2.Visible= false;
				this.chkRemplacer.Visible= false;
				break;
			}
		}

		private void btnParcourirServeurFTP_Click(Object sender, EventArgs e) {
			// The server name can only be changed through this dialog, since its text box is
			// read-only. The field is updated only when the dialog returns OK, and the dialog is
			// disposed either way.
			ServeursFTP fenetreLocaliserServeurFTP= new ServeursFTP(true);
			if (fenetreLocaliserServeurFTP.ShowDialog() == DialogResult.OK) {
				this.txtNomServeurFTP.Text= fenetreLocaliserServeurFTP.NomServeurFTP;
			}
			fenetreLocaliserServeurFTP.Close();
			fenetreLocaliserServeurFTP.Dispose();
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Action FTP saisie via cette fenêtre de dialogue.
		/// </summary>
		public ActionFTP Action {
			// This stays null after Cancel in creation mode. Otherwise it is the loaded action or
			// the one created on validation.
			get { return this.action; }
		}

		#endregion

		#region Attributs

		/// <summary>
		/// Procédure de traitement associée à l'action.
		/// </summary>
		private ProcedureTraitement procedure;
		/// <summary>
		/// Action FTP en cours d'édition.
		/// </summary>
		private ActionFTP action;

		#endregion

		#region Dispose

		/// <summary>
		/// Nettoyer les ressources utilisées.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			// Components registered in the container, such as the tooltips, image list and
			// variables menu, are released only on an explicit dispose.
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private IContainer components;

		private Panel pnlBandeau;
		private Label lblDescriptionEtape;
		private Label lblTitreAction;
		private PictureBox picLogo;
		private Label lblTrait;
		private Button btnValider;
		private Button btnAnnuler;
		private TabControl tbc;
		private TabPage tbcFTP;
		private Label lblCommande;
		private TextBox txtDescription;
		private Label lblDescription;
		private GrilleConditions grilleConditions;
		private ToolTip ttpAideContextuelle;
		private ContextMenuStrip cmsVariables;
		private ImageList imgOnglet;
		private ToolTip ttpErreur;
		/// <summary>
		/// The order of the items in this combo must match the numeric values of FTPCommande,
		/// because both mappings rely on the index.
		/// </summary>
		private ComboBox cboCommande;
		private CheckBox chkRemplacer;
		private TextBox txtParametre1;
		private Label lblParametre1;
		private TableLayoutPanel tlpFTP;
		private TextBox txtParametre2;
		private Label lblParametre2;
		/// <summary>
		/// This box is read-only and is filled only by the constructor or the browse button.
		/// </summary>
		private TextBox txtNomServeurFTP;
		private Label lblNomServeurFTP;
		private Button btnParcourirServeurFTP;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurActionFTP));
			System.Windows.Forms.TabPage tbcAutres;
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.grilleConditions = new CALRITRA.Belraren.TAI.GrilleConditions();
			this.pnlBandeau = new System.Windows.Forms.Panel();
			this.lblDescriptionEtape = new System.Windows.Forms.Label();
			this.lblTitreAction = new System.Windows.Forms.Label();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblTrait = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.tbc = new System.Windows.Forms.TabControl();
			this.tbcFTP = new System.Windows.Forms.TabPage();
			this.tlpFTP = new System.Windows.Forms.TableLayoutPanel();
			this.txtParametre2 = new System.Windows.Forms.TextBox();
			this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.chkRemplacer = new System.Windows.Forms.CheckBox();
			this.lblParametre2 = new System.Windows.Forms.Label();
			this.lblCommande = new System.Windows.Forms.Label();
			this.cboCommande = new System.Windows.Forms.ComboBox();
			this.lblParametre1 = new System.Windows.Forms.Label();
			this.txtParametre1 = new System.Windows.Forms.TextBox();
			this.txtNomServeurFTP = new System.Windows.Forms.TextBox();
			this.lblNomServeurFTP = new System.Windows.Forms.Label();
			this.btnParcourirServeurFTP = new System.Windows.Forms.Button();
			this.imgOnglet = new System.Windows.Forms.ImageList(this.components);
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			tbcAutres = new System.Windows.Forms.TabPage();
			tbcAutres.SuspendLayout();
			this.pnlBandeau.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.tbc.SuspendLayout();
			this.tbcFTP.SuspendLayout();
			this.tlpFTP.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbcAutres
			// 
			tbcAutres.Controls.Add(this.txtDescription);
			tbcAutres.Controls.Add(this.lblDescription);
			tbcAutres.Controls.Add(this.grilleConditions);
			tbcAutres.ImageIndex = 1;
			tbcAutres.Location = new System.Drawing.Point(4, 23);
			tbcAutres.Name = "tbcAutres";
			tbcAutres.Padding = new System.Windows.Forms.Padding(3);
			tbcAutres.Size = new System.Drawing.Size(488, 243);
			tbcAutres.TabIndex = 1;
			tbcAutres.Text = "Autres";
			tbcAutres.UseVisualStyleBackColor = true;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(61, 6);
			this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size(421, 48);
			this.txtDescription.TabIndex = 1;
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
			// grilleConditions
			// 
			this.grilleConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grilleConditions.Location = new System.Drawing.Point(3, 63);
			this.grilleConditions.Name = "grilleConditions";
			this.grilleConditions.Size = new System.Drawing.Size(479, 174);
			this.grilleConditions.TabIndex = 2;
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
			this.pnlBandeau.Size = new System.Drawing.Size(499, 88);
			this.pnlBandeau.TabIndex = 1;
			// 
			// lblDescriptionEtape
			// 
			this.lblDescriptionEtape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescriptionEtape.AutoEllipsis = true;
			this.lblDescriptionEtape.Location = new System.Drawing.Point(15, 22);
			this.lblDescriptionEtape.Name = "lblDescriptionEtape";
			this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
			this.lblDescriptionEtape.Size = new System.Drawing.Size(418, 63);
			this.lblDescriptionEtape.TabIndex = 1;
			this.lblDescriptionEtape.Text = resources.GetString("lblDescriptionEtape.Text");
			// 
			// lblTitreAction
			// 
			this.lblTitreAction.AutoSize = true;
			this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
			this.lblTitreAction.Name = "lblTitreAction";
			this.lblTitreAction.Size = new System.Drawing.Size(70, 13);
			this.lblTitreAction.TabIndex = 0;
			this.lblTitreAction.Text = "Action FTP";
			// 
			// picLogo
			// 
			this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
			this.picLogo.Location = new System.Drawing.Point(439, 12);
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
			this.lblTrait.Size = new System.Drawing.Size(499, 1);
			this.lblTrait.TabIndex = 0;
			// 
			// btnValider
			// 
			this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(345, 367);
			this.btnValider.Name = "btnValider";
			this.btnValider.Size = new System.Drawing.Size(68, 24);
			this.btnValider.TabIndex = 4;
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
			this.btnAnnuler.Location = new System.Drawing.Point(419, 367);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
			this.btnAnnuler.TabIndex = 5;
			this.btnAnnuler.Text = "Annuler";
			this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnnuler.UseVisualStyleBackColor = true;
			// 
			// tbc
			// 
			this.tbc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbc.Controls.Add(this.tbcFTP);
			this.tbc.Controls.Add(tbcAutres);
			this.tbc.ImageList = this.imgOnglet;
			this.tbc.Location = new System.Drawing.Point(3, 91);
			this.tbc.Name = "tbc";
			this.tbc.SelectedIndex = 0;
			this.tbc.Size = new System.Drawing.Size(496, 270);
			this.tbc.TabIndex = 6;
			// 
			// tbcFTP
			// 
			this.tbcFTP.Controls.Add(this.tlpFTP);
			this.tbcFTP.ImageIndex = 0;
			this.tbcFTP.Location = new System.Drawing.Point(4, 23);
			this.tbcFTP.Name = "tbcFTP";
			this.tbcFTP.Size = new System.Drawing.Size(488, 243);
			this.tbcFTP.TabIndex = 0;
			this.tbcFTP.Text = "FTP";
			this.tbcFTP.UseVisualStyleBackColor = true;
			// 
			// tlpFTP
			// 
			this.tlpFTP.ColumnCount = 3;
			this.tlpFTP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFTP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpFTP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpFTP.Controls.Add(this.txtParametre2, 1, 3);
			this.tlpFTP.Controls.Add(this.chkRemplacer, 1, 4);
			this.tlpFTP.Controls.Add(this.lblParametre2, 0, 3);
			this.tlpFTP.Controls.Add(this.lblCommande, 0, 1);
			this.tlpFTP.Controls.Add(this.cboCommande, 1, 1);
			this.tlpFTP.Controls.Add(this.lblParametre1, 0, 2);
			this.tlpFTP.Controls.Add(this.txtParametre1, 1, 2);
			this.tlpFTP.Controls.Add(this.txtNomServeurFTP, 1, 0);
			this.tlpFTP.Controls.Add(this.lblNomServeurFTP, 0, 0);
			this.tlpFTP.Controls.Add(this.btnParcourirServeurFTP, 2, 0);
			this.tlpFTP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpFTP.Location = new System.Drawing.Point(0, 0);
			this.tlpFTP.Name = "tlpFTP";
			this.tlpFTP.RowCount = 6;
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpFTP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpFTP.Size = new System.Drawing.Size(488, 243);
			this.tlpFTP.TabIndex = 7;
			// 
			// txtParametre2
			// 
			this.txtParametre2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpFTP.SetColumnSpan(this.txtParametre2, 2);
			this.txtParametre2.ContextMenuStrip = this.cmsVariables;
			this.txtParametre2.Location = new System.Drawing.Point(120, 82);
			this.txtParametre2.Name = "txtParametre2";
			this.txtParametre2.Size = new System.Drawing.Size(365, 20);
			this.txtParametre2.TabIndex = 8;
			// 
			// cmsVariables
			// 
			this.cmsVariables.Name = "cmsVariables";
			this.cmsVariables.Size = new System.Drawing.Size(61, 4);
			// 
			// chkRemplacer
			// 
			this.chkRemplacer.AutoSize = true;
			this.chkRemplacer.Location = new System.Drawing.Point(120, 108);
			this.chkRemplacer.Name = "chkRemplacer";
			this.chkRemplacer.Size = new System.Drawing.Size(188, 17);
			this.chkRemplacer.TabIndex = 9;
			this.chkRemplacer.Text = "Remplacer le fichier de destination";
			this.ttpAideContextuelle.SetToolTip(this.chkRemplacer, "Si le fichier local existe déjà, doit-il être remplacé.");
			this.chkRemplacer.UseVisualStyleBackColor = true;
			// 
			// lblParametre2
			// 
			this.lblParametre2.AutoSize = true;
			this.lblParametre2.Location = new System.Drawing.Point(3, 85);
			this.lblParametre2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lblParametre2.Name = "lblParametre2";
			this.lblParametre2.Size = new System.Drawing.Size(69, 13);
			this.lblParametre2.TabIndex = 7;
			this.lblParametre2.Text = "Fichier local :";
			// 
			// lblCommande
			// 
			this.lblCommande.AutoSize = true;
			this.lblCommande.Location = new System.Drawing.Point(3, 32);
			this.lblCommande.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lblCommande.Name = "lblCommande";
			this.lblCommande.Size = new System.Drawing.Size(78, 13);
			this.lblCommande.TabIndex = 3;
			this.lblCommande.Text = "Méthode FTP :";
			// 
			// cboCommande
			// 
			this.cboCommande.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpFTP.SetColumnSpan(this.cboCommande, 2);
			this.cboCommande.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCommande.FormattingEnabled = true;
			this.cboCommande.Items.AddRange(new object[] {
            "Transférer un fichier",
            "Télécharger un fichier",
            "Supprimer un fichier",
            "Renommer un fichier",
            "Créer un dossier",
            "Supprimer un dossier"});
			this.cboCommande.Location = new System.Drawing.Point(120, 29);
			this.cboCommande.Name = "cboCommande";
			this.cboCommande.Size = new System.Drawing.Size(365, 21);
			this.cboCommande.TabIndex = 4;
			this.cboCommande.SelectedIndexChanged += new System.EventHandler(this.cboCommande_SelectedIndexChanged);
			// 
			// lblParametre1
			// 
			this.lblParametre1.AutoSize = true;
			this.lblParametre1.Location = new System.Drawing.Point(3, 59);
			this.lblParametre1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lblParametre1.Name = "lblParametre1";
			this.lblParametre1.Size = new System.Drawing.Size(69, 13);
			this.lblParametre1.TabIndex = 5;
			this.lblParametre1.Text = "Fichier local :";
			// 
			// txtParametre1
			// 
			this.txtParametre1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpFTP.SetColumnSpan(this.txtParametre1, 2);
			this.txtParametre1.ContextMenuStrip = this.cmsVariables;
			this.txtParametre1.Location = new System.Drawing.Point(120, 56);
			this.txtParametre1.Name = "txtParametre1";
			this.txtParametre1.Size = new System.Drawing.Size(365, 20);
			this.txtParametre1.TabIndex = 6;
			// 
			// txtNomServeurFTP
			// 
			this.txtNomServeurFTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNomServeurFTP.Location = new System.Drawing.Point(120, 3);
			this.txtNomServeurFTP.Name = "txtNomServeurFTP";
			this.txtNomServeurFTP.ReadOnly = true;
			this.txtNomServeurFTP.Size = new System.Drawing.Size(335, 20);
			this.txtNomServeurFTP.TabIndex = 1;
			// 
			// lblNomServeurFTP
			// 
			this.lblNomServeurFTP.AutoSize = true;
			this.lblNomServeurFTP.Location = new System.Drawing.Point(3, 6);
			this.lblNomServeurFTP.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lblNomServeurFTP.Name = "lblNomServeurFTP";
			this.lblNomServeurFTP.Size = new System.Drawing.Size(111, 13);
			this.lblNomServeurFTP.TabIndex = 0;
			this.lblNomServeurFTP.Text = "Nom du serveur FTP :";
			// 
			// btnParcourirServeurFTP
			// 
			this.btnParcourirServeurFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnParcourirServeurFTP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnParcourirServeurFTP.Location = new System.Drawing.Point(461, 3);
			this.btnParcourirServeurFTP.Name = "btnParcourirServeurFTP";
			this.btnParcourirServeurFTP.Size = new System.Drawing.Size(24, 20);
			this.btnParcourirServeurFTP.TabIndex = 2;
			this.btnParcourirServeurFTP.Text = "...";
			this.ttpAideContextuelle.SetToolTip(this.btnParcourirServeurFTP, "Ouvrir l\'explorateur pour choisir un fichier.");
			this.btnParcourirServeurFTP.UseVisualStyleBackColor = true;
			this.btnParcourirServeurFTP.Click += new System.EventHandler(this.btnParcourirServeurFTP_Click);
			// 
			// imgOnglet
			// 
			this.imgOnglet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOnglet.ImageStream")));
			this.imgOnglet.TransparentColor = System.Drawing.Color.Transparent;
			this.imgOnglet.Images.SetKeyName(0, "Network 1.png");
			this.imgOnglet.Images.SetKeyName(1, "Fenêtre Ajouter.png");
			// 
			// ttpErreur
			// 
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// 
			// ConcepteurActionFTP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 403);
			this.ControlBox = false;
			this.Controls.Add(this.tbc);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.pnlBandeau);
			this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
			this.Name = "ConcepteurActionFTP";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcepteurAction_FormClosing);
			this.Load += new System.EventHandler(this.ConcepteurAction_Load);
			tbcAutres.ResumeLayout(false);
			tbcAutres.PerformLayout();
			this.pnlBandeau.ResumeLayout(false);
			this.pnlBandeau.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.tbc.ResumeLayout(false);
			this.tbcFTP.ResumeLayout(false);
			this.tlpFTP.ResumeLayout(false);
			this.tlpFTP.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

	}

}
