/*
 * Edits one ActionTEDD step as a ConcepteurEtape, in the same way as ConcepteurActionSPO. The
 * constructor adds one row per field with ajouterLigne and then calls terminer. afficher fills the
 * controls from the action, controlerSaisie trims and checks them, and ecrire writes them back.
 * afficher and ecrire handle the same seven fields. Only the address, the recipient and the
 * document are required; the user, password, document type and subject may stay empty.
 */
using System;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI.Concepteur
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « TEDD » : un document
    /// est déposé dans TEDD pour un destinataire.
    /// </summary>
    public class ConcepteurActionTEDD : ConcepteurEtape<ActionTEDD>
    {
        /// <summary>
        /// Named labels exist only for the three required fields, whose checks report on them;
        /// every other row gets a fresh Label.
        /// </summary>
        private readonly Label lblAdresse = new Label(), lblDestinataire = new Label(), lblDocument = new Label();
        /// <summary>
        /// These are created in the constructor because they take the inherited cmsVariables menu,
        /// which a field initialiser cannot reach.
        /// </summary>
        private readonly TextBox txtAdresse, txtUtilisateur, txtMotPasse, txtDestinataire, txtTypeDocument, txtObjet, txtDocument;
        /// <summary>
        /// Kept and reused on each click; the PDF filter is listed first, so it is the one offered
        /// first.
        /// </summary>
        private readonly OpenFileDialog ofdDocument = new OpenFileDialog { Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Document à envoyer" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « TEDD ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionTEDD(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.TEDD, "ConcepteurActionTEDD", "Action TEDD",
                "Envoie un document à TEDD, qui le dépose pour un destinataire. Définissez l'adresse du service et le compte, l'identifiant TEDD du destinataire, le type et l'objet de l'envoi, et le document (un PDF en général) ; les champs peuvent contenir des variables.",
                "tbpTEDD", "TEDD")
        {
            this.txtAdresse = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtAdresse" };
            this.ttpAideContextuelle.SetToolTip(this.txtAdresse, "Adresse du service TEDD (une constante partagée peut la donner, par exemple {AdresseTEDD}).");
            this.ajouterLigne(this.lblAdresse, "Adresse du service :", this.txtAdresse, null, false);
            this.txtUtilisateur = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtUtilisateur" };
            // The user is optional: no check applies to it, so its row's label is not kept.
            this.ajouterLigne(new Label(), "Utilisateur :", this.txtUtilisateur, null, false);
            // The engine sends this one as typed: it takes no variable.
            this.txtMotPasse = new TextBox { UseSystemPasswordChar = true, Name = "txtMotPasse" };
            // The password is neither trimmed nor checked, and it may stay empty.
            this.ajouterLigne(new Label(), "Mot de passe :", this.txtMotPasse, null, false);
            this.txtDestinataire = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDestinataire" };
            this.ttpAideContextuelle.SetToolTip(this.txtDestinataire, "Identifiant du destinataire dans TEDD, par exemple {CodeClient}.");
            this.ajouterLigne(this.lblDestinataire, "Destinataire :", this.txtDestinataire, null, false);
            this.txtTypeDocument = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtTypeDocument" };
            this.ajouterLigne(new Label(), "Type de document :", this.txtTypeDocument, null, false);
            this.txtObjet = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtObjet" };
            this.ajouterLigne(new Label(), "Objet :", this.txtObjet, null, false);
            this.txtDocument = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDocument" };
            this.ttpAideContextuelle.SetToolTip(this.txtDocument, "Chemin d'accès complet du document à déposer, un PDF généré par une action précédente en général.");
            // Only a local: nothing but its Click handler refers to the button.
            Button btnParcourirDocument = new Button { Name = "btnParcourirDocument" };
            btnParcourirDocument.Click += new EventHandler(this.btnParcourirDocument_Click);
            this.ajouterLigne(this.lblDocument, "Document :", this.txtDocument, btnParcourirDocument, false);
            this.terminer();
        }

        /// <summary>
        /// Cancel leaves the field alone; OK replaces its whole text, variables included, with the
        /// chosen path.
        /// </summary>
        private void btnParcourirDocument_Click(object sender, EventArgs e)
        {
            if (this.ofdDocument.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDocument.Text = this.ofdDocument.FileName;
            }
        }

        /// <summary>
        /// Fills every control, the password included; the box only masks the password on screen.
        /// </summary>
        protected override void afficher(ActionTEDD action)
        {
            this.txtAdresse.Text = action.Adresse;
            this.txtUtilisateur.Text = action.Utilisateur;
            this.txtMotPasse.Text = action.MotPasse;
            this.txtDestinataire.Text = action.Destinataire;
            this.txtTypeDocument.Text = action.TypeDocument;
            this.txtObjet.Text = action.Objet;
            this.txtDocument.Text = action.Document;
        }

        protected override bool controlerSaisie()
        {
            // Spaces alone count as missing: the text boxes are trimmed before the checks.
            foreach (TextBox champ in new TextBox[] { this.txtAdresse, this.txtUtilisateur, this.txtDestinataire, this.txtTypeDocument, this.txtObjet, this.txtDocument })
            {
                // The trimmed text is written back into each box, so whatever reads the boxes
                // afterwards, ecrire included, gets trimmed text; the optional fields are trimmed
                // too.
                champ.Text = champ.Text.Trim();
            }
            // &= evaluates each check even after one fails, so all missing fields are reported in
            // one pass.
            bool validationOk = true;
            // The service name and a sample address go to controlerAdresse for its message.
            validationOk &= this.controlerAdresse(this.txtAdresse, this.lblAdresse, "TEDD", "http://serveur:8790/tedd");
            validationOk &= this.controler(this.txtDestinataire.Text != "", this.lblDestinataire,
                "La définition du destinataire est obligatoire.");
            validationOk &= this.controler(this.txtDocument.Text != "", this.lblDocument,
                "La définition du document à envoyer est obligatoire.");
            return validationOk;
        }

        /// <summary>
        /// Writes the same seven fields that afficher reads, so the two lists must change together.
        /// </summary>
        protected override void ecrire(ActionTEDD action)
        {
            action.Adresse = this.txtAdresse.Text;
            action.Utilisateur = this.txtUtilisateur.Text;
            action.MotPasse = this.txtMotPasse.Text;
            action.Destinataire = this.txtDestinataire.Text;
            action.TypeDocument = this.txtTypeDocument.Text;
            action.Objet = this.txtObjet.Text;
            action.Document = this.txtDocument.Text;
        }
    }
}
