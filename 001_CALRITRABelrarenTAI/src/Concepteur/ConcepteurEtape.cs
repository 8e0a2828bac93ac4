using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI.Concepteur
{
    /// <summary>
    /// Fenêtre commune des concepteurs d'étape « PDF », « SQL », « Gérer un fichier », « Fusion
    /// PDF », « Crystal Reports », « LOGIDOC », « TEDD » et « SharePoint Online » : le bandeau,
    /// l'onglet de saisie (un tableau libellé / champ / bouton que le concepteur de la nature
    /// remplit par ajouterLigne, puis termine par terminer), l'onglet « Autres » (résumé,
    /// conditions, échec), les boutons et la validation.
    /// </summary>
    /// <typeparam name="T">L'étape conçue.</typeparam>
    public abstract class ConcepteurEtape<T> : Form where T : ProceduresTraitement.Action, new()
    {
        /// <summary>Procédure de traitement associée à l'action.</summary>
        protected readonly ProcedureTraitement procedure;

        /// <summary>Action en cours d'édition ; nulle en création jusqu'à la validation.</summary>
        protected T action;

        private readonly NatureAction nature;

        /// <summary>Vrai dès qu'une ligne du tableau de saisie prend la hauteur restante.</summary>
        private bool ligneExtensible;

        /// <summary>
        /// Construit la fenêtre d'une étape, en création (numero -1) ou en modification de l'étape
        /// de ce numéro dans la procédure.
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        /// <param name="nature">Nature de l'étape créée à la validation.</param>
        /// <param name="nom">Nom de la fenêtre, clé de son paramétrage ergonomique.</param>
        /// <param name="titre">Titre du bandeau.</param>
        /// <param name="description">Texte du bandeau.</param>
        /// <param name="page">Nom de l'onglet de saisie.</param>
        /// <param name="textePage">Titre de l'onglet de saisie.</param>
        protected ConcepteurEtape(ProcedureTraitement procedure, int numero, NatureAction nature, string nom, string titre, string description, string page, string textePage)
        {
            this.InitializeComponent(nom, titre, description, page, textePage);
            this.procedure = procedure;
            this.nature = nature;
            // The grid needs the procedure before its conditions, to offer the variables.
            this.grilleConditions.Procedure = this.procedure;

            if (numero > -1)
            {
                // numero must index a step of this nature in procedure.Actions, or the cast throws.
                this.action = (T)this.procedure.Actions[numero];
                this.grilleConditions.Conditions = this.action.Conditions;
                this.Text = ConstantStrings.ModificationMode;
            }
            else
            {
                this.Text = ConstantStrings.CreationMode;
            }

            // One menu serves every text box that takes {Variable} tokens.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
        }

        /// <summary>L'action saisie via cette fenêtre ; nulle après une création annulée.</summary>
        public T Action
        {
            get { return this.action; }
        }

        #region Ce que chaque nature fournit

        /// <summary>Affiche les champs propres à la nature d'une action.</summary>
        protected abstract void afficher(T action);

        /// <summary>
        /// Contrôle les champs propres à la nature, chacun pour les signaler tous à la fois ;
        /// rend vrai si la saisie est valide.
        /// </summary>
        protected abstract bool controlerSaisie();

        /// <summary>Écrit les champs propres à la nature dans l'action.</summary>
        protected abstract void ecrire(T action);

        #endregion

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

        // La validation (OK) exige les champs obligatoires
        private void btnValider_Click(object sender, EventArgs e)
        {
            if (!this.controlerSaisie())
            {
                // TabPage.Select does not bring a hidden page forward: the tab control switches.
                this.tbc.SelectedTab = this.tbpSaisie;
                Console.Beep();
                return;
            }

            // In creation mode the step is created, and appended to the procedure, only once the
            // input is valid.
            if (this.action == null)
            {
                this.action = (T)this.procedure.CreerAction(this.nature);
            }
            this.ecrire(this.action);
            this.action.Description = this.txtDescription.Text;
            this.action.Conditions = this.grilleConditions.ObtenirConditions();
            // The combo items follow the values of HandlingActionError (0 stop, 1 continue).
            this.action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), this.cboHandlingError.SelectedIndex);
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Méthodes des concepteurs

        /// <summary>
        /// Signale un champ invalide (libellé en rouge, info-bulle d'erreur) ou efface le
        /// signalement d'une tentative précédente ; rend la validité du champ.
        /// </summary>
        protected bool controler(bool valide, Label libelle, string message)
        {
            libelle.ForeColor = valide ? SystemColors.ControlText : Color.Red;
            this.ttpErreur.SetToolTip(libelle, valide ? "" : message);
            return valide;
        }

        /// <summary>
        /// Contrôle l'adresse d'un service : obligatoire, et une adresse HTTP absolue, sauf si elle
        /// contient une variable ou une constante (sa valeur n'est connue qu'à l'exécution).
        /// </summary>
        protected bool controlerAdresse(TextBox txtAdresse, Label lblAdresse, string service, string exemple)
        {
            string adresse = txtAdresse.Text;
            bool valide = adresse.IndexOf('{') >= 0
                || (Uri.IsWellFormedUriString(adresse, UriKind.Absolute) && adresse.StartsWith("http", StringComparison.OrdinalIgnoreCase));
            return this.controler(valide, lblAdresse, adresse == ""
                ? "L'adresse du service " + service + " est obligatoire."
                : "L'adresse « " + adresse + " » n'est pas une adresse HTTP valide (par exemple " + exemple + ").");
        }

        /// <summary>Les lignes non vides du texte, sans leurs blancs de bord, séparées par « \r\n ».</summary>
        protected static string lignesNettes(string texte)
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
        protected static bool pairesValides(string texte)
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

        /// <summary>
        /// Ajoute une ligne au tableau de saisie : le libellé, le champ (sur deux colonnes s'il
        /// n'a pas de bouton « ... ») et le bouton ; un champ extensible prend la hauteur restante.
        /// </summary>
        protected void ajouterLigne(Label libelle, string texte, Control champ, Button bouton, bool extensible)
        {
            int rang = this.tlpSaisie.RowCount++;
            this.ligneExtensible |= extensible;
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
        /// Termine le tableau de saisie une fois ses lignes ajoutées, puis affiche l'action (en
        /// création, une étape neuve non rattachée à la procédure montre les valeurs par défaut du
        /// moteur ; la procédure n'a son étape qu'à la validation).
        /// </summary>
        protected void terminer()
        {
            if (!this.ligneExtensible)
            {
                // A last row of remaining height keeps the fields at the top of the page.
                this.tlpSaisie.RowCount++;
                this.tlpSaisie.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            }
            this.tlpSaisie.ResumeLayout(false);
            this.tlpSaisie.PerformLayout();
            this.ResumeLayout(false);

            T affichee = this.action ?? new T();
            this.afficher(affichee);
            this.txtDescription.Text = affichee.Description;
            this.cboHandlingError.SelectedIndex = int.Parse(affichee.HandlingError.ToString("d"));
        }

        #endregion

        #region Code du concepteur Windows Form

        private IContainer components;
        protected TabControl tbc;
        protected TabPage tbpSaisie;
        private TableLayoutPanel tlpSaisie;
        private GrilleConditions grilleConditions;
        protected ContextMenuStrip cmsVariables;
        protected ToolTip ttpAideContextuelle;
        private ToolTip ttpErreur;
        private TextBox txtDescription;
        private Button btnValider;
        private ComboBox cboHandlingError;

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
        /// Construit la fenêtre : le bandeau, l'onglet de saisie (un tableau libellé / champ /
        /// bouton, vide jusqu'aux ajouterLigne), l'onglet « Autres » (résumé, conditions, échec) et
        /// les boutons. La mise en page reste suspendue jusqu'à terminer.
        /// </summary>
        private void InitializeComponent(string nom, string titre, string description, string page, string textePage)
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
                Text = description
            });
            pnlBandeau.Controls.Add(new Label
            {
                AutoSize = true, Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold), Location = new Point(12, 9), Name = "lblTitreAction",
                Text = titre
            });
            pnlBandeau.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Bottom, Name = "lblTrait", Size = new Size(576, 1) });
            //
            // tbc, tbpSaisie : tlpSaisie holds one row per field, built by ajouterLigne
            //
            this.tbc = new TabControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 91), Name = "tbc", Size = new Size(573, 351), TabIndex = 0
            };
            this.tbpSaisie = new TabPage { Name = page, Padding = new Padding(3), Text = textePage, UseVisualStyleBackColor = true };
            this.tlpSaisie = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Fill, Name = "tlpSaisie", RowCount = 0 };
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.SuspendLayout();
            this.tbpSaisie.Controls.Add(this.tlpSaisie);
            this.tbc.Controls.Add(this.tbpSaisie);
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
            // btnValider, btnAnnuler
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
            //
            // The form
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
            this.Name = nom;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            this.Load += new EventHandler(this.ConcepteurAction_Load);
        }

        #endregion
    }
}
