/*
 * Sends one test e-mail through the SMTP server stored under "<temporaire>" in
 * Moteur.ServeursSMTP, from the sender to the recipient typed in the dialog. Both addresses must
 * be non-blank before anything is sent.
 */
#region Usings

using System;
using System.Windows.Forms;
using System.Net.Mail;

#endregion

namespace CALRITRA.Belraren.TAI
{
    public partial class TesterServeurMessagerie : Form
    {
        #region Constructeur

        public TesterServeurMessagerie()
        {
            InitializeComponent();
        }

        #endregion

        #region Evenements

        private void btnTester_Click(object sender, EventArgs e)
        {
            // Blank or all-space addresses stop here with a warning and nothing is sent.
            if (txtExpediteur.Text.Trim() == "" || txtDestinataire.Text.Trim() == "")
            {
                MessageBox.Show("Les adresses de l'expéditeur et du destinataire doivent être définies !",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Création, envoi e-mail, destruction :
                ServeurSMTP serveur = Moteur.ServeursSMTP["<temporaire>"];
                // The client comes from the server's settings and is disposed after the single
                // send; the success box appears only if Send returns.
                using (SmtpClient smtpClient = serveur.CreateSmtpClient())
                {
                    smtpClient.Send(txtExpediteur.Text, txtDestinataire.Text, "Valvavik T.A.I.", "Test des propriétés de connexion au serveur de messagerie <" + serveur.Nom + ">.");
                    MessageBox.Show("L'e-mail a été correctement envoyé.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exception)
            {
                // Any failure from the lookup, the client or the send is shown in the error
                // viewer.
                Partagees.MessageErreur.Afficher(exception);
            }
            finally 
            {
                // Restores the wait cursor whatever the outcome.
                Cursor.Current = Cursors.Default; 
            }
        }

        #endregion
    }
 }
