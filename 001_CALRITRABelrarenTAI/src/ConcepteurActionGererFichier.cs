using System;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Gérer un fichier » :
    /// copier, déplacer, renommer ou supprimer un fichier.
    /// </summary>
    public class ConcepteurActionGererFichier : ConcepteurEtape<ActionGererFichier>
    {
        private readonly Label lblSource = new Label(), lblDestination = new Label();
        private readonly TextBox txtSource, txtDestination;
        private readonly Button btnParcourirDestination = new Button { Name = "btnParcourirDestination" };
        private readonly ComboBox cboOperation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboOperation" };
        private readonly CheckBox chkRemplacer = new CheckBox
        {
            AutoSize = true, Name = "chkRemplacer", Text = "Remplacer la destination si elle existe déjà (sinon l'action échoue)",
            UseVisualStyleBackColor = true
        };
        private readonly OpenFileDialog ofdSource = new OpenFileDialog { Filter = "Tous les fichiers (*.*)|*.*", Title = "Fichier source" };
        // The destination may exist: Remplacer decides at run time, so no prompt here.
        private readonly SaveFileDialog sfdDestination = new SaveFileDialog { Filter = "Tous les fichiers (*.*)|*.*", OverwritePrompt = false, Title = "Destination" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Gérer un fichier ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionGererFichier(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.GererFichier, "ConcepteurActionGererFichier", "Action Gérer un fichier",
                "Copie, déplace, renomme ou supprime un fichier. La destination est un chemin de fichier ou un dossier existant (le fichier y garde son nom) ; pour renommer, un nom seul laisse le fichier dans son dossier. Les chemins peuvent contenir des variables.",
                "tbpFichier", "Fichier")
        {
            // The items must stay in the order of OperationFichier: the index is the value.
            this.cboOperation.Items.AddRange(new object[] {
                "Copier le fichier",
                "Déplacer le fichier",
                "Renommer le fichier",
                "Supprimer le fichier"});
            this.cboOperation.SelectedIndexChanged += new EventHandler(this.cboOperation_SelectedIndexChanged);
            this.ajouterLigne(new Label(), "Opération :", this.cboOperation, null, false);
            this.txtSource = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtSource" };
            this.ttpAideContextuelle.SetToolTip(this.txtSource, "Chemin d'accès complet du fichier à traiter.");
            Button btnParcourirSource = new Button { Name = "btnParcourirSource" };
            btnParcourirSource.Click += new EventHandler(this.btnParcourirSource_Click);
            this.ajouterLigne(this.lblSource, "Fichier source :", this.txtSource, btnParcourirSource, false);
            this.txtDestination = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestination" };
            this.btnParcourirDestination.Click += new EventHandler(this.btnParcourirDestination_Click);
            this.ajouterLigne(this.lblDestination, "Destination :", this.txtDestination, this.btnParcourirDestination, false);
            this.ajouterLigne(null, null, this.chkRemplacer, null, false);
            this.terminer();
        }

        /// <summary>
        /// Adapte le libellé de la destination à l'opération ; une suppression n'a ni destination
        /// ni remplacement.
        /// </summary>
        private void cboOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            OperationFichier operation = this.operation();
            bool avecDestination = operation != OperationFichier.Supprimer;
            this.lblDestination.Text = operation == OperationFichier.Copier ? "Copier vers :"
                : operation == OperationFichier.Deplacer ? "Déplacer vers :"
                : operation == OperationFichier.Renommer ? "Nouveau nom :" : "Destination :";
            this.txtDestination.Enabled = avecDestination;
            this.btnParcourirDestination.Enabled = avecDestination;
            this.chkRemplacer.Enabled = avecDestination;
            this.ttpAideContextuelle.SetToolTip(this.txtDestination, operation == OperationFichier.Renommer
                ? "Nouveau nom seul (le fichier reste dans son dossier), ou chemin d'accès complet."
                : "Chemin d'accès complet du fichier de destination, ou dossier existant (le fichier y garde son nom).");
        }

        private void btnParcourirSource_Click(object sender, EventArgs e)
        {
            if (this.ofdSource.ShowDialog(this) == DialogResult.OK)
            {
                this.txtSource.Text = this.ofdSource.FileName;
            }
        }

        private void btnParcourirDestination_Click(object sender, EventArgs e)
        {
            if (this.sfdDestination.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDestination.Text = this.sfdDestination.FileName;
            }
        }

        /// <summary>L'opération choisie : les éléments de la liste suivent les valeurs d'OperationFichier.</summary>
        private OperationFichier operation()
        {
            return (OperationFichier)Enum.ToObject(typeof(OperationFichier), this.cboOperation.SelectedIndex);
        }

        protected override void afficher(ActionGererFichier action)
        {
            // The combo starts at -1, so this fires SelectedIndexChanged, which sets up the destination.
            this.cboOperation.SelectedIndex = int.Parse(action.Operation.ToString("d"));
            this.txtSource.Text = action.Source;
            this.txtDestination.Text = action.Destination;
            this.chkRemplacer.Checked = action.Remplacer;
        }

        protected override bool controlerSaisie()
        {
            this.txtSource.Text = this.txtSource.Text.Trim();
            this.txtDestination.Text = this.txtDestination.Text.Trim();
            bool validationOk = true;
            validationOk &= this.controler(this.txtSource.Text != "", this.lblSource,
                "La définition du fichier source est obligatoire.");
            // The selected operation decides, not the visibility of the field.
            validationOk &= this.controler(this.txtDestination.Text != "" || this.operation() == OperationFichier.Supprimer,
                this.lblDestination, "La définition de la destination est obligatoire.");
            return validationOk;
        }

        protected override void ecrire(ActionGererFichier action)
        {
            action.Operation = this.operation();
            action.Source = this.txtSource.Text;
            // A deletion has neither destination nor replacement: none is kept.
            bool supprimer = this.operation() == OperationFichier.Supprimer;
            action.Destination = supprimer ? "" : this.txtDestination.Text;
            action.Remplacer = !supprimer && this.chkRemplacer.Checked;
        }
    }
}
