using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Générer un document
    /// PDF » : les pages du document en cours sont écrites dans un fichier PDF.
    /// </summary>
    public class ConcepteurActionPDF : ConcepteurEtape<ActionPDF>
    {
        private readonly Label lblDestination = new Label();
        private readonly TextBox txtDestination;
        private readonly SaveFileDialog sfdDestination = new SaveFileDialog
        {
            DefaultExt = "pdf", Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Fichier PDF à générer"
        };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Générer un document PDF ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionPDF(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.PDF, "ConcepteurActionPDF", "Action PDF",
                "Génère un document PDF à partir des pages du document en cours. Définissez le chemin d'accès complet du fichier PDF à créer ; il peut contenir des variables (clic droit), et un fichier existant est remplacé.",
                "tbpPDF", "Document PDF")
        {
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, "Chemin d'accès complet du fichier PDF à générer, par exemple C:\\Archives\\{Client}\\Facture {Numero}.pdf.");
            Button btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
            btnParcourirDestination.Click += new System.EventHandler(this.btnParcourirDestination_Click);
            this.ttpAideContextuelle.SetToolTip(btnParcourirDestination, "Choisir le fichier PDF à générer.");
            this.ajouterLigne(this.lblDestination, "Fichier PDF :", this.txtDestination, btnParcourirDestination, false);
            this.terminer();
        }

        private void btnParcourirDestination_Click(object sender, System.EventArgs e)
        {
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        protected override void afficher(ActionPDF action)
        {
            this.txtDestination.Text = action.Destination;
        }

        protected override bool controlerSaisie()
        {
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            return this.controler(this.txtDestination.Text != "", this.lblDestination,
                "La définition du fichier PDF à générer est obligatoire.");
        }

        protected override void ecrire(ActionPDF action)
        {
            action.Destination = this.txtDestination.Text;
        }
    }
}
