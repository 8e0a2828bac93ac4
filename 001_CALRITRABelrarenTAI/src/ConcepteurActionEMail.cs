/*
 * Edits one e-mail sending action of a processing procedure in a modal form. The constructor fills
 * the importance and encoding lists, then either loads an existing action from the procedure's
 * action list or sets defaults for a new one. The user works through the address, message,
 * attachment and other tabs. The form opens the server-list dialog to pick a mail server and
 * enables fields to match the chosen sender type. On Valider, required fields are checked, and
 * only then is the action created if needed and every control copied into it; the caller reads the
 * result through Action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Fenêtre de conception d'une action d'envoi de message électronique.
    /// </summary>
    public partial class ConcepteurActionEMail : Form
    {
        /// <summary>
        /// Procedure the action belongs to; it supplies the existing actions, creates new ones, and
        /// feeds the condition grid and the variables menu.
        /// </summary>
        private ProcedureTraitement procedure = null;
        /// <summary>
        /// Null while a new action is being designed until Valider passes its checks; otherwise the
        /// existing action, which is updated in place.
        /// </summary>
        private ProceduresTraitement.ActionEMail action = null;
        #region *** Constructeur ***
        /// <summary>
        /// Le constructeur à partir de la procédure de traitement.
        /// </summary>
        /// <param name="procedure">La procédure de traitement.</param>
        /// <param name="numero">numéro de l'étape</param>
        public ConcepteurActionEMail(ProcedureTraitement procedure, int numero)
        {
            this.InitializeComponent();

            // Items are listed High, Low, Normal, so a list index does not match a MailPriority
            // value; selection always goes by Value through Toolbox.SelectValue.
            List<ComboBoxItem> values = new List<ComboBoxItem>()
            { new ComboBoxItem((int)MailPriority.High, "Haute", false)
            , new ComboBoxItem((int)MailPriority.Low, "Faible", false)
            , new ComboBoxItem((int)MailPriority.Normal, "Normale", false)
            };

            this.cboImportance.DataSource = values;
            this.cboImportance.DisplayMember = "Text";
            this.cboImportance.ValueMember = "Value";

            // Clears the default selection that binding gives the first item, so nothing is picked
            // until a value is chosen below.
            this.cboImportance.SelectedIndex = -1;

            // Remplissage de la combo des encodages. Mono fills a bound combo only once it has a
            // binding context, which a form not yet shown lacks: it is given the form's, and it is
            // bound to the table itself.
            this.cboEncodage.BindingContext = this.BindingContext;
            // One row per encoding known to the runtime: the code page as an int, and a label such
            // as "1252 : " followed by the name and the display name.
            foreach (var encodingInfo in System.Text.Encoding.GetEncodings())
            {
                var libelle = encodingInfo.CodePage.ToString() + " : " + encodingInfo.Name + " / " + encodingInfo.DisplayName;
                this.dttEncodage.Rows.Add(new object[] { encodingInfo.CodePage, libelle });
                if (encodingInfo.CodePage == 1252)
                {
                    this.cboEncodage.SelectedIndex = this.dttEncodage.Rows.Count - 1;
                }
            }
            // Mono drops that selection as the next rows join the bound table: it is made again.
            this.cboEncodage.SelectedValue = 1252;

            this.procedure = procedure;

            if (numero > -1)
            {
                this.action = (ActionEMail)this.procedure.Actions[numero];

                // ToString("d") gives the enum's numeric value as decimal text, which is parsed
                // back into a list index, so the items of each combo must stay in the enum's
                // numeric order. Setting the index raises SelectedIndexChanged, which enables the
                // fields for that sender type.
                this.cboSenderType.SelectedIndex = int.Parse(this.action.SenderType.ToString("d"));
                this.cboOutlookOption.SelectedIndex = int.Parse(this.action.OutlookOption.ToString("d"));

                this.txtNomServeur.Text = this.action.NomServeur;
                this.txtExpediteur.Text = this.action.Expediteur;
                this.txtDestinataire.Text = this.action.Destinataire;
                this.txtCC.Text = this.action.CC;
                this.txtCCC.Text = this.action.CCC;
                Toolbox.SelectValue(this.cboImportance, (int)this.action.Importance);
                this.chkAccuseReception.Checked = this.action.AccuseReception;
                this.chkConfirmationLecture.Checked = this.action.ConfirmationLecture;
                this.chkNotifierAdressesIncorrectes.Checked = this.action.NotifierAdressesIncorrectes;

                this.txtObjet.Text = this.action.Objet;
                this.txtMessage.Text = this.action.Message;
                try
                {
                    // Any exception while selecting the stored code page is ignored; if no
                    // encoding ends up selected, Valider's encoding check reports it.
                    this.cboEncodage.SelectedValue = this.action.Encodage;
                }
                catch
                {
                    // Ne rien faire si la valeur n'existe pas
                }
                this.chkHTML.Checked = this.action.TypeContenu == EMailTypeContenu.HTML;

                // Splitting on the two characters separately turns "a\r\nb" into "a", "", "b"; the
                // empty pieces are skipped here. This reverses the join done in btnValider_Click.
                foreach (string fichier in this.action.FichiersJoints.Split("\r\n".ToCharArray()))
                {
                    if (fichier != "") this.lstFichiers.Items.Add(fichier);
                }
                if (this.lstFichiers.Items.Count > 0) this.lstFichiers.SelectedIndex = 0;

                this.txtDescription.Text = this.action.Description;
                // The grid gets the procedure in both modes, but existing conditions only when an
                // action is being edited.
                this.grilleConditions.Procedure = this.procedure;
                this.grilleConditions.Conditions = this.action.Conditions;

                // Same enum-to-index mapping: item 0 stops the procedure, item 1 continues with
                // the next action.
                this.cboHandlingError.SelectedIndex = short.Parse(this.action.HandlingError.ToString("d"));
                this.Text = "Modification";
            }
            else
            {
                // Defaults for a new action: the first sender type, the OpenCreate option and
                // DoNotExecute error handling, each turned into a list index the same way as
                // above.
                this.cboSenderType.SelectedIndex = int.Parse(EmailSenderType.SmtpServer.ToString("d"));
                this.cboOutlookOption.SelectedIndex = int.Parse(EmailOutlookOption.OpenCreate.ToString("d"));

                // A new action starts at normal priority.
                Toolbox.SelectValue(this.cboImportance, (int)MailPriority.Normal);
                this.grilleConditions.Procedure = this.procedure;

                this.cboHandlingError.SelectedIndex = short.Parse(HandlingActionError.DoNotExecute.ToString("d"));
                this.Text = "Création";
            }

            // The variables menu is built from the procedure after the fields are filled; it is
            // the menu attached to the address, subject, body and file text boxes.
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
            ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);

        }
        #endregion
        #region *** Propriétés ***
        /// <summary>
        /// L'action définie par l'utilisateur.
        /// </summary>
        public ProceduresTraitement.ActionEMail Action
        {
            // Stays null after a cancelled creation, so callers read it only after the form
            // returns DialogResult.OK.
            get
            {
                return this.action;
            }
        }
        #endregion
        #region *** EvenementsFormulaire ***
        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            // Restores the user settings saved under the form's Name; FormClosing saves them under
            // the same key, so both must keep using Name.
            new CALRITRA.IU.ContexteUtilisateur(this.Name).Restaurer(this);
        }

        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            (new CALRITRA.IU.ContexteUtilisateur(this.Name)).Sauver(this);
        }
        #endregion
        #region *** EvenementsGUI ***
        /// <summary>
        /// Trims the text fields, checks them in two stages, and writes the action only when
        /// everything passes. Each failing label turns red with an error tooltip, and each passing
        /// one is reset so earlier errors clear. Setting DialogResult to OK closes the modal form;
        /// an early return keeps it open.
        /// </summary>
        private void btnValider_Click(object sender, EventArgs e)
        {
            bool blnOK = true;

            this.txtExpediteur.Text = this.txtExpediteur.Text.Trim();
            this.txtDestinataire.Text = this.txtDestinataire.Text.Trim();
            this.txtCC.Text = this.txtCC.Text.Trim();
            this.txtCCC.Text = this.txtCCC.Text.Trim();
            this.txtObjet.Text = this.txtObjet.Text.Trim();


            // The server is required only for sender type 0. Its text box is read-only, so it can
            // be filled only through btnParcourirServeur.
            if (this.txtNomServeur.Text == "" && this.cboSenderType.SelectedIndex == 0)
            {
                this.lblNomServeur.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblNomServeur, "L'identifiaction du serveur de messagerie est obligatoire.");
                this.tbpAdresses.Select();
                blnOK = false;
            }
            else
            {
                this.lblNomServeur.ForeColor = SystemColors.ControlText;
                this.ttpErreur.SetToolTip(this.lblNomServeur, "");
            }

            if (this.txtExpediteur.Text == "")
            {
                this.lblExpediteur.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblExpediteur, "L'adresse de l'expéditeur est obligatoire.");
                this.tbpAdresses.Select();
                blnOK = false;
            }
            else
            {
                this.lblExpediteur.ForeColor = SystemColors.ControlText;
                this.ttpErreur.SetToolTip(this.lblExpediteur, "");
            }

            if (this.txtDestinataire.Text == "")
            {
                this.lblDestinataire.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblDestinataire, "Une adresse de destinataire est obligatoire.");
                this.tbpAdresses.Select();
                blnOK = false;
            }
            else
            {
                this.lblDestinataire.ForeColor = SystemColors.ControlText;
                this.ttpErreur.SetToolTip(this.lblDestinataire, "");
            }

            // Address errors stop here, so an encoding error is shown only once the address fields
            // are valid.
            if (!blnOK)
            {
                System.Console.Beep();
                return;
            }

            if (this.cboEncodage.Text == "")
            {
                this.lblEncodage.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip(this.lblEncodage, "La définition du codage de caractères est obligatoire.");
                this.tbpMessage.Select();
                blnOK = false;
            }
            else
            {
                this.lblEncodage.ForeColor = SystemColors.ControlText;
                this.ttpErreur.SetToolTip(this.lblEncodage, "");
            }

            if (!blnOK)
            {
                System.Console.Beep();
                return;
            }

            // A new action is created only after every check passes, so a form cancelled during
            // creation leaves action null.
            if (this.action == null) this.action = (ProceduresTraitement.ActionEMail)this.procedure.CreerAction(NatureAction.EMail);

            // Enum.ToObject reverses the constructor's mapping: the list index becomes the enum
            // value with that number.
            this.action.SenderType = (EmailSenderType)Enum.ToObject(typeof(EmailSenderType), this.cboSenderType.SelectedIndex);
            this.action.OutlookOption = (EmailOutlookOption)Enum.ToObject(typeof(EmailOutlookOption), this.cboOutlookOption.SelectedIndex);

            this.action.NomServeur = this.txtNomServeur.Text;
            this.action.Expediteur = this.txtExpediteur.Text;
            this.action.Destinataire = this.txtDestinataire.Text;
            this.action.CC = this.txtCC.Text;
            this.action.CCC = this.txtCCC.Text;
            // SelectedValue is the Value of the chosen ComboBoxItem, which holds the MailPriority
            // as an int.
            this.action.Importance = (MailPriority)Enum.ToObject(typeof(MailPriority), this.cboImportance.SelectedValue);
            this.action.AccuseReception = this.chkAccuseReception.Checked;
            this.action.ConfirmationLecture = this.chkConfirmationLecture.Checked;
            this.action.NotifierAdressesIncorrectes = this.chkNotifierAdressesIncorrectes.Checked;
            this.action.Objet = this.txtObjet.Text;
            this.action.Message = this.txtMessage.Text;
            this.action.TypeContenu = this.chkHTML.Checked ? EMailTypeContenu.HTML : EMailTypeContenu.Brut;
            // The cast holds because the bound column pageCode is typed int.
            this.action.Encodage = (int)this.cboEncodage.SelectedValue;
            this.action.FichiersJoints = "";
            // Every file after the first is preceded by "\r\n": the files "a" and "b" give
            // "a\r\nb", which the constructor splits back into two entries.
            int i = 0;
            foreach (string fichier in this.lstFichiers.Items)
            {
                this.action.FichiersJoints += (i++ > 0 ? "\r\n" : "") + fichier;
            }
            this.action.Description = this.txtDescription.Text;
            this.action.Conditions = this.grilleConditions.ObtenirConditions();

            this.action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), this.cboHandlingError.SelectedIndex);

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only fills the text box; the path joins the list when Ajouter is clicked.
        /// </summary>
        private void btnParcourirFichier_Click(object sender, EventArgs e)
        {
            if (this.ofd.ShowDialog() == DialogResult.OK)
            {
                this.txtFichier.Text = this.ofd.FileName;
            }
        }

        private void btnAjouterFichier_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtFichier.Text))
            {
                // Items.Add returns the new item's index, which selects the item just added.
                this.lstFichiers.SelectedIndex = this.lstFichiers.Items.Add(this.txtFichier.Text.Trim());
                this.txtFichier.Text = "";
                this.txtFichier.Focus();
            }
        }

        private void btnSupprimerFichier_Click(object sender, EventArgs e)
        {
            // Needs a selected item and a Yes answer; the No button is the default, so pressing
            // Enter keeps the file.
            if (this.lstFichiers.SelectedItem != null && MessageBox.Show("Confirmez-vous la suppression de <" + (string)this.lstFichiers.SelectedItem + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.lstFichiers.Items.RemoveAt(this.lstFichiers.SelectedIndex);
                // Selection returns to the first file, not to the neighbour of the one removed.
                if (this.lstFichiers.Items.Count > 0) this.lstFichiers.SelectedIndex = 0;
                this.txtFichier.Focus();
            }
        }

        /// <summary>
        /// The dialog is created with true; the chosen server name is copied only on OK, and the
        /// dialog is closed and disposed whatever the result.
        /// </summary>
        private void btnParcourirServeur_Click(object sender, EventArgs e)
        {
            ServeursMessagerie fenServeursMessagerie = new ServeursMessagerie(true);
            if (fenServeursMessagerie.ShowDialog() == DialogResult.OK)
            {
                this.txtNomServeur.Text = fenServeursMessagerie.NomServeurMessagerie;
            }
            fenServeursMessagerie.Close();
            fenServeursMessagerie.Dispose();
        }

        #endregion

        /// <summary>
        /// Index 0 enables the server fields and the bad-address notice, index 1 enables only the
        /// send option, and index 2 disables both groups. Index -1 matches no case and changes
        /// nothing.
        /// </summary>
        private void cboSenderType_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (this.cboSenderType.SelectedIndex)
            {
                case 0: //Smtp Server
                    this.lblOutlookOption.Enabled = false;
                    this.cboOutlookOption.Enabled = false;

                    this.lblNomServeur.Enabled = true;
                    this.txtNomServeur.Enabled = true;
                    this.btnParcourirServeur.Enabled = true;
                    this.chkNotifierAdressesIncorrectes.Enabled = true;
                    break;
                case 1: //Outlook For Office
                    this.lblOutlookOption.Enabled = true;
                    this.cboOutlookOption.Enabled = true;

                    this.lblNomServeur.Enabled = false;
                    this.txtNomServeur.Enabled = false;
                    this.btnParcourirServeur.Enabled = false;
                    this.chkNotifierAdressesIncorrectes.Enabled = false;
                    break;
                case 2: //Client messagerie
                    this.lblOutlookOption.Enabled = false;
                    this.cboOutlookOption.Enabled = false;

                    this.lblNomServeur.Enabled = false;
                    this.txtNomServeur.Enabled = false;
                    this.btnParcourirServeur.Enabled = false;
                    this.chkNotifierAdressesIncorrectes.Enabled = false;
                    break;
            }
        }
    }
}
