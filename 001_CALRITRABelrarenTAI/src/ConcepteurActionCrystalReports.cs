/*
 * Builds the designer window for a Crystal Reports step on top of the shared step window. The
 * constructor first forces the Crystal Reports engine to load, then adds the rows (report,
 * parameters, output, export format, destination, printer, copies) through ajouterLigne, and ends
 * with terminer, which calls afficher. The two radio buttons decide which fields are enabled. On
 * validation, controlerSaisie checks the report, the Nom=Valeur lines and, when exporting, the
 * destination, and ecrire copies the fields into the step. The format combo, the save-dialog
 * filters and FormatExportCrystalReports share one order, so an index is the enum value.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Imprimer/exporter un
    /// état Crystal Reports » : l'état, ses paramètres, puis son export dans un fichier ou son
    /// impression.
    /// </summary>
    public class ConcepteurActionCrystalReports : ConcepteurEtape<ActionCrystalReports>
    {
        /// <summary>
        /// These labels are fields so controlerSaisie can mark them in red; rows that are never
        /// checked get a throwaway Label.
        /// </summary>
        private readonly Label lblEtat = new Label(), lblParametres = new Label(), lblDestination = new Label();
        /// <summary>
        /// Created in the constructor body, because field initializers run before the base
        /// constructor, while cmsVariables is still null.
        /// </summary>
        private readonly TextBox txtEtat, txtParametres, txtDestination;
        /// <summary>
        /// A field so rdbImprimer_CheckedChanged can disable it while printing.
        /// </summary>
        private readonly Button btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
        private readonly ComboBox cboFormatExport = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboFormatExport" };
        /// <summary>
        /// Left in the default DropDown style, so a printer or variable missing from the list can
        /// still be typed.
        /// </summary>
        private readonly ComboBox cboImprimante = new ComboBox { Name = "cboImprimante" };
        /// <summary>
        /// afficher clamps the stored count into 1..999, and ecrire casts it to short, which 999
        /// fits.
        /// </summary>
        private readonly NumericUpDown nudCopies = new NumericUpDown { Maximum = 999, Minimum = 1, Name = "nudCopies", Value = 1 };
        private readonly RadioButton rdbExporter = new RadioButton { AutoSize = true, Checked = true, Name = "rdbExporter", Text = "Exporter dans un fichier" };
        private readonly RadioButton rdbImprimer = new RadioButton { AutoSize = true, Name = "rdbImprimer", Text = "Imprimer" };
        private readonly OpenFileDialog ofdEtat = new OpenFileDialog { Filter = "États Crystal Reports (*.rpt)|*.rpt|Tous les fichiers (*.*)|*.*", Title = "État Crystal Reports" };
        private readonly SaveFileDialog sfdDestination = new SaveFileDialog { Title = "Fichier exporté" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Imprimer/exporter un état Crystal Reports ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionCrystalReports(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.CrystalReports, "ConcepteurActionCrystalReports", "Action Crystal Reports",
                "Imprime ou exporte un état Crystal Reports. Définissez le fichier de l'état (.rpt) et ses paramètres, un « Nom=Valeur » par ligne (les valeurs peuvent contenir des variables), puis le format et le fichier d'export, ou l'imprimante.",
                "tbpEtat", "État")
        {
            // Without the Crystal Reports runtime this throws FileNotFoundException, which the step
            // selector reports as Crystal Reports not being installed.
            verifierCrystalReports();
            this.txtEtat = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtEtat" };
            this.ttpAideContextuelle.SetToolTip(this.txtEtat, "Chemin d'accès complet du fichier de l'état Crystal Reports (.rpt).");
            Button btnParcourirEtat = new Button { Name = "btnParcourirEtat" };
            btnParcourirEtat.Click += new EventHandler(this.btnParcourirEtat_Click);
            this.ajouterLigne(this.lblEtat, "État :", this.txtEtat, btnParcourirEtat, false);
            this.txtParametres = new TextBox { AcceptsReturn = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtParametres", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.ttpAideContextuelle.SetToolTip(this.txtParametres, "Un paramètre de l'état par ligne, sous la forme Nom=Valeur, par exemple Client={Client}.");
            this.ajouterLigne(this.lblParametres, "Paramètres :", this.txtParametres, null, true);
            // Both radio buttons sit in one container, so WinForms makes them exclusive: checking
            // one unchecks the other.
            FlowLayoutPanel flpSortie = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0), Name = "flpSortie", WrapContents = false };
            // Only one handler is wired, because both buttons always change together and it reads
            // rdbImprimer alone.
            this.rdbImprimer.CheckedChanged += new EventHandler(this.rdbImprimer_CheckedChanged);
            flpSortie.Controls.Add(this.rdbExporter);
            flpSortie.Controls.Add(this.rdbImprimer);
            this.ajouterLigne(new Label(), "Sortie :", flpSortie, null, false);
            // The items must stay in the order of FormatExportCrystalReports: the index is the value.
            this.cboFormatExport.Items.AddRange(new object[] { "PDF", "Word", "Excel", "RTF (texte enrichi)", "Texte" });
            this.ajouterLigne(new Label(), "Format d'export :", this.cboFormatExport, null, false);
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet du fichier exporté.");
            this.btnParcourirDestination.Click += new EventHandler(this.btnParcourirDestination_Click);
            this.ajouterLigne(this.lblDestination, "Fichier exporté :", this.txtDestination, this.btnParcourirDestination, false);
            this.ttpAideContextuelle.SetToolTip(this.cboImprimante, "Imprimante, ou variable de type imprimante ; vide : l'imprimante par défaut.");
            // With no button, ajouterLigne spans the combo over two columns.
            this.ajouterLigne(new Label(), "Imprimante :", this.cboImprimante, null, false);
            this.ajouterLigne(new Label(), "Nombre de copies :", this.nudCopies, null, false);
            // Set after ajouterLigne, which anchors every field left and right; this keeps the
            // up-down box at its own width.
            this.nudCopies.Anchor = AnchorStyles.Top | AnchorStyles.Left;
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
            // Must come last: terminer resumes the layout and calls afficher, which needs every
            // control above.
            this.terminer();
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
            // For example, Word is index 1: the filter ends in "*.doc", and the text after its
            // last dot gives DefaultExt "doc".
            string filtre = filtres[this.cboFormatExport.SelectedIndex];
            this.sfdDestination.DefaultExt = filtre.Substring(filtre.LastIndexOf('.') + 1);
            this.sfdDestination.Filter = filtre + "|Tous les fichiers (*.*)|*.*";
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        /// <summary>
        /// Charge le moteur Crystal Reports ; sans lui, l'appel échoue par FileNotFoundException
        /// (à part, et non inline, pour que l'échec vienne de cet appel).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifierCrystalReports()
        {
            // Resolving the ReportDocument type loads the Crystal Reports assembly; if it is
            // missing, FileNotFoundException comes out of this call, in the constructor.
            GC.KeepAlive(typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument));
        }

        protected override void afficher(ActionCrystalReports action)
        {
            this.txtEtat.Text = action.Etat;
            this.txtParametres.Text = action.Parametres;
            // Both buttons are set explicitly. A Checked value that does not change raises no
            // CheckedChanged, so the handler is called directly to set the enabled fields in every
            // case.
            this.rdbImprimer.Checked = action.Imprimer;
            this.rdbExporter.Checked = !action.Imprimer;
            this.rdbImprimer_CheckedChanged(this, EventArgs.Empty);
            // The combo items follow the values of FormatExportCrystalReports.
            this.cboFormatExport.SelectedIndex = int.Parse(action.FormatExport.ToString("d"));
            this.txtDestination.Text = action.Destination;
            // Text rather than SelectedItem, so a name that is not in the list still shows.
            this.cboImprimante.Text = action.Imprimante;
            // Assigning an out-of-range Value to NumericUpDown throws, so the count is clamped
            // first: 0 shows as 1 and 1500 as 999.
            this.nudCopies.Value = Math.Max(this.nudCopies.Minimum, Math.Min(this.nudCopies.Maximum, action.Copies));
        }

        protected override bool controlerSaisie()
        {
            // Trimmed in place, so ecrire stores the paths without edge blanks.
            this.txtEtat.Text = this.txtEtat.Text.Trim();
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            // &= rather than &&, so every check runs and all faulty labels are marked in one
            // attempt.
            bool validationOk = true;
            validationOk &= this.controler(this.txtEtat.Text != "", this.lblEtat,
                "La définition du fichier de l'état est obligatoire.");
            // "Client={Client}" passes, "=x" fails because its '=' is at index 0, and blank lines
            // are ignored.
            validationOk &= this.controler(pairesValides(this.txtParametres.Text), this.lblParametres,
                "Chaque paramètre s'écrit sur une ligne, sous la forme Nom=Valeur.");
            // The chosen output decides, not whether the field is enabled.
            validationOk &= this.controler(this.txtDestination.Text != "" || this.rdbImprimer.Checked, this.lblDestination,
                "La définition du fichier exporté est obligatoire.");
            return validationOk;
        }

        protected override void ecrire(ActionCrystalReports action)
        {
            action.Etat = this.txtEtat.Text;
            // Stored normalized: " A=1 \r\n\r\nB=2" becomes "A=1\r\nB=2".
            action.Parametres = lignesNettes(this.txtParametres.Text);
            action.Imprimer = this.rdbImprimer.Checked;
            action.FormatExport = (FormatExportCrystalReports)Enum.ToObject(typeof(FormatExportCrystalReports), this.cboFormatExport.SelectedIndex);
            // The format and destination are kept even when printing, so switching back to export
            // in this window shows them again.
            action.Destination = this.txtDestination.Text;
            action.Imprimante = this.cboImprimante.Text.Trim();
            // The narrowing cast is safe because the up-down caps the value at 999.
            action.Copies = (short)this.nudCopies.Value;
        }
    }
}
