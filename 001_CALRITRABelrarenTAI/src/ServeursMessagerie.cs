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
	/// Mail (SMTP) servers edition form, the twin of ServeursFTP: the list of Moteur.ServeursSMTP on
	/// top, the properties of the current server below, each server saved in its own
	/// &lt;Nom&gt;.smtp file of the procedures folder.
	/// </summary>
	public class ServeursMessagerie : Form
	{
		/// <summary>Key under which the server being tested is registered for TesterServeurMessagerie.
		/// The &lt; and &gt; signs cannot appear in a server name, so it never hides a real one.</summary>
		private const string NomServeurTemporaire = "<temporaire>";

		// Internal attributes
		private bool selection;
		/// <summary>Name of the server being edited, key into Moteur.ServeursSMTP and file name;
		/// an empty string while a new server is being added.</summary>
		private string nom;

		// Composants de la fenêtre
		private System.ComponentModel.IContainer components;
		private Janus.Windows.GridEX.GridEX jgexServeurs;
		private System.Data.DataSet dtsServeurs;
		private System.Windows.Forms.Button btnAjouter;
		private System.Windows.Forms.Button btnSupprimer;
		private System.Windows.Forms.Button btnModifier;
		private System.Windows.Forms.GroupBox gpbProprietes;
		private System.Windows.Forms.Label lblNom;
		private System.Windows.Forms.TextBox txtNom;
		private System.Windows.Forms.Label lblServeur;
		private System.Windows.Forms.TextBox txtServeur;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.NumericUpDown nudPort;
		private System.Windows.Forms.CheckBox chkSSL;
		private System.Windows.Forms.Label lblUtilisateur;
		private System.Windows.Forms.TextBox txtUtilisateur;
		private System.Windows.Forms.Label lblMotPasse;
		private System.Windows.Forms.TextBox txtMotPasse;
		private System.Windows.Forms.Label lblTimeOut;
		private System.Windows.Forms.NumericUpDown nudTimeOut;
		private System.Windows.Forms.Button btnValiderProprietes;
		private System.Windows.Forms.Button btnAnnulerProprietes;
		private System.Windows.Forms.Button btnTester;
		private System.Windows.Forms.Button btnSelectionner;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnFermer;
		private System.Windows.Forms.ToolTip ttpAideContextuelle;
		private System.Windows.Forms.ToolTip ttpErreur;

		public ServeursMessagerie(bool selection)
		{
			InitializeComponent();
			this.selection = selection;
		}

		/// <summary>Nom du serveur de messagerie en cours de sélection ("" sans ligne courante).</summary>
		public string NomServeurMessagerie
		{
			get { return this.jgexServeurs.Row >= 0 ? (string)this.jgexServeurs.GetRow().Cells[0].Value : ""; }
		}

		/// <summary>Servers edition form loading</summary>
		private void ServeursMessagerie_Load(object sender, System.EventArgs e)
		{
			// Restauration du contexte utilisateur
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Restaurer(this);
			contexte.Restaurer(this.jgexServeurs, true);
			if (selection)
			{
				// Sélection d'un serveur : Entrée choisit, Echap annule.
				btnSelectionner.Visible = true;
				btnAnnuler.Visible = true;
				btnFermer.Visible = false;
				this.AcceptButton = this.btnSelectionner;
				this.CancelButton = this.btnAnnuler;
			}
			else
				this.CancelButton = this.btnFermer;

			// Remplissage de la liste : une ligne par serveur, le nom seul (clé de Moteur.ServeursSMTP).
			foreach (ServeurSMTP serveur in Moteur.ServeursSMTP.Values)
				dtsServeurs.Tables[0].Rows.Add(new object[] {serveur.Nom});

			this.jgexServeurs_SelectionChanged(null, null);
		}

		/// <summary>Servers edition form closing</summary>
		private void ServeursMessagerie_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Sauver(this);
			contexte.Sauver(this.jgexServeurs, true);
		}

		#region Gestion des propriétés

		/// <summary>Shows a server's properties; a value outside a control's range is brought back into it.</summary>
		private void afficher(ServeurSMTP serveur)
		{
			this.txtNom.Text = serveur.Nom;
			this.txtServeur.Text = serveur.Serveur;
			this.nudPort.Value = Math.Max(this.nudPort.Minimum, Math.Min(this.nudPort.Maximum, serveur.Port));
			this.chkSSL.Checked = serveur.SSL;
			this.txtUtilisateur.Text = serveur.Utilisateur;
			this.txtMotPasse.Text = serveur.MotPasse;
			this.nudTimeOut.Value = Math.Max(this.nudTimeOut.Minimum, Math.Min(this.nudTimeOut.Maximum, serveur.TimeOut));
		}

		/// <summary>Properties initialisation: the defaults of a new server.</summary>
		private void razProprietes()
		{
			this.afficher(new ServeurSMTP());
		}

		/// <summary>Properties modification begin: the grid stays disabled so its current row remains the edited server.</summary>
		private void debuterSaisieProprietes()
		{
			this.activerListe(false);
			this.gpbProprietes.Enabled = true;
			this.txtNom.Focus();
		}

		/// <summary>Properties modification end: the selected row's stored values are shown again.</summary>
		private void terminerSaisieProprietes()
		{
			this.activerListe(true);
			this.gpbProprietes.Enabled = false;
			this.lblNom.ForeColor = this.lblServeur.ForeColor = SystemColors.ControlText;
			this.ttpErreur.RemoveAll();
			this.razProprietes();
			this.jgexServeurs.Focus();
			this.jgexServeurs_SelectionChanged(null, null);
		}

		private void activerListe(bool actif)
		{
			this.jgexServeurs.Enabled = actif;
			this.btnAjouter.Enabled = actif;
			this.btnModifier.Enabled = actif;
			this.btnSupprimer.Enabled = actif;
			this.btnSelectionner.Enabled = actif;
			this.btnAnnuler.Enabled = actif;
			this.btnFermer.Enabled = actif;
		}

		/// <summary>Properties display</summary>
		private void jgexServeurs_SelectionChanged(object sender, System.EventArgs e)
		{
			bool ligne = this.jgexServeurs.Row >= 0;
			if (ligne)
				this.afficher(Moteur.ServeursSMTP[(string)this.jgexServeurs.GetRow().Cells[0].Value]);
			else
				this.razProprietes();
			this.btnSelectionner.Enabled = ligne;
			this.btnModifier.Enabled = ligne;
			this.btnSupprimer.Enabled = ligne;
		}

		private void btnAjouter_Click(object sender, System.EventArgs e)
		{
			this.razProprietes();
			this.nom = "";
			this.debuterSaisieProprietes();
		}

		private void btnModifier_Click(object sender, System.EventArgs e)
		{
			if (this.jgexServeurs.Row < 0)
				return;
			this.nom = (string)this.jgexServeurs.GetRow().Cells[0].Value;
			this.debuterSaisieProprietes();
		}

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			if (this.jgexServeurs.Row < 0)
				return;
			string nom = (string)this.jgexServeurs.GetRow().Cells[0].Value;
			if (MessageBox.Show("Confirmez-vous la suppression du serveur de messagerie <" + nom + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				try
				{
					// The file goes first: if that fails, the list and the dictionary keep the server.
					File.Delete(Path.Combine(Moteur.DossierProcedures, nom + Moteur.ExtensionFichierServeurSMTP));
					Moteur.ServeursSMTP.Remove(nom);
					this.dtsServeurs.Tables[0].Rows.Remove(((DataRowView)this.jgexServeurs.GetRow().DataRow).Row);
				}
				catch (Exception ex)
				{
					MessageErreur.Afficher(ex);
				}
			}
			this.jgexServeurs.Focus();
		}

		/// <summary>Marks a label in error (red, warning tooltip) or clears it.</summary>
		private bool signaler(Label label, string erreur)
		{
			label.ForeColor = erreur == null ? SystemColors.ControlText : Color.Red;
			this.ttpErreur.SetToolTip(label, erreur ?? "");
			return erreur == null;
		}

		/// <summary>Controle de la saisie des propriétés.</summary>
		/// <returns>true si la saisie est valide.</returns>
		private bool controlerSaisie()
		{
			// The trimmed text is written back, so what is saved is what was checked. The password
			// is kept as typed: spaces may belong to it.
			this.txtNom.Text = this.txtNom.Text.Trim();
			this.txtServeur.Text = this.txtServeur.Text.Trim();
			this.txtUtilisateur.Text = this.txtUtilisateur.Text.Trim();

			// The name becomes a file name. Names ignore case, like Moteur.ServeursSMTP, so an edited
			// server may keep its own name or change only its case.
			string erreurNom = null;
			if (this.txtNom.Text == "")
				erreurNom = "La définition du nom est obligatoire.";
			else if (this.txtNom.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
				erreurNom = "Le nom ne peut contenir aucun des caractères \\ / : * ? \" < > |.";
			else if (!string.Equals(this.txtNom.Text, this.nom, StringComparison.OrdinalIgnoreCase) && Moteur.ServeursSMTP.ContainsKey(this.txtNom.Text))
				erreurNom = "Le nom spécifié existe déjà.";
			bool valide = this.signaler(this.lblNom, erreurNom);
			valide &= this.signaler(this.lblServeur, this.txtServeur.Text == "" ? "La définition de l'adresse est obligatoire." : null);

			if (!valide)
				System.Console.Beep();
			return valide;
		}

		/// <summary>Recopie des champs sur un serveur.</summary>
		private void recopier(ServeurSMTP serveur)
		{
			serveur.Nom = this.txtNom.Text;
			serveur.Serveur = this.txtServeur.Text;
			serveur.Port = (int)this.nudPort.Value;
			serveur.SSL = this.chkSSL.Checked;
			serveur.Utilisateur = this.txtUtilisateur.Text;
			serveur.MotPasse = this.txtMotPasse.Text;
			serveur.TimeOut = (int)this.nudTimeOut.Value;
		}

		/// <summary>Validation des propriétés</summary>
		private void btnValiderProprietes_Click(object sender, System.EventArgs e)
		{
			if (!this.controlerSaisie())
				return;

			try
			{
				ServeurSMTP serveur = this.nom == "" ? new ServeurSMTP() : Moteur.ServeursSMTP[this.nom];
				this.recopier(serveur);
				if (this.nom != "")
				{
					// The old file, key and row go before the server is added again under its
					// possibly new name, so a rename leaves no file under the old name.
					File.Delete(Path.Combine(Moteur.DossierProcedures, this.nom + Moteur.ExtensionFichierServeurSMTP));
					Moteur.ServeursSMTP.Remove(this.nom);
					this.dtsServeurs.Tables[0].Rows.Remove(((DataRowView)this.jgexServeurs.GetRow().DataRow).Row);
				}
				Moteur.ServeursSMTP.Add(serveur.Nom, serveur);
				serveur.SauverDefinition(Path.Combine(Moteur.DossierProcedures, serveur.Nom + Moteur.ExtensionFichierServeurSMTP));

				// Sélection du serveur enregistré
				this.jgexServeurs.MoveTo(this.jgexServeurs.GetRow(this.dtsServeurs.Tables[0].Rows.Add(new object[] {serveur.Nom})));
			}
			catch (Exception ex)
			{
				MessageErreur.Afficher(ex);
			}

			// Edit mode ends even after an error.
			this.terminerSaisieProprietes();
		}

		private void btnAnnulerProprietes_Click(object sender, System.EventArgs e)
		{
			this.terminerSaisieProprietes();
		}

		/// <summary>Test d'envoi d'un e-mail avec les propriétés saisies (non enregistrées).</summary>
		private void btnTester_Click(object sender, EventArgs e)
		{
			if (!this.controlerSaisie())
				return;

			ServeurSMTP serveur = new ServeurSMTP();
			this.recopier(serveur);
			try
			{
				// TesterServeurMessagerie sends through the server registered under this key.
				Moteur.ServeursSMTP[NomServeurTemporaire] = serveur;
				using (TesterServeurMessagerie tester = new TesterServeurMessagerie())
					tester.ShowDialog(this);
			}
			catch (Exception ex)
			{
				MessageErreur.Afficher(ex);
			}
			finally
			{
				Moteur.ServeursSMTP.Remove(NomServeurTemporaire);
			}
		}
		#endregion

		private void btnFermer_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>Action sur une saisie du nom : les caractères interdits dans un nom de fichier sont refusés.</summary>
		private void txtNom_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ("\\/:*?\"<>|".IndexOf(e.KeyChar) >= 0)
				e.Handled = true;
		}

		/// <summary>Libération des ressources utilisées.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Data.DataTable dataTable1 = new System.Data.DataTable();
			System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();
			this.jgexServeurs = new Janus.Windows.GridEX.GridEX();
			this.dtsServeurs = new System.Data.DataSet();
			this.btnAjouter = new System.Windows.Forms.Button();
			this.btnSupprimer = new System.Windows.Forms.Button();
			this.btnModifier = new System.Windows.Forms.Button();
			this.gpbProprietes = new System.Windows.Forms.GroupBox();
			this.lblNom = new System.Windows.Forms.Label();
			this.txtNom = new System.Windows.Forms.TextBox();
			this.lblServeur = new System.Windows.Forms.Label();
			this.txtServeur = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.nudPort = new System.Windows.Forms.NumericUpDown();
			this.chkSSL = new System.Windows.Forms.CheckBox();
			this.lblUtilisateur = new System.Windows.Forms.Label();
			this.txtUtilisateur = new System.Windows.Forms.TextBox();
			this.lblMotPasse = new System.Windows.Forms.Label();
			this.txtMotPasse = new System.Windows.Forms.TextBox();
			this.lblTimeOut = new System.Windows.Forms.Label();
			this.nudTimeOut = new System.Windows.Forms.NumericUpDown();
			this.btnValiderProprietes = new System.Windows.Forms.Button();
			this.btnAnnulerProprietes = new System.Windows.Forms.Button();
			this.btnTester = new System.Windows.Forms.Button();
			this.btnSelectionner = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnFermer = new System.Windows.Forms.Button();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexServeurs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsServeurs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
			this.gpbProprietes.SuspendLayout();
			this.SuspendLayout();
			// dataTable1, dataColumn1
			dataColumn1.Caption = "Nom";
			dataColumn1.ColumnName = "nom";
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] {dataColumn1});
			dataTable1.TableName = "serveurs";
			// dtsServeurs
			this.dtsServeurs.DataSetName = "Serveurs";
			this.dtsServeurs.Tables.AddRange(new System.Data.DataTable[] {dataTable1});
			// jgexServeurs (no design-time layout: the grid shows the table's single "nom" column)
			this.jgexServeurs.AllowColumnDrag = false;
			this.jgexServeurs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.jgexServeurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.jgexServeurs.DataMember = "serveurs";
			this.jgexServeurs.DataSource = this.dtsServeurs;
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
			// btnAjouter, btnSupprimer, btnModifier
			this.initialiserBouton(this.btnAjouter, "btnAjouter", "Ajouter", 305, 12, 80, 1, AnchorStyles.Top | AnchorStyles.Right,
				"Ajouter une nouvelle définition de serveur de messagerie.", this.btnAjouter_Click);
			this.initialiserBouton(this.btnSupprimer, "btnSupprimer", "Supprimer", 305, 42, 80, 2, AnchorStyles.Top | AnchorStyles.Right,
				"Supprimer le serveur de messagerie sélectionné.", this.btnSupprimer_Click);
			this.initialiserBouton(this.btnModifier, "btnModifier", "Modifier", 305, 72, 80, 3, AnchorStyles.Top | AnchorStyles.Right,
				"Modifier le serveur de messagerie sélectionné.", this.btnModifier_Click);
			// gpbProprietes
			this.gpbProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gpbProprietes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblNom, this.txtNom, this.lblServeur, this.txtServeur, this.lblPort, this.nudPort, this.chkSSL,
				this.lblUtilisateur, this.txtUtilisateur, this.lblMotPasse, this.txtMotPasse, this.lblTimeOut, this.nudTimeOut,
				this.btnValiderProprietes, this.btnAnnulerProprietes, this.btnTester});
			this.gpbProprietes.Enabled = false;
			this.gpbProprietes.Location = new System.Drawing.Point(12, 126);
			this.gpbProprietes.Name = "gpbProprietes";
			this.gpbProprietes.Size = new System.Drawing.Size(373, 203);
			this.gpbProprietes.TabIndex = 4;
			this.gpbProprietes.TabStop = false;
			this.gpbProprietes.Text = "Propriétés du serveur de messagerie :";
			// Labels
			this.initialiserLibelle(this.lblNom, "lblNom", "Nom :", 22, 0);
			this.initialiserLibelle(this.lblServeur, "lblServeur", "Serveur :", 48, 2);
			this.initialiserLibelle(this.lblPort, "lblPort", "Port :", 74, 4);
			this.initialiserLibelle(this.lblUtilisateur, "lblUtilisateur", "Utilisateur :", 123, 7);
			this.initialiserLibelle(this.lblMotPasse, "lblMotPasse", "Mot de passe :", 149, 9);
			this.initialiserLibelle(this.lblTimeOut, "lblTimeOut", "Timeout (secondes) :", 175, 11);
			// Text boxes
			this.initialiserTexte(this.txtNom, "txtNom", 19, 1, "Nom symbolique d'identification du serveur de messagerie.");
			this.txtNom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNom_KeyPress);
			this.initialiserTexte(this.txtServeur, "txtServeur", 45, 3, "Adresse du serveur de messagerie SMTP (adresse IP ou nom de machine).");
			this.initialiserTexte(this.txtUtilisateur, "txtUtilisateur", 120, 8, "Compte utilisateur d'authentification (vide : pas d'authentification).");
			this.initialiserTexte(this.txtMotPasse, "txtMotPasse", 146, 10, "Mot de passe du compte utilisateur d'authentification.");
			this.txtMotPasse.PasswordChar = '*';
			// nudPort
			this.nudPort.Location = new System.Drawing.Point(118, 71);
			this.nudPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.nudPort.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudPort.Name = "nudPort";
			this.nudPort.Size = new System.Drawing.Size(56, 20);
			this.nudPort.TabIndex = 5;
			this.ttpAideContextuelle.SetToolTip(this.nudPort, "Port du serveur de messagerie (25 par défaut, 587 pour la soumission).");
			this.nudPort.Value = new decimal(new int[] {25, 0, 0, 0});
			// chkSSL
			this.chkSSL.AutoSize = true;
			this.chkSSL.Location = new System.Drawing.Point(118, 97);
			this.chkSSL.Name = "chkSSL";
			this.chkSSL.Size = new System.Drawing.Size(130, 17);
			this.chkSSL.TabIndex = 6;
			this.chkSSL.Text = "Connexion sécurisée (SSL/TLS)";
			this.ttpAideContextuelle.SetToolTip(this.chkSSL, "Chiffrer la connexion au serveur de messagerie (STARTTLS).");
			this.chkSSL.UseVisualStyleBackColor = true;
			// nudTimeOut
			this.nudTimeOut.Location = new System.Drawing.Point(118, 173);
			this.nudTimeOut.Maximum = new decimal(new int[] {36000, 0, 0, 0});
			this.nudTimeOut.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudTimeOut.Name = "nudTimeOut";
			this.nudTimeOut.Size = new System.Drawing.Size(56, 20);
			this.nudTimeOut.TabIndex = 12;
			this.ttpAideContextuelle.SetToolTip(this.nudTimeOut, "Délai d'attente maximal d'un envoi, en secondes.");
			this.nudTimeOut.Value = new decimal(new int[] {100, 0, 0, 0});
			// btnValiderProprietes, btnAnnulerProprietes, btnTester
			this.initialiserBouton(this.btnValiderProprietes, "btnValiderProprietes", "Valider", 293, 19, 74, 13, AnchorStyles.Top | AnchorStyles.Right,
				"Enregistrer les propriétés du serveur de messagerie.", this.btnValiderProprietes_Click);
			this.initialiserBouton(this.btnAnnulerProprietes, "btnAnnulerProprietes", "Annuler", 293, 49, 74, 14, AnchorStyles.Top | AnchorStyles.Right,
				"Abandonner la saisie en cours.", this.btnAnnulerProprietes_Click);
			this.initialiserBouton(this.btnTester, "btnTester", "Tester", 293, 79, 74, 15, AnchorStyles.Top | AnchorStyles.Right,
				"Tester l'envoi d'un e-mail avec les propriétés saisies.", this.btnTester_Click);
			// btnSelectionner, btnAnnuler, btnFermer
			this.initialiserBouton(this.btnSelectionner, "btnSelectionner", "Sélectionner", 213, 335, 92, 5, AnchorStyles.Bottom | AnchorStyles.Right,
				"Choisir le serveur de messagerie actuellement sélectionné dans la liste.", null);
			this.btnSelectionner.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelectionner.Visible = false;
			this.initialiserBouton(this.btnAnnuler, "btnAnnuler", "Annuler", 311, 335, 74, 6, AnchorStyles.Bottom | AnchorStyles.Right, null, null);
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Visible = false;
			this.initialiserBouton(this.btnFermer, "btnFermer", "Fermer", 311, 335, 74, 7, AnchorStyles.Bottom | AnchorStyles.Right, null, this.btnFermer_Click);
			this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// ttpErreur
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// ServeursMessagerie
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, 371);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnFermer, this.btnAnnuler, this.btnSelectionner, this.gpbProprietes,
				this.btnModifier, this.btnSupprimer, this.btnAjouter, this.jgexServeurs});
			this.MinimumSize = new System.Drawing.Size(300, 400);
			this.Name = "ServeursMessagerie";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Serveurs de messagerie";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServeursMessagerie_FormClosing);
			this.Load += new System.EventHandler(this.ServeursMessagerie_Load);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexServeurs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsServeurs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
			this.gpbProprietes.ResumeLayout(false);
			this.gpbProprietes.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>Un bouton plat du style des autres fenêtres (sans image).</summary>
		private void initialiserBouton(Button bouton, string nom, string texte, int x, int y, int largeur, int tabIndex,
			AnchorStyles ancrage, string aide, EventHandler clic)
		{
			bouton.Anchor = ancrage;
			bouton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			bouton.Location = new System.Drawing.Point(x, y);
			bouton.Name = nom;
			bouton.Size = new System.Drawing.Size(largeur, 24);
			bouton.TabIndex = tabIndex;
			bouton.Text = texte;
			bouton.UseVisualStyleBackColor = true;
			if (aide != null)
				this.ttpAideContextuelle.SetToolTip(bouton, aide);
			if (clic != null)
				bouton.Click += clic;
		}

		private void initialiserLibelle(Label libelle, string nom, string texte, int y, int tabIndex)
		{
			libelle.AutoSize = true;
			libelle.Location = new System.Drawing.Point(6, y);
			libelle.Name = nom;
			libelle.TabIndex = tabIndex;
			libelle.Text = texte;
		}

		private void initialiserTexte(TextBox texte, string nom, int y, int tabIndex, string aide)
		{
			texte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			texte.Location = new System.Drawing.Point(118, y);
			texte.Name = nom;
			texte.Size = new System.Drawing.Size(169, 20);
			texte.TabIndex = tabIndex;
			this.ttpAideContextuelle.SetToolTip(texte, aide);
		}

		#endregion
	}
}
