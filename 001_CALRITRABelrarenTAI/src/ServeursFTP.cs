/*
 * Lets the user maintain the FTP server definitions kept in Moteur.ServeursFTP, each stored as one
 * file in Moteur.DossierProcedures, or pick one of them when the form is opened in selection mode.
 * The grid shows only server names, through a one-column DataSet, and every change of the current
 * row reloads the properties panel from the shared dictionary. An edit runs in a fixed order:
 * Ajouter or Modifier records the edited name in nom and locks the list; Valider checks the input,
 * then rewrites the dictionary entry, the file and the grid row; terminerSaisieProprietes then
 * unlocks the list and refreshes the panel. Window and grid layout are restored on load and saved
 * on closing, keyed by the form's Name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using CALRITRA.Belraren.Partagees;
using Janus.Windows.GridEX;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
	/// <summary>
	/// FTP servers edition form.
	/// </summary>
	public class ServeursFTP : Form
	{
		// Internal attributes
		private bool selection;
		/// <summary>
		/// Name of the server being edited: empty for a new one, the original name for a
		/// modification. controlerSaisie reads it for the duplicate check and
		/// btnValiderProprietes_Click reads it to decide between creating and replacing.
		/// </summary>
		private string nom;

		// Composants de la fenêtre
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Read-only grid bound to dtsServeurs; its first cell holds the key used to find the
		/// server in Moteur.ServeursFTP.
		/// </summary>
		private Janus.Windows.GridEX.GridEX jgexServeurs;
		private System.Windows.Forms.Button btnModifier;
		private System.Windows.Forms.Button btnSupprimer;
		private System.Windows.Forms.Button btnAjouter;
		private System.Windows.Forms.ToolTip ttpAideContextuelle;
		private System.Windows.Forms.GroupBox gpbProprietes;
		private System.Windows.Forms.TextBox txtNom;
		private System.Windows.Forms.Label lblNom;
		private System.Windows.Forms.NumericUpDown nudPort;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox txtServeur;
		private System.Windows.Forms.Label lblServeur;
		private System.Windows.Forms.Button btnValiderProprietes;
		private System.Windows.Forms.TextBox txtMotPasse;
		private System.Windows.Forms.Label lblMotPasse;
		private System.Windows.Forms.TextBox txtUtilisateur;
		private System.Windows.Forms.Label lblUtilisateur;
		private System.Windows.Forms.Button btnSelectionner;
		private System.Windows.Forms.Button btnAnnulerProprietes;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnFermer;
		/// <summary>
		/// Holds names only; every other property is read from Moteur.ServeursFTP when a row
		/// becomes current.
		/// </summary>
		private System.Data.DataSet dtsServeurs;
		/// <summary>
		/// Warning tooltip attached to labels in red to explain which validation rule failed.
		/// </summary>
		private System.Windows.Forms.ToolTip ttpErreur;
		private System.Windows.Forms.Button btnTester;
		private System.Windows.Forms.Label lblTimeOut;
		private System.Windows.Forms.NumericUpDown nudTimeOut;
		private System.Windows.Forms.CheckBox chkModePassif;
		private System.Windows.Forms.NumericUpDown nudTentatives;
		private System.Windows.Forms.Label lblTentatives;
		private System.Windows.Forms.TextBox txtMotPasseProxy;
		private System.Windows.Forms.Label lblMotPasseProxy;
		private System.Windows.Forms.TextBox txtUtilisateurProxy;
		private System.Windows.Forms.Label lblUtilisateurProxy;
		private System.Windows.Forms.NumericUpDown nudPortProxy;
		private System.Windows.Forms.Label lblPortProxy;
		private System.Windows.Forms.TextBox txtServeurProxy;
		private System.Windows.Forms.Label lblServeurProxy;
		private System.Windows.Forms.CheckBox chkJournaliser;
		private System.Windows.Forms.CheckBox chkTlsExplicite;

		// ***********************************
		// ***** Gestion de la fenêtre       *****
		// ***********************************

		public ServeursFTP(bool selection)
		{
			InitializeComponent();
			// Read only by the Load handler, so the mode is fixed once the form is shown.
			this.selection = selection;
		}

		/// <summary>Servers edition form loading</summary>
		private void ServeursFTP_Load(object sender, System.EventArgs e)
		{
			// Restauration du contexte utilisateur (sélection de la source de données)
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Restaurer(this);
			// The saved grid layout is restored before the rows are added below.
			contexte.Restaurer(this.jgexServeurs, true);
			if (selection)
			{
				// Sélection d'un serveur actif
				btnSelectionner.Visible = true;
				btnAnnuler.Visible = true;
				btnFermer.Visible = false;
				// In selection mode Enter picks the current server and Escape cancels; in editor
				// mode only Escape is mapped, to Fermer.
				this.AcceptButton = this.btnSelectionner;
				this.CancelButton = this.btnAnnuler;
			}
			else
				// Editeur de liste des serveurs FTP
				this.CancelButton = this.btnFermer;

			// Remplissage de la liste des serveurs
			foreach (ServeurFTP serveur in Moteur.ServeursFTP.Values)
			{
				// Rows follow the enumeration order of the dictionary values.
				dtsServeurs.Tables[0].Rows.Add(new object[] {serveur.Nom});
			}

			// Sélection de l'item courant
			this.jgexServeurs_SelectionChanged(null, null);
		}

		/// <summary>Servers edition form closing</summary>
		private void ServeursFTP_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Sauvegarde du contexte de l'utilisateur
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Sauver(this);
			contexte.Sauver(this.jgexServeurs, true);
		}
		#region Gestion des propriétés

		/// <summary>Properties initialisation</summary>
		private void razProprietes()
		{
			this.txtNom.Text = "";
			this.txtServeur.Text = "";
			// Defaults for a new definition. The -1 timeout is the lowest value nudTimeOut
			// accepts, and the retry count 1 is its lowest too.
			this.nudPort.Value = 21;
			this.chkTlsExplicite.Checked = false;
			this.txtUtilisateur.Text = "";
			this.txtMotPasse.Text = "";
			this.chkModePassif.Checked = true;
			this.nudTimeOut.Value = -1;
			this.nudTentatives.Value = 1;
			this.txtServeurProxy.Text = "";
			this.nudPortProxy.Value = 21;
			this.txtUtilisateurProxy.Text = "";
			this.txtMotPasseProxy.Text = "";
			this.chkJournaliser.Checked = false;
		}

		/// <summary>Properties modification begin</summary>
		private void debuterSaisieProprietes()
		{
			// The list is locked for the whole edit because nom and the row removed on validation
			// both refer to the row current when the edit began.
			this.jgexServeurs.Enabled = false;
			this.btnAjouter.Enabled = false;
			this.btnModifier.Enabled = false;
			this.btnSupprimer.Enabled = false;
			this.btnSelectionner.Enabled = false;
			this.btnAnnuler.Enabled = false;
			this.btnFermer.Enabled = false;

			this.gpbProprietes.Enabled = true;
			this.txtNom.Focus();
		}

		/// <summary>Properties modification end</summary>
		private void terminerSaisieProprietes()
		{
			this.jgexServeurs.Enabled = true;
			this.btnAjouter.Enabled = true;
			// All buttons are enabled here, then the SelectionChanged call below disables
			// Modifier, Supprimer and Sélectionner again if no row is current.
			this.btnModifier.Enabled = true;
			this.btnSupprimer.Enabled = true;
			this.btnSelectionner.Enabled = true;
			this.btnAnnuler.Enabled = true;
			this.btnFermer.Enabled = true;

			this.gpbProprietes.Enabled = false;

			// The panel is cleared before being reloaded from the current row, so an abandoned
			// edit leaves no typed values behind.
			this.razProprietes();
			this.jgexServeurs.Focus();
			this.jgexServeurs_SelectionChanged(null, null);
		}

		/// <summary>Properties display</summary>
		private void jgexServeurs_SelectionChanged(object sender, System.EventArgs e)
		{
			if (this.jgexServeurs.Row >= 0)
			{
				// The server is found by the name shown in the grid, so grid rows and dictionary
				// keys must stay identical.
				ServeurFTP serveur = Moteur.ServeursFTP[(string)this.jgexServeurs.GetRow().Cells[0].Value];
				this.txtNom.Text = serveur.Nom;
				this.txtServeur.Text = serveur.Serveur;
				// NumericUpDown rejects a value outside its Minimum..Maximum, so stored ports must
				// lie in 1..65535 and retries in 1..10.
				this.nudPort.Value = serveur.Port;
				this.chkTlsExplicite.Checked = serveur.TlsExplicite;
				this.txtUtilisateur.Text = serveur.Utilisateur;
				this.txtMotPasse.Text = serveur.MotPasse;
				this.chkModePassif.Checked = serveur.ModePassif;
				this.nudTimeOut.Value = serveur.TimeOut;
				this.nudTentatives.Value = serveur.Tentatives;
				this.txtServeurProxy.Text = serveur.ServeurProxy;
				this.nudPortProxy.Value = serveur.PortProxy;
				this.txtUtilisateurProxy.Text = serveur.UtilisateurProxy;
				this.txtMotPasseProxy.Text = serveur.MotPasseProxy;
				this.chkJournaliser.Checked = serveur.Journaliser;

				this.btnSelectionner.Enabled = true;
				this.btnModifier.Enabled = true;
				this.btnSupprimer.Enabled = true;
			}
			else
			{
				this.razProprietes();
				this.btnSelectionner.Enabled = false;
				this.btnModifier.Enabled = false;
				this.btnSupprimer.Enabled = false;
			}
		}

		/// <summary>Add properties</summary>
		private void btnAjouter_Click(object sender, System.EventArgs e)
		{
			this.razProprietes();
			this.nom = "";
			this.debuterSaisieProprietes();
		}

		/// <summary>Delete properties</summary>
		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			if (this.jgexServeurs.Row >= 0)
			{
				string nom = (string)this.jgexServeurs.GetRow().Cells[0].Value;
				// The default button is No, so Enter does not delete.
				if (MessageBox.Show("Confirmez-vous la suppression du serveur FTP <"+nom+"> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					try
					{
						// Steps run in this order: file, dictionary entry, grid row. If one
						// throws, the later ones are skipped and the error is shown. For a server
						// named Prod the file is DossierProcedures\Prod followed by
						// ExtensionFichierServeurFTP.
						System.IO.File.Delete(Moteur.DossierProcedures + @"\" + nom + Moteur.ExtensionFichierServeurFTP);
						Moteur.ServeursFTP.Remove(nom);
						this.dtsServeurs.Tables[0].Rows.Remove(((DataRowView)this.jgexServeurs.GetRow().DataRow).Row);
					}
					catch (Exception ex)
					{
						MessageErreur.Afficher(ex);
					}
				}
				this.jgexServeurs.Focus();
			}
		}

		/// <summary>Modify properties</summary>
		private void btnModifier_Click(object sender, System.EventArgs e)
		{
			// Only reachable with a current row, because SelectionChanged disables this button
			// when none exists.
			this.nom = (string)this.jgexServeurs.GetRow().Cells[0].Value;
			this.debuterSaisieProprietes();
		}

		/// <summary>Controle de la saisie des propriétés.</summary>
		/// <returns>true si la saisie est valide.</returns>
		private bool controlerSaisie()
		{
			bool valide = true;

			// Trimmed values are written back into the fields, so saving and testing both use
			// them. The proxy fields are not trimmed.
			this.txtNom.Text = this.txtNom.Text.Trim();
			this.txtServeur.Text = this.txtServeur.Text.Trim();
			this.txtUtilisateur.Text = this.txtUtilisateur.Text.Trim();
			this.txtMotPasse.Text = this.txtMotPasse.Text.Trim();
			// Control du nom
			if (this.txtNom.Text == "")
			{
				this.lblNom.ForeColor = Color.Red;
				this.ttpErreur.SetToolTip(this.lblNom, "La définition du nom est obligatoire.");
				valide = false;
			}
			else
			{
				this.lblNom.ForeColor = SystemColors.ControlText;
				this.ttpErreur.SetToolTip(this.lblNom, "");
			}
			if (valide)
			{
				// Comparing with nom lets a modified server keep its own name; any other name
				// already in the dictionary is refused.
				if ((this.txtNom.Text != this.nom) && (Moteur.ServeursFTP.ContainsKey(this.txtNom.Text)))
				{
					this.lblNom.ForeColor = Color.Red;
					this.ttpErreur.SetToolTip(this.lblNom, "Le nom spécifié existe déjà.");
					valide = false;
				}
				else
				{
					this.lblNom.ForeColor = SystemColors.ControlText;
					this.ttpErreur.SetToolTip(this.lblNom, "");
				}
			}

			// Control de l'adresse du serveur
			if (this.txtServeur.Text == "")
			{
				this.lblServeur.ForeColor = Color.Red;
				this.ttpErreur.SetToolTip(this.lblServeur, "La définition de l'adresse est obligatoire.");
				valide = false;
			}
			else
			{
				this.lblServeur.ForeColor = SystemColors.ControlText;
				this.ttpErreur.SetToolTip(this.lblServeur, "");
			}

			// Affichage éventuel d'un bip sur anomalie
			if (!valide)
				System.Console.Beep();

			return valide;
		}

		/// <summary>Validation des propriétés</summary>
		private void btnValiderProprietes_Click(object sender, System.EventArgs e)
		{
			// Control de la validité
			if (!this.controlerSaisie())
				return;

			try
			{
				// Recopie sur le serveur en cours d'édition
				ServeurFTP serveur = null;
				// A modification changes the existing object in place instead of building a copy.
				if (nom == "")
					serveur = new ServeurFTP();
				else
					serveur = Moteur.ServeursFTP[nom];

				serveur.Nom = this.txtNom.Text;
				serveur.Serveur = this.txtServeur.Text;
				serveur.Port = (int)this.nudPort.Value;
				serveur.TlsExplicite = this.chkTlsExplicite.Checked;
				serveur.Utilisateur = this.txtUtilisateur.Text;
				serveur.MotPasse = this.txtMotPasse.Text;
				serveur.ModePassif = this.chkModePassif.Checked;
				serveur.TimeOut = (int)this.nudTimeOut.Value;
				serveur.Tentatives = (short)this.nudTentatives.Value;
				serveur.ServeurProxy = this.txtServeurProxy.Text;
				serveur.PortProxy = (int)this.nudPortProxy.Value;
				serveur.UtilisateurProxy = this.txtUtilisateurProxy.Text;
				serveur.MotPasseProxy = this.txtMotPasseProxy.Text;
				serveur.Journaliser = this.chkJournaliser.Checked;

				// Sauvegarde du serveur en cours d'édition
				if (this.nom != "")
				{
					System.IO.File.Delete(Moteur.DossierProcedures + @"\" + this.nom + Moteur.ExtensionFichierServeurFTP);
					Moteur.ServeursFTP.Remove(this.nom);
					this.dtsServeurs.Tables[0].Rows.Remove(((DataRowView)this.jgexServeurs.GetRow().DataRow).Row);
				}
				Moteur.ServeursFTP.Add(serveur.Nom, serveur);
				serveur.SauverDefinition(Moteur.DossierProcedures + @"\" + serveur.Nom + Moteur.ExtensionFichierServeurFTP);

				// Sélection du serveur en cours d'édition
				this.jgexServeurs.MoveTo(this.jgexServeurs.GetRow(this.dtsServeurs.Tables[0].Rows.Add(new object[] {serveur.Nom})));
			}
			catch (Exception ex)
			{
				MessageErreur.Afficher(ex);
			}

			// Runs after success or failure, so the edit mode always ends and the panel reloads
			// from the current row.
			this.terminerSaisieProprietes();
		}

		/// <summary>Properties modification cancel</summary>
		private void btnAnnulerProprietes_Click(object sender, System.EventArgs e)
		{
			this.terminerSaisieProprietes();
		}

		/// <summary>Test de connexion au serveur FTP</summary>
		private void btnTester_Click(object sender, EventArgs e)
		{
			// Control de la validité
			if (!this.controlerSaisie())
				return;

			// When logging is checked the log file is Moteur.Dossier\FTP.log; otherwise an empty
			// path is passed.
			FTPClient client = new FTPClient(this.txtServeur.Text, (int)this.nudPort.Value, this.chkTlsExplicite.Checked, this.txtUtilisateur.Text, this.txtMotPasse.Text, this.chkModePassif.Checked, (int)this.nudTimeOut.Value, (short)this.nudTentatives.Value, this.chkJournaliser.Checked ? Moteur.Dossier + @"\FTP.log" : "", this.txtServeurProxy.Text, (int)this.nudPortProxy.Value, this.txtUtilisateurProxy.Text, this.txtMotPasseProxy.Text);
			try
			{
				client.Open();
				client.Close();
				MessageBox.Show("Connexion réussie.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch
			{
				MessageBox.Show("Echec de la connexion !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region Zone "Propriétés"
		/// <summary>Nom du serveur en cours de sélection.</summary>
		public string NomServeurFTP
		{
			// Read by the caller after the dialog returns OK; Sélectionner is only enabled while a
			// row is current.
			get { return (string)this.jgexServeurs.GetRow().Cells[0].Value; }
		}
		#endregion

		/// <summary>Action de fermeture de la fenêtre</summary>
		private void btnFermer_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which saves the user context.
			this.Close();
		}

		/// <summary>Action sur une saisie du nom</summary>
		private void txtNom_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Blocks typed characters that Windows forbids in file names, because the name becomes
			// part of the definition's file name.
			if ("\\/:*?\"<>|".Contains(e.KeyChar.ToString()))
				e.Handled = true;
		}

		/// <summary>Libération des ressources utilisées.</summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the two tooltips, which are disposed with the form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Designer layout. The properties group starts disabled, Sélectionner and Annuler start
		/// hidden, and Annuler and Fermer share one position, so only the button for the current
		/// mode shows. Both carry DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Data.DataTable dataTable1;
			System.Data.DataColumn dataColumn1;
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServeursFTP));
			this.jgexServeurs = new Janus.Windows.GridEX.GridEX();
			this.dtsServeurs = new System.Data.DataSet();
			this.btnModifier = new System.Windows.Forms.Button();
			this.btnSupprimer = new System.Windows.Forms.Button();
			this.btnAjouter = new System.Windows.Forms.Button();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.txtNom = new System.Windows.Forms.TextBox();
			this.txtServeur = new System.Windows.Forms.TextBox();
			this.nudPort = new System.Windows.Forms.NumericUpDown();
			this.txtUtilisateur = new System.Windows.Forms.TextBox();
			this.txtMotPasse = new System.Windows.Forms.TextBox();
			this.btnSelectionner = new System.Windows.Forms.Button();
			this.btnTester = new System.Windows.Forms.Button();
			this.nudTentatives = new System.Windows.Forms.NumericUpDown();
			this.txtMotPasseProxy = new System.Windows.Forms.TextBox();
			this.txtUtilisateurProxy = new System.Windows.Forms.TextBox();
			this.nudPortProxy = new System.Windows.Forms.NumericUpDown();
			this.txtServeurProxy = new System.Windows.Forms.TextBox();
			this.chkJournaliser = new System.Windows.Forms.CheckBox();
			this.gpbProprietes = new System.Windows.Forms.GroupBox();
			this.lblMotPasseProxy = new System.Windows.Forms.Label();
			this.lblUtilisateurProxy = new System.Windows.Forms.Label();
			this.lblPortProxy = new System.Windows.Forms.Label();
			this.lblServeurProxy = new System.Windows.Forms.Label();
			this.lblTentatives = new System.Windows.Forms.Label();
			this.lblTimeOut = new System.Windows.Forms.Label();
			this.nudTimeOut = new System.Windows.Forms.NumericUpDown();
			this.chkModePassif = new System.Windows.Forms.CheckBox();
			this.lblMotPasse = new System.Windows.Forms.Label();
			this.lblUtilisateur = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblServeur = new System.Windows.Forms.Label();
			this.btnValiderProprietes = new System.Windows.Forms.Button();
			this.btnAnnulerProprietes = new System.Windows.Forms.Button();
			this.lblNom = new System.Windows.Forms.Label();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnFermer = new System.Windows.Forms.Button();
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			this.chkTlsExplicite = new System.Windows.Forms.CheckBox();
			dataTable1 = new System.Data.DataTable();
			dataColumn1 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexServeurs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsServeurs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTentatives)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPortProxy)).BeginInit();
			this.gpbProprietes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
			this.SuspendLayout();
			// 
			// dataTable1
			// 
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
				dataColumn1});
			dataTable1.TableName = "serveurs";
			// 
			// dataColumn1
			// 
			dataColumn1.Caption = "Nom";
			dataColumn1.ColumnName = "nom";
			// 
			// jgexServeurs
			// 
			this.jgexServeurs.AllowColumnDrag = false;
			this.jgexServeurs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.jgexServeurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.jgexServeurs.DataMember = "serveurs";
			this.jgexServeurs.DataSource = this.dtsServeurs;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.jgexServeurs.DesignTimeLayout = gridEXLayout1;
			this.jgexServeurs.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.jgexServeurs.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.jgexServeurs.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.jgexServeurs.GroupByBoxVisible = false;
			this.jgexServeurs.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.jgexServeurs.Location = new System.Drawing.Point(12, 12);
			this.jgexServeurs.Name = "jgexServeurs";
			this.jgexServeurs.Size = new System.Drawing.Size(287, 108);
			this.jgexServeurs.TabIndex = 0;
			this.jgexServeurs.SelectionChanged += new System.EventHandler(this.jgexServeurs_SelectionChanged);
			// 
			// dtsServeurs
			// 
			this.dtsServeurs.DataSetName = "Serveurs";
			this.dtsServeurs.Tables.AddRange(new System.Data.DataTable[] {
				dataTable1});
			// 
			// btnModifier
			// 
			this.btnModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnModifier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnModifier.Image = ((System.Drawing.Image)(resources.GetObject("btnModifier.Image")));
			this.btnModifier.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnModifier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModifier.Location = new System.Drawing.Point(305, 72);
			this.btnModifier.Name = "btnModifier";
			this.btnModifier.Size = new System.Drawing.Size(80, 24);
			this.btnModifier.TabIndex = 3;
			this.btnModifier.Text = "Modifier";
			this.btnModifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnModifier, "Modifier le serveur de messagerie sélectionné.");
			this.btnModifier.UseVisualStyleBackColor = true;
			this.btnModifier.Click += new System.EventHandler(this.btnModifier_Click);
			// 
			// btnSupprimer
			// 
			this.btnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSupprimer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("btnSupprimer.Image")));
			this.btnSupprimer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnSupprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSupprimer.Location = new System.Drawing.Point(305, 42);
			this.btnSupprimer.Name = "btnSupprimer";
			this.btnSupprimer.Size = new System.Drawing.Size(80, 24);
			this.btnSupprimer.TabIndex = 2;
			this.btnSupprimer.Text = "Supprimer";
			this.btnSupprimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnSupprimer, "Supprimer le serveur de messagerie sélectionné.");
			this.btnSupprimer.UseVisualStyleBackColor = true;
			this.btnSupprimer.Click += new System.EventHandler(this.btnSupprimer_Click);
			// 
			// btnAjouter
			// 
			this.btnAjouter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAjouter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAjouter.Image = ((System.Drawing.Image)(resources.GetObject("btnAjouter.Image")));
			this.btnAjouter.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAjouter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAjouter.Location = new System.Drawing.Point(305, 12);
			this.btnAjouter.Name = "btnAjouter";
			this.btnAjouter.Size = new System.Drawing.Size(80, 24);
			this.btnAjouter.TabIndex = 1;
			this.btnAjouter.Text = "Ajouter";
			this.btnAjouter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnAjouter, "Ajouter une nouvelle définition de serveur de messagerie.");
			this.btnAjouter.UseVisualStyleBackColor = true;
			this.btnAjouter.Click += new System.EventHandler(this.btnAjouter_Click);
			// 
			// txtNom
			// 
			this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNom.Location = new System.Drawing.Point(118, 19);
			this.txtNom.Name = "txtNom";
			this.txtNom.Size = new System.Drawing.Size(169, 20);
			this.txtNom.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip(this.txtNom, "Nom symbolique d'identification du serveur FTP.");
			this.txtNom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNom_KeyPress);
			// 
			// txtServeur
			// 
			this.txtServeur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtServeur.Location = new System.Drawing.Point(118, 45);
			this.txtServeur.Name = "txtServeur";
			this.txtServeur.Size = new System.Drawing.Size(169, 20);
			this.txtServeur.TabIndex = 3;
			this.ttpAideContextuelle.SetToolTip(this.txtServeur, "Adresse du serveur FTP (adresse IP ou nom de machine).");
			// 
			// nudPort
			// 
			this.nudPort.Location = new System.Drawing.Point(118, 71);
			this.nudPort.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0});
			this.nudPort.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.nudPort.Name = "nudPort";
			this.nudPort.Size = new System.Drawing.Size(56, 20);
			this.nudPort.TabIndex = 5;
			this.ttpAideContextuelle.SetToolTip(this.nudPort, "Port du serveur de messagerie.");
			this.nudPort.Value = new decimal(new int[] {
				21,
				0,
				0,
				0});
			// 
			// txtUtilisateur
			// 
			this.txtUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUtilisateur.Location = new System.Drawing.Point(118, 120);
			this.txtUtilisateur.Name = "txtUtilisateur";
			this.txtUtilisateur.Size = new System.Drawing.Size(169, 20);
			this.txtUtilisateur.TabIndex = 8;
			this.ttpAideContextuelle.SetToolTip(this.txtUtilisateur, "Compte utilisateur d'authentification.");
			// 
			// txtMotPasse
			// 
			this.txtMotPasse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMotPasse.Location = new System.Drawing.Point(118, 146);
			this.txtMotPasse.Name = "txtMotPasse";
			this.txtMotPasse.PasswordChar = '*';
			this.txtMotPasse.Size = new System.Drawing.Size(169, 20);
			this.txtMotPasse.TabIndex = 10;
			this.ttpAideContextuelle.SetToolTip(this.txtMotPasse, "Mot de passe du compte utilisateur d'authentification.");
			// 
			// btnSelectionner
			// 
			this.btnSelectionner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectionner.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelectionner.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSelectionner.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectionner.Image")));
			this.btnSelectionner.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnSelectionner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectionner.Location = new System.Drawing.Point(213, 506);
			this.btnSelectionner.Name = "btnSelectionner";
			this.btnSelectionner.Size = new System.Drawing.Size(92, 24);
			this.btnSelectionner.TabIndex = 5;
			this.btnSelectionner.Text = "Sélectionner";
			this.btnSelectionner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnSelectionner, "Choisir le serveur de messagerie actuellement sélectionné dans la liste.");
			this.btnSelectionner.UseVisualStyleBackColor = true;
			this.btnSelectionner.Visible = false;
			// 
			// btnTester
			// 
			this.btnTester.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTester.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTester.Image = ((System.Drawing.Image)(resources.GetObject("btnTester.Image")));
			this.btnTester.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnTester.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnTester.Location = new System.Drawing.Point(293, 79);
			this.btnTester.Name = "btnTester";
			this.btnTester.Size = new System.Drawing.Size(74, 24);
			this.btnTester.TabIndex = 27;
			this.btnTester.Text = "Tester";
			this.btnTester.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ttpAideContextuelle.SetToolTip(this.btnTester, "Tester l'envoi d'un e-mail.");
			this.btnTester.UseVisualStyleBackColor = true;
			this.btnTester.Click += new System.EventHandler(this.btnTester_Click);
			// 
			// nudTentatives
			// 
			this.nudTentatives.Location = new System.Drawing.Point(118, 221);
			this.nudTentatives.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.nudTentatives.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.nudTentatives.Name = "nudTentatives";
			this.nudTentatives.Size = new System.Drawing.Size(56, 20);
			this.nudTentatives.TabIndex = 15;
			this.ttpAideContextuelle.SetToolTip(this.nudTentatives, "Nombre de tentatives d'une opération FTP de transfert en cas d'échec.");
			this.nudTentatives.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// txtMotPasseProxy
			// 
			this.txtMotPasseProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMotPasseProxy.Location = new System.Drawing.Point(118, 325);
			this.txtMotPasseProxy.Name = "txtMotPasseProxy";
			this.txtMotPasseProxy.PasswordChar = '*';
			this.txtMotPasseProxy.Size = new System.Drawing.Size(169, 20);
			this.txtMotPasseProxy.TabIndex = 23;
			this.ttpAideContextuelle.SetToolTip(this.txtMotPasseProxy, "Mot de passe du compte utilisateur d'authentification.");
			// 
			// txtUtilisateurProxy
			// 
			this.txtUtilisateurProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUtilisateurProxy.Location = new System.Drawing.Point(118, 299);
			this.txtUtilisateurProxy.Name = "txtUtilisateurProxy";
			this.txtUtilisateurProxy.Size = new System.Drawing.Size(169, 20);
			this.txtUtilisateurProxy.TabIndex = 21;
			this.ttpAideContextuelle.SetToolTip(this.txtUtilisateurProxy, "Compte utilisateur d'authentification.");
			// 
			// nudPortProxy
			// 
			this.nudPortProxy.Location = new System.Drawing.Point(118, 273);
			this.nudPortProxy.Maximum = new decimal(new int[] {
				65535,
				0,
				0,
				0});
			this.nudPortProxy.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.nudPortProxy.Name = "nudPortProxy";
			this.nudPortProxy.Size = new System.Drawing.Size(56, 20);
			this.nudPortProxy.TabIndex = 19;
			this.ttpAideContextuelle.SetToolTip(this.nudPortProxy, "Port du serveur de messagerie.");
			this.nudPortProxy.Value = new decimal(new int[] {
				80,
				0,
				0,
				0});
			// 
			// txtServeurProxy
			// 
			this.txtServeurProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtServeurProxy.Location = new System.Drawing.Point(118, 247);
			this.txtServeurProxy.Name = "txtServeurProxy";
			this.txtServeurProxy.Size = new System.Drawing.Size(169, 20);
			this.txtServeurProxy.TabIndex = 17;
			this.ttpAideContextuelle.SetToolTip(this.txtServeurProxy, "Adresse du serveur FTP (adresse IP ou nom de machine).");
			// 
			// chkJournaliser
			// 
			this.chkJournaliser.AutoSize = true;
			this.chkJournaliser.Location = new System.Drawing.Point(118, 351);
			this.chkJournaliser.Name = "chkJournaliser";
			this.chkJournaliser.Size = new System.Drawing.Size(76, 17);
			this.chkJournaliser.TabIndex = 24;
			this.chkJournaliser.Text = "Journaliser";
			this.ttpAideContextuelle.SetToolTip(this.chkJournaliser, "Journaliser les opérations de communication avec ce serveur FTP (fichier FTP.log localisé à la racine du système de fichiers de TAI).");
			this.chkJournaliser.UseVisualStyleBackColor = true;
			// 
			// gpbProprietes
			// 
			this.gpbProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gpbProprietes.Controls.Add(this.chkTlsExplicite);
			this.gpbProprietes.Controls.Add(this.chkJournaliser);
			this.gpbProprietes.Controls.Add(this.txtMotPasseProxy);
			this.gpbProprietes.Controls.Add(this.lblMotPasseProxy);
			this.gpbProprietes.Controls.Add(this.txtUtilisateurProxy);
			this.gpbProprietes.Controls.Add(this.lblUtilisateurProxy);
			this.gpbProprietes.Controls.Add(this.nudPortProxy);
			this.gpbProprietes.Controls.Add(this.lblPortProxy);
			this.gpbProprietes.Controls.Add(this.txtServeurProxy);
			this.gpbProprietes.Controls.Add(this.lblServeurProxy);
			this.gpbProprietes.Controls.Add(this.nudTentatives);
			this.gpbProprietes.Controls.Add(this.lblTentatives);
			this.gpbProprietes.Controls.Add(this.lblTimeOut);
			this.gpbProprietes.Controls.Add(this.nudTimeOut);
			this.gpbProprietes.Controls.Add(this.chkModePassif);
			this.gpbProprietes.Controls.Add(this.btnTester);
			this.gpbProprietes.Controls.Add(this.txtMotPasse);
			this.gpbProprietes.Controls.Add(this.lblMotPasse);
			this.gpbProprietes.Controls.Add(this.txtUtilisateur);
			this.gpbProprietes.Controls.Add(this.lblUtilisateur);
			this.gpbProprietes.Controls.Add(this.nudPort);
			this.gpbProprietes.Controls.Add(this.lblPort);
			this.gpbProprietes.Controls.Add(this.txtServeur);
			this.gpbProprietes.Controls.Add(this.lblServeur);
			this.gpbProprietes.Controls.Add(this.btnValiderProprietes);
			this.gpbProprietes.Controls.Add(this.btnAnnulerProprietes);
			this.gpbProprietes.Controls.Add(this.txtNom);
			this.gpbProprietes.Controls.Add(this.lblNom);
			this.gpbProprietes.Enabled = false;
			this.gpbProprietes.Location = new System.Drawing.Point(12, 126);
			this.gpbProprietes.Name = "gpbProprietes";
			this.gpbProprietes.Size = new System.Drawing.Size(373, 374);
			this.gpbProprietes.TabIndex = 4;
			this.gpbProprietes.TabStop = false;
			this.gpbProprietes.Text = "Propriétés du serveur FTP :";
			// 
			// lblMotPasseProxy
			// 
			this.lblMotPasseProxy.AutoSize = true;
			this.lblMotPasseProxy.Location = new System.Drawing.Point(6, 328);
			this.lblMotPasseProxy.Name = "lblMotPasseProxy";
			this.lblMotPasseProxy.Size = new System.Drawing.Size(109, 13);
			this.lblMotPasseProxy.TabIndex = 22;
			this.lblMotPasseProxy.Text = "Mot de passe  Proxy :";
			// 
			// lblUtilisateurProxy
			// 
			this.lblUtilisateurProxy.AutoSize = true;
			this.lblUtilisateurProxy.Location = new System.Drawing.Point(6, 302);
			this.lblUtilisateurProxy.Name = "lblUtilisateurProxy";
			this.lblUtilisateurProxy.Size = new System.Drawing.Size(88, 13);
			this.lblUtilisateurProxy.TabIndex = 20;
			this.lblUtilisateurProxy.Text = "Utilisateur Proxy :";
			// 
			// lblPortProxy
			// 
			this.lblPortProxy.AutoSize = true;
			this.lblPortProxy.Location = new System.Drawing.Point(6, 275);
			this.lblPortProxy.Name = "lblPortProxy";
			this.lblPortProxy.Size = new System.Drawing.Size(61, 13);
			this.lblPortProxy.TabIndex = 18;
			this.lblPortProxy.Text = "Port Proxy :";
			// 
			// lblServeurProxy
			// 
			this.lblServeurProxy.AutoSize = true;
			this.lblServeurProxy.Location = new System.Drawing.Point(6, 250);
			this.lblServeurProxy.Name = "lblServeurProxy";
			this.lblServeurProxy.Size = new System.Drawing.Size(79, 13);
			this.lblServeurProxy.TabIndex = 16;
			this.lblServeurProxy.Text = "Serveur Proxy :";
			// 
			// lblTentatives
			// 
			this.lblTentatives.AutoSize = true;
			this.lblTentatives.Location = new System.Drawing.Point(6, 223);
			this.lblTentatives.Name = "lblTentatives";
			this.lblTentatives.Size = new System.Drawing.Size(69, 13);
			this.lblTentatives.TabIndex = 14;
			this.lblTentatives.Text = "Tentative(s) :";
			// 
			// lblTimeOut
			// 
			this.lblTimeOut.AutoSize = true;
			this.lblTimeOut.Location = new System.Drawing.Point(6, 197);
			this.lblTimeOut.Name = "lblTimeOut";
			this.lblTimeOut.Size = new System.Drawing.Size(106, 13);
			this.lblTimeOut.TabIndex = 12;
			this.lblTimeOut.Text = "Timeout (secondes) :";
			// 
			// nudTimeOut
			// 
			this.nudTimeOut.Location = new System.Drawing.Point(118, 195);
			this.nudTimeOut.Maximum = new decimal(new int[] {
				36000,
				0,
				0,
				0});
			this.nudTimeOut.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				-2147483648});
			this.nudTimeOut.Name = "nudTimeOut";
			this.nudTimeOut.Size = new System.Drawing.Size(56, 20);
			this.nudTimeOut.TabIndex = 13;
			this.nudTimeOut.Value = new decimal(new int[] {
				1,
				0,
				0,
				-2147483648});
			// 
			// chkModePassif
			// 
			this.chkModePassif.AutoSize = true;
			this.chkModePassif.Checked = true;
			this.chkModePassif.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkModePassif.Location = new System.Drawing.Point(118, 172);
			this.chkModePassif.Name = "chkModePassif";
			this.chkModePassif.Size = new System.Drawing.Size(83, 17);
			this.chkModePassif.TabIndex = 11;
			this.chkModePassif.Text = "Mode passif";
			this.chkModePassif.UseVisualStyleBackColor = true;
			// 
			// lblMotPasse
			// 
			this.lblMotPasse.AutoSize = true;
			this.lblMotPasse.Location = new System.Drawing.Point(6, 149);
			this.lblMotPasse.Name = "lblMotPasse";
			this.lblMotPasse.Size = new System.Drawing.Size(77, 13);
			this.lblMotPasse.TabIndex = 9;
			this.lblMotPasse.Text = "Mot de passe :";
			// 
			// lblUtilisateur
			// 
			this.lblUtilisateur.AutoSize = true;
			this.lblUtilisateur.Location = new System.Drawing.Point(6, 123);
			this.lblUtilisateur.Name = "lblUtilisateur";
			this.lblUtilisateur.Size = new System.Drawing.Size(59, 13);
			this.lblUtilisateur.TabIndex = 7;
			this.lblUtilisateur.Text = "Utilisateur :";
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(6, 73);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(32, 13);
			this.lblPort.TabIndex = 4;
			this.lblPort.Text = "Port :";
			// 
			// lblServeur
			// 
			this.lblServeur.AutoSize = true;
			this.lblServeur.Location = new System.Drawing.Point(6, 48);
			this.lblServeur.Name = "lblServeur";
			this.lblServeur.Size = new System.Drawing.Size(50, 13);
			this.lblServeur.TabIndex = 2;
			this.lblServeur.Text = "Serveur :";
			// 
			// btnValiderProprietes
			// 
			this.btnValiderProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValiderProprietes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnValiderProprietes.Image = ((System.Drawing.Image)(resources.GetObject("btnValiderProprietes.Image")));
			this.btnValiderProprietes.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnValiderProprietes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValiderProprietes.Location = new System.Drawing.Point(293, 19);
			this.btnValiderProprietes.Name = "btnValiderProprietes";
			this.btnValiderProprietes.Size = new System.Drawing.Size(74, 24);
			this.btnValiderProprietes.TabIndex = 25;
			this.btnValiderProprietes.Text = "Valider";
			this.btnValiderProprietes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValiderProprietes.UseVisualStyleBackColor = true;
			this.btnValiderProprietes.Click += new System.EventHandler(this.btnValiderProprietes_Click);
			// 
			// btnAnnulerProprietes
			// 
			this.btnAnnulerProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerProprietes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAnnulerProprietes.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerProprietes.Image")));
			this.btnAnnulerProprietes.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAnnulerProprietes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerProprietes.Location = new System.Drawing.Point(293, 49);
			this.btnAnnulerProprietes.Name = "btnAnnulerProprietes";
			this.btnAnnulerProprietes.Size = new System.Drawing.Size(74, 24);
			this.btnAnnulerProprietes.TabIndex = 26;
			this.btnAnnulerProprietes.Text = "Annuler";
			this.btnAnnulerProprietes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnnulerProprietes.UseVisualStyleBackColor = true;
			this.btnAnnulerProprietes.Click += new System.EventHandler(this.btnAnnulerProprietes_Click);
			// 
			// lblNom
			// 
			this.lblNom.AutoSize = true;
			this.lblNom.Location = new System.Drawing.Point(6, 22);
			this.lblNom.Name = "lblNom";
			this.lblNom.Size = new System.Drawing.Size(35, 13);
			this.lblNom.TabIndex = 0;
			this.lblNom.Text = "Nom :";
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
			this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnuler.Location = new System.Drawing.Point(311, 506);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(74, 24);
			this.btnAnnuler.TabIndex = 9;
			this.btnAnnuler.Text = "Annuler";
			this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnnuler.UseVisualStyleBackColor = true;
			this.btnAnnuler.Visible = false;
			// 
			// btnFermer
			// 
			this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnFermer.Image = ((System.Drawing.Image)(resources.GetObject("btnFermer.Image")));
			this.btnFermer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnFermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnFermer.Location = new System.Drawing.Point(311, 506);
			this.btnFermer.Name = "btnFermer";
			this.btnFermer.Size = new System.Drawing.Size(74, 24);
			this.btnFermer.TabIndex = 7;
			this.btnFermer.Text = "Fermer";
			this.btnFermer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnFermer.UseVisualStyleBackColor = true;
			this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
			// 
			// ttpErreur
			// 
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// 
			// chkTlsExplicite
			// 
			this.chkTlsExplicite.AutoSize = true;
			this.chkTlsExplicite.Location = new System.Drawing.Point(118, 97);
			this.chkTlsExplicite.Name = "chkTlsExplicite";
			this.chkTlsExplicite.Size = new System.Drawing.Size(137, 17);
			this.chkTlsExplicite.TabIndex = 6;
			this.chkTlsExplicite.Text = "Chiffrement Tls explicite";
			this.chkTlsExplicite.UseVisualStyleBackColor = true;
			// 
			// ServeursFTP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, 546);
			this.ControlBox = false;
			this.Controls.Add(this.btnFermer);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.btnSelectionner);
			this.Controls.Add(this.gpbProprietes);
			this.Controls.Add(this.btnModifier);
			this.Controls.Add(this.btnSupprimer);
			this.Controls.Add(this.btnAjouter);
			this.Controls.Add(this.jgexServeurs);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(300, 400);
			this.Name = "ServeursFTP";
			this.ShowInTaskbar = false;
			this.Text = "Serveurs FTP";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServeursFTP_FormClosing);
			this.Load += new System.EventHandler(this.ServeursFTP_Load);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexServeurs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsServeurs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTentatives)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPortProxy)).EndInit();
			this.gpbProprietes.ResumeLayout(false);
			this.gpbProprietes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
