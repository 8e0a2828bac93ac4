using System.Collections.Generic;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
	/// <summary>
	/// Data sources edition form, the twin of ServeursFTP: the list of Moteur.SourcesDonnees on top,
	/// the properties of the current source below, each source saved in its own &lt;Nom&gt;.sdd
	/// file of the procedures folder.
	/// </summary>
	public class SourcesDonnees : ListeDefinitions<SourceDonnees>
	{
		// Composants de la fenêtre
		private readonly Label lblTypeBase = new Label();
		private readonly ComboBox cboTypeBase = new ComboBox();
		private readonly Label lblChaineConnexion = new Label();
		private readonly TextBox txtChaineConnexion = new TextBox();

		public SourcesDonnees(bool selection)
			: base(selection, "SourcesDonnees", "Sources de données", Moteur.ExtensionFichierSourceDonnees, 155)
		{
			InitializeComponent();
		}

		/// <summary>Nom de la source de données en cours de sélection ("" sans ligne courante).</summary>
		public string NomSourceDonnees
		{
			get { return this.NomSelectionne; }
		}

		protected override Dictionary<string, SourceDonnees> Definitions
		{
			get { return Moteur.SourcesDonnees; }
		}

		#region Gestion des propriétés

		/// <summary>Shows a source's properties. The combo lists TypeSourceDonnees in its order; an
		/// unknown type leaves it empty, which validation then refuses.</summary>
		protected override void afficher(SourceDonnees source)
		{
			int type = (int)source.TypeBase;
			this.cboTypeBase.SelectedIndex = type >= 0 && type < this.cboTypeBase.Items.Count ? type : -1;
			this.txtChaineConnexion.Text = source.ChaineConnexion;
		}

		protected override bool controlerProprietes()
		{
			// The trimmed text is written back, so what is saved is what was checked.
			this.txtChaineConnexion.Text = this.txtChaineConnexion.Text.Trim();
			bool valide = this.signaler(this.lblTypeBase, this.cboTypeBase.SelectedIndex < 0 ? "La définition du type de base de données est obligatoire." : null);
			valide &= this.signaler(this.lblChaineConnexion, this.txtChaineConnexion.Text == "" ? "La définition de la chaîne de connexion est obligatoire." : null);
			return valide;
		}

		protected override void recopier(SourceDonnees source)
		{
			source.Nom = this.txtNom.Text;
			source.TypeBase = (TypeSourceDonnees)this.cboTypeBase.SelectedIndex;
			source.ChaineConnexion = this.txtChaineConnexion.Text;
		}

		protected override void sauver(SourceDonnees source, string cheminFichier)
		{
			source.SauverDefinition(cheminFichier);
		}
		#endregion

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.decrire("Propriétés de la source de données :", "Ajouter une nouvelle définition de source de données.",
				"Supprimer la source de données sélectionnée.", "Modifier la source de données sélectionnée.",
				"Nom symbolique d'identification de la source de données.", "Enregistrer les propriétés de la source de données.",
				"Choisir la source de données actuellement sélectionnée dans la liste.", "Confirmez-vous la suppression de la source de données");
			this.gpbProprietes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTypeBase, this.cboTypeBase, this.lblChaineConnexion, this.txtChaineConnexion});
			// lblTypeBase, cboTypeBase (items in the order of TypeSourceDonnees)
			this.initialiserLibelle(this.lblTypeBase, "lblTypeBase", "Type de base :", 48, 2);
			this.cboTypeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTypeBase.Items.AddRange(new object[] {"ODBC", "SQL Server"});
			this.cboTypeBase.Location = new System.Drawing.Point(118, 45);
			this.cboTypeBase.Name = "cboTypeBase";
			this.cboTypeBase.Size = new System.Drawing.Size(120, 21);
			this.cboTypeBase.TabIndex = 3;
			this.ttpAideContextuelle.SetToolTip(this.cboTypeBase, "Fournisseur d'accès à la base de données (ODBC ou SQL Server).");
			// lblChaineConnexion, txtChaineConnexion
			this.initialiserLibelle(this.lblChaineConnexion, "lblChaineConnexion", "Chaîne de connexion :", 75, 4);
			this.txtChaineConnexion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtChaineConnexion.Location = new System.Drawing.Point(9, 91);
			this.txtChaineConnexion.Multiline = true;
			this.txtChaineConnexion.Name = "txtChaineConnexion";
			this.txtChaineConnexion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtChaineConnexion.Size = new System.Drawing.Size(358, 56);
			this.txtChaineConnexion.TabIndex = 5;
			this.ttpAideContextuelle.SetToolTip(this.txtChaineConnexion, "Chaîne de connexion du fournisseur (ex. : \"Server=machine;Database=base;User Id=compte;Password=motdepasse;\" pour SQL Server, \"DSN=nom;\" pour ODBC).");
			this.terminer();
		}

		#endregion
	}
}
