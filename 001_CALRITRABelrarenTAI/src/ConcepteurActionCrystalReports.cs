using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Imprimer/exporter un
    /// état Crystal Reports » : l'état, ses paramètres, puis son export dans un fichier ou son
    /// impression.
    /// </summary>
    public class ConcepteurActionCrystalReports : Form
    {
        /// <summary>Procédure de traitement associée à l'action.</summary>
        private ProcedureTraitement procedure;

        /// <summary>Action en cours d'édition ; nulle en création jusqu'à la validation.</summary>
        private ActionCrystalReports action;

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Imprimer/exporter un état Crystal Reports ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionCrystalReports(ProcedureTraitement procedure, int numero)
        {
            // Without the Crystal Reports runtime this throws FileNotFoundException, which the step
            // selector reports as Crystal Reports not being installed.
            verifierCrystalReports();
            this.InitializeComponent();
            this.procedure = procedure;
            // The printers of this workstation, then the procedure's printer variables; the text
            // stays free, since the processing service prints with the server's printers.
            foreach (string imprimante in PrinterSettings.InstalledPrinters)
            {
                this.cboImprimante.Items.Add(imprimante);
            }
            foreach (Variable variable in procedure.Variables.Values)
            {
                if (variable.Type == TypeVariable.Imprimante)
                {
                    this.cboImprimante.Items.Add("{" + variable.Nom + "}");
                }
            }
            // The grid needs the procedure before its conditions, to offer the variables.
            this.grilleConditions.Procedure = this.procedure;

            if (numero > -1)
            {
                // numero must index an ActionCrystalReports in procedure.Actions, or the cast throws.
                this.action = (ActionCrystalReports)this.procedure.Actions[numero];
                this.grilleConditions.Conditions = this.action.Conditions;
                this.Text = ConstantStrings.ModificationMode;
            }
            else
            {
                this.Text = ConstantStrings.CreationMode;
            }

            // In creation mode a new step, not attached to the procedure, shows the engine's
            // defaults; the procedure gets its step only on Valider.
            this.afficher(this.action ?? new ActionCrystalReports());

            // One menu serves every text box that takes {Variable} tokens.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
        }

        /// <summary>L'action saisie via cette fenêtre ; nulle après une création annulée.</summary>
        public ActionCrystalReports Action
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
            this.txtEtat.Text = this.txtEtat.Text.Trim();
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            bool validationOk = true;
            validationOk &= this.controler(this.txtEtat.Text != "", this.lblEtat,
                "La définition du fichier de l'état est obligatoire.");
            validationOk &= this.controler(pairesValides(this.txtParametres.Text), this.lblParametres,
                "Chaque paramètre s'écrit sur une ligne, sous la forme Nom=Valeur.");
            // The chosen output decides, not whether the field is enabled.
            validationOk &= this.controler(this.txtDestination.Text != "" || this.rdbImprimer.Checked, this.lblDestination,
                "La définition du fichier exporté est obligatoire.");
            if (!validationOk)
            {
                // TabPage.Select does not bring a hidden page forward: the tab control switches.
                this.tbc.SelectedTab = this.tbpEtat;
                Console.Beep();
                return;
            }

            // In creation mode the step is created, and appended to the procedure, only once the
            // input is valid.
            if (this.action == null)
            {
                this.action = (ActionCrystalReports)this.procedure.CreerAction(NatureAction.CrystalReports);
            }
            this.action.Etat = this.txtEtat.Text;
            this.action.Parametres = lignesNettes(this.txtParametres.Text);
            this.action.Imprimer = this.rdbImprimer.Checked;
            this.action.FormatExport = (FormatExportCrystalReports)Enum.ToObject(typeof(FormatExportCrystalReports), this.cboFormatExport.SelectedIndex);
            this.action.Destination = this.txtDestination.Text;
            this.action.Imprimante = this.cboImprimante.Text.Trim();
            this.action.Copies = (short)this.nudCopies.Value;
            this.action.Description = this.txtDescription.Text;
            this.action.Conditions = this.grilleConditions.ObtenirConditions();
            // The combo items follow the values of HandlingActionError (0 stop, 1 continue).
            this.action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), this.cboHandlingError.SelectedIndex);
            this.DialogResult = DialogResult.OK;
        }

        private void btnParcourirEtat_Click(object sender, EventArgs e)
        {
            if (this.ofdEtat.ShowDialog(this) == DialogResult.OK)
            {
                this.txtEtat.Text = this.ofdEtat.FileName;
            }
        }

        /// <summary>Active les champs de l'export ou ceux de l'impression, selon la sortie choisie.</summary>
        private void rdbImprimer_CheckedChanged(object sender, EventArgs e)
        {
            bool imprimer = this.rdbImprimer.Checked;
            this.cboFormatExport.Enabled = !imprimer;
            this.txtDestination.Enabled = !imprimer;
            this.btnParcourirDestination.Enabled = !imprimer;
            this.cboImprimante.Enabled = imprimer;
            this.nudCopies.Enabled = imprimer;
        }

        private void btnParcourirDestination_Click(object sender, EventArgs e)
        {
            // The filters follow the order of FormatExportCrystalReports.
            string[] filtres = { "Documents PDF (*.pdf)|*.pdf", "Documents Word (*.doc)|*.doc", "Classeurs Excel (*.xls)|*.xls",
                "Documents RTF (*.rtf)|*.rtf", "Fichiers texte (*.txt)|*.txt" };
            string filtre = filtres[this.cboFormatExport.SelectedIndex];
            this.sfdDestination.DefaultExt = filtre.Substring(filtre.LastIndexOf('.') + 1);
            this.sfdDestination.Filter = filtre + "|Tous les fichiers (*.*)|*.*";
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>Affiche les valeurs d'une action dans la fenêtre.</summary>
        private void afficher(ActionCrystalReports action)
        {
            this.txtEtat.Text = action.Etat;
            this.txtParametres.Text = action.Parametres;
            this.rdbImprimer.Checked = action.Imprimer;
            this.rdbExporter.Checked = !action.Imprimer;
            this.rdbImprimer_CheckedChanged(this, EventArgs.Empty);
            // The combo items follow the values of FormatExportCrystalReports.
            this.cboFormatExport.SelectedIndex = int.Parse(action.FormatExport.ToString("d"));
            this.txtDestination.Text = action.Destination;
            this.cboImprimante.Text = action.Imprimante;
            this.nudCopies.Value = Math.Max(this.nudCopies.Minimum, Math.Min(this.nudCopies.Maximum, action.Copies));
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
        /// Charge le moteur Crystal Reports ; sans lui, l'appel échoue par FileNotFoundException
        /// (à part, et non inline, pour que l'échec vienne de cet appel).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifierCrystalReports()
        {
            GC.KeepAlive(typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument));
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
        private TabPage tbpEtat;
        private TableLayoutPanel tlpSaisie;
        private GrilleConditions grilleConditions;
        private ContextMenuStrip cmsVariables;
        private ToolTip ttpErreur, ttpAideContextuelle;
        private Label lblEtat, lblParametres, lblDestination;
        private TextBox txtEtat, txtParametres, txtDestination, txtDescription;
        private Button btnParcourirEtat, btnParcourirDestination, btnValider;
        private ComboBox cboFormatExport, cboImprimante, cboHandlingError;
        private OpenFileDialog ofdEtat;
        private SaveFileDialog sfdDestination;
        private NumericUpDown nudCopies;
        private RadioButton rdbExporter, rdbImprimer;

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
                Text = "Imprime ou exporte un état Crystal Reports. Définissez le fichier de l'état (.rpt) et ses paramètres, un « Nom=Valeur » par ligne (les valeurs peuvent contenir des variables), puis le format et le fichier d'export, ou l'imprimante."
            });
            pnlBandeau.Controls.Add(new Label
            {
                AutoSize = true, Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold), Location = new Point(12, 9), Name = "lblTitreAction",
                Text = "Action Crystal Reports"
            });
            pnlBandeau.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Dock = DockStyle.Bottom, Name = "lblTrait", Size = new Size(576, 1) });
            //
            // tbc, tbpEtat : tlpSaisie holds one row per field, built by ajouterLigne
            //
            this.tbc = new TabControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(3, 91), Name = "tbc", Size = new Size(573, 351), TabIndex = 0
            };
            this.tbpEtat = new TabPage { Name = "tbpEtat", Padding = new Padding(3), Text = "État", UseVisualStyleBackColor = true };
            this.tlpSaisie = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Fill, Name = "tlpSaisie", RowCount = 0 };
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpSaisie.ColumnStyles.Add(new ColumnStyle());
            this.tlpSaisie.SuspendLayout();
            this.lblEtat = new Label();
            this.txtEtat = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtEtat" };
            this.ttpAideContextuelle.SetToolTip(this.txtEtat, "Chemin d'accès complet du fichier de l'état Crystal Reports (.rpt).");
            this.btnParcourirEtat = new Button { Name = "btnParcourirEtat" };
            this.btnParcourirEtat.Click += new EventHandler(this.btnParcourirEtat_Click);
            this.ajouterLigne(this.lblEtat, "État :", this.txtEtat, this.btnParcourirEtat, false);
            this.lblParametres = new Label();
            this.txtParametres = new TextBox { AcceptsReturn = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtParametres", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.ttpAideContextuelle.SetToolTip(this.txtParametres, "Un paramètre de l'état par ligne, sous la forme Nom=Valeur, par exemple Client={Client}.");
            this.ajouterLigne(this.lblParametres, "Paramètres :", this.txtParametres, null, true);
            FlowLayoutPanel flpSortie = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0), Name = "flpSortie", WrapContents = false };
            this.rdbExporter = new RadioButton { AutoSize = true, Checked = true, Name = "rdbExporter", Text = "Exporter dans un fichier" };
            this.rdbImprimer = new RadioButton { AutoSize = true, Name = "rdbImprimer", Text = "Imprimer" };
            this.rdbImprimer.CheckedChanged += new EventHandler(this.rdbImprimer_CheckedChanged);
            flpSortie.Controls.Add(this.rdbExporter);
            flpSortie.Controls.Add(this.rdbImprimer);
            this.ajouterLigne(new Label(), "Sortie :", flpSortie, null, false);
            this.cboFormatExport = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboFormatExport" };
            // The items must stay in the order of FormatExportCrystalReports: the index is the value.
            this.cboFormatExport.Items.AddRange(new object[] { "PDF", "Word", "Excel", "RTF (texte enrichi)", "Texte" });
            this.ajouterLigne(new Label(), "Format d'export :", this.cboFormatExport, null, false);
            this.lblDestination = new Label();
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet du fichier exporté.");
            this.btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
            this.btnParcourirDestination.Click += new EventHandler(this.btnParcourirDestination_Click);
            this.ajouterLigne(this.lblDestination, "Fichier exporté :", this.txtDestination, this.btnParcourirDestination, false);
            this.cboImprimante = new ComboBox { Name = "cboImprimante" };
            this.ttpAideContextuelle.SetToolTip(this.cboImprimante, "Imprimante, ou variable de type imprimante ; vide : l'imprimante par défaut.");
            this.ajouterLigne(new Label(), "Imprimante :", this.cboImprimante, null, false);
            this.nudCopies = new NumericUpDown { Maximum = 999, Minimum = 1, Name = "nudCopies", Value = 1 };
            this.ajouterLigne(new Label(), "Nombre de copies :", this.nudCopies, null, false);
            this.nudCopies.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.tlpSaisie.ResumeLayout(false);
            this.tlpSaisie.PerformLayout();
            this.tbpEtat.Controls.Add(this.tlpSaisie);
            this.tbc.Controls.Add(this.tbpEtat);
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
            // btnValider, btnAnnuler, ofdEtat, sfdDestination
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
            this.ofdEtat = new OpenFileDialog { Filter = "États Crystal Reports (*.rpt)|*.rpt|Tous les fichiers (*.*)|*.*", Title = "État Crystal Reports" };
            this.sfdDestination = new SaveFileDialog { Title = "Fichier exporté" };
            //
            // ConcepteurActionCrystalReports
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
            this.Name = "ConcepteurActionCrystalReports";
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
