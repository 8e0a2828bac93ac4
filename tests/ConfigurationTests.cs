/*
 * Drives the configuration program's windows as a user would, then checks what the engine reads
 * back from disk or from the event log. Each test gets a fresh working folder from DossierEssai.
 * Several tests start from travailEnErreur, which makes the sample job fail so it ends up among
 * the jobs in error, then open the main window through ouvrir and take one MDI page with page.
 * Message boxes raised during an action are answered by avecReponseOK, whose handler is hooked to
 * Application.Idle only while that action runs. The FTP and SMTP tests need local servers whose
 * ports and mailbox come from environment variables.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALRITRA.Belraren.TAI.UI;
using Janus.Windows.GridEX;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>The configuration program's jobs, through its own windows.</summary>
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test works in its own
        /// folder, deleted in Dispose.
        /// </summary>
        private readonly DossierEssai essai = new DossierEssai();

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>Fails the sample job: its step writes into a folder that does not exist.</summary>
        private void travailEnErreur()
        {
            // The procedure file and the {Sorties} constant, which points at a folder that does
            // not exist, are written before Moteur.Initialiser. The job is then processed from the
            // reception folder, and its step fails writing into "absent". J6 later reads that job
            // back from DossierErreurs and the Factures procedure from Moteur.
            File.Copy(TraitementTests.Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            essai.EcrireSorties(Path.Combine(essai.Racine, "absent"));
            TraitementTests.DeposerExemple();
            Moteur.Initialiser();
            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");
        }

        private static ConfigurationServeur ouvrir()
        {
            ConfigurationServeur configuration = new ConfigurationServeur(false);
            // DoEvents runs the new window's queued messages before a test reads its pages.
            configuration.Show();
            Application.DoEvents();
            return configuration;
        }

        private static T page<T>(ConfigurationServeur configuration) where T : Form
        {
            // Single throws unless exactly one open MDI child has type T.
            return configuration.MdiChildren.OfType<T>().Single();
        }

        /// <summary>Clicks OK in each message box that opens while the action runs, once the program waits on it.</summary>
        private static void avecReponseOK(Action action)
        {
            // Idle is also raised inside the loop of a modal message box that waits for input. At
            // each idle point, every visible form whose type is named MessageBoxForm gets its
            // button clicked. Single throws if such a box has more or fewer than one button.
            EventHandler repondre = (o, e) =>
            {
                // ToList copies the boxes first, because clicking closes a box and changes
                // OpenForms during the loop.
                foreach (Form boite in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm" && b.Visible).ToList())
                {
                    boite.Controls.OfType<Button>().Single().PerformClick();
                }
            };
            Application.Idle += repondre;
            try
            {
                action();
            }
            finally
            {
                // Removed in finally so that message boxes raised outside this action, in later
                // steps or tests, are left unanswered.
                Application.Idle -= repondre;
            }
        }

        [Fact]
        public void J1_LInstallationCreeLeDossierDeTravailEtLesParametresSeRelisent()
        {
            string dossier = Path.Combine(essai.Racine, "Nouveau");
            string etat;
            // With true the window acts as the installation this test is named for: saving creates
            // the chosen folder and its subfolders. ouvrir passes false.
            using (ConfigurationServeur configuration = new ConfigurationServeur(true))
            {
                configuration.Show();
                Ui.Saisir(configuration, "txtDossier", dossier);
                Ui.Saisir(configuration, "txtDestinatairesAlertes", "a@exemple.test;b@exemple.test");
                Ui.Champ<NumericUpDown>(configuration, "nudTailleDossierTemporaire").Value = 7;
                Ui.Champ<ComboBox>(configuration, "cboActualPrinting").SelectedIndex = 1;
                Ui.Cliquer(configuration, "btnEnregistrer");
                // Read before the using block disposes the window.
                etat = Ui.Champ<ToolStripStatusLabel>(configuration, "tslEtat").Text;
            }
            // Clearing Dossier and reloading the parameters file makes the asserts check what was
            // written to disk, not what the window left in memory.
            Moteur.Dossier = "";
            Moteur.ChargerParametres();

            // One folder was created under the chosen folder for each entry of
            // Moteur.SousDossiers.
            Assert.Equal(Moteur.SousDossiers.Length, Directory.GetDirectories(dossier).Length);
            Assert.Equal(dossier, Moteur.Dossier);
            Assert.Equal(7, Moteur.TailleDossierTemporaire);
            Assert.Equal("a@exemple.test;b@exemple.test", Moteur.DestinatairesAlertes);
            // Index 1 of cboActualPrinting corresponds to NePasImprimer.
            Assert.Equal(ActualPrintingMode.NePasImprimer, Moteur.ActualPrinting);
            // The save goes through even though the status line reports that something could not
            // be notified.
            Assert.Contains("n'a pas pu être averti", etat);
        }

        [Fact]
        public void J2_UnUtilisateurAjouteEstEnregistreSansOuvrirDePoste()
        {
            using (UtilisateursAutorises utilisateurs = new UtilisateursAutorises())
            {
                utilisateurs.Show();
                Ui.Saisir(utilisateurs, "txtNom", "Jean Dupont");
                Ui.Saisir(utilisateurs, "txtCompte", "jdupont");
                Ui.Cliquer(utilisateurs, "btnAjouter");
                Ui.Saisir(utilisateurs, "txtCompte", "mmartin");
                Ui.Cliquer(utilisateurs, "btnAjouter");
                ListView liste = Ui.Champ<ListView>(utilisateurs, "lvwUtilisateurs");
                // Row 1 is mmartin, the second user added; removing it leaves only jdupont to be
                // saved.
                liste.Items[1].Selected = true;
                Ui.Cliquer(utilisateurs, "btnSupprimer");
            }
            // Reloads the authorized users from storage, so the asserts see what the window saved.
            Moteur.LoadAuthorizedUsers();

            Assert.Equal(new[] { "jdupont" }, Moteur.AuthorizedUsers.Keys);
            Assert.Equal("Jean Dupont", Moteur.AuthorizedUsers["jdupont"].Name);
            // Being on the authorized list is not enough for VerifyUsageRights to return true for
            // the account.
            Assert.False(new ServerService().VerifyUsageRights("jdupont"));
        }

        [Fact]
        public void J3_LaFenetreAProposDonneLaVersion()
        {
            using (FormAbout aPropos = new FormAbout())
            {
                aPropos.Show();
                Assert.StartsWith("Version 1.0.0", Ui.Champ<Label>(aPropos, "labelVersion").Text);
            }
        }

        [Fact]
        public void J4_UnTravailEnErreurSeConsulteEtSeSoumetANouveau()
        {
            travailEnErreur();
            using (ConfigurationServeur configuration = ouvrir())
            {
                DossierErreurs erreurs = page<DossierErreurs>(configuration);
                // The job failed in travailEnErreur is listed, with its name in the first cell.
                Assert.Equal("Exemple", Ui.Champ<GridEX>(erreurs, "jgexTravauxErreurs").GetRow().Cells[0].Value);

                string message = null;
                // The handler copies the error text and closes the dialog, so the page's call can
                // return.
                Ui.Repondre(erreurs, "ShowError", f => { message = Ui.Champ<TextBox>(f, "txtMessageErreur").Text; f.Close(); });
                Ui.Appeler(erreurs, "consulterErreur");
                // The error names the missing folder "absent" that {Sorties} points at.
                Assert.Contains("absent", message);

                // Validating the resubmit dialog sends the job back, as the asserts after the
                // window closes show.
                Ui.Repondre(erreurs, "ExecutePrintJobInError", f => Ui.Cliquer(f, "btnValider"));
                Ui.Appeler(erreurs, "reexecuterTravailImpression");
            }

            // Read from the reception folder, the resubmitted job targets the procedure Factures,
            // pages 1 to 2.
            TravailImpression travail = new TravailImpression(Moteur.DossierReception, "Exemple");
            Assert.Equal(new[] { "Factures" }, travail.ProceduresCibles);
            Assert.Equal(1, travail.PagesCiblesDe);
            Assert.Equal(2, travail.PagesCiblesA);
            travail.Dispose();
            // No file of the job is left in the error folder after the resubmission.
            Assert.Empty(Directory.GetFiles(Moteur.DossierErreurs));
        }

        [Fact]
        public void J4_J5_UnTravailEnErreurDevientUnModeleQuiSeRenomme()
        {
            travailEnErreur();
            using (ConfigurationServeur configuration = ouvrir())
            {
                DossierErreurs erreurs = page<DossierErreurs>(configuration);
                // The failed job is saved as the model "Facture" through the name dialog.
                Ui.Repondre(erreurs, "NomModele", f => { Ui.Saisir(f, "txtNom", "Facture"); Ui.Cliquer(f, "btnValider"); });
                Ui.Appeler(erreurs, "travailImpressionModele");

                DossierModeles modeles = page<DossierModeles>(configuration);
                Ui.Appeler(modeles, "listerDossierModeles");
                string propose = null;
                bool refuse = false;
                // The rename dialog opens with the current name. The first try, with a dot, is
                // refused behind a message box that avecReponseOK answers. The second name is
                // accepted.
                Ui.Repondre(modeles, "NomModele", f =>
                {
                    propose = Ui.Champ<TextBox>(f, "txtNom").Text;
                    // A name with a dot is refused: a job's files share the text before the first dot.
                    Ui.Saisir(f, "txtNom", "Facture.client");
                    avecReponseOK(() => Ui.Cliquer(f, "btnValider"));
                    // After the refused click the dialog is still open, so its DialogResult is not
                    // OK.
                    refuse = f.DialogResult != DialogResult.OK;
                    Ui.Saisir(f, "txtNom", "Facture client");
                    Ui.Cliquer(f, "btnValider");
                });
                Ui.Appeler(modeles, "renommerModele");
                Assert.Equal("Facture", propose);
                Assert.True(refuse);

                // Renamed onto an existing model, a model keeps its name in the list.
                foreach (string extension in new[] { ".emf", ".inf" })
                {
                    // Copying both files of "Facture client", .emf and .inf, under the name Autre
                    // makes a second model.
                    File.Copy(Path.Combine(Moteur.DossierModeles, "Facture client" + extension), Path.Combine(Moteur.DossierModeles, "Autre" + extension));
                }
                Ui.Appeler(modeles, "listerDossierModeles");
                GridEX grille = Ui.Champ<GridEX>(modeles, "jgexTravauxModeles");
                // Selects Autre's row by its cell value.
                grille.Row = grille.GetRows().First(r => "Autre".Equals(r.Cells[0].Value)).RowIndex;
                Ui.Repondre(modeles, "NomModele", f => { Ui.Saisir(f, "txtNom", "Facture client"); Ui.Cliquer(f, "btnValider"); });
                // Renaming Autre onto the existing model's name brings a message box, answered
                // here, and both models keep their names.
                avecReponseOK(() => Ui.Appeler(modeles, "renommerModele"));
                Assert.Equal(new[] { "Autre", "Facture client" }, grille.GetRows().Select(r => (string)r.Cells[0].Value).OrderBy(n => n));
            }

            // On disk both models keep their files, and the error folder is empty once the failed
            // job has become a model.
            Assert.Equal(new[] { "Autre.emf", "Autre.inf", "Facture client.emf", "Facture client.inf" }, Directory.GetFiles(Moteur.DossierModeles).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty(Directory.GetFiles(Moteur.DossierErreurs));
        }

        [Fact]
        public void J6_LeJournalMontreLesEntreesDesServicesAvecLeurProcedure()
        {
            travailEnErreur();
            ProcedureTraitement procedure = Moteur.ProceduresTraitement["Factures"];
            TravailImpression travail = new TravailImpression(Moteur.DossierErreurs, "Exemple");
            // The source is created on the Application log when the machine does not have it yet.
            string source = "ValvavikTAI-ST";
            if (!EventLog.SourceExists(source))
            {
                EventLog.CreateEventSource(source, "Application");
            }
            // The raw data that DataEventLog builds from the procedure and the failed job carries
            // the names the grid shows in its Procedure and PrintJobName columns.
            EventLog.WriteEntry(source, "Traitement avec succès du document.", EventLogEntryType.Information, 0, 0, new DataEventLog(procedure, travail).RawData);
            travail.Dispose();

            using (ConfigurationServeur configuration = ouvrir())
            {
                // Opens the event log page and pumps messages before the grid is read.
                Ui.Appeler(configuration, "afficherPage", page<JournauxEvenements>(configuration));
                Application.DoEvents();
                GridEX grille = Ui.Champ<GridEX>(page<JournauxEvenements>(configuration), "jgexEvenements");
                // "Factures de décembre" is the sample job's name as the grid shows it.
                Assert.Contains(grille.GetRows(), r => "Factures".Equals(r.Cells["Procedure"].Value) && "Factures de décembre".Equals(r.Cells["PrintJobName"].Value));
            }
        }

        [Fact]
        public void J6_LeJournalSeRegroupeEtLeDetailNeSOuvreQueSurUnEvenement()
        {
            // A log of its own, where the processing service's source exists but has written nothing yet.
            string journalCommun = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            // Under Mono, a local: value makes EventLog keep its logs as files under the given
            // folder, so this test starts from an empty log. The previous value is restored in
            // finally.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(essai.Racine, "Journal"));
            try
            {
                EventLog.CreateEventSource("ValvavikTAI-ST", "Application");
                using (ConfigurationServeur configuration = ouvrir())
                {
                    JournauxEvenements journal = page<JournauxEvenements>(configuration);
                    Ui.Appeler(configuration, "afficherPage", journal);
                    Application.DoEvents();
                    var detail = Ui.Champ<Janus.Windows.UI.CommandBars.UICommand>(journal, "cmdDetailEvenement");
                    // With no event in the log yet, the detail command starts disabled.
                    Assert.Equal(Janus.Windows.UI.InheritableBoolean.False, detail.Enabled);

                    EventLog.WriteEntry("ValvavikTAI-ST", "Procédure : Factures", EventLogEntryType.Information);
                    EventLog.WriteEntry("ValvavikTAI-ST", "Procédure : Factures", EventLogEntryType.Error);
                    EventLog.WriteEntry("ValvavikTAI-ST", "Procédure : Avoirs", EventLogEntryType.Information);
                    // Reloads the page's events after the three entries are written.
                    Ui.Appeler(journal, "chargerEvenements");
                    GridEX grille = Ui.Champ<GridEX>(journal, "jgexEvenements");
                    var commandes = Ui.Champ<Janus.Windows.UI.CommandBars.UICommandManager>(journal, "uicControleur");
                    // First throws if the manager has no command with that key.
                    Action<string> commande = cle => Ui.Appeler(commandes, "Click", commandes.Commands.First(c => c.Key == cle));

                    // What dropping the Procédure header onto the group-by box does.
                    Ui.Appeler(grille, "GroupBy", grille.RootTable.Columns["Procedure"]);
                    // Only record rows are checked here: the two Factures entries come together,
                    // ahead of Avoirs.
                    Assert.Equal(new[] { "Factures", "Factures", "Avoirs" }, grille.GetRows().Where(r => r.RowType == RowType.Record).Select(r => r.Cells["Procedure"].Value));
                    // Grouped by procedure, the grid holds 2 group rows plus 3 records, so 5 rows.
                    Assert.Equal(5, grille.GetRows().Length);
                    commande("ReduireGroupes");
                    // Collapsed, only the two group rows remain.
                    Assert.Equal(2, grille.GetRows().Length);
                    Assert.DoesNotContain(grille.GetRows(), r => r.RowType == RowType.Record);
                    // Row 1 is now the second group row, and a group row gives no detail.
                    grille.Row = 1;
                    Assert.Equal(Janus.Windows.UI.InheritableBoolean.False, detail.Enabled);
                    commande("EtendreGroupes");
                    Assert.Equal(5, grille.GetRows().Length);
                    // Expanded, the rows run: Factures group, record, record, Avoirs group,
                    // record. Row 4 is a record and enables the detail; row 3 is a group and
                    // disables it.
                    grille.Row = 4;
                    Assert.Equal(Janus.Windows.UI.InheritableBoolean.True, detail.Enabled);
                    grille.Row = 3;
                    Assert.Equal(Janus.Windows.UI.InheritableBoolean.False, detail.Enabled);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", journalCommun);
            }
        }

        [Fact]
        public void J7_UnServeurFTPSAjouteEtSaConnexionSeTeste()
        {
            using (ServeursFTP serveurs = new ServeursFTP(false))
            {
                serveurs.Show();
                Ui.Cliquer(serveurs, "btnAjouter");
                Ui.Saisir(serveurs, "txtNom", "Depot");
                Ui.Saisir(serveurs, "txtServeur", "127.0.0.1");
                // The local FTP server's port comes from TAI_FTP_PORT; int.Parse throws if the
                // variable is unset.
                Ui.Champ<NumericUpDown>(serveurs, "nudPort").Value = int.Parse(Environment.GetEnvironmentVariable("TAI_FTP_PORT"));
                Ui.Saisir(serveurs, "txtUtilisateur", "tai");
                Ui.Saisir(serveurs, "txtMotPasse", "secret");
                // Logging is switched on so the server's replies are written to FTP.log in the
                // working folder.
                Ui.Champ<CheckBox>(serveurs, "chkJournaliser").Checked = true;
                Ui.RepondreMessage(serveurs, "OK");
                // The connection test reports in a message box, which is answered with OK.
                Ui.Cliquer(serveurs, "btnTester");
                Ui.Cliquer(serveurs, "btnValiderProprietes");
            }

            // Saving writes the server to its own file, named after it, among the procedures.
            Assert.True(File.Exists(Path.Combine(Moteur.DossierProcedures, "Depot" + Moteur.ExtensionFichierServeurFTP)));
            // 230 is the FTP reply to a completed login, so its presence shows the test connection
            // logged in.
            Assert.Contains("230", File.ReadAllText(Path.Combine(Moteur.Dossier, "FTP.log")));
        }

        [Fact]
        public void J8_UnServeurDeMessagerieSAjouteEtEnvoieUnMessageDEssai()
        {
            string boite = Environment.GetEnvironmentVariable("TAI_SMTP_BOITE");
            // The mailbox is counted first so a new message can be told apart from older ones.
            int avant = Directory.GetFiles(boite).Length;
            using (ServeursMessagerie serveurs = new ServeursMessagerie(false))
            {
                serveurs.Show();
                Ui.Cliquer(serveurs, "btnAjouter");
                Ui.Saisir(serveurs, "txtNom", "Local");
                Ui.Saisir(serveurs, "txtServeur", "127.0.0.1");
                Ui.Champ<NumericUpDown>(serveurs, "nudPort").Value = int.Parse(Environment.GetEnvironmentVariable("TAI_SMTP_PORT"));
                // The test dialog gets a sender and a recipient, sends the test message, has its
                // result box answered with OK, and closes.
                Ui.Repondre(serveurs, "TesterServeurMessagerie", f =>
                {
                    Ui.Saisir(f, "txtExpediteur", "tai@exemple.test");
                    Ui.Saisir(f, "txtDestinataire", "essai@exemple.test");
                    Ui.RepondreMessage(f, "OK");
                    Ui.Cliquer(f, "btnTester");
                    f.Close();
                });
                Ui.Cliquer(serveurs, "btnTester");
                Ui.Cliquer(serveurs, "btnValiderProprietes");
            }
            // The server stores the message on its own time. The loop waits up to 50 × 100 ms,
            // five seconds, for a file beyond the starting count.
            for (int i = 0; i < 50 && Directory.GetFiles(boite).Length == avant; i++)
            {
                Thread.Sleep(100);
            }

            Assert.True(File.Exists(Path.Combine(Moteur.DossierProcedures, "Local" + Moteur.ExtensionFichierServeurSMTP)));
            // The last file by name is taken as the new message.
            Assert.Contains("essai@exemple.test", File.ReadAllText(Directory.GetFiles(boite).OrderBy(f => f).Last()));
        }

        [Fact]
        public void J9_UneSourceDeDonneesSAjouteEtSeModifieSousSonNom()
        {
            using (SourcesDonnees sources = new SourcesDonnees(false))
            {
                sources.Show();
                Ui.Cliquer(sources, "btnAjouter");
                Ui.Saisir(sources, "txtNom", "Comptabilite");
                Ui.Champ<ComboBox>(sources, "cboTypeBase").SelectedIndex = 0;
                Ui.Saisir(sources, "txtChaineConnexion", "Driver={MariaDB Unicode};Server=127.0.0.2");
                Ui.Cliquer(sources, "btnValiderProprietes");
                // The saved source stays the current row: it is modified under the same name.
                Ui.Cliquer(sources, "btnModifier");
                Ui.Saisir(sources, "txtChaineConnexion", "Driver={MariaDB Unicode};Server=127.0.0.1");
                Ui.Cliquer(sources, "btnValiderProprietes");
            }
            // Reloads the engine so the asserts read the saved source files, not the window's
            // state.
            Moteur.Initialiser();

            // A single source file shows that the modification kept the name instead of adding a
            // second source.
            Assert.Equal(new[] { "Comptabilite" + Moteur.ExtensionFichierSourceDonnees },
                Directory.GetFiles(Moteur.DossierProcedures, "*" + Moteur.ExtensionFichierSourceDonnees).Select(Path.GetFileName));
            Assert.Equal("Driver={MariaDB Unicode};Server=127.0.0.1", Moteur.SourcesDonnees["Comptabilite"].ChaineConnexion);
        }
    }
}
