/*
 * Main configuration window: it loads the server parameters through Moteur, shows them in a
 * left-hand panel and writes them back on Enregistrer, then sends custom commands to two Windows
 * services so they pick up the change. Outside installation mode it also hosts four docked MDI
 * child pages, switched through the Affichage menu, and opens modal dialogs from the Configuration
 * menu; most of these dialogs are followed by a service notification. Moteur is the shared state:
 * the panel reads from it, the save writes into it, and commander reads its saved machine name, so
 * values must be stored before the services are notified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.UI;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// La fenêtre principale (MDI) de la configuration du serveur : les paramètres du serveur à
    /// gauche, les pages (travaux en erreur, travaux modèles, journaux d'événements, procédures) en
    /// fenêtres filles, et les menus des serveurs FTP, des serveurs de messagerie, des sources de données,
    /// des utilisateurs autorisés et de l'à propos.
    /// </summary>
    public class ConfigurationServeur : Form
    {
        /// <summary>
        /// Names of the two Windows services that commander addresses on the machine in
        /// Moteur.NomMachineServeur; the first receives only 129, the second both 129 and 130.
        /// </summary>
        private const string serviceServeur = "ValvavikTAI-ServerService";
        private const string serviceTraitement = "ValvavikTAI-ST";

        private readonly bool modeInstallation;
        private readonly List<Form> pages = new List<Form>();

        private MenuStrip mnsPrincipal;
        private Panel pnlParametres;
        private TextBox txtDossier;
        private TextBox txtNomMachineServeur;
        private NumericUpDown nudTailleDossierTemporaire;
        private ComboBox cboServeurSMTPAlertes;
        private TextBox txtExpediteurAlertes;
        private TextBox txtDestinatairesAlertes;
        private TextBox txtSecurityContextAccount;
        private TextBox txtSecurityContextPassword;
        private ComboBox cboActualPrinting;
        private Button btnEnregistrer;
        private StatusStrip sstEtat;
        private ToolStripStatusLabel tslEtat;

        /// <param name="modeInstallation">Vrai pour la première installation : l'enregistrement
        /// crée le dossier de travail et ses sous-dossiers.</param>
        public ConfigurationServeur(bool modeInstallation)
        {
            // Must be set before InitializeComponent, which reads it to title the panel and to
            // disable the Affichage and Configuration menus.
            this.modeInstallation = modeInstallation;
            InitializeComponent();
        }

        #region Méthodes événementielles

        private void ConfigurationServeur_Load(object sender, EventArgs e)
        {
            try
            {
                // Installation calls only Moteur.ChargerParametres; a normal start calls
                // Moteur.Initialiser instead. A failure of either is reported and the load goes
                // on.
                if (modeInstallation)
                {
                    Moteur.ChargerParametres();
                }
                else
                {
                    Moteur.Initialiser();
                }
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
            // Runs even after a load failure, so the panel shows whatever values Moteur holds at
            // that point.
            afficherParametres();

            // The pages are created and shown once here; each lists its content when it is
            // activated again, that is when the user goes to it (the first one when the window
            // is shown). They fill the MDI area by docking.
            if (!modeInstallation)
            {
                pages.Add(new DossierErreurs());
                pages.Add(new DossierModeles());
                pages.Add(new JournauxEvenements());
                pages.Add(new Procedures());
                foreach (Form page in pages)
                {
                    page.MdiParent = this;
                    page.Dock = DockStyle.Fill;
                    page.Show();
                }
            }
        }

        private void ConfigurationServeur_Shown(object sender, EventArgs e)
        {
            // pages[0] is the DossierErreurs page, so the errored jobs are shown first; in
            // installation mode the list is empty and no page is shown.
            if (pages.Count > 0)
            {
                afficherPage(pages[0]);
            }
        }

        /// <summary>
        /// Montre la seule page demandée et l'active, ce qui liste son contenu. Mono ne lève
        /// Activated pour une fenêtre fille qu'à son premier affichage : il est alors levé ici.
        /// </summary>
        private void afficherPage(Form page)
        {
            foreach (Form autre in pages)
            {
                autre.Hide();
            }
            bool activee = false;
            // The handler is attached only around Show, so activee tells whether Show itself
            // raised Activated; a later activation does not count.
            EventHandler activation = (o, a) => activee = true;
            page.Activated += activation;
            page.Show();
            page.Activated -= activation;
            if (!activee)
            {
                // Form.OnActivated is protected, hence the reflection; calling it raises Activated
                // so the page's own handlers list its content.
                typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { EventArgs.Empty });
            }
        }

        private void mnuPage_Click(object sender, EventArgs e)
        {
            // The Tag holds the page type set in InitializeComponent, and the match is on the
            // exact type.
            Type type = (Type)((ToolStripMenuItem)sender).Tag;
            foreach (Form page in pages)
            {
                if (page.GetType() == type)
                {
                    afficherPage(page);
                }
            }
        }

        private void mnuServeursFTP_Click(object sender, EventArgs e)
        {
            using (ServeursFTP f = new ServeursFTP(false))
            {
                f.ShowDialog();
            }
            ActualiserServices();
        }

        private void mnuServeursMessagerie_Click(object sender, EventArgs e)
        {
            using (ServeursMessagerie f = new ServeursMessagerie(false))
            {
                f.ShowDialog();
            }
            // The SMTP list is rebuilt so added or renamed servers appear; the selection is taken
            // back from the saved Moteur.NomServeurSMTPAlertes, so an unsaved choice in the combo
            // is lost.
            afficherServeursSMTP();
            ActualiserServices();
        }

        private void mnuSourcesDonnees_Click(object sender, EventArgs e)
        {
            using (SourcesDonnees f = new SourcesDonnees(false))
            {
                f.ShowDialog();
            }
            ActualiserServices();
        }

        private void mnuUtilisateurs_Click(object sender, EventArgs e)
        {
            using (UtilisateursAutorises f = new UtilisateursAutorises())
            {
                f.ShowDialog();
            }
        }

        private void mnuAPropos_Click(object sender, EventArgs e)
        {
            using (FormAbout f = new FormAbout())
            {
                f.ShowDialog();
            }
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only folder is refused before anything is written to Moteur.
            if (txtDossier.Text.Trim() == "")
            {
                MessageBox.Show("Le dossier de travail est obligatoire.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Moteur.Dossier = txtDossier.Text.Trim();
                // A blank machine name is stored as ".", which ServiceController takes as the
                // local machine.
                Moteur.NomMachineServeur = txtNomMachineServeur.Text.Trim() == "" ? "." : txtNomMachineServeur.Text.Trim();
                Moteur.TailleDossierTemporaire = (int)nudTailleDossierTemporaire.Value;
                Moteur.NomServeurSMTPAlertes = cboServeurSMTPAlertes.Text;
                Moteur.ExpediteurAlertes = txtExpediteurAlertes.Text.Trim();
                Moteur.DestinatairesAlertes = txtDestinatairesAlertes.Text.Trim();
                Moteur.SecurityContextAccount = txtSecurityContextAccount.Text.Trim();
                Moteur.SecurityContextPassword = txtSecurityContextPassword.Text;
                // Relies on the combo items' order matching the enum's numeric values: index 0,
                // "Imprimer", casts to value 0.
                Moteur.ActualPrinting = (ActualPrintingMode)cboActualPrinting.SelectedIndex;
                if (modeInstallation)
                {
                    // The subfolders are created before the save. If this throws, the values
                    // already assigned to Moteur stay in memory but are not saved.
                    foreach (string dossier in Moteur.SousDossiers)
                    {
                        Directory.CreateDirectory(dossier);
                    }
                }
                Moteur.SauverParametres();
                tslEtat.Text = "Paramètres enregistrés.";
                // Runs after the save, so commander uses the machine name just stored.
                ActualiserServices();
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
        }

        #endregion

        #region Méthodes privées

        private void afficherParametres()
        {
            txtDossier.Text = Moteur.Dossier;
            txtNomMachineServeur.Text = Moteur.NomMachineServeur;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored size is clamped:
            // with Minimum 0 and Maximum 100000, 250000 shows as 100000 and -5 as 0.
            nudTailleDossierTemporaire.Value = Math.Max(nudTailleDossierTemporaire.Minimum, Math.Min(nudTailleDossierTemporaire.Maximum, Moteur.TailleDossierTemporaire));
            afficherServeursSMTP();
            txtExpediteurAlertes.Text = Moteur.ExpediteurAlertes;
            txtDestinatairesAlertes.Text = Moteur.DestinatairesAlertes;
            txtSecurityContextAccount.Text = Moteur.SecurityContextAccount;
            txtSecurityContextPassword.Text = Moteur.SecurityContextPassword;
            cboActualPrinting.SelectedIndex = (int)Moteur.ActualPrinting;
        }

        private void afficherServeursSMTP()
        {
            // The leading empty entry lets the user pick no alert server; saving it stores "".
            cboServeurSMTPAlertes.Items.Clear();
            cboServeurSMTPAlertes.Items.Add("");
            foreach (string nom in Moteur.ServeursSMTP.Keys)
            {
                cboServeurSMTPAlertes.Items.Add(nom);
            }
            cboServeurSMTPAlertes.Text = Moteur.NomServeurSMTPAlertes;
        }

        /// <summary>Envoie une commande aux services ; vrai si elle est partie.</summary>
        private bool commander(string service, int commande)
        {
            try
            {
                using (ServiceController controleur = new ServiceController(service, Moteur.NomMachineServeur))
                {
                    controleur.ExecuteCommand(commande);
                }
                return true;
            }
            catch (Exception exception)
            {
                tslEtat.Text = "Le service " + service + " n'a pas pu être averti : " + exception.Message;
                return false;
            }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Avertit les services que la configuration a changé : 129 aux deux services, puis 130
        /// au service de traitement pour qu'il la recharge à son passage suivant.
        /// </summary>
        public void ActualiserServices()
        {
            // The single & evaluates both 129 calls even if the first fails, and the && sends 130
            // only if both succeeded. For example, if the server service is unreachable, false &
            // true is false, 130 is skipped and the status bar keeps that service's error.
            if (commander(serviceServeur, 129) & commander(serviceTraitement, 129) && commander(serviceTraitement, 130))
            {
                tslEtat.Text = "Les services ont été avertis.";
            }
        }

        /// <summary>Demande un passage au service de traitement (130).</summary>
        public void CommanderExecutionST()
        {
            if (commander(serviceTraitement, 130))
            {
                tslEtat.Text = "Le service de traitement a été relancé.";
            }
        }

        #endregion

        #region Code généré par le Concepteur Windows Form

        private Label ajouterChamp(string libelle, Control champ, ref int y)
        {
            // Each label sits at y with its 300-pixel field 18 pixels below, and y advances by 46,
            // so the third label is at 34 + 2 × 46 = 126.
            Label etiquette = new Label { Text = libelle, Location = new Point(10, y), AutoSize = true };
            champ.Location = new Point(10, y + 18);
            champ.Width = 300;
            pnlParametres.Controls.Add(etiquette);
            pnlParametres.Controls.Add(champ);
            y += 46;
            return etiquette;
        }

        /// <summary>
        /// Builds the menus, the left panel and the status bar in code; the fields stack from y =
        /// 34 through ajouterChamp, and the button goes 6 pixels under the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnsPrincipal = new MenuStrip();
            this.pnlParametres = new Panel();
            this.txtDossier = new TextBox();
            this.txtNomMachineServeur = new TextBox();
            this.nudTailleDossierTemporaire = new NumericUpDown();
            this.cboServeurSMTPAlertes = new ComboBox();
            this.txtExpediteurAlertes = new TextBox();
            this.txtDestinatairesAlertes = new TextBox();
            this.txtSecurityContextAccount = new TextBox();
            this.txtSecurityContextPassword = new TextBox();
            this.cboActualPrinting = new ComboBox();
            this.btnEnregistrer = new Button();
            this.sstEtat = new StatusStrip();
            this.tslEtat = new ToolStripStatusLabel();

            // Menus
            ToolStripMenuItem mnuFichier = new ToolStripMenuItem("&Fichier");
            mnuFichier.DropDownItems.Add("&Quitter", null, (s, e) => Close());
            ToolStripMenuItem mnuAffichage = new ToolStripMenuItem("&Affichage");
            mnuAffichage.DropDownItems.Add(new ToolStripMenuItem("Travaux en &erreur", null, mnuPage_Click) { Tag = typeof(DossierErreurs) });
            mnuAffichage.DropDownItems.Add(new ToolStripMenuItem("Travaux &modèles", null, mnuPage_Click) { Tag = typeof(DossierModeles) });
            mnuAffichage.DropDownItems.Add(new ToolStripMenuItem("&Journaux d'événements", null, mnuPage_Click) { Tag = typeof(JournauxEvenements) });
            mnuAffichage.DropDownItems.Add(new ToolStripMenuItem("&Procédures", null, mnuPage_Click) { Tag = typeof(Procedures) });
            mnuAffichage.Enabled = !this.modeInstallation;
            ToolStripMenuItem mnuConfiguration = new ToolStripMenuItem("&Configuration");
            mnuConfiguration.DropDownItems.Add("Serveurs &FTP...", null, mnuServeursFTP_Click);
            mnuConfiguration.DropDownItems.Add("Serveurs de &messagerie...", null, mnuServeursMessagerie_Click);
            mnuConfiguration.DropDownItems.Add("&Sources de données...", null, mnuSourcesDonnees_Click);
            mnuConfiguration.DropDownItems.Add(new ToolStripSeparator());
            mnuConfiguration.DropDownItems.Add("&Utilisateurs autorisés...", null, mnuUtilisateurs_Click);
            mnuConfiguration.Enabled = !this.modeInstallation;
            ToolStripMenuItem mnuAide = new ToolStripMenuItem("&?");
            mnuAide.DropDownItems.Add("À &propos...", null, mnuAPropos_Click);
            this.mnsPrincipal.Items.AddRange(new ToolStripItem[] { mnuFichier, mnuAffichage, mnuConfiguration, mnuAide });
            this.mnsPrincipal.Name = "mnsPrincipal";

            // Paramètres du serveur
            this.pnlParametres.Dock = DockStyle.Left;
            this.pnlParametres.Width = 330;
            this.pnlParametres.AutoScroll = true;
            this.pnlParametres.BorderStyle = BorderStyle.FixedSingle;
            this.pnlParametres.Name = "pnlParametres";
            Label titre = new Label { Text = this.modeInstallation ? "Installation du serveur" : "Paramètres du serveur", Location = new Point(10, 8), AutoSize = true };
            titre.Font = new Font(titre.Font, FontStyle.Bold);
            this.pnlParametres.Controls.Add(titre);
            int y = 34;
            ajouterChamp("Dossier de travail :", this.txtDossier, ref y);
            ajouterChamp("Machine du serveur (\".\" : cette machine) :", this.txtNomMachineServeur, ref y);
            this.nudTailleDossierTemporaire.Maximum = 100000;
            ajouterChamp("Travaux traités conservés :", this.nudTailleDossierTemporaire, ref y);
            this.cboServeurSMTPAlertes.DropDownStyle = ComboBoxStyle.DropDownList;
            ajouterChamp("Serveur de messagerie des alertes :", this.cboServeurSMTPAlertes, ref y);
            ajouterChamp("Expéditeur des alertes :", this.txtExpediteurAlertes, ref y);
            ajouterChamp("Destinataires des alertes (séparés par ;) :", this.txtDestinatairesAlertes, ref y);
            ajouterChamp("Contexte de sécurité, compte :", this.txtSecurityContextAccount, ref y);
            this.txtSecurityContextPassword.UseSystemPasswordChar = true;
            ajouterChamp("Contexte de sécurité, mot de passe :", this.txtSecurityContextPassword, ref y);
            this.cboActualPrinting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActualPrinting.Items.AddRange(new object[] { "Imprimer", "Ne pas imprimer" });
            ajouterChamp("Mode d'impression :", this.cboActualPrinting, ref y);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Location = new Point(10, y + 6);
            this.btnEnregistrer.Size = new Size(120, 28);
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            this.pnlParametres.Controls.Add(this.btnEnregistrer);

            this.sstEtat.Items.Add(this.tslEtat);
            this.sstEtat.Name = "sstEtat";

            // ConfigurationServeur
            this.ClientSize = new Size(1100, 720);
            this.Controls.Add(this.pnlParametres);
            this.Controls.Add(this.sstEtat);
            this.Controls.Add(this.mnsPrincipal);
            this.MainMenuStrip = this.mnsPrincipal;
            this.IsMdiContainer = true;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConfigurationServeur";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName + " - Configuration du serveur";
            this.Load += new EventHandler(this.ConfigurationServeur_Load);
            this.Shown += new EventHandler(this.ConfigurationServeur_Shown);
        }

        #endregion
    }
}
