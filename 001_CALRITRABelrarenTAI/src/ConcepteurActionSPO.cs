/*
 * Edits one ActionSPO step as a ConcepteurEtape. The constructor builds one labelled row per field
 * through ajouterLigne, then calls terminer. afficher copies the action's fields into the
 * controls, controlerSaisie trims and checks them, and ecrire copies them back onto the action.
 * afficher and ecrire handle the same nine fields, so a new field needs a row, a line in each of
 * them and, if it is required, a check. The address, client identifier, site, library and document
 * must be non-empty after trimming, and the client secret must be non-empty as typed; the folder,
 * the uploaded file name and the replace box are optional.
 */
using System;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.Concepteur;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Cette classe représente la fenêtre de paramétrage d'une action « SharePoint Online /
    /// OneDrive » : un document est déposé dans un dossier d'une bibliothèque de documents.
    /// </summary>
    public class ConcepteurActionSPO : ConcepteurEtape<ActionSPO>
    {
        /// <summary>
        /// Only rows that a check can report get a named label field, because controler and
        /// controlerAdresse are handed the label of the field that failed; the optional rows get a
        /// fresh Label instead.
        /// </summary>
        private readonly Label lblAdresse = new Label(), lblIdentifiantClient = new Label(), lblSecretClient = new Label(),
            lblSite = new Label(), lblBibliotheque = new Label(), lblDocument = new Label();
        /// <summary>
        /// These are created in the constructor rather than here because they take the inherited
        /// cmsVariables menu, and a field initialiser cannot refer to the instance.
        /// </summary>
        private readonly TextBox txtAdresse, txtIdentifiantClient, txtSecretClient, txtSite, txtBibliotheque, txtDossier, txtDocument, txtNomFichier;
        /// <summary>
        /// Stored as a plain bool on the action, so this choice takes no variables.
        /// </summary>
        private readonly CheckBox chkRemplacer = new CheckBox
        {
            AutoSize = true, Name = "chkRemplacer", Text = "Remplacer le fichier s'il existe déjà (sinon l'action échoue)", UseVisualStyleBackColor = true
        };
        /// <summary>
        /// One dialog is kept for the window's whole life and reused on each click; the PDF filter
        /// is listed first, so it is the one offered at first.
        /// </summary>
        private readonly OpenFileDialog ofdDocument = new OpenFileDialog { Filter = "Documents PDF (*.pdf)|*.pdf|Tous les fichiers (*.*)|*.*", Title = "Document à envoyer" };

        /// <summary>
        /// Constructeur standard utilisé lors de la création ou de la modification d'une action
        /// « SharePoint Online / OneDrive ».
        /// </summary>
        /// <param name="procedure">Procédure de traitement associée à l'action.</param>
        /// <param name="numero">Numéro de l'action dans la procédure de traitement (-1 : création).</param>
        public ConcepteurActionSPO(ProcedureTraitement procedure, int numero)
            : base(procedure, numero, NatureAction.SPO, "ConcepteurActionSPO", "Action SharePoint Online / OneDrive",
                "Dépose un document dans un dossier d'une bibliothèque de documents SharePoint Online ou OneDrive, au nom de l'application enregistrée (identifiant et secret du client). Les champs, sauf le secret, peuvent contenir des variables.",
                "tbpSPO", "SharePoint / OneDrive")
        {
            this.txtAdresse = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtAdresse" };
            this.ttpAideContextuelle.SetToolTip(this.txtAdresse, "Adresse du service SharePoint Online / OneDrive (une constante partagée peut la donner, par exemple {AdresseSPO}).");
            this.ajouterLigne(this.lblAdresse, "Adresse du service :", this.txtAdresse, null, false);
            this.txtIdentifiantClient = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtIdentifiantClient" };
            this.ajouterLigne(this.lblIdentifiantClient, "Identifiant du client :", this.txtIdentifiantClient, null, false);
            // The engine sends this one as typed: it takes no variable.
            this.txtSecretClient = new TextBox { UseSystemPasswordChar = true, Name = "txtSecretClient" };
            this.ajouterLigne(this.lblSecretClient, "Secret du client :", this.txtSecretClient, null, false);
            this.txtSite = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtSite" };
            this.ttpAideContextuelle.SetToolTip(this.txtSite, "Site SharePoint (sites/Factures) ou espace OneDrive (personal/jdupont).");
            this.ajouterLigne(this.lblSite, "Site :", this.txtSite, null, false);
            this.txtBibliotheque = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtBibliotheque" };
            this.ttpAideContextuelle.SetToolTip(this.txtBibliotheque, "Bibliothèque de documents, par exemple Documents partages.");
            this.ajouterLigne(this.lblBibliotheque, "Bibliothèque :", this.txtBibliotheque, null, false);
            this.txtDossier = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDossier" };
            this.ttpAideContextuelle.SetToolTip(this.txtDossier, "Dossier dans la bibliothèque, « / » entre les niveaux ; vide : sa racine.");
            // Left empty, the folder means the library's root, so no check applies and the row
            // gets a throwaway label.
            this.ajouterLigne(new Label(), "Dossier :", this.txtDossier, null, false);
            this.txtDocument = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtDocument" };
            this.ttpAideContextuelle.SetToolTip(this.txtDocument, "Chemin d'accès complet du document à déposer, un PDF généré par une action précédente en général.");
            // Only a local: the button is reached through its Click handler, and nothing else
            // refers to it.
            Button btnParcourirDocument = new Button { Name = "btnParcourirDocument" };
            btnParcourirDocument.Click += new EventHandler(this.btnParcourirDocument_Click);
            this.ajouterLigne(this.lblDocument, "Document :", this.txtDocument, btnParcourirDocument, false);
            this.txtNomFichier = new TextBox { ContextMenuStrip = this.cmsVariables, Name = "txtNomFichier" };
            this.ttpAideContextuelle.SetToolTip(this.txtNomFichier, "Nom du fichier déposé ; vide : celui du document.");
            this.ajouterLigne(new Label(), "Nom du fichier déposé :", this.txtNomFichier, null, false);
            // No label or caption is given, because the checkbox carries its own text.
            this.ajouterLigne(null, null, this.chkRemplacer, null, false);
            this.terminer();
        }

        /// <summary>
        /// On Cancel the field is left as it was; on OK the chosen path replaces the whole text,
        /// variables included.
        /// </summary>
        private void btnParcourirDocument_Click(object sender, EventArgs e)
        {
            if (this.ofdDocument.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDocument.Text = this.ofdDocument.FileName;
            }
        }

        /// <summary>
        /// Fills every control from the action, the secret included; UseSystemPasswordChar only
        /// masks the secret on screen.
        /// </summary>
        protected override void afficher(ActionSPO action)
        {
            this.txtAdresse.Text = action.Adresse;
            this.txtIdentifiantClient.Text = action.IdentifiantClient;
            this.txtSecretClient.Text = action.SecretClient;
            this.txtSite.Text = action.Site;
            this.txtBibliotheque.Text = action.Bibliotheque;
            this.txtDossier.Text = action.Dossier;
            this.txtDocument.Text = action.Document;
            this.txtNomFichier.Text = action.NomFichier;
            this.chkRemplacer.Checked = action.Remplacer;
        }

        protected override bool controlerSaisie()
        {
            // Spaces alone count as missing: the text boxes are trimmed before the checks.
            foreach (TextBox champ in new TextBox[] { this.txtAdresse, this.txtIdentifiantClient, this.txtSite, this.txtBibliotheque, this.txtDossier, this.txtDocument, this.txtNomFichier })
            {
                // The trimmed text is written back into each box, so what the user sees and what
                // ecrire reads afterwards is trimmed. The folder and the file name are trimmed
                // too, although no check applies to them.
                champ.Text = champ.Text.Trim();
            }
            // &= evaluates every check even after one fails, so each wrong field is reported in
            // the same pass.
            bool validationOk = true;
            // The service name and a sample address are passed to controlerAdresse for its
            // message.
            validationOk &= this.controlerAdresse(this.txtAdresse, this.lblAdresse, "SharePoint Online / OneDrive", "http://serveur:8790/spo");
            validationOk &= this.controler(this.txtIdentifiantClient.Text != "", this.lblIdentifiantClient,
                "La définition de l'identifiant du client est obligatoire.");
            // The secret is left out of the trimming, so a secret made only of spaces passes this
            // check and is kept as typed.
            validationOk &= this.controler(this.txtSecretClient.Text != "", this.lblSecretClient,
                "La définition du secret du client est obligatoire.");
            validationOk &= this.controler(this.txtSite.Text != "", this.lblSite,
                "La définition du site ou de l'espace OneDrive est obligatoire.");
            validationOk &= this.controler(this.txtBibliotheque.Text != "", this.lblBibliotheque,
                "La définition de la bibliothèque de documents est obligatoire.");
            validationOk &= this.controler(this.txtDocument.Text != "", this.lblDocument,
                "La définition du document à envoyer est obligatoire.");
            return validationOk;
        }

        /// <summary>
        /// Writes back the same nine fields that afficher reads, so the two methods must change
        /// together.
        /// </summary>
        protected override void ecrire(ActionSPO action)
        {
            action.Adresse = this.txtAdresse.Text;
            action.IdentifiantClient = this.txtIdentifiantClient.Text;
            action.SecretClient = this.txtSecretClient.Text;
            action.Site = this.txtSite.Text;
            action.Bibliotheque = this.txtBibliotheque.Text;
            action.Dossier = this.txtDossier.Text;
            action.Document = this.txtDocument.Text;
            action.NomFichier = this.txtNomFichier.Text;
            action.Remplacer = this.chkRemplacer.Checked;
        }
    }
}
