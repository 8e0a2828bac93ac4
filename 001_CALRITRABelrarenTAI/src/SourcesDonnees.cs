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
	/// Data sources edition form, the twin of ServeursFTP: the list of Moteur.SourcesDonnees on top,
	/// the properties of the current source below, each source saved in its own &lt;Nom&gt;.sdd
	/// file of the procedures folder.
	/// </summary>
	public class SourcesDonnees : Form
	{
		// Internal attributes
		private bool selection;
		/// <summary>Name of the source being edited, key into Moteur.SourcesDonnees and file name;
		/// an empty string while a new source is being added.</summary>
		private string nom;

		// Composants de la fenêtre
		private System.ComponentModel.IContainer components;
		private Janus.Windows.GridEX.GridEX jgexSources;
		private System.Data.DataSet dtsSources;
		private System.Windows.Forms.Button btnAjouter;
		private System.Windows.Forms.Button btnSupprimer;
		private System.Windows.Forms.Button btnModifier;
		private System.Windows.Forms.GroupBox gpbProprietes;
		private System.Windows.Forms.Label lblNom;
		private System.Windows.Forms.TextBox txtNom;
		private System.Windows.Forms.Label lblTypeBase;
		private System.Windows.Forms.ComboBox cboTypeBase;
		private System.Windows.Forms.Label lblChaineConnexion;
		private System.Windows.Forms.TextBox txtChaineConnexion;
		private System.Windows.Forms.Button btnValiderProprietes;
		private System.Windows.Forms.Button btnAnnulerProprietes;
		private System.Windows.Forms.Button btnSelectionner;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnFermer;
		private System.Windows.Forms.ToolTip ttpAideContextuelle;
		private System.Windows.Forms.ToolTip ttpErreur;

		public SourcesDonnees(bool selection)
		{
			InitializeComponent();
			this.selection = selection;
		}

		/// <summary>Nom de la source de données en cours de sélection ("" sans ligne courante).</summary>
		public string NomSourceDonnees
		{
			get { return this.jgexSources.Row >= 0 ? (string)this.jgexSources.GetRow().Cells[0].Value : ""; }
		}

		/// <summary>Data sources edition form loading</summary>
		private void SourcesDonnees_Load(object sender, System.EventArgs e)
		{
			// Restauration du contexte utilisateur
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Restaurer(this);
			contexte.Restaurer(this.jgexSources, true);
			if (selection)
			{
				// Sélection d'une source : Entrée choisit, Echap annule.
				btnSelectionner.Visible = true;
				btnAnnuler.Visible = true;
				btnFermer.Visible = false;
				this.AcceptButton = this.btnSelectionner;
				this.CancelButton = this.btnAnnuler;
			}
			else
				this.CancelButton = this.btnFermer;

			// Remplissage de la liste : une ligne par source, le nom seul (clé de Moteur.SourcesDonnees).
			foreach (SourceDonnees source in Moteur.SourcesDonnees.Values)
				dtsSources.Tables[0].Rows.Add(new object[] {source.Nom});

			this.jgexSources_SelectionChanged(null, null);
		}

		/// <summary>Data sources edition form closing</summary>
		private void SourcesDonnees_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Sauver(this);
			contexte.Sauver(this.jgexSources, true);
		}

		#region Gestion des propriétés

		/// <summary>Shows a source's properties. The combo lists TypeSourceDonnees in its order; an
		/// unknown type leaves it empty, which validation then refuses.</summary>
		private void afficher(SourceDonnees source)
		{
			this.txtNom.Text = source.Nom;
			int type = (int)source.TypeBase;
			this.cboTypeBase.SelectedIndex = type >= 0 && type < this.cboTypeBase.Items.Count ? type : -1;
			this.txtChaineConnexion.Text = source.ChaineConnexion;
		}

		/// <summary>Properties initialisation: the defaults of a new source.</summary>
		private void razProprietes()
		{
			this.afficher(new SourceDonnees());
		}

		/// <summary>Properties modification begin: the grid stays disabled so its current row remains the edited source.</summary>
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
			this.lblNom.ForeColor = this.lblTypeBase.ForeColor = this.lblChaineConnexion.ForeColor = SystemColors.ControlText;
			this.ttpErreur.RemoveAll();
			this.razProprietes();
			this.jgexSources.Focus();
			this.jgexSources_SelectionChanged(null, null);
		}

		private void activerListe(bool actif)
		{
			this.jgexSources.Enabled = actif;
			this.btnAjouter.Enabled = actif;
			this.btnModifier.Enabled = actif;
			this.btnSupprimer.Enabled = actif;
			this.btnSelectionner.Enabled = actif;
			this.btnAnnuler.Enabled = actif;
			this.btnFermer.Enabled = actif;
		}

		/// <summary>Properties display</summary>
		private void jgexSources_SelectionChanged(object sender, System.EventArgs e)
		{
			bool ligne = this.jgexSources.Row >= 0;
			if (ligne)
				this.afficher(Moteur.SourcesDonnees[(string)this.jgexSources.GetRow().Cells[0].Value]);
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
			if (this.jgexSources.Row < 0)
				return;
			this.nom = (string)this.jgexSources.GetRow().Cells[0].Value;
			this.debuterSaisieProprietes();
		}

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			if (this.jgexSources.Row < 0)
				return;
			string nom = (string)this.jgexSources.GetRow().Cells[0].Value;
			if (MessageBox.Show("Confirmez-vous la suppression de la source de données <" + nom + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				try
				{
					// The file goes first: if that fails, the list and the dictionary keep the source.
					File.Delete(Path.Combine(Moteur.DossierProcedures, nom + Moteur.ExtensionFichierSourceDonnees));
					Moteur.SourcesDonnees.Remove(nom);
					this.dtsSources.Tables[0].Rows.Remove(((DataRowView)this.jgexSources.GetRow().DataRow).Row);
				}
				catch (Exception ex)
				{
					MessageErreur.Afficher(ex);
				}
			}
			this.jgexSources.Focus();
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
			// The trimmed text is written back, so what is saved is what was checked.
			this.txtNom.Text = this.txtNom.Text.Trim();
			this.txtChaineConnexion.Text = this.txtChaineConnexion.Text.Trim();

			// The name becomes a file name. Names ignore case, like Moteur.SourcesDonnees, so an
			// edited source may keep its own name or change only its case.
			string erreurNom = null;
			if (this.txtNom.Text == "")
				erreurNom = "La définition du nom est obligatoire.";
			else if (this.txtNom.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
				erreurNom = "Le nom ne peut contenir aucun des caractères \\ / : * ? \" < > |.";
			else if (!string.Equals(this.txtNom.Text, this.nom, StringComparison.OrdinalIgnoreCase) && Moteur.SourcesDonnees.ContainsKey(this.txtNom.Text))
				erreurNom = "Le nom spécifié existe déjà.";
			bool valide = this.signaler(this.lblNom, erreurNom);
			valide &= this.signaler(this.lblTypeBase, this.cboTypeBase.SelectedIndex < 0 ? "La définition du type de base de données est obligatoire." : null);
			valide &= this.signaler(this.lblChaineConnexion, this.txtChaineConnexion.Text == "" ? "La définition de la chaîne de connexion est obligatoire." : null);

			if (!valide)
				System.Console.Beep();
			return valide;
		}

		/// <summary>Validation des propriétés</summary>
		private void btnValiderProprietes_Click(object sender, System.EventArgs e)
		{
			if (!this.controlerSaisie())
				return;

			try
			{
				SourceDonnees source = this.nom == "" ? new SourceDonnees() : Moteur.SourcesDonnees[this.nom];
				source.Nom = this.txtNom.Text;
				source.TypeBase = (TypeSourceDonnees)this.cboTypeBase.SelectedIndex;
				source.ChaineConnexion = this.txtChaineConnexion.Text;
				if (this.nom != "")
				{
					// The old file, key and row go before the source is added again under its
					// possibly new name, so a rename leaves no file under the old name.
					File.Delete(Path.Combine(Moteur.DossierProcedures, this.nom + Moteur.ExtensionFichierSourceDonnees));
					Moteur.SourcesDonnees.Remove(this.nom);
					this.dtsSources.Tables[0].Rows.Remove(((DataRowView)this.jgexSources.GetRow().DataRow).Row);
				}
				Moteur.SourcesDonnees.Add(source.Nom, source);
				source.SauverDefinition(Path.Combine(Moteur.DossierProcedures, source.Nom + Moteur.ExtensionFichierSourceDonnees));

				// Sélection de la source enregistrée
				this.jgexSources.MoveTo(this.jgexSources.GetRow(this.dtsSources.Tables[0].Rows.Add(new object[] {source.Nom})));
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
			this.jgexSources = new Janus.Windows.GridEX.GridEX();
			this.dtsSources = new System.Data.DataSet();
			this.btnAjouter = new System.Windows.Forms.Button();
			this.btnSupprimer = new System.Windows.Forms.Button();
			this.btnModifier = new System.Windows.Forms.Button();
			this.gpbProprietes = new System.Windows.Forms.GroupBox();
			this.lblNom = new System.Windows.Forms.Label();
			this.txtNom = new System.Windows.Forms.TextBox();
			this.lblTypeBase = new System.Windows.Forms.Label();
			this.cboTypeBase = new System.Windows.Forms.ComboBox();
			this.lblChaineConnexion = new System.Windows.Forms.Label();
			this.txtChaineConnexion = new System.Windows.Forms.TextBox();
			this.btnValiderProprietes = new System.Windows.Forms.Button();
			this.btnAnnulerProprietes = new System.Windows.Forms.Button();
			this.btnSelectionner = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnFermer = new System.Windows.Forms.Button();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexSources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsSources)).BeginInit();
			this.gpbProprietes.SuspendLayout();
			this.SuspendLayout();
			// dataTable1, dataColumn1
			dataColumn1.Caption = "Nom";
			dataColumn1.ColumnName = "nom";
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] {dataColumn1});
			dataTable1.TableName = "sources";
			// dtsSources
			this.dtsSources.DataSetName = "Sources";
			this.dtsSources.Tables.AddRange(new System.Data.DataTable[] {dataTable1});
			// jgexSources (no design-time layout: the grid shows the table's single "nom" column)
			this.jgexSources.AllowColumnDrag = false;
			this.jgexSources.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.jgexSources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.jgexSources.DataMember = "sources";
			this.jgexSources.DataSource = this.dtsSources;
			this.jgexSources.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.jgexSources.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.jgexSources.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.jgexSources.GroupByBoxVisible = false;
			this.jgexSources.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.jgexSources.Location = new System.Drawing.Point(12, 12);
			this.jgexSources.Name = "jgexSources";
			this.jgexSources.Size = new System.Drawing.Size(287, 108);
			this.jgexSources.TabIndex = 0;
			this.jgexSources.SelectionChanged += new System.EventHandler(this.jgexSources_SelectionChanged);
			// btnAjouter, btnSupprimer, btnModifier
			this.initialiserBouton(this.btnAjouter, "btnAjouter", "Ajouter", 305, 12, 80, 1, AnchorStyles.Top | AnchorStyles.Right,
				"Ajouter une nouvelle définition de source de données.", this.btnAjouter_Click);
			this.initialiserBouton(this.btnSupprimer, "btnSupprimer", "Supprimer", 305, 42, 80, 2, AnchorStyles.Top | AnchorStyles.Right,
				"Supprimer la source de données sélectionnée.", this.btnSupprimer_Click);
			this.initialiserBouton(this.btnModifier, "btnModifier", "Modifier", 305, 72, 80, 3, AnchorStyles.Top | AnchorStyles.Right,
				"Modifier la source de données sélectionnée.", this.btnModifier_Click);
			// gpbProprietes
			this.gpbProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gpbProprietes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblNom, this.txtNom, this.lblTypeBase, this.cboTypeBase, this.lblChaineConnexion, this.txtChaineConnexion,
				this.btnValiderProprietes, this.btnAnnulerProprietes});
			this.gpbProprietes.Enabled = false;
			this.gpbProprietes.Location = new System.Drawing.Point(12, 126);
			this.gpbProprietes.Name = "gpbProprietes";
			this.gpbProprietes.Size = new System.Drawing.Size(373, 155);
			this.gpbProprietes.TabIndex = 4;
			this.gpbProprietes.TabStop = false;
			this.gpbProprietes.Text = "Propriétés de la source de données :";
			// lblNom, txtNom
			this.initialiserLibelle(this.lblNom, "lblNom", "Nom :", 22, 0);
			this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNom.Location = new System.Drawing.Point(118, 19);
			this.txtNom.Name = "txtNom";
			this.txtNom.Size = new System.Drawing.Size(169, 20);
			this.txtNom.TabIndex = 1;
			this.ttpAideContextuelle.SetToolTip(this.txtNom, "Nom symbolique d'identification de la source de données.");
			this.txtNom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNom_KeyPress);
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
			// btnValiderProprietes, btnAnnulerProprietes
			this.initialiserBouton(this.btnValiderProprietes, "btnValiderProprietes", "Valider", 293, 19, 74, 6, AnchorStyles.Top | AnchorStyles.Right,
				"Enregistrer les propriétés de la source de données.", this.btnValiderProprietes_Click);
			this.initialiserBouton(this.btnAnnulerProprietes, "btnAnnulerProprietes", "Annuler", 293, 49, 74, 7, AnchorStyles.Top | AnchorStyles.Right,
				"Abandonner la saisie en cours.", this.btnAnnulerProprietes_Click);
			// btnSelectionner, btnAnnuler, btnFermer
			this.initialiserBouton(this.btnSelectionner, "btnSelectionner", "Sélectionner", 213, 287, 92, 5, AnchorStyles.Bottom | AnchorStyles.Right,
				"Choisir la source de données actuellement sélectionnée dans la liste.", null);
			this.btnSelectionner.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelectionner.Visible = false;
			this.initialiserBouton(this.btnAnnuler, "btnAnnuler", "Annuler", 311, 287, 74, 6, AnchorStyles.Bottom | AnchorStyles.Right, null, null);
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Visible = false;
			this.initialiserBouton(this.btnFermer, "btnFermer", "Fermer", 311, 287, 74, 7, AnchorStyles.Bottom | AnchorStyles.Right, null, this.btnFermer_Click);
			this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// ttpErreur
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// SourcesDonnees
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, 323);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnFermer, this.btnAnnuler, this.btnSelectionner, this.gpbProprietes,
				this.btnModifier, this.btnSupprimer, this.btnAjouter, this.jgexSources});
			this.MinimumSize = new System.Drawing.Size(300, 350);
			this.Name = "SourcesDonnees";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sources de données";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SourcesDonnees_FormClosing);
			this.Load += new System.EventHandler(this.SourcesDonnees_Load);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexSources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsSources)).EndInit();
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

		#endregion
	}
}
