/*
 * Maintains the list of authorized client users held in Moteur.AuthorizedUsers. The form loads
 * that list when it opens, shows it in two columns, and adds or removes entries from the name and
 * account fields. Each change is saved at once with Moteur.SaveAuthroizedUsers. Every handler ends
 * by rebuilding the view from Moteur, so the list shows what the engine holds even after an error,
 * which MessageErreur reports instead of it being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Les utilisateurs autorisés des postes clients : la liste, l'ajout (saisi ou choisi dans
    /// l'annuaire avec ActiveDirectoryUserSearcher) et la suppression. Le nombre de postes
    /// utilisables reste celui de la licence (VerifyUsageRights).
    /// </summary>
    public class UtilisateursAutorises : Form
    {
        private ListView lvwUtilisateurs;
        private TextBox txtNom;
        private TextBox txtCompte;
        private Button btnRechercher;
        private Button btnAjouter;
        private Button btnSupprimer;
        private Button btnFermer;

        public UtilisateursAutorises()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A loading error is shown but does not stop the form; lister still runs and shows
        /// whatever Moteur.AuthorizedUsers then contains.
        /// </summary>
        private void UtilisateursAutorises_Load(object sender, EventArgs e)
        {
            try
            {
                Moteur.LoadAuthorizedUsers();
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
            lister();
        }

        private void lister()
        {
            // Rebuilds the view from scratch: column 0 holds the name and column 1 the Windows
            // account, an order that btnSupprimer_Click relies on.
            lvwUtilisateurs.Items.Clear();
            foreach (User utilisateur in Moteur.AuthorizedUsers.Values)
            {
                lvwUtilisateurs.Items.Add(new ListViewItem(new string[] { utilisateur.Name, utilisateur.WindowsAccount }));
            }
        }

        private void btnRechercher_Click(object sender, EventArgs e)
        {
            using (ActiveDirectoryUserSearcher f = new ActiveDirectoryUserSearcher())
            {
                // Only a confirmed choice fills the fields; nothing is added until Ajouter is
                // clicked.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    txtNom.Text = f.DisplayName;
                    txtCompte.Text = f.WindowsAccount;
                }
            }
        }

        private void btnAjouter_Click(object sender, EventArgs e)
        {
            string compte = txtCompte.Text.Trim();
            if (compte == "")
            {
                MessageBox.Show("Le compte Windows est obligatoire.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The duplicate check uses the trimmed account, the same value btnSupprimer_Click
            // later passes to Remove.
            if (Moteur.AuthorizedUsers.Exists(compte))
            {
                MessageBox.Show("Cet utilisateur est déjà autorisé.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // A blank name falls back to the account: a name of "  " with account " user1 "
                // gives a user named "user1" with account "user1".
                Moteur.AuthorizedUsers.Add(new User { Name = txtNom.Text.Trim() == "" ? compte : txtNom.Text.Trim(), WindowsAccount = compte });
                Moteur.SaveAuthroizedUsers();
                // The fields are cleared only after a successful save, so a failed add keeps the
                // typed values for another try.
                txtNom.Text = "";
                txtCompte.Text = "";
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
            lister();
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem element in lvwUtilisateurs.SelectedItems)
                {
                    // Each selected row is removed by the text of its account column; the save
                    // happens once, after all removals.
                    Moteur.AuthorizedUsers.Remove(element.SubItems[1].Text);
                }
                Moteur.SaveAuthroizedUsers();
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
            lister();
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.lvwUtilisateurs = new ListView();
            this.txtNom = new TextBox();
            this.txtCompte = new TextBox();
            this.btnRechercher = new Button();
            this.btnAjouter = new Button();
            this.btnSupprimer = new Button();
            this.btnFermer = new Button();

            this.lvwUtilisateurs.View = View.Details;
            this.lvwUtilisateurs.FullRowSelect = true;
            this.lvwUtilisateurs.Columns.Add("Nom", 220);
            this.lvwUtilisateurs.Columns.Add("Compte Windows", 180);
            this.lvwUtilisateurs.Location = new Point(12, 12);
            this.lvwUtilisateurs.Size = new Size(420, 240);
            this.lvwUtilisateurs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwUtilisateurs.Name = "lvwUtilisateurs";

            Label lblNom = new Label { Text = "Nom :", Location = new Point(12, 266), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.txtNom.Location = new Point(120, 262);
            this.txtNom.Size = new Size(200, 20);
            this.txtNom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label lblCompte = new Label { Text = "Compte Windows :", Location = new Point(12, 294), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.txtCompte.Location = new Point(120, 290);
            this.txtCompte.Size = new Size(200, 20);
            this.txtCompte.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            this.btnRechercher.Text = "Rechercher...";
            this.btnRechercher.Location = new Point(330, 260);
            this.btnRechercher.Size = new Size(102, 24);
            this.btnRechercher.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRechercher.Click += new EventHandler(this.btnRechercher_Click);
            this.btnAjouter.Text = "Ajouter";
            this.btnAjouter.Location = new Point(330, 288);
            this.btnAjouter.Size = new Size(102, 24);
            this.btnAjouter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAjouter.Click += new EventHandler(this.btnAjouter_Click);
            this.btnSupprimer.Text = "Supprimer";
            this.btnSupprimer.Location = new Point(12, 326);
            this.btnSupprimer.Size = new Size(102, 26);
            this.btnSupprimer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSupprimer.Click += new EventHandler(this.btnSupprimer_Click);
            this.btnFermer.Text = "Fermer";
            this.btnFermer.DialogResult = DialogResult.Cancel;
            this.btnFermer.Location = new Point(330, 326);
            this.btnFermer.Size = new Size(102, 26);
            this.btnFermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.ClientSize = new Size(444, 364);
            this.Controls.AddRange(new Control[] { this.lvwUtilisateurs, lblNom, this.txtNom, lblCompte, this.txtCompte, this.btnRechercher, this.btnAjouter, this.btnSupprimer, this.btnFermer });
            this.CancelButton = this.btnFermer;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "UtilisateursAutorises";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Utilisateurs autorisés";
            this.Load += new EventHandler(this.UtilisateursAutorises_Load);
        }

        #endregion
    }
}
