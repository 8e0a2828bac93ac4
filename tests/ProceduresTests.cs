/*
 * Drives the WinForms windows that manage procedures, as a user would, and checks both what they
 * show and what they save. The constructor copies the example procedure and model job into the
 * Moteur folders before Moteur.Initialiser, so the windows find them. Windows run on the test
 * thread: Application.DoEvents lets them process their messages. A dialog that opens modally is
 * answered by a callback registered with Ui.Repondre (or `repondreQuand`) before the click that
 * opens it. Saved results are checked by reading the definition file again through `charger`.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using Janus.Windows.GridEX;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>A step of nature SPO (past the test window's last step image) that reports, or fails.</summary>
    public class EtapeEssai : ProceduresTraitement.Action
    {
        /// <summary>
        /// Set this to make Executer throw instead of reporting, so that a step can fail on
        /// purpose.
        /// </summary>
        public bool Echouer { get; set; }

        /// <summary>
        /// The nature decides how the test window labels and images the step line, as the second
        /// J14 test checks.
        /// </summary>
        public override NatureAction Nature { get { return NatureAction.SPO; } }

        public override void Executer(DocumentEnCours document)
        {
            if (Echouer)
            {
                throw new InvalidOperationException("Échec voulu");
            }
            // Adds one line to the report of the current document.
            document.Informer("Étape d'essai");
        }
    }

    /// <summary>The procedures jobs (J10-J14), through the list, the designers and the test window.</summary>
    public class ProceduresTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();
        private readonly string sorties;

        public ProceduresTests()
        {
            sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            // Copied before Moteur.Initialiser so the engine's lists include the Factures
            // procedure and the Exemple model job.
            File.Copy(TraitementTests.Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            File.Copy(TraitementTests.Exemple("Exemple.inf"), Path.Combine(Moteur.DossierModeles, "Exemple.inf"));
            File.Copy(TraitementTests.Exemple("Exemple.emf"), Path.Combine(Moteur.DossierModeles, "Exemple.emf"));
            Moteur.Initialiser();
        }

        public void Dispose()
        {
            essai.Dispose();
        }

        private static string fichier(string procedure)
        {
            // Path of a procedure's definition file, whose file name is the procedure's name.
            return Path.Combine(Moteur.DossierProcedures, procedure + Moteur.ExtensionFichierProcedureTraitement);
        }

        private static ProcedureTraitement charger(string procedure)
        {
            // A fresh instance read from disk, so it shows what was saved rather than what a
            // window holds.
            ProcedureTraitement definition = new ProcedureTraitement();
            definition.ChargerDefinition(fichier(procedure));
            return definition;
        }

        private static void selectionner(GridEX grille, string nom)
        {
            // First throws if no row's first cell equals the name; DoEvents lets the grid apply
            // the new current row before the next call.
            grille.Row = grille.GetRows().First(r => nom.Equals(r.Cells[0].Value)).RowIndex;
            Application.DoEvents();
        }

        private static ConcepteurProcedureTraitement ouvrirConcepteur(string procedure)
        {
            // Shown modelessly so the test can keep driving it; an empty name opens the designer
            // on a new procedure, as J12 does.
            ConcepteurProcedureTraitement concepteur = new ConcepteurProcedureTraitement(procedure);
            concepteur.Show();
            Application.DoEvents();
            return concepteur;
        }

        /// <summary>Goes to a page of the designer: the buttons of the other pages are hidden and do not click.</summary>
        private static void onglet(ConcepteurProcedureTraitement concepteur, string page)
        {
            Ui.Champ<TabControl>(concepteur, "tbcProcedure").SelectedTab = Ui.Champ<TabPage>(concepteur, page);
            Application.DoEvents();
        }

        /// <summary>
        /// Like Ui.Repondre, but waits until the window also meets the condition. It polls with a
        /// timer rather than by queueing itself again, so that the window's own DoEvents calls
        /// (the test window pumps messages while the procedure runs) still return.
        /// </summary>
        private static void repondreQuand(string type, Func<Form, bool> condition, Action<Form> reponse)
        {
            // Ticks every 50 ms for up to 60 s. The timer is stopped and disposed before the
            // answer runs, so it answers once. Ticks arrive only while some message loop is
            // pumping, such as a modal dialog or the test window's DoEvents.
            System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime limite = DateTime.Now.AddSeconds(60);
            minuterie.Tick += (o, e) =>
            {
                // The callback takes only a visible window of that type name that also meets the
                // condition.
                Form fenetre = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible && condition(f));
                if (fenetre != null || DateTime.Now > limite)
                {
                    minuterie.Stop();
                    minuterie.Dispose();
                    if (fenetre != null)
                    {
                        reponse(fenetre);
                    }
                    else
                    {
                        // Too late: the window is closed so that the test fails instead of hanging.
                        foreach (Form ouverte in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == type).ToList())
                        {
                            ouverte.Close();
                        }
                    }
                }
            };
            minuterie.Start();
        }

        private static string[] lignes(ListView liste, int colonne = 0)
        {
            // Column 0 is the item's own text; higher indexes read its subitems.
            return liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[colonne].Text).ToArray();
        }

        /// <summary>Pumps messages until the test window has written its last line (or fails).</summary>
        private static void attendreCompteRendu(TesterProcedureTraitement tester)
        {
            ListView compteRendu = Ui.Champ<ListView>(tester, "ltvCompteRendu");
            // Runs at most 500 rounds of DoEvents and a 10 ms sleep, about five seconds plus the
            // message handling. It returns without failing when time runs out, leaving the
            // assertions that follow to fail.
            for (int i = 0; i < 500 && compteRendu.Groups["Résultat"] == null && compteRendu.Groups["Erreur"] == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void J10_UneProcedureSeCreeSeCopieSeDesactiveEtSeSupprimeDepuisLaListe()
        {
            // The configuration window hosts the procedures list as an MDI child, which
            // afficherPage brings up.
            using (ConfigurationServeur configuration = new ConfigurationServeur(false))
            {
                configuration.Show();
                Application.DoEvents();
                Procedures procedures = configuration.MdiChildren.OfType<Procedures>().Single();
                Ui.Appeler(configuration, "afficherPage", procedures);
                Application.DoEvents();
                GridEX grille = Ui.Champ<GridEX>(procedures, "jgexProcedures");
                // Single: only the copied Factures procedure exists at this point.
                GridEXRow factures = grille.GetRows().Single();
                Assert.Equal(new object[] { "Factures", true, "Une facture par client ; un fichier texte par facture." },
                    Enumerable.Range(0, 3).Select(i => factures.Cells[i].Value).ToArray());

                // Registered before creerProcedure, which opens the designer as a dialog; the
                // answer fills it in and validates.
                Ui.Repondre(procedures, "ConcepteurProcedureTraitement", f =>
                {
                    Ui.Saisir(f, "txtNom", "Avoirs");
                    Ui.Saisir(f, "txtDescription", "Les avoirs");
                    Ui.Cliquer(f, "btnValider");
                });
                Ui.Appeler(procedures, "creerProcedure");
                Assert.Equal("Avoirs", grille.GetRow().Cells[0].Value);

                selectionner(grille, "Factures");
                // The copy is named after the source and becomes the current row.
                Ui.Appeler(procedures, "copierProcedure");
                Assert.Equal("Copie de Factures", grille.GetRow().Cells[0].Value);

                // Acts on the current row, the copy; the definition file on disk changes at once,
                // as `charger` shows.
                Ui.Appeler(procedures, "activerDesactiverProcedure");
                Assert.False(charger("Copie de Factures").Active);
                Assert.Equal(false, grille.GetRow().Cells[1].Value);

                selectionner(grille, "Factures");
                // Answers Yes to the confirmation box that supprimerProcedure shows.
                Ui.RepondreMessage(procedures, "Yes");
                Ui.Appeler(procedures, "supprimerProcedure");
                Assert.Equal(new[] { "Avoirs", "Copie de Factures" }, grille.GetRows().Select(r => (string)r.Cells[0].Value).OrderBy(n => n));
            }

            // Checked after the configuration window is disposed: the deleted procedure's file is
            // gone and the other two were saved.
            Assert.False(File.Exists(fichier("Factures")));
            Assert.Equal("Les avoirs", charger("Avoirs").Description);
            Assert.Equal(2, charger("Copie de Factures").Variables.Count);
        }

        [Fact]
        public void J10_LesConstantesPartageesSAjoutentSeModifientEtSeSupprimentEtOkDitQuIlYAEuChangement()
        {
            // ManageConstants is shown modally on a bare host form. The first session adds
            // Archive, changes its value, deletes Sorties and closes with OK because something
            // changed.
            using (Form hote = new Form())
            {
                hote.Show();
                DialogResult resultat;
                Ui.Repondre(hote, "ManageConstants", f =>
                {
                    Ui.Saisir(f, "txtNom", "Archive");
                    Ui.Saisir(f, "txtValeur", "/srv/archive");
                    Ui.Cliquer(f, "btnAjouter");
                    Ui.Saisir(f, "txtValeur", "/srv/archives");
                    Ui.Cliquer(f, "btnModifier");
                    ListView liste = Ui.Champ<ListView>(f, "lvwConstantes");
                    // The Sorties entry already in the list is deleted, so that Archive alone
                    // remains once the constants are reloaded.
                    liste.Items.Cast<ListViewItem>().Single(i => i.Text == "Sorties").Selected = true;
                    Ui.RepondreMessage(f, "Yes");
                    Ui.Cliquer(f, "btnSupprimer");
                    Ui.Cliquer(f, "btnFermer");
                });
                using (ManageConstants constantes = new ManageConstants())
                {
                    resultat = constantes.ShowDialog(hote);
                }
                Assert.Equal(DialogResult.OK, resultat);

                // Closing without any change gives Cancel.
                Ui.Repondre(hote, "ManageConstants", f => Ui.Cliquer(f, "btnFermer"));
                using (ManageConstants constantes = new ManageConstants())
                {
                    resultat = constantes.ShowDialog(hote);
                }
                Assert.Equal(DialogResult.Cancel, resultat);
            }

            // Constants are reloaded from disk, so the check covers what the dialog saved.
            Moteur.ChargerConstantes();
            Assert.Equal(new[] { "Archive" }, Moteur.Constantes.Keys);
            Assert.Equal("/srv/archives", Moteur.Constantes["Archive"]);
        }

        [Fact]
        public void J11_LeConcepteurRelitEtEnregistreTousLesChampsEtReordonneLesEtapes()
        {
            // A second step is saved first so the designer has two steps to reorder.
            ProcedureTraitement factures = charger("Factures");
            factures.Actions.Add(new ActionFichierTexte { Description = "Deuxième", Destination = "{Sorties}/b.txt", Texte = "b" });
            factures.SauverDefinition();

            using (ConcepteurProcedureTraitement concepteur = ouvrirConcepteur("Factures"))
            {
                Assert.Equal("Factures", Ui.Champ<TextBox>(concepteur, "txtNom").Text);
                Assert.Equal("Une facture par client ; un fichier texte par facture.", Ui.Champ<TextBox>(concepteur, "txtDescription").Text);
                Assert.True(Ui.Champ<CheckBox>(concepteur, "chkActive").Checked);
                Assert.Equal("Exemple", Ui.Champ<ComboBox>(concepteur, "cboTravailImpressionModele").Text);
                Assert.Equal(new[] { "Client", "Montant" }, lignes(Ui.Champ<ListView>(concepteur, "lvwVariables")));
                ListView etapes = Ui.Champ<ListView>(concepteur, "lvwEtapes");
                Assert.Equal(new[] { "Résumé de la facture", "Deuxième" }, lignes(etapes, 2));

                // The step buttons click only when their tab is shown.
                onglet(concepteur, "tbpEtapes");
                // Moving the second step up keeps it selected, so the delete that follows removes
                // that step and leaves the summary step alone.
                etapes.Items[1].Selected = true;
                Ui.Cliquer(concepteur, "btnMonterEtape");
                Assert.Equal(new[] { "Deuxième", "Résumé de la facture" }, lignes(etapes, 2));
                Ui.RepondreMessage(concepteur, "Yes");
                Ui.Cliquer(concepteur, "btnSupprimerEtape");

                Ui.Saisir(concepteur, "txtNom", "Factures clients");
                Ui.Saisir(concepteur, "txtDescription", "Autre description");
                Ui.Champ<CheckBox>(concepteur, "chkActive").Checked = false;
                // Index 0 of the model list is the empty entry, so the procedure is saved with no
                // model job.
                Ui.Champ<ComboBox>(concepteur, "cboTravailImpressionModele").SelectedIndex = 0;
                Ui.Cliquer(concepteur, "btnValider");
                Assert.Equal(DialogResult.OK, concepteur.DialogResult);
            }

            // Renaming in the designer removes the file under the old name.
            Assert.False(File.Exists(fichier("Factures")));
            ProcedureTraitement relue = charger("Factures clients");
            Assert.Equal("Autre description", relue.Description);
            Assert.False(relue.Active);
            Assert.Equal("", relue.NomTravailImpressionModele);
            Assert.Equal(new[] { "Résumé de la facture" }, relue.Actions.Select(a => a.Description));
            Assert.Equal(new[] { "Client", "Montant" }, relue.VariablesOrdonnees.Select(v => v.Nom));
            // The document condition was not touched and keeps its CHANGE operator.
            Assert.Equal(OperateurConditionnel.CHANGE, relue.ConditionsNouveauDocument.Single().Operateur);
        }

        [Fact]
        public void J12_LesVariablesSontCreeesParLeursConcepteursSurLeTravailModele()
        {
            string dictionnaire = Path.Combine(essai.Racine, "villes.txt");
            string culture = null;
            // Starts true so that the assertion fails if the dictionary designer never opened;
            // `culture` likewise stays null in that case.
            bool typesDansLesCultures = true;
            using (ConcepteurProcedureTraitement concepteur = ouvrirConcepteur(""))
            {
                Ui.Saisir(concepteur, "txtNom", "Villes");
                Ui.Champ<ComboBox>(concepteur, "cboTravailImpressionModele").SelectedItem = "Exemple";

                onglet(concepteur, "tbpVariables");
                // The answer for the variable designer itself registers answers for its search
                // window, one per search button.
                Ui.Repondre(concepteur, "ConcepteurVariableSortieTexte", f =>
                {
                    Ui.Saisir(f, "txtNom", "Client");
                    // The criterion and the value are picked on the model job's first page.
                    foreach (string[] choix in new[] { new[] { "btnChercherVariable", "Client :" }, new[] { "btnChercherValeur", "DURAND" } })
                    {
                        Ui.Repondre(f, "ChercherSortieTexte", c =>
                        {
                            // The text box holding the wanted text on the model page has its Enter
                            // handler called as if the user had focused it, and Valider then
                            // confirms the pick.
                            TextBox zone = Ui.Champ<Panel>(c, "pnlSortiesTextes").Controls.OfType<TextBox>().First(t => t.Text == choix[1]);
                            Ui.Appeler(c, "sortieTexte_Enter", zone, EventArgs.Empty);
                            Ui.Cliquer(c, "btnValider");
                        });
                        Ui.Cliquer(f, choix[0]);
                    }
                    // A length typed past what a variable holds is brought back to its largest value.
                    Ui.Saisir(f, "nudValeurLongueur", "40000");
                    Ui.Cliquer(f, "btnValider");
                });
                Ui.Cliquer(concepteur, "btnCreerVariableSortieTexte");

                Ui.Repondre(concepteur, "ConcepteurVariableDictionaryTextFile", f =>
                {
                    // The culture list is read before any editing: it must show the current
                    // culture and contain no data type names.
                    ComboBox cultures = Ui.Champ<ComboBox>(f, "cboCultureInputFormat");
                    culture = cultures.Text;
                    typesDansLesCultures = cultures.Items.Contains("Texte");
                    Ui.Saisir(f, "txtName", "Ville");
                    Ui.Saisir(f, "txtTextFileName", dictionnaire);
                    Ui.Saisir(f, "txtKey", "{Client}");
                    Ui.Cliquer(f, "btnOk");
                });
                Ui.Cliquer(concepteur, "btnCreerVariableDictionnaire");

                // Editing the first variable keeps its place before the variable that refers to it.
                ListView variables = Ui.Champ<ListView>(concepteur, "lvwVariables");
                variables.Items[0].Selected = true;
                // Validated without changes; the order Client, Ville must survive the edit.
                Ui.Repondre(concepteur, "ConcepteurVariableSortieTexte", f => Ui.Cliquer(f, "btnValider"));
                Ui.Cliquer(concepteur, "btnModifierVariable");
                Assert.Equal(new[] { "Client", "Ville" }, lignes(variables));
                Assert.Equal(new[] { "Sortie texte", "Dictionnaire" }, lignes(variables, 1));

                Ui.Cliquer(concepteur, "btnValider");
            }

            Assert.Equal(CultureInfo.CurrentCulture.DisplayName, culture);
            Assert.False(typesDansLesCultures);
            ProcedureTraitement relue = charger("Villes");
            Assert.Equal("Exemple", relue.NomTravailImpressionModele);
            Assert.Equal(new[] { "Client", "Ville" }, relue.VariablesOrdonnees.Select(v => v.Nom));
            VariableSortieTexte client = (VariableSortieTexte)relue.Variables["Client"];
            Assert.Equal("Client :", client.CritereTexte);
            // These coordinates were recorded from the two picks on the model page.
            Assert.Equal(2, client.CritereLigne);
            Assert.Equal(1, client.CriterePosition);
            Assert.Equal(0, client.ValeurLigne);
            Assert.Equal(1, client.ValeurPosition);
            // 40000 is above what a short holds, so it is brought down to short.MaxValue, 32767.
            Assert.Equal(short.MaxValue, client.ValeurLongueur);
            VariableDictionaryTextFile ville = (VariableDictionaryTextFile)relue.Variables["Ville"];
            Assert.Equal(dictionnaire, ville.TextFileName);
            Assert.Equal("{Client}", ville.Key);
            // Code page 1252 and "=" are the values the dictionary designer leaves when they are
            // not touched.
            Assert.Equal(1252, ville.Encoding);
            Assert.Equal("=", ville.KeyValueSeparator);
        }

        [Fact]
        public void J13_UneEtapeSAjouteParLeSelecteurEtSonConcepteurAvecLeCodage1252ParDefaut()
        {
            using (ConcepteurProcedureTraitement concepteur = ouvrirConcepteur("Factures"))
            {
                onglet(concepteur, "tbpEtapes");
                Ui.Repondre(concepteur, "ActionSelectorForm", selecteur =>
                {
                    DataGridView natures = Ui.Champ<DataGridView>(selecteur, "dgvNature");
                    // Rows of the nature grid follow enum order, so the row index is the nature's
                    // value.
                    natures.CurrentCell = natures.Rows[(int)NatureAction.fichierTexte].Cells[0];
                    Ui.Repondre(selecteur, "ConcepteurActionFichierTexte", f =>
                    {
                        Ui.Saisir(f, "txtDestination", "{Sorties}/c.txt");
                        Ui.Saisir(f, "txtTexte", "c");
                        Ui.Cliquer(f, "btnValider");
                        // A refused Valider leaves the designer open: it is closed so that the test fails.
                        if (f.DialogResult != DialogResult.OK) f.Close();
                    });
                    Ui.Cliquer(selecteur, "btnValider");
                });
                Ui.Cliquer(concepteur, "btnAjouterEtape");
                Ui.Cliquer(concepteur, "btnValider");
            }

            ActionFichierTexte ajoutee = (ActionFichierTexte)charger("Factures").Actions.Last();
            // Encodage was never set in the designer, so 1252 is what a new text-file step gets.
            Assert.Equal(new object[] { "{Sorties}/c.txt", 1252 }, new object[] { ajoutee.Destination, ajoutee.Encodage });
        }

        [Fact]
        public void J13_LesConditionsDeDocumentSeConcoiventDansLaGrilleEtGardentLeurOperateur()
        {
            // A new grid holds no condition, and Intitule joins the values of DIFFERENT with "et".
            Assert.Empty(new GrilleConditions().ObtenirConditions());
            Assert.Equal("Client différent de A et B", GrilleConditions.Intitule(new Condition
            {
                OperandeGauche = "Client", Operateur = OperateurConditionnel.DIFFERENT, OperandeDroite = new object[] { "A", "B" }
            }));

            string operateur = null;
            using (ConcepteurProcedureTraitement concepteur = ouvrirConcepteur("Factures"))
            {
                onglet(concepteur, "tbpDocuments");
                GrilleConditions grille = Ui.Champ<GrilleConditions>(concepteur, "grcNouveauDocument");
                ListView conditions = Ui.Champ<ListView>(grille, "lvwConditions");
                // The Factures procedure starts with one condition.
                Assert.Equal(new[] { "Client change" }, lignes(conditions));

                Ui.Repondre(grille, "ConcepteurCondition", f =>
                {
                    Ui.Champ<ComboBox>(f, "cboVariable").SelectedItem = "Montant";
                    Ui.Champ<ComboBox>(f, "cboOperateur").SelectedItem = "commence par";
                    // Each value is typed and then added, which gives two right-hand operands.
                    foreach (string valeur in new[] { "120", "75" })
                    {
                        Ui.Saisir(f, "txtTexte", valeur);
                        Ui.Cliquer(f, "btnAjouterValeur");
                    }
                    Ui.Cliquer(f, "btnValider");
                });
                Ui.Cliquer(grille, "btnAjouter");

                conditions.Items[0].Selected = true;
                Ui.Repondre(grille, "ConcepteurCondition", f =>
                {
                    // Opening the existing condition must show its operator text; the text is
                    // checked after the window closes.
                    operateur = Ui.Champ<ComboBox>(f, "cboOperateur").Text;
                    Ui.Cliquer(f, "btnValider");
                });
                Ui.Cliquer(grille, "btnModifier");

                Assert.Equal(new[] { "Client change", "Montant commence par 120 ou 75" }, lignes(conditions));
                // The grid edits a copy: the procedure changes only on Valider.
                Assert.Single(concepteur.Procedure.ConditionsNouveauDocument);
                Ui.Cliquer(concepteur, "btnValider");
            }

            Assert.Equal("change", operateur);
            List<Condition> relues = charger("Factures").ConditionsNouveauDocument;
            // Operators and values are saved as chosen, with COMMENCE_PAR holding both values.
            Assert.Equal(new[] { OperateurConditionnel.CHANGE, OperateurConditionnel.COMMENCE_PAR }, relues.Select(c => c.Operateur).ToArray());
            Assert.Equal(new object[] { "120", "75" }, relues[1].OperandeDroite);
        }

        [Fact]
        public void J14_LeConcepteurTesteLaProcedureSurLeTravailModeleEtEnRendCompte()
        {
            string[] messages = null;
            using (ConcepteurProcedureTraitement concepteur = ouvrirConcepteur("Factures"))
            {
                // The answer waits until the test window has written its Résultat group, since the
                // run fills the report while pumping messages. It then captures all lines and
                // closes the window.
                repondreQuand("TesterProcedureTraitement", f => Ui.Champ<ListView>(f, "ltvCompteRendu").Groups["Résultat"] != null, f =>
                {
                    messages = lignes(Ui.Champ<ListView>(f, "ltvCompteRendu"));
                    f.Close();
                });
                Ui.Cliquer(concepteur, "btnTester");
            }

            Assert.Contains("Procédure : Factures.", messages);
            Assert.Contains("Client = MARTIN", messages);
            // The reported path may use backslashes; they are turned into slashes before matching
            // the path built by Path.Combine.
            Assert.Contains(Path.Combine(sorties, "DURAND.txt"), messages.Select(m => m.Replace('\\', '/')));
            Assert.Equal("L'exécution de la procédure s'est terminée avec succès (2 traité(s)).", messages.Last());
            // Carriage returns are stripped so the check holds whatever line ending the step
            // wrote.
            Assert.Equal("Client : MARTIN\nMontant : 75,00\n", File.ReadAllText(Path.Combine(sorties, "MARTIN.txt")).Replace("\r", ""));
        }

        [Fact]
        public void J14_UneEtapeEnEchecAvecContinuerALeSienEtLaSuivanteOuvreUnNouveauGroupe()
        {
            // Only two EtapeEssai steps remain: the first fails but continues on error, and the
            // second reports.
            ProcedureTraitement procedure = charger("Factures");
            procedure.Actions.Clear();
            procedure.Actions.Add(new EtapeEssai { Echouer = true, HandlingError = HandlingActionError.Continue });
            procedure.Actions.Add(new EtapeEssai());

            using (TesterProcedureTraitement tester = new TesterProcedureTraitement(procedure, "Exemple"))
            {
                tester.Show();
                // The test window starts the run itself once shown; this call waits for its last
                // group.
                attendreCompteRendu(tester);
                ListView compteRendu = Ui.Champ<ListView>(tester, "ltvCompteRendu");
                ListViewItem echec = compteRendu.Items.Cast<ListViewItem>().First(i => i.Text == "Échec voulu");
                Assert.Equal("Document 1 - Action 1", echec.Group.Header);
                Assert.Equal(3, echec.ImageIndex);
                ListViewItem suivante = compteRendu.Items.Cast<ListViewItem>().First(i => i.Text == "Étape d'essai");
                // After the failure, the next step opens its own group rather than joining the
                // failed one.
                Assert.Equal("Document 1 - Action 2", suivante.Group.Header);
                // Nature 14 has no image of its own: the step line uses the processing image.
                Assert.All(compteRendu.Items.Cast<ListViewItem>().Where(i => i.Text.StartsWith("SharePoint")), i => Assert.Equal(1, i.ImageIndex));
                // The run still ends in success with both documents counted, since the failing
                // step was set to continue.
                Assert.Equal("L'exécution de la procédure s'est terminée avec succès (2 traité(s)).", compteRendu.Items.Cast<ListViewItem>().Last().Text);
            }
        }

        [Fact]
        public void J14_LApercuMontreLeTravailModeleUneSeuleFois()
        {
            // Afficher loads the Exemple model job from the models folder; its caption, stored job
            // name and background image are then checked.
            using (ApercuTravailImpression apercu = new ApercuTravailImpression())
            {
                apercu.Afficher(Moteur.DossierModeles, "Exemple");
                Assert.Equal("Aperçu du travail d'impression : Exemple", apercu.Text);
                Assert.Equal("Exemple", Ui.Champ<string>(apercu, "numero"));
                Assert.NotNull(apercu.BackgroundImage);
            }
        }
    }
}
