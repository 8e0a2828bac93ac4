using System;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « Exécuter une
    /// instruction SQL » sur une source de données de la configuration.
    /// </summary>
    public class ConcepteurActionSQL : ConcepteurEtape<ActionSQL>
    {
        private readonly Label lblNomSourceDonnees = new Label(), lblInstruction = new Label();
        private readonly TextBox txtNomSourceDonnees, txtInstruction;

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « Exécuter une instruction SQL ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionSQL(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.SQL, "ConcepteurActionSQL", "Action SQL",
                "Exécute une instruction SQL (INSERT, UPDATE, DELETE, procédure stockée...) sur une source de données. Chaque {Variable} de l'instruction lui est passée en paramètre : écrivez '{Client}' ou {Montant}, sans les mêler à un texte entre apostrophes.",
                "tbpSQL", "SQL")
        {
            // Like the FTP server of the FTP step, the data source is picked from the configured ones.
            this.txtNomSourceDonnees = new TextBox { ReadOnly = true, Name = "txtNomSourceDonnees" };
            Button btnParcourirSourceDonnees = new Button { Name = "btnParcourirSourceDonnees" };
            btnParcourirSourceDonnees.Click += new EventHandler(this.btnParcourirSourceDonnees_Click);
            this.ttpAideContextuelle.SetToolTip(btnParcourirSourceDonnees, "Choisir la source de données parmi celles de la configuration.");
            this.ajouterLigne(this.lblNomSourceDonnees, "Source de données :", this.txtNomSourceDonnees, btnParcourirSourceDonnees, false);
            this.txtInstruction = new TextBox { AcceptsReturn = true, AcceptsTab = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtInstruction", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.txtInstruction.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.ttpAideContextuelle.SetToolTip(this.txtInstruction, "Par exemple : UPDATE factures SET envoyee = 1 WHERE numero = {Numero}");
            this.ajouterLigne(this.lblInstruction, "Instruction SQL :", this.txtInstruction, null, true);
            this.terminer();
        }

        private void btnParcourirSourceDonnees_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes: the using does it.
            using (SourcesDonnees fenetreSourcesDonnees = new SourcesDonnees(true))
            {
                // NomSourceDonnees is "" when the list had no current row.
                if (fenetreSourcesDonnees.ShowDialog(this) == DialogResult.OK && fenetreSourcesDonnees.NomSourceDonnees != "")
                {
                    this.txtNomSourceDonnees.Text = fenetreSourcesDonnees.NomSourceDonnees;
                }
            }
        }

        protected override void afficher(ActionSQL action)
        {
            this.txtNomSourceDonnees.Text = action.NomSourceDonnees;
            this.txtInstruction.Text = action.Instruction;
        }

        protected override bool controlerSaisie()
        {
            this.txtInstruction.Text = this.txtInstruction.Text.Trim();
            bool validationOk = true;
            validationOk &= this.controler(this.txtNomSourceDonnees.Text != "", this.lblNomSourceDonnees,
                "L'identification de la source de données est obligatoire.");
            validationOk &= this.controler(this.txtInstruction.Text != "", this.lblInstruction,
                "La définition de l'instruction SQL est obligatoire.");
            return validationOk;
        }

        protected override void ecrire(ActionSQL action)
        {
            action.NomSourceDonnees = this.txtNomSourceDonnees.Text;
            action.Instruction = this.txtInstruction.Text;
        }
    }
}
