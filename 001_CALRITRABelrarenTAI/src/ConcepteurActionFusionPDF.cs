/*
 * Builds the editor for a PDF merge step on top of the shared step window. The constructor adds
 * two rows and then calls terminer, which shows the edited or default step through afficher. The
 * first row is a multi-line list of source paths, with a button that appends chosen files; the
 * second is the output path, with a save button. On Valider, the base window calls
 * controlerSaisie, and ecrire copies the fields into the step only if it returns true. Sources
 * travel as one string, one path per line, cleaned by lignesNettes.
 */
using System;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Fusionner des
    /// documents PDF » : les pages des documents sources, dans leur ordre, en un seul PDF.
    /// </summary>
    public class ConcepteurActionFusionPDF : ConcepteurEtape<ActionFusionPDF>
    {
        /// <summary>
        /// Created with the fields so that ajouterLigne can set their text and controler can turn
        /// them red.
        /// </summary>
        private readonly Label lblSources = new Label(), lblDestination = new Label();
        /// <summary>
        /// Assigned in the constructor before terminer, which calls afficher and so needs both
        /// boxes to exist.
        /// </summary>
        private readonly TextBox txtSources, txtDestination;
        /// <summary>
        /// Multiselect lets a single pick add several sources; the PDF filter comes first, so it is
        /// the one shown at first.
        /// </summary>
        private readonly OpenFileDialog ofdSources = new OpenFileDialog { Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Multiselect = true, Title = "Documents PDF à fusionner" };
        private readonly SaveFileDialog sfdDestination = new SaveFileDialog { DefaultExt = "pdf", Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Document PDF à générer" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Fusionner des documents PDF ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionFusionPDF(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.FusionPDF, "ConcepteurActionFusionPDF", "Action Fusion PDF",
                "Fusionne des documents PDF : les pages des documents sources, dans l'ordre de la liste, forment un nouveau document PDF. Indiquez un document source par ligne ; les chemins peuvent contenir des variables.",
                "tbpFusion", "Fusion")
        {
            // AcceptsReturn keeps Enter in the box as a new line instead of triggering Valider,
            // the form's accept button; with WordWrap off, each path stays on one visual line.
            this.txtSources = new TextBox { AcceptsReturn = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtSources", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.ttpAideContextuelle.SetToolTip(this.txtSources, "Un chemin d'accès complet de document PDF par ligne, dans l'ordre de la fusion.");
            Button btnAjouterSources = new Button { Name = "btnAjouterSources" };
            btnAjouterSources.Click += new EventHandler(this.btnAjouterSources_Click);
            this.ttpAideContextuelle.SetToolTip(btnAjouterSources, "Ajouter des documents PDF à la fin de la liste.");
            // Extensible: the list takes the remaining height of the page, so terminer adds no
            // filler row.
            this.ajouterLigne(this.lblSources, "Documents à fusionner :", this.txtSources, btnAjouterSources, true);
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet du document PDF à générer.");
            Button btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
            btnParcourirDestination.Click += new EventHandler(this.btnParcourirDestination_Click);
            this.ttpAideContextuelle.SetToolTip(btnParcourirDestination, "Choisir le document PDF à générer.");
            this.ajouterLigne(this.lblDestination, "Document fusionné :", this.txtDestination, btnParcourirDestination, false);
            // Must come after the last ajouterLigne: it resumes the suspended layout and then
            // fills the fields.
            this.terminer();
        }

        /// <summary>Ajoute les documents choisis à la fin de la liste, un par ligne.</summary>
        private void btnAjouterSources_Click(object sender, EventArgs e)
        {
            if (this.ofdSources.ShowDialog(this) == DialogResult.OK)
            {
                // The list is cleaned first, so appended files never follow a blank line. For
                // example, a.pdf followed by two blank lines, plus a pick of b.pdf and c.pdf,
                // gives three paths on three lines with no gap.
                string sources = lignesNettes(this.txtSources.Text);
                foreach (string fichier in this.ofdSources.FileNames)
                {
                    sources += (sources == "" ? "" : "\r\n") + fichier;
                }
                this.txtSources.Text = sources;
            }
        }

        private void btnParcourirDestination_Click(object sender, EventArgs e)
        {
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        protected override void afficher(ActionFusionPDF action)
        {
            this.txtSources.Text = action.Sources;
            this.txtDestination.Text = action.Destination;
        }

        protected override bool controlerSaisie()
        {
            // Trimmed in the box itself, so the check and ecrire see the value the user now sees.
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            bool validationOk = true;
            // Sources are cleaned only for the test, so blank lines alone count as missing. Using
            // &= rather than && lets both checks run and mark their labels.
            validationOk &= this.controler(lignesNettes(this.txtSources.Text) != "", this.lblSources,
                "La définition d'au moins un document PDF à fusionner est obligatoire.");
            validationOk &= this.controler(this.txtDestination.Text != "", this.lblDestination,
                "La définition du document PDF à générer est obligatoire.");
            return validationOk;
        }

        protected override void ecrire(ActionFusionPDF action)
        {
            // The cleaned list is what the step keeps and what afficher shows next time.
            action.Sources = lignesNettes(this.txtSources.Text);
            action.Destination = this.txtDestination.Text;
        }
    }
}
