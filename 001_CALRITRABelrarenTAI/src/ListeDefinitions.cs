using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
	/// <summary>
	/// Edition form shared by the mail servers (ServeursMessagerie) and the data sources
	/// (SourcesDonnees), on the model of ServeursFTP: the list of the definitions on top, the
	/// properties of the current one below, each definition saved in its own &lt;Nom&gt;.extension
	/// file of the procedures folder. With selection, the form picks one of them.
	/// </summary>
	/// <typeparam name="T">The definition edited.</typeparam>
	public abstract class ListeDefinitions<T> : Form where T : class, new()
	{
		// Internal attributes
		private readonly bool selection;
		private readonly string extension;
		/// <summary>Name of the definition being edited, key into the dictionary and file name;
		/// an empty string while a new one is being added.</summary>
		private string nom;
		private string confirmationSuppression;

		// Composants de la fenêtre
		private System.ComponentModel.IContainer components;
		private Janus.Windows.GridEX.GridEX jgexListe;
		private System.Data.DataSet dtsListe;
		protected System.Windows.Forms.Button btnAjouter;
		private System.Windows.Forms.Button btnSupprimer;
		protected System.Windows.Forms.Button btnModifier;
		protected System.Windows.Forms.GroupBox gpbProprietes;
		private System.Windows.Forms.Label lblNom;
		protected System.Windows.Forms.TextBox txtNom;
		protected System.Windows.Forms.Button btnValiderProprietes;
		private System.Windows.Forms.Button btnAnnulerProprietes;
		private System.Windows.Forms.Button btnSelectionner;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnFermer;
		protected System.Windows.Forms.ToolTip ttpAideContextuelle;
		private System.Windows.Forms.ToolTip ttpErreur;

		/// <param name="selection">Vrai pour choisir une définition (boutons Sélectionner et Annuler).</param>
		/// <param name="nomFenetre">Nom de la fenêtre, clé de son contexte utilisateur.</param>
		/// <param name="titre">Titre de la fenêtre.</param>
		/// <param name="extension">Extension des fichiers des définitions.</param>
		/// <param name="hauteurProprietes">Hauteur du cadre des propriétés.</param>
		protected ListeDefinitions(bool selection, string nomFenetre, string titre, string extension, int hauteurProprietes)
		{
			InitializeComponent(nomFenetre, titre, hauteurProprietes);
			this.selection = selection;
			this.extension = extension;
		}

		/// <summary>Nom de la définition en cours de sélection ("" sans ligne courante).</summary>
		protected string NomSelectionne
		{
			get { return this.jgexListe.Row >= 0 ? (string)this.jgexListe.GetRow().Cells[0].Value : ""; }
		}

		#region Ce que chaque fenêtre fournit

		/// <summary>The definitions, keyed by name ignoring case (a dictionary of Moteur).</summary>
		protected abstract Dictionary<string, T> Definitions { get; }

		/// <summary>Shows a definition's properties other than its name.</summary>
		protected abstract void afficher(T definition);

		/// <summary>Checks the properties other than the name, marking each one in error with signaler.</summary>
		/// <returns>true si la saisie est valide.</returns>
		protected abstract bool controlerProprietes();

		/// <summary>Copies the fields, the name included, onto a definition.</summary>
		protected abstract void recopier(T definition);

		/// <summary>Saves a definition in its file.</summary>
		protected abstract void sauver(T definition, string cheminFichier);

		/// <summary>
		/// Gives the texts of the window: the properties frame, the tooltips of the buttons and of
		/// the name, and the start of the deletion question (the name follows between &lt; &gt;).
		/// </summary>
		protected void decrire(string proprietes, string ajouter, string supprimer, string modifier, string nomAide, string valider,
			string selectionner, string confirmationSuppression)
		{
			this.gpbProprietes.Text = proprietes;
			this.ttpAideContextuelle.SetToolTip(this.btnAjouter, ajouter);
			this.ttpAideContextuelle.SetToolTip(this.btnSupprimer, supprimer);
			this.ttpAideContextuelle.SetToolTip(this.btnModifier, modifier);
			this.ttpAideContextuelle.SetToolTip(this.txtNom, nomAide);
			this.ttpAideContextuelle.SetToolTip(this.btnValiderProprietes, valider);
			this.ttpAideContextuelle.SetToolTip(this.btnSelectionner, selectionner);
			this.confirmationSuppression = confirmationSuppression;
		}

		#endregion

		/// <summary>Edition form loading</summary>
		private void ListeDefinitions_Load(object sender, System.EventArgs e)
		{
			// Restauration du contexte utilisateur
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Restaurer(this);
			contexte.Restaurer(this.jgexListe, true);
			if (selection)
			{
				// Sélection d'une définition : Entrée choisit, Echap annule.
				btnSelectionner.Visible = true;
				btnAnnuler.Visible = true;
				btnFermer.Visible = false;
				this.AcceptButton = this.btnSelectionner;
				this.CancelButton = this.btnAnnuler;
			}
			else
				this.CancelButton = this.btnFermer;

			// Remplissage de la liste : une ligne par définition, le nom seul (clé du dictionnaire).
			foreach (string cle in this.Definitions.Keys)
				dtsListe.Tables[0].Rows.Add(new object[] {cle});

			this.jgexListe_SelectionChanged(null, null);
		}

		/// <summary>Edition form closing</summary>
		private void ListeDefinitions_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ContexteUtilisateur contexte = new ContexteUtilisateur(this.Name);
			contexte.Sauver(this);
			contexte.Sauver(this.jgexListe, true);
		}

		#region Gestion des propriétés

		/// <summary>Properties initialisation: the defaults of a new definition.</summary>
		private void razProprietes()
		{
			this.txtNom.Text = "";
			this.afficher(new T());
		}

		/// <summary>Properties modification begin: the grid stays disabled so its current row remains the edited definition.</summary>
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
			foreach (Control controle in this.gpbProprietes.Controls)
				if (controle is Label)
					controle.ForeColor = SystemColors.ControlText;
			this.ttpErreur.RemoveAll();
			this.razProprietes();
			this.jgexListe.Focus();
			this.jgexListe_SelectionChanged(null, null);
		}

		private void activerListe(bool actif)
		{
			this.jgexListe.Enabled = actif;
			this.btnAjouter.Enabled = actif;
			this.btnModifier.Enabled = actif;
			this.btnSupprimer.Enabled = actif;
			this.btnSelectionner.Enabled = actif;
			this.btnAnnuler.Enabled = actif;
			this.btnFermer.Enabled = actif;
		}

		/// <summary>Properties display</summary>
		private void jgexListe_SelectionChanged(object sender, System.EventArgs e)
		{
			bool ligne = this.jgexListe.Row >= 0;
			if (ligne)
			{
				this.txtNom.Text = this.NomSelectionne;
				this.afficher(this.Definitions[this.NomSelectionne]);
			}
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
			if (this.jgexListe.Row < 0)
				return;
			this.nom = this.NomSelectionne;
			this.debuterSaisieProprietes();
		}

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			if (this.jgexListe.Row < 0)
				return;
			string nom = this.NomSelectionne;
			if (MessageBox.Show(this.confirmationSuppression + " <" + nom + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				try
				{
					// The file goes first: if that fails, the list and the dictionary keep the definition.
					File.Delete(Path.Combine(Moteur.DossierProcedures, nom + this.extension));
					this.Definitions.Remove(nom);
					this.dtsListe.Tables[0].Rows.Remove(((DataRowView)this.jgexListe.GetRow().DataRow).Row);
				}
				catch (Exception ex)
				{
					MessageErreur.Afficher(ex);
				}
			}
			this.jgexListe.Focus();
		}

		/// <summary>Marks a label in error (red, warning tooltip) or clears it.</summary>
		protected bool signaler(Label label, string erreur)
		{
			label.ForeColor = erreur == null ? SystemColors.ControlText : Color.Red;
			this.ttpErreur.SetToolTip(label, erreur ?? "");
			return erreur == null;
		}

		/// <summary>Controle de la saisie des propriétés.</summary>
		/// <returns>true si la saisie est valide.</returns>
		protected bool controlerSaisie()
		{
			// The trimmed text is written back, so what is saved is what was checked.
			this.txtNom.Text = this.txtNom.Text.Trim();

			// The name becomes a file name. Names ignore case, like the dictionary, so an edited
			// definition may keep its own name or change only its case.
			string erreurNom = null;
			if (this.txtNom.Text == "")
				erreurNom = "La définition du nom est obligatoire.";
			else if (this.txtNom.Text.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
				erreurNom = "Le nom ne peut contenir aucun des caractères \\ / : * ? \" < > |.";
			else if (!string.Equals(this.txtNom.Text, this.nom, StringComparison.OrdinalIgnoreCase) && this.Definitions.ContainsKey(this.txtNom.Text))
				erreurNom = "Le nom spécifié existe déjà.";
			bool valide = this.signaler(this.lblNom, erreurNom);
			valide &= this.controlerProprietes();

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
				T definition = this.nom == "" ? new T() : this.Definitions[this.nom];
				this.recopier(definition);
				// Removing the row below shows another definition in the fields: the name is kept first.
				string nouveauNom = this.txtNom.Text;
				if (this.nom != "")
				{
					// The old file, key and row go before the definition is added again under its
					// possibly new name, so a rename leaves no file under the old name.
					File.Delete(Path.Combine(Moteur.DossierProcedures, this.nom + this.extension));
					this.Definitions.Remove(this.nom);
					this.dtsListe.Tables[0].Rows.Remove(((DataRowView)this.jgexListe.GetRow().DataRow).Row);
				}
				this.Definitions.Add(nouveauNom, definition);
				this.sauver(definition, Path.Combine(Moteur.DossierProcedures, nouveauNom + this.extension));

				// Sélection de la définition enregistrée
				this.jgexListe.MoveTo(this.jgexListe.GetRow(this.dtsListe.Tables[0].Rows.Add(new object[] {nouveauNom})));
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

		/// <summary>
		/// Builds the list, its buttons, the properties frame with the name and its Valider and
		/// Annuler buttons (each window adds its own fields from y = 45, then calls terminer), and
		/// the bottom buttons.
		/// </summary>
		private void InitializeComponent(string nomFenetre, string titre, int hauteurProprietes)
		{
			this.components = new System.ComponentModel.Container();
			System.Data.DataTable dataTable1 = new System.Data.DataTable();
			System.Data.DataColumn dataColumn1 = new System.Data.DataColumn();
			this.jgexListe = new Janus.Windows.GridEX.GridEX();
			this.dtsListe = new System.Data.DataSet();
			this.btnAjouter = new System.Windows.Forms.Button();
			this.btnSupprimer = new System.Windows.Forms.Button();
			this.btnModifier = new System.Windows.Forms.Button();
			this.gpbProprietes = new System.Windows.Forms.GroupBox();
			this.lblNom = new System.Windows.Forms.Label();
			this.txtNom = new System.Windows.Forms.TextBox();
			this.btnValiderProprietes = new System.Windows.Forms.Button();
			this.btnAnnulerProprietes = new System.Windows.Forms.Button();
			this.btnSelectionner = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnFermer = new System.Windows.Forms.Button();
			this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
			this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexListe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsListe)).BeginInit();
			this.gpbProprietes.SuspendLayout();
			this.SuspendLayout();
			// dataTable1, dataColumn1
			dataColumn1.Caption = "Nom";
			dataColumn1.ColumnName = "nom";
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] {dataColumn1});
			dataTable1.TableName = "definitions";
			// dtsListe
			this.dtsListe.DataSetName = "Definitions";
			this.dtsListe.Tables.AddRange(new System.Data.DataTable[] {dataTable1});
			// jgexListe (no design-time layout: the grid shows the table's single "nom" column)
			this.jgexListe.AllowColumnDrag = false;
			this.jgexListe.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.jgexListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.jgexListe.DataMember = "definitions";
			this.jgexListe.DataSource = this.dtsListe;
			this.jgexListe.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.jgexListe.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.jgexListe.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.jgexListe.GroupByBoxVisible = false;
			this.jgexListe.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.jgexListe.Location = new System.Drawing.Point(12, 12);
			this.jgexListe.Name = "jgexListe";
			this.jgexListe.Size = new System.Drawing.Size(287, 108);
			this.jgexListe.TabIndex = 0;
			this.jgexListe.SelectionChanged += new System.EventHandler(this.jgexListe_SelectionChanged);
			// btnAjouter, btnSupprimer, btnModifier
			this.initialiserBouton(this.btnAjouter, "btnAjouter", "Ajouter", 305, 12, 80, 1, AnchorStyles.Top | AnchorStyles.Right, null, this.btnAjouter_Click);
			this.initialiserBouton(this.btnSupprimer, "btnSupprimer", "Supprimer", 305, 42, 80, 2, AnchorStyles.Top | AnchorStyles.Right, null, this.btnSupprimer_Click);
			this.initialiserBouton(this.btnModifier, "btnModifier", "Modifier", 305, 72, 80, 3, AnchorStyles.Top | AnchorStyles.Right, null, this.btnModifier_Click);
			// gpbProprietes
			this.gpbProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gpbProprietes.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblNom, this.txtNom, this.btnValiderProprietes, this.btnAnnulerProprietes});
			this.gpbProprietes.Enabled = false;
			this.gpbProprietes.Location = new System.Drawing.Point(12, 126);
			this.gpbProprietes.Name = "gpbProprietes";
			this.gpbProprietes.Size = new System.Drawing.Size(373, hauteurProprietes);
			this.gpbProprietes.TabIndex = 4;
			this.gpbProprietes.TabStop = false;
			// lblNom, txtNom
			this.initialiserLibelle(this.lblNom, "lblNom", "Nom :", 22, 0);
			this.initialiserTexte(this.txtNom, "txtNom", 19, 1, null);
			this.txtNom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNom_KeyPress);
			// btnValiderProprietes, btnAnnulerProprietes (after the fields in the tab order)
			this.initialiserBouton(this.btnValiderProprietes, "btnValiderProprietes", "Valider", 293, 19, 74, 100, AnchorStyles.Top | AnchorStyles.Right,
				null, this.btnValiderProprietes_Click);
			this.initialiserBouton(this.btnAnnulerProprietes, "btnAnnulerProprietes", "Annuler", 293, 49, 74, 101, AnchorStyles.Top | AnchorStyles.Right,
				"Abandonner la saisie en cours.", this.btnAnnulerProprietes_Click);
			// btnSelectionner, btnAnnuler, btnFermer
			int basProprietes = 126 + hauteurProprietes + 6;
			this.initialiserBouton(this.btnSelectionner, "btnSelectionner", "Sélectionner", 213, basProprietes, 92, 5, AnchorStyles.Bottom | AnchorStyles.Right, null, null);
			this.btnSelectionner.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelectionner.Visible = false;
			this.initialiserBouton(this.btnAnnuler, "btnAnnuler", "Annuler", 311, basProprietes, 74, 6, AnchorStyles.Bottom | AnchorStyles.Right, null, null);
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Visible = false;
			this.initialiserBouton(this.btnFermer, "btnFermer", "Fermer", 311, basProprietes, 74, 7, AnchorStyles.Bottom | AnchorStyles.Right, null, this.btnFermer_Click);
			this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// ttpErreur
			this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			// The form
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, basProprietes + 36);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnFermer, this.btnAnnuler, this.btnSelectionner, this.gpbProprietes,
				this.btnModifier, this.btnSupprimer, this.btnAjouter, this.jgexListe});
			this.MinimumSize = new System.Drawing.Size(300, basProprietes + 65);
			this.Name = nomFenetre;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = titre;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListeDefinitions_FormClosing);
			this.Load += new System.EventHandler(this.ListeDefinitions_Load);
			((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jgexListe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsListe)).EndInit();
		}

		/// <summary>
		/// Ends the layout, once each window has added its fields: the form is scaled only then,
		/// so that they are scaled with the rest.
		/// </summary>
		protected void terminer()
		{
			this.gpbProprietes.ResumeLayout(false);
			this.gpbProprietes.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>Un bouton plat du style des autres fenêtres (sans image).</summary>
		protected void initialiserBouton(Button bouton, string nom, string texte, int x, int y, int largeur, int tabIndex,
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

		/// <summary>Un libellé du cadre des propriétés, dans la colonne de gauche.</summary>
		protected void initialiserLibelle(Label libelle, string nom, string texte, int y, int tabIndex)
		{
			libelle.AutoSize = true;
			libelle.Location = new System.Drawing.Point(6, y);
			libelle.Name = nom;
			libelle.TabIndex = tabIndex;
			libelle.Text = texte;
		}

		/// <summary>Une zone de texte du cadre des propriétés, dans la colonne de droite.</summary>
		protected void initialiserTexte(TextBox texte, string nom, int y, int tabIndex, string aide)
		{
			texte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			texte.Location = new System.Drawing.Point(118, y);
			texte.Name = nom;
			texte.Size = new System.Drawing.Size(169, 20);
			texte.TabIndex = tabIndex;
			if (aide != null)
				this.ttpAideContextuelle.SetToolTip(texte, aide);
		}

		#endregion
	}
}
