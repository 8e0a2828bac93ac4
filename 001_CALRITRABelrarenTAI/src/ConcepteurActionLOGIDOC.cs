using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « LOGIDOC » : un
    /// document est archivé dans un classeur LOGIDOC, avec ses index.
    /// </summary>
    public class ConcepteurActionLOGIDOC : Form
    {
        /// <summary>Procédure de traitement associée à l'action.</summary>
        private ProcedureTraitement procedure;

        /// <summary>Action en cours d'édition ; nulle en création jusqu'à la validation.</summary>
        private ActionLOGIDOC action;

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « LOGIDOC ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionLOGIDOC(ProcedureTraitement procedure, int numero)
        {
            this.InitializeComponent();
            this.procedure = procedure;
            // The grid needs the procedure before its conditions, to offer the variables.
            this.grilleConditions.Procedure = this.procedure;

            if (numero > -1)
            {
                // numero must index an ActionLOGIDOC in procedure.Actions, or the cast throws.
                this.action = (ActionLOGIDOC)this.procedure.Actions[numero];
                this.grilleConditions.Conditions = this.action.Conditions;
                this.Text = ConstantStrings.ModificationMode;
            }
            else
            {
                this.Text = ConstantStrings.CreationMode;
            }

            // In creation mode a new step, not attached to the procedure, shows the engine's
            // defaults; the procedure gets its step only on Valider.
            this.afficher(this.action ?? new ActionLOGIDOC());

            // One menu serves every text box that takes {Variable} tokens.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
        }

        /// <summary>L'action saisie via cette fenêtre ; nulle après une création annulée.</summary>
        public ActionLOGIDOC Action
        {
            get { return this.action; }
        }

        #region Gestionnaires d'événements

        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            // Restaurer le paramétrage ergonomique (clé : le nom de la fenêtre)
            new ContexteUtilisateur(this.Name).Restaurer(this);
        }

        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sauvegarder le paramétrage ergonomique
            new ContexteUtilisateur(this.Name).Sauver(this);
        }

        // La validation (OK) exige les champs obligatoires : chacun est contrôlé, pour les
        // signaler tous à la fois
        private void btnValider_Click(object sender, EventArgs e)
        {
            // Spaces alone count as missing: the text boxes are trimmed before the checks.
            foreach (TextBox champ in new TextBox[] { this.txtAdresse, this.txtUtilisateur, this.txtClasseur, this.txtDocument })
            {
                champ.Text = champ.Text.Trim();
            }
            bool validationOk = true;
            validationOk &= this.controlerAdresse("LOGIDOC", "http://serveur:8790/logidoc");
            validationOk &= this.controler(this.txtClasseur.Text != "", this.lblClasseur,
                "La définition du classeur est obligatoire.");
            validationOk &= this.controler(this.txtDocument.Text != "", this.lblDocument,
                "La définition du document à envoyer est obligatoire.");
            validationOk &= this.controler(pairesValides(this.txtIndex.Text), this.lblIndex,
                "Chaque index s'écrit sur une ligne, sous la forme Nom=Valeur.");
            if (!validationOk)
            {
                // TabPage.Select does not bring a hidden page forward: the tab control switches.
                this.tbc.SelectedTab = this.tbpLOGIDOC;
                Console.Beep();
                return;
            }

            // In creation mode the step is created, and appended to the procedure, only once the
            // input is valid.
            if (this.action == null)
            {
                this.action = (ActionLOGIDOC)this.procedure.CreerAction(NatureAction.LOGIDOC);
            }
            this.action.Adresse = this.txtAdresse.Text;
            this.action.Utilisateur = this.txtUtilisateur.Text;
            this.action.MotPasse = this.txtMotPasse.Text;
            this.action.Classeur = this.txtClasseur.Text;
            this.action.Document = this.txtDocument.Text;
            this.action.Index = lignesNettes(this.txtIndex.Text);
            this.action.Description = this.txtDescription.Text;
            this.action.Conditions = this.grilleConditions.ObtenirConditions();
            // The combo items follow the values of HandlingActionError (0 stop, 1 continue).
            this.action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), this.cboHandlingError.SelectedIndex);
            this.DialogResult = DialogResult.OK;
        }

        private void btnParcourirDocument_Click(object sender, EventArgs e)
        {
            if (this.ofdDocument.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDocument.Text = this.ofdDocument.FileName;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>Affiche les valeurs d'une action dans la fenêtre.</summary>
        private void afficher(ActionLOGIDOC action)
        {
            this.txtAdresse.Text = action.Adresse;
            this.txtUtilisateur.Text = action.Utilisateur;
            this.txtMotPasse.Text = action.MotPasse;
            this.txtClasseur.Text = action.Classeur;
            this.txtDocument.Text = action.Document;
            this.txtIndex.Text = action.Index;
            this.txtDescription.Text = action.Description;
            this.cboHandlingError.SelectedIndex = int.Parse(action.HandlingError.ToString("d"));
        }

        /// <summary>
        /// Signale un champ invalide (libellé en rouge, info-bulle d'erreur) ou efface le
        /// signalement d'une tentative précédente ; rend la validité du champ.
        /// </summary>
        private bool controler(bool valide, Label libelle, string message)
        {
            libelle.ForeColor = valide ? SystemColors.ControlText : Color.Red;
            this.ttpErreur.SetToolTip(libelle, valide ? "" : message);
            return valide;
        }

        /// <summary>
        /// Contrôle l'adresse du service : obligatoire, et une adresse HTTP absolue, sauf si elle
        /// contient une variable ou une constante (sa valeur n'est connue qu'à l'exécution).
        /// </summary>
        private bool controlerAdresse(string service, string exemple)
        {
            string adresse = this.txtAdresse.Text;
            bool valide = adresse.IndexOf('{') >= 0
                || (Uri.IsWellFormedUriString(adresse, UriKind.Absolute) && adresse.StartsWith("http", StringComparison.OrdinalIgnoreCase));
            return this.controler(valide, this.lblAdresse, adresse == ""
                ? "L'adresse du service " + service + " est obligatoire."
                : "L'adresse « " + adresse + " » n'est pas une adresse HTTP valide (par exemple " + exemple + ").");
        }

        /// <summary>Les lignes non vides du texte, sans leurs blancs de bord, séparées par « \r\n ».</summary>
        private static string lignesNettes(string texte)
        {
            System.Collections.Generic.List<string> lignes = new System.Collections.Generic.List<string>();
            foreach (string ligne in texte.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (ligne.Trim() != "")
                {
                    lignes.Add(ligne.Trim());
                }
            }
            return string.Join("\r\n", lignes.ToArray());
        }

        /// <summary>Vrai si chaque ligne non vide du texte est de la forme Nom=Valeur, avec un nom.</summary>
        private static bool pairesValides(string texte)
        {
            foreach (string ligne in lignesNettes(texte).Split('\n'))
            {
                int egal = ligne.IndexOf('=');
                if (ligne != "" && egal < 1)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Code du concepteur Windows Form

        private IContainer components;
        private TabControl tbc;
        private TabPage tbpLOGIDOC;
        private TableLayoutPanel tlpSaisie;
        private GrilleConditions grilleConditions;
        private ContextMenuStrip cmsVariables;
        private ToolTip ttpErreur, ttpAideContextuelle;
        private Label lblAdresse, lblUtilisateur, lblMotPasse, lblClasseur, lblDocument, lblIndex;
        private TextBox txtAdresse, txtUtilisateur, txtMotPasse, txtClasseur, txtDocument, txtIndex, txtDescription;
        private Button btnParcourirDocument, btnValider;
        private ComboBox cboHandlingError;
        private OpenFileDialog ofdDocument;

        /// <summary>Nettoyer les ressources utilisées.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ajoute une ligne au tableau de saisie : le libellé, le champ (sur deux colonnes s'il
        /// n'a pas de bouton « ... ») et le bouton ; un champ extensible prend la hauteur restante.
        /// </summary>
        private void ajouterLigne(Label libelle, string texte, Control champ, Button bouton, bool extensible)
        {
            int rang = this.tlpSaisie.RowCount++;
            this.tlpSaisie.RowStyles.Add(extensible ? new RowStyle(SizeType.Percent, 100F) : new RowStyle());
            if (libelle != null)
            {
                libelle.AutoSize = true;
                libelle.Margin = new Padding(3, 6, 3, 3);
                libelle.Text = texte;
                this.tlpSaisie.Controls.Add(libelle, 0, rang);
            }
            if (champ.ContextMenuStrip != null)
            {
                // Mono gives each TextBox a built-in edit menu, shown instead of the variables
                // menu until ContextMenu is set (its getter still says null).
                champ.ContextMenu = null;
            }
            champ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | (extensible ? AnchorStyles.Bottom : AnchorStyles.None);
            champ.TabIndex = 2 * rang;
            this.tlpSaisie.Controls.Add(champ, 1, rang);
            if (bouton == null)
            {
                this.tlpSaisie.SetColumnSpan(champ, 2);
                return;
            }
            bouton.FlatStyle = FlatStyle.Popup;
            bouton.Size = new Size(24, 20);
            bouton.TabIndex = 2 * rang + 1;
            bouton.Text = "...";
            bouton.UseVisualStyleBackColor = true;
            this.tlpSaisie.Controls.Add(bouton, 2, rang);
        }

        /// <summary>
        /// Construit la fenêtre : le bandeau, l'onglet de saisie (un tableau libellé / champ /
        /// bouton), l'onglet « Autres » (résumé, conditions, échec) et les boutons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmsVariables = new ContextMenuStrip(this.components) { Name = "cmsVariables" };
            this.ttpErreur = new ToolTip(this.components) { ToolTipIcon = ToolTipIcon.Warning };
            this.ttpAideContextuelle = new ToolTip(this.components);
            this.SuspendLayout();
            //
            // pnlBandeau : title, description of the step, bottom rule
            //
            Panel pnlBandeau = new Panel { BackColor = SystemColors.Window, Dock = DockStyle.Top, Name = "pnlBandeau", Size = new Size(576, 88) };
            pnlBandeau.Controls.Add(new Label
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AutoEllipsis = true, Location = new Point(15, 22), Name = "lblDescriptionEtape", Padding = new Padding(6, 3, 0, 0), Size = new Size(549, 63),
                Text = "Envoie un document à LOGIDOC, qui l'archive dans un classeur avec ses index. Définissez l'adresse du service et le compte, le classeur, le document (un PDF en général) et les index, un « Nom=Valeur » par ligne."
            });
            pnlBandeau.Controls.Add(new Label
            {
                AutoSize = true, Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold), Location = new Point(12, 9), Name = "lblTitreAction",
                Text = "Action LOGIDOC"
            });
            pnlBandeau.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Bottom, Name = "lblTrait", Size = new Size(576, 1) });
            //
            // tbc, tbpLOGIDOC : tlpSaisie holds one row per field, built by ajouterLigne
            //
            this.tbc = new TabControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 91), Name = "tbc", Size = new Size(573, 351), TabIndex = 0
            };
            this.tbpLOGIDOC = new TabPage { Name = "tbpLOGIDOC", Padding = new Padding(3), Text = "LOGIDOC", UseVisualStyleBackColor = true };
            this.tlpSaisie = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Fill, Name = "tlpSaisie", RowCount = 0 };
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.SuspendLayout();
            this.lblAdresse = new Label();
            this.txtAdresse = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtAdresse" };
            this.ttpAideContextuelle.SetToolTip(this.txtAdresse, "Adresse du service LOGIDOC (une constante partagée peut la donner, par exemple {AdresseLOGIDOC}).");
            this.ajouterLigne(this.lblAdresse, "Adresse du service :", this.txtAdresse, null, false);
            this.lblUtilisateur = new Label();
            this.txtUtilisateur = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtUtilisateur" };
            this.ajouterLigne(this.lblUtilisateur, "Utilisateur :", this.txtUtilisateur, null, false);
            this.lblMotPasse = new Label();
            // The engine sends this one as typed: it takes no variable.
            this.txtMotPasse = new TextBox { UseSystemPasswordChar = true, Name = "txtMotPasse" };
            this.ajouterLigne(this.lblMotPasse, "Mot de passe :", this.txtMotPasse, null, false);
            this.lblClasseur = new Label();
            this.txtClasseur = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtClasseur" };
            this.ttpAideContextuelle.SetToolTip(this.txtClasseur, "Classeur LOGIDOC où le document est archivé.");
            this.ajouterLigne(this.lblClasseur, "Classeur :", this.txtClasseur, null, false);
            this.lblDocument = new Label();
            this.txtDocument = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDocument" };
            this.ttpAideContextuelle.SetToolTip(this.txtDocument, "Chemin d'accès complet du document à archiver, un PDF généré par une action précédente en général.");
            this.btnParcourirDocument = new Button { Name = "btnParcourirDocument" };
            this.btnParcourirDocument.Click += new EventHandler(this.btnParcourirDocument_Click);
            this.ajouterLigne(this.lblDocument, "Document :", this.txtDocument, this.btnParcourirDocument, false);
            this.lblIndex = new Label();
            this.txtIndex = new TextBox { AcceptsReturn = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtIndex", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.ttpAideContextuelle.SetToolTip(this.txtIndex, "Un index par ligne, sous la forme Nom=Valeur, par exemple Client={Client}.");
            this.ajouterLigne(this.lblIndex, "Index :", this.txtIndex, null, true);
            this.tlpSaisie.ResumeLayout(false);
            this.tlpSaisie.PerformLayout();
            this.tbpLOGIDOC.Controls.Add(this.tlpSaisie);
            this.tbc.Controls.Add(this.tbpLOGIDOC);
            //
            // tbpAutres : summary, conditions, what a failure does
            //
            TabPage tbpAutres = new TabPage { Name = "tbpAutres", Padding = new Padding(3), Size = new Size(565, 325), Text = "Autres", UseVisualStyleBackColor = true };
            tbpAutres.Controls.Add(new Label { AutoSize = true, Location = new Point(3, 9), Name = "lblDescription", Text = "Résumé :" });
            this.txtDescription = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(61, 6), Multiline = true, Name = "txtDescription", ScrollBars = ScrollBars.Both, Size = new Size(498, 48), TabIndex = 1
            };
            this.ttpAideContextuelle.SetToolTip(this.txtDescription, "Résumé facultatif de ce que fait l'action compte tenu des options définies.");
            this.grilleConditions = new GrilleConditions
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 63), Name = "grilleConditions", Size = new Size(556, 223), TabIndex = 2
            };
            this.cboHandlingError = new ComboBox
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(147, 295), Name = "cboHandlingError", Size = new Size(412, 21), TabIndex = 4
            };
            // The items follow the values of HandlingActionError: 0 stop, 1 continue.
            this.cboHandlingError.Items.AddRange(new object[] {
                "Stopper la procédure : passer au document suivant",
                "Continuer : passer à l'action suivante"});
            tbpAutres.Controls.Add(this.txtDescription);
            tbpAutres.Controls.Add(this.grilleConditions);
            tbpAutres.Controls.Add(new Label
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left, AutoSize = true, Location = new Point(3, 298), Name = "lblHandlingError",
                TabIndex = 3, Text = "En cas d'échec de l'action :"
            });
            tbpAutres.Controls.Add(this.cboHandlingError);
            this.tbc.Controls.Add(tbpAutres);
            //
            // btnValider, btnAnnuler, ofdDocument
            //
            this.btnValider = new Button
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, FlatStyle = FlatStyle.Popup, Location = new Point(422, 448), Name = "btnValider",
                Size = new Size(68, 24), TabIndex = 1, Text = "Valider", UseVisualStyleBackColor = true
            };
            this.btnValider.Click += new EventHandler(this.btnValider_Click);
            Button btnAnnuler = new Button
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, FlatStyle = FlatStyle.Popup, Location = new Point(496, 448),
                Name = "btnAnnuler", Size = new Size(68, 24), TabIndex = 2, Text = "Annuler", UseVisualStyleBackColor = true
            };
            this.ofdDocument = new OpenFileDialog { Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Document à envoyer" };
            //
            // ConcepteurActionLOGIDOC
            //
            this.AcceptButton = this.btnValider;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnAnnuler;
            this.ClientSize = new Size(576, 484);
            this.ControlBox = false;
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(btnAnnuler);
            this.Controls.Add(pnlBandeau);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MinimumSize = new Size(480, 420);
            this.Name = "ConcepteurActionLOGIDOC";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            this.Load += new EventHandler(this.ConcepteurAction_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
