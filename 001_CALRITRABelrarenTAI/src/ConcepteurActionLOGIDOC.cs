/*
 * Builds the editor for a step that sends a document to LOGIDOC to be filed in a classeur with
 * Nom=Valeur index entries, on top of the shared step window. The constructor adds six rows
 * (address, user, password, classeur, document with a browse button, and a multi-line index list)
 * and then calls terminer, which shows the step through afficher. On Valider, controlerSaisie
 * trims the text fields and checks the address, the classeur, the document and the index format.
 * ecrire copies the fields into the step only if every check passes.
 */
using System;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « LOGIDOC » : un
    /// document est archivé dans un classeur LOGIDOC, avec ses index.
    /// </summary>
    public class ConcepteurActionLOGIDOC : ConcepteurEtape<ActionLOGIDOC>
    {
        /// <summary>
        /// Only the fields that controlerSaisie can flag keep their label in a field; the user and
        /// password rows get throwaway labels.
        /// </summary>
        private readonly Label lblAdresse = new Label(), lblClasseur = new Label(), lblDocument = new Label(), lblIndex = new Label();
        private readonly TextBox txtAdresse, txtUtilisateur, txtMotPasse, txtClasseur, txtDocument, txtIndex;
        private readonly OpenFileDialog ofdDocument = new OpenFileDialog { Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Document à envoyer" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « LOGIDOC ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionLOGIDOC(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.LOGIDOC, "ConcepteurActionLOGIDOC", "Action LOGIDOC",
                "Envoie un document à LOGIDOC, qui l'archive dans un classeur avec ses index. Définissez l'adresse du service et le compte, le classeur, le document (un PDF en général) et les index, un « Nom=Valeur » par ligne.",
                "tbpLOGIDOC", "LOGIDOC")
        {
            this.txtAdresse = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtAdresse" };
            // A value holding a brace, such as {AdresseLOGIDOC}, skips the URL test in
            // controlerAdresse, since its value is known only at run time.
            this.ttpAideContextuelle.SetToolTip(this.txtAdresse, "Adresse du service LOGIDOC (une constante partagée peut la donner, par exemple {AdresseLOGIDOC}).");
            // No browse button, so ajouterLigne spreads the box over two columns.
            this.ajouterLigne(this.lblAdresse, "Adresse du service :", this.txtAdresse, null, false);
            this.txtUtilisateur = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtUtilisateur" };
            this.ajouterLigne(new Label(), "Utilisateur :", this.txtUtilisateur, null, false);
            // The engine sends this one as typed: it takes no variable.
            this.txtMotPasse = new TextBox { UseSystemPasswordChar = true, Name = "txtMotPasse" };
            this.ajouterLigne(new Label(), "Mot de passe :", this.txtMotPasse, null, false);
            this.txtClasseur = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtClasseur" };
            this.ttpAideContextuelle.SetToolTip(this.txtClasseur, "Classeur LOGIDOC où le document est archivé.");
            this.ajouterLigne(this.lblClasseur, "Classeur :", this.txtClasseur, null, false);
            this.txtDocument = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDocument" };
            this.ttpAideContextuelle.SetToolTip(this.txtDocument, "Chemin d'accès complet du document à archiver, un PDF généré par une action précédente en général.");
            Button btnParcourirDocument = new Button { Name = "btnParcourirDocument" };
            btnParcourirDocument.Click += new EventHandler(this.btnParcourirDocument_Click);
            this.ajouterLigne(this.lblDocument, "Document :", this.txtDocument, btnParcourirDocument, false);
            // AcceptsReturn keeps Enter in the box as a new index line instead of triggering
            // Valider.
            this.txtIndex = new TextBox { AcceptsReturn = true, ContextMenuStrip = this.cmsVariables, Multiline = true, Name = "txtIndex", ScrollBars = ScrollBars.Both, WordWrap = false };
            this.ttpAideContextuelle.SetToolTip(this.txtIndex, "Un index par ligne, sous la forme Nom=Valeur, par exemple Client={Client}.");
            // Extensible last row: the index list takes the remaining height, so terminer adds no
            // filler row.
            this.ajouterLigne(this.lblIndex, "Index :", this.txtIndex, null, true);
            // Must follow every row; afficher then fills the six boxes.
            this.terminer();
        }

        private void btnParcourirDocument_Click(object sender, EventArgs e)
        {
            if (this.ofdDocument.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDocument.Text = this.ofdDocument.FileName;
            }
        }

        protected override void afficher(ActionLOGIDOC action)
        {
            this.txtAdresse.Text = action.Adresse;
            this.txtUtilisateur.Text = action.Utilisateur;
            this.txtMotPasse.Text = action.MotPasse;
            this.txtClasseur.Text = action.Classeur;
            this.txtDocument.Text = action.Document;
            this.txtIndex.Text = action.Index;
        }

        protected override bool controlerSaisie()
        {
            // Spaces alone count as missing: the text boxes are trimmed before the checks.
            foreach (TextBox champ in new TextBox[] { this.txtAdresse, this.txtUtilisateur, this.txtClasseur, this.txtDocument })
            {
                // The password is left out of this list, so it is kept as typed, spaces included;
                // the user name is trimmed but never required.
                champ.Text = champ.Text.Trim();
            }
            bool validationOk = true;
            validationOk &= this.controlerAdresse(this.txtAdresse, this.lblAdresse, "LOGIDOC", "http://serveur:8790/logidoc");
            validationOk &= this.controler(this.txtClasseur.Text != "", this.lblClasseur,
                "La définition du classeur est obligatoire.");
            validationOk &= this.controler(this.txtDocument.Text != "", this.lblDocument,
                "La définition du document à envoyer est obligatoire.");
            // An empty list passes, and Client={Client} passes, with the = at position 6. Client
            // alone fails, and so does =x, because the name needs at least one character before
            // the =.
            validationOk &= this.controler(pairesValides(this.txtIndex.Text), this.lblIndex,
                "Chaque index s'écrit sur une ligne, sous la forme Nom=Valeur.");
            return validationOk;
        }

        protected override void ecrire(ActionLOGIDOC action)
        {
            action.Adresse = this.txtAdresse.Text;
            action.Utilisateur = this.txtUtilisateur.Text;
            action.MotPasse = this.txtMotPasse.Text;
            action.Classeur = this.txtClasseur.Text;
            action.Document = this.txtDocument.Text;
            // Stored cleaned, one Nom=Valeur per line, in the form pairesValides has just
            // accepted.
            action.Index = lignesNettes(this.txtIndex.Text);
        }
    }
}
