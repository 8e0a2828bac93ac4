using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;

namespace CALRITRA.Belraren.TAI
{
	/// <summary>
	/// Mail (SMTP) servers edition form, the twin of ServeursFTP: the list of Moteur.ServeursSMTP on
	/// top, the properties of the current server below, each server saved in its own
	/// &lt;Nom&gt;.smtp file of the procedures folder.
	/// </summary>
	public class ServeursMessagerie : ListeDefinitions<ServeurSMTP>
	{
		/// <summary>Key under which the server being tested is registered for TesterServeurMessagerie.
		/// The &lt; and &gt; signs cannot appear in a server name, so it never hides a real one.</summary>
		private const string NomServeurTemporaire = "<temporaire>";

		// Composants de la fenêtre
		private readonly Label lblServeur = new Label();
		private readonly TextBox txtServeur = new TextBox();
		private readonly NumericUpDown nudPort = new NumericUpDown();
		private readonly CheckBox chkSSL = new CheckBox();
		private readonly TextBox txtUtilisateur = new TextBox();
		private readonly TextBox txtMotPasse = new TextBox();
		private readonly NumericUpDown nudTimeOut = new NumericUpDown();
		private readonly Button btnTester = new Button();

		public ServeursMessagerie(bool selection)
			: base(selection, "ServeursMessagerie", "Serveurs de messagerie", Moteur.ExtensionFichierServeurSMTP, 203)
		{
			InitializeComponent();
		}

		/// <summary>Nom du serveur de messagerie en cours de sélection ("" sans ligne courante).</summary>
		public string NomServeurMessagerie
		{
			get { return this.NomSelectionne; }
		}

		protected override Dictionary<string, ServeurSMTP> Definitions
		{
			get { return Moteur.ServeursSMTP; }
		}

		#region Gestion des propriétés

		/// <summary>Shows a server's properties; a value outside a control's range is brought back into it.</summary>
		protected override void afficher(ServeurSMTP serveur)
		{
			this.txtServeur.Text = serveur.Serveur;
			this.nudPort.Value = Math.Max(this.nudPort.Minimum, Math.Min(this.nudPort.Maximum, serveur.Port));
			this.chkSSL.Checked = serveur.SSL;
			this.txtUtilisateur.Text = serveur.Utilisateur;
			this.txtMotPasse.Text = serveur.MotPasse;
			this.nudTimeOut.Value = Math.Max(this.nudTimeOut.Minimum, Math.Min(this.nudTimeOut.Maximum, serveur.TimeOut));
		}

		protected override bool controlerProprietes()
		{
			// The trimmed text is written back, so what is saved is what was checked. The password
			// is kept as typed: spaces may belong to it.
			this.txtServeur.Text = this.txtServeur.Text.Trim();
			this.txtUtilisateur.Text = this.txtUtilisateur.Text.Trim();
			return this.signaler(this.lblServeur, this.txtServeur.Text == "" ? "La définition de l'adresse est obligatoire." : null);
		}

		/// <summary>Recopie des champs sur un serveur.</summary>
		protected override void recopier(ServeurSMTP serveur)
		{
			serveur.Nom = this.txtNom.Text;
			serveur.Serveur = this.txtServeur.Text;
			serveur.Port = (int)this.nudPort.Value;
			serveur.SSL = this.chkSSL.Checked;
			serveur.Utilisateur = this.txtUtilisateur.Text;
			serveur.MotPasse = this.txtMotPasse.Text;
			serveur.TimeOut = (int)this.nudTimeOut.Value;
		}

		protected override void sauver(ServeurSMTP serveur, string cheminFichier)
		{
			serveur.SauverDefinition(cheminFichier);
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

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			Label lblPort = new Label(), lblUtilisateur = new Label(), lblMotPasse = new Label(), lblTimeOut = new Label();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
			this.decrire("Propriétés du serveur de messagerie :", "Ajouter une nouvelle définition de serveur de messagerie.",
				"Supprimer le serveur de messagerie sélectionné.", "Modifier le serveur de messagerie sélectionné.",
				"Nom symbolique d'identification du serveur de messagerie.", "Enregistrer les propriétés du serveur de messagerie.",
				"Choisir le serveur de messagerie actuellement sélectionné dans la liste.", "Confirmez-vous la suppression du serveur de messagerie");
			this.gpbProprietes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblServeur, this.txtServeur, lblPort, this.nudPort, this.chkSSL,
				lblUtilisateur, this.txtUtilisateur, lblMotPasse, this.txtMotPasse, lblTimeOut, this.nudTimeOut, this.btnTester});
			// Labels
			this.initialiserLibelle(this.lblServeur, "lblServeur", "Serveur :", 48, 2);
			this.initialiserLibelle(lblPort, "lblPort", "Port :", 74, 4);
			this.initialiserLibelle(lblUtilisateur, "lblUtilisateur", "Utilisateur :", 123, 7);
			this.initialiserLibelle(lblMotPasse, "lblMotPasse", "Mot de passe :", 149, 9);
			this.initialiserLibelle(lblTimeOut, "lblTimeOut", "Timeout (secondes) :", 175, 11);
			// Text boxes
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
			// btnTester
			this.initialiserBouton(this.btnTester, "btnTester", "Tester", 293, 79, 74, 102, AnchorStyles.Top | AnchorStyles.Right,
				"Tester l'envoi d'un e-mail avec les propriétés saisies.", this.btnTester_Click);
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
			this.terminer();
		}

		#endregion
	}
}
