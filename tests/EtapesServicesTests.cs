/*
 * Exercises the service steps end to end against local stub servers and ODBC databases. The
 * constructor loads the example procedure, registers the FTP server entry and hooks the
 * procedure's progress and error events into `messages` and `erreurs`. `executer` then rebuilds
 * the step list with a text-file step first, runs it on the example print job and leaves the
 * collected lines for the assertions. Because the FTP and document roots are shared, each test
 * tags what it sends with the random `essaiNom` and finds its own output by that tag. The journal
 * tests drop the log table through `journal` before use, so each starts without one.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>
    /// Les étapes de service (natures 6, 9, 11, 13 et 14) sur le travail d'exemple : Maileva vers le
    /// serveur FTP local (TAI_FTP_PORT, TAI_FTP_RACINE) avec son journal dans MariaDB et PostgreSQL
    /// (TAI_ODBC_MARIADB, TAI_ODBC_POSTGRESQL), LOGIDOC, TEDD et SharePoint vers le serveur de
    /// documents de stubs/ (TAI_DOCUMENTS_PORT, TAI_DOCUMENTS_RACINE).
    /// </summary>
    public class EtapesServicesTests : IDisposable
    {
        /// <summary>
        /// Scratch folder for this test instance; its root holds the Sorties folder and the SQLite
        /// file, and Dispose releases it.
        /// </summary>
        private readonly DossierEssai essai = new DossierEssai();
        /// <summary>
        /// Output folder under the scratch root; the assertions read files here by the same paths
        /// the `{Sorties}` placeholder produces, so the two must match.
        /// </summary>
        private readonly string sorties;
        /// <summary>
        /// Read when the instance is built; an unset variable leaves this null, and the FTP or
        /// documents assertions then fail on their first directory call.
        /// </summary>
        private readonly string racineFTP = Environment.GetEnvironmentVariable("TAI_FTP_RACINE");
        private readonly string racineDocuments = Environment.GetEnvironmentVariable("TAI_DOCUMENTS_RACINE");
        /// <summary>
        /// Base address of the documents stub; if TAI_DOCUMENTS_PORT is unset, the concatenation
        /// yields an address with an empty port.
        /// </summary>
        private readonly string serveurDocuments = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("TAI_DOCUMENTS_PORT");
        /// <summary>Un nom propre au test, pour retrouver ce qu'il a envoyé aux serveurs partagés.</summary>
        private readonly string essaiNom = "E" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// One procedure per test instance: the constructor loads its definition, and each
        /// `executer` call replaces its steps.
        /// </summary>
        private readonly ProcedureTraitement procedure = new ProcedureTraitement();
        /// <summary>
        /// Filled by the ActionInProgress handler and cleared at the start of each `executer` call,
        /// so after two runs only the last run's messages remain.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Exception messages from ActionError, cleared like `messages`; a test that runs twice
        /// sees only the second run's errors.
        /// </summary>
        private readonly List<string> erreurs = new List<string>();

        public EtapesServicesTests()
        {
            // The Sorties folder is created and handed to `essai.EcrireSorties` before
            // `Moteur.ChargerConstantes` runs, so the constants are read after that call.
            sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            Moteur.ChargerConstantes();
            // The entry is keyed "Maileva", the name `maileva()` puts in NomServeurFTP. int.Parse
            // throws while the constructor runs if TAI_FTP_PORT is unset or not a number, and
            // every test of the class then fails.
            Moteur.ServeursFTP["Maileva"] = new ServeurFTP { Nom = "Maileva", Serveur = "127.0.0.1", Port = int.Parse(Environment.GetEnvironmentVariable("TAI_FTP_PORT")), Utilisateur = "tai", MotPasse = "secret" };
            // Loading the example definition brings its variables (Client and Montant) and its
            // document conditions. The steps it carries are dropped, since each test supplies its
            // own through `executer`.
            procedure.ChargerDefinition(TraitementTests.Exemple("Factures.tai"));
            procedure.Nom = "Services";
            procedure.Actions.Clear();
            // Handlers are attached once per instance and stay attached across every run of this
            // procedure.
            procedure.ActionInProgress += (p, t, de, a, action, message) => messages.Add(message);
            procedure.ActionError += (p, t, de, a, action, exception, v) => erreurs.Add(exception.Message);
        }

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>Écrit {Sorties}/{Client}.txt, puis exécute les étapes sur les deux documents (DURAND, MARTIN).</summary>
        private void executer(params ProceduresTraitement.Action[] etapes)
        {
            // The text-file step is placed first so that each client's file exists before the
            // steps under test send it. With the example job it runs per document and writes, for
            // instance, `Facture <client> : 75,00` for the client whose amount is 75,00.
            procedure.Actions.Clear();
            procedure.Actions.Add(new ActionFichierTexte { Destination = "{Sorties}/{Client}.txt", Texte = "Facture {Client} : {Montant}" });
            procedure.Actions.AddRange(etapes);
            messages.Clear();
            erreurs.Clear();
            // The job is read from the folder that holds Exemple.inf and disposed as soon as the
            // run ends, whether or not Executer throws.
            using (TravailImpression travail = new TravailImpression(Path.GetDirectoryName(TraitementTests.Exemple("Exemple.inf")), "Exemple"))
            {
                procedure.Executer(travail);
            }
        }

        private ActionMaileva maileva(string journal = "")
        {
            // Without a journal name, ControlerUniciteDemande is false; with one, duplicate
            // references are checked. The reference carries `essaiNom` so `demandes()` can pick
            // out this test's requests. Documents lists the per-client file, an empty line and the
            // annex; the descriptor checked in J29 ends up with two entries, so the empty line
            // yields no document. The test must write the annex before the run.
            return new ActionMaileva
            {
                NomServeurFTP = "Maileva", CodeClient = "C0042", MotPasseClient = "secret", ReferenceDemande = essaiNom + "-{Client}", NomBaseJournal = journal,
                ControlerUniciteDemande = journal != "", ExpediteurAdresse1 = "Valvavik SA", DestinataireAdresse1 = "{Client}", DestinataireCodePays = "FR",
                ImpressionRectoVerso = "OUI", Documents = "{Sorties}/{Client}.txt\r\n\r\n" + sorties + "/annexe.txt"
            };
        }

        /// <summary>Les dossiers des demandes de ce test sur le serveur FTP, par client.</summary>
        private Dictionary<string, string> demandes()
        {
            // Scans each subfolder of the FTP root for a descriptor named after the folder and
            // keeps those whose ReferenceDemande starts with `essaiNom`. It maps the recipient's
            // first address line (the client) to the folder named by the descriptor's Dossier
            // attribute. ToDictionary throws if two kept descriptors share a client, and a
            // descriptor lacking one of the read elements throws NullReferenceException.
            return Directory.GetDirectories(racineFTP).Select(d => Path.Combine(d, Path.GetFileName(d) + ".xml")).Where(File.Exists)
                .Select(XDocument.Load).Where(x => x.Root.Element("Identification").Element("ReferenceDemande").Value.StartsWith(essaiNom))
                .ToDictionary(x => x.Root.Element("Destinataire").Element("DestinataireAdresse1").Value, x => Path.Combine(racineFTP, x.Root.Attribute("Dossier").Value));
        }

        /// <summary>La source du journal, sans sa table : MariaDB ou PostgreSQL par ODBC.</summary>
        private static SourceDonnees journal(string variable)
        {
            // Registered as "Journal" in Moteur.SourcesDonnees, which is the name
            // `maileva("Journal")` gives as NomBaseJournal.
            SourceDonnees source = new SourceDonnees { Nom = "Journal", TypeBase = TypeSourceDonnees.Odbc, ChaineConnexion = Environment.GetEnvironmentVariable(variable) };
            Moteur.SourcesDonnees["Journal"] = source;
            // Dropping the table makes each test start without a journal; DROP TABLE IF EXISTS is
            // accepted by both MariaDB and PostgreSQL, so the same call serves both theory cases.
            requete(source, "DROP TABLE IF EXISTS " + ActionMaileva.TableJournal);
            return source;
        }

        /// <summary>
        /// Opens a new connection per statement and returns the first column of the first row, or
        /// null when the statement returns no rows, as DROP does.
        /// </summary>
        private static object requete(SourceDonnees source, string sql)
        {
            using (OdbcConnection connexion = new OdbcConnection(source.ChaineConnexion))
            using (OdbcCommand commande = new OdbcCommand(sql, connexion))
            {
                connexion.Open();
                return commande.ExecuteScalar();
            }
        }

        [Fact]
        public void J29_LaDemandeMailevaEstDeposeeSurLeServeurFTPAvecSonDescripteur()
        {
            // The annex named in `maileva()` must exist before the run.
            File.WriteAllText(Path.Combine(sorties, "annexe.txt"), "Conditions générales");

            executer(maileva());

            Assert.Empty(erreurs);
            Dictionary<string, string> envois = demandes();
            // One request folder per document of the example job, keyed by client.
            Assert.Equal(new[] { "DURAND", "MARTIN" }, envois.Keys.OrderBy(k => k));
            string dossier = envois["DURAND"];
            Assert.Equal("Facture DURAND : 120,50", File.ReadAllText(Path.Combine(dossier, "DURAND.txt")));
            Assert.Equal("Conditions générales", File.ReadAllText(Path.Combine(dossier, "annexe.txt")));
            // The descriptor lies in the request folder and is named after it.
            XElement demande = XDocument.Load(Path.Combine(dossier, Path.GetFileName(dossier) + ".xml")).Root;
            Assert.Equal("Papier", demande.Attribute("Media").Value);
            Assert.Equal("C0042", demande.Element("Identification").Element("CodeClient").Value);
            Assert.Equal("Valvavik SA", demande.Element("Expediteur").Element("ExpediteurAdresse1").Value);
            Assert.Equal("OUI", demande.Element("Options").Element("ImpressionRectoVerso").Value);
            // File names only, without their folders, in the order Documents gives them.
            Assert.Equal(new[] { "DURAND.txt", "annexe.txt" }, demande.Element("Documents").Elements().Select(e => e.Value));
            // Single fails if the run reported the request for this client other than exactly
            // once.
            Assert.StartsWith("Maileva : demande " + Path.GetFileName(dossier), messages.Single(m => m.StartsWith("Maileva") && m.Contains(essaiNom + "-DURAND")));
        }

        [Theory]
        [InlineData("TAI_ODBC_MARIADB")]
        [InlineData("TAI_ODBC_POSTGRESQL")]
        public void J29_LaTableDuJournalEstCreeeSurDemande(string variable)
        {
            SourceDonnees source = journal(variable);

            // `journal` has just dropped the table, so it must not exist yet.
            Assert.False(ActionMaileva.LogTableExist(source));
            ActionMaileva.CreateLogTable(source);
            Assert.True(ActionMaileva.LogTableExist(source));
        }

        [Theory]
        [InlineData("TAI_ODBC_MARIADB")]
        [InlineData("TAI_ODBC_POSTGRESQL")]
        public void J29_ChaqueEnvoiEstInscritAuJournalEtUneReferenceDejaEnvoyeeEstRefusee(string variable)
        {
            SourceDonnees source = journal(variable);
            File.WriteAllText(Path.Combine(sorties, "annexe.txt"), "Conditions générales");

            // First run: both documents are sent and each is written to the journal.
            executer(maileva("Journal"));
            Assert.Empty(erreurs);
            // The scalar's CLR type depends on the ODBC driver, so it is converted before it is
            // compared with 2L.
            Assert.Equal(2L, Convert.ToInt64(requete(source, "SELECT COUNT(*) FROM " + ActionMaileva.TableJournal)));
            // The journal's Dossier column holds the name of the request folder on the FTP server.
            Assert.Equal(Path.GetFileName(demandes()["DURAND"]), requete(source, "SELECT Dossier FROM " + ActionMaileva.TableJournal + " WHERE ReferenceDemande = '" + essaiNom + "-DURAND'"));

            // Second run with the same references: each of the two documents is refused, nothing
            // new reaches the FTP root and the journal still holds two rows.
            executer(maileva("Journal"));
            Assert.Equal(2, erreurs.Count);
            // `erreurs` was cleared by `executer`, so index 0 is the first refusal of this run.
            Assert.StartsWith("La demande Maileva de référence « " + essaiNom + "-DURAND » a déjà été envoyée le ", erreurs[0]);
            Assert.Equal(2, demandes().Count);
            Assert.Equal(2L, Convert.ToInt64(requete(source, "SELECT COUNT(*) FROM " + ActionMaileva.TableJournal)));
        }

        /// <summary>SQLite (paquet Debian libsqliteodbc) : une base où le journal n'est pas pris en charge.</summary>
        [Fact]
        public void J29_UnTypeDeBaseNonPrisEnChargeEstRefuse()
        {
            // The database file sits under the scratch root; both journal methods must throw
            // InvalidDataException for this source.
            SourceDonnees source = new SourceDonnees { Nom = "Autre", TypeBase = TypeSourceDonnees.Odbc, ChaineConnexion = "Driver=SQLite3;Database=" + Path.Combine(essai.Racine, "journal.db") };

            Assert.Throws<InvalidDataException>(() => ActionMaileva.LogTableExist(source));
            Assert.Throws<InvalidDataException>(() => ActionMaileva.CreateLogTable(source));
        }

        [Fact]
        public void J32_LEtatCrystalReportsEstExporteAvecSesParametres()
        {
            // The report file here holds text with placeholders. The form feed before Page 2 stays
            // in the text export, and the PDF of the same report has two pages.
            File.WriteAllText(Path.Combine(sorties, "releve.rpt"), "Relevé du client {Client}\nMontant : {Montant}\fPage 2");
            string parametres = "Client={Client}\r\nMontant={Montant}";

            // The third step lacks the Montant parameter and continues on error, so it fails once
            // per document without stopping the run.
            executer(new ActionCrystalReports { Etat = "{Sorties}/releve.rpt", Parametres = parametres, FormatExport = FormatExportCrystalReports.PDF, Destination = "{Sorties}/{Client}-releve.pdf" },
                new ActionCrystalReports { Etat = "{Sorties}/releve.rpt", Parametres = parametres, FormatExport = FormatExportCrystalReports.Texte, Destination = "{Sorties}/{Client}-releve.txt" },
                new ActionCrystalReports { Etat = "{Sorties}/releve.rpt", Parametres = "Client={Client}", Destination = "{Sorties}/incomplet.pdf", HandlingError = HandlingActionError.Continue });

            Assert.Equal("Relevé du client MARTIN\nMontant : 75,00\fPage 2", File.ReadAllText(Path.Combine(sorties, "MARTIN-releve.txt")));
            // Import mode is enough to read the page count.
            using (PdfDocument pdf = PdfReader.Open(Path.Combine(sorties, "DURAND-releve.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(2, pdf.PageCount);
            }
            // The step reports each file it exports.
            Assert.Contains("Fichier : " + Path.Combine(sorties, "DURAND-releve.pdf"), messages);
            // Only the third step's failures mention Montant, one per document.
            Assert.Equal(2, erreurs.Count(e => e.Contains("Montant")));
        }

        [Fact]
        public void J32_LEtatCrystalReportsEstImprime()
        {
            // TAI_IMPRIMANTE_SORTIES is the folder where the printer leaves its jobs; the files
            // already there are noted so that only new ones are counted.
            string imprimante = Environment.GetEnvironmentVariable("TAI_IMPRIMANTE"), dossier = Environment.GetEnvironmentVariable("TAI_IMPRIMANTE_SORTIES");
            string[] deja = Directory.GetFiles(dossier), nouveaux = deja;
            File.WriteAllText(Path.Combine(sorties, "releve.rpt"), "Relevé du client {Client}");

            executer(new ActionCrystalReports { Etat = "{Sorties}/releve.rpt", Parametres = "Client={Client}", Imprimer = true, Imprimante = imprimante });

            Assert.Empty(erreurs);
            Assert.Contains("Imprimante : " + imprimante, messages);
            // Polls every 250 ms, at most 240 times (about 60 s), until two new files appear, one
            // per document; `nouveaux` is recomputed in the condition before each check.
            for (int i = 0; i < 240 && (nouveaux = Directory.GetFiles(dossier).Except(deja).ToArray()).Length < 2; i++)
            {
                Thread.Sleep(250);
            }
            Assert.Equal(2, nouveaux.Length);
        }

        [Fact]
        public void J34_LeDocumentEstArchiveDansLOGIDOCAvecSesIndex()
        {
            // The second step uses a wrong password and continues on error: the first step
            // archives each document once, and the second gets 401 for each.
            executer(new ActionLOGIDOC { Adresse = serveurDocuments + "/logidoc", Utilisateur = "tai", MotPasse = "secret", Classeur = essaiNom, Document = "{Sorties}/{Client}.txt", Index = "Client={Client}\r\nMontant={Montant}" },
                new ActionLOGIDOC { Adresse = serveurDocuments + "/logidoc", Utilisateur = "tai", MotPasse = "faux", Classeur = essaiNom, Document = "{Sorties}/{Client}.txt", HandlingError = HandlingActionError.Continue });

            // Classeur is `essaiNom`, so this folder holds only this test's documents, one folder
            // per archived document.
            string[] documents = Directory.GetDirectories(Path.Combine(racineDocuments, "logidoc", essaiNom));
            Assert.Equal(2, documents.Length);
            string durand = documents.Single(d => File.Exists(Path.Combine(d, "DURAND.txt")));
            Assert.Equal("Facture DURAND : 120,50", File.ReadAllText(Path.Combine(durand, "DURAND.txt")));
            // The index fields are stored in index.json beside the document.
            Assert.Contains("\"Montant\": \"120,50\"", File.ReadAllText(Path.Combine(durand, "index.json")));
            Assert.Contains(messages, m => m.StartsWith("LOGIDOC : " + Path.Combine(sorties, "DURAND.txt") + " archivé dans le classeur " + essaiNom + " (document " + Path.GetFileName(durand) + ")"));
            Assert.Equal(2, erreurs.Count(e => e.StartsWith("LOGIDOC a refusé la requête POST /logidoc/classeurs/" + essaiNom + "/documents : 401")));
        }

        [Fact]
        public void J36_LeDocumentEstDeposeDansTEDDPourSonDestinataire()
        {
            // Destinataire carries `essaiNom` so the envoi can be found among other tests' envois
            // in the shared tedd folder.
            executer(new ActionTEDD { Adresse = serveurDocuments + "/tedd", Utilisateur = "tai", MotPasse = "secret", Destinataire = essaiNom + "-{Client}", TypeDocument = "FACTURE", Objet = "Facture {Client}", Document = "{Sorties}/{Client}.txt" });

            Assert.Empty(erreurs);
            // Single throws if no envoi, or more than one, mentions this test's recipient.
            string envoi = Directory.GetDirectories(Path.Combine(racineDocuments, "tedd"))
                .Single(d => File.Exists(Path.Combine(d, "envoi.json")) && File.ReadAllText(Path.Combine(d, "envoi.json")).Contains(essaiNom + "-MARTIN"));
            Assert.Equal("Facture MARTIN : 75,00", File.ReadAllText(Path.Combine(envoi, "MARTIN.txt")));
            Assert.Contains("\"objet\": \"Facture MARTIN\"", File.ReadAllText(Path.Combine(envoi, "envoi.json")));
            Assert.Contains("TEDD : " + Path.Combine(sorties, "MARTIN.txt") + " déposé pour " + essaiNom + "-MARTIN (envoi " + Path.GetFileName(envoi) + ")", messages);
        }

        [Fact]
        public void J37_LeDocumentEstDeposeDansSharePointEtNeRemplaceQueSurDemande()
        {
            // The same instance is passed twice. The first pass creates facture.txt in each
            // client's folder. The second finds it there and, without Remplacer, gets 409 once per
            // document and continues. The third step sets Remplacer and overwrites the file.
            ActionSPO deposer = new ActionSPO
            {
                Adresse = serveurDocuments + "/spo", IdentifiantClient = "tai", SecretClient = "secret", Site = "sites/" + essaiNom, Bibliotheque = "Documents partages",
                Dossier = "Factures/{Client}", Document = "{Sorties}/{Client}.txt", NomFichier = "facture.txt", HandlingError = HandlingActionError.Continue
            };

            executer(deposer, deposer, new ActionSPO { Adresse = deposer.Adresse, IdentifiantClient = "tai", SecretClient = "secret", Site = deposer.Site, Bibliotheque = "Documents partages", Dossier = "Factures/{Client}", Document = "{Sorties}/{Client}.txt", NomFichier = "facture.txt", Remplacer = true });

            string fichier = Path.Combine(racineDocuments, "spo", "sites", essaiNom, "Documents partages", "Factures", "DURAND", "facture.txt");
            Assert.Equal("Facture DURAND : 120,50", File.ReadAllText(fichier));
            Assert.Contains("SharePoint Online / OneDrive : " + Path.Combine(sorties, "DURAND.txt") + " déposé en sites/" + essaiNom + "/Documents partages/Factures/DURAND/facture.txt", messages);
            Assert.Equal(2, erreurs.Count(e => e.Contains(": 409 ")));
            // Only the two conflicts are errors, so the replacing step succeeded for both
            // documents.
            Assert.Equal(2, erreurs.Count);
        }

        [Fact]
        public void LaDefinitionGardeLesChampsDesEtapesDeService()
        {
            procedure.Nom = "Services";
            // One step of each type with fields set away from their defaults, to check they
            // survive the write and the read.
            procedure.Actions.Add(new ActionMaileva { Media = ActionMaileva.MediaType.FTP, NomBaseJournal = "Journal", ControlerUniciteDemande = true, DureeArchivageCD = 10, AutoriserSupressionEnveloppeRetour = "OUI" });
            procedure.Actions.Add(new ActionCrystalReports { Etat = "e.rpt", Imprimer = true, Imprimante = "PDF", Copies = 2, FormatExport = FormatExportCrystalReports.Excel });
            procedure.Actions.Add(new ActionSPO { Site = "sites/A", Remplacer = true });
            using (MemoryStream flux = new MemoryStream())
            {
                // Saved to a stream and written to the procedures folder as Services.tai, then
                // read back from that file by a fresh instance.
                procedure.SauverDefinition(flux);
                File.WriteAllBytes(Path.Combine(Moteur.DossierProcedures, "Services.tai"), flux.ToArray());
            }
            ProcedureTraitement relue = new ProcedureTraitement();
            relue.ChargerDefinition(Path.Combine(Moteur.DossierProcedures, "Services.tai"));

            ActionMaileva envoi = (ActionMaileva)relue.Actions[0];
            Assert.Equal(ActionMaileva.MediaType.Digiposte, envoi.Media);
            // Elements are compared as boxed objects, so DureeArchivageCD is expected as a short,
            // and Copies likewise below; a plain 10 would not equal a boxed short.
            Assert.Equal(new object[] { "Journal", true, (short)10, "OUI", 12, "" }, new object[] { envoi.NomBaseJournal, envoi.ControlerUniciteDemande, envoi.DureeArchivageCD, envoi.AutoriserSupressionEnveloppeRetour, envoi.DureeArchivageDigiposte, envoi.Documents });
            ActionCrystalReports etat = (ActionCrystalReports)relue.Actions[1];
            Assert.Equal(new object[] { "e.rpt", true, "PDF", (short)2, FormatExportCrystalReports.Excel }, new object[] { etat.Etat, etat.Imprimer, etat.Imprimante, etat.Copies, etat.FormatExport });
            Assert.True(((ActionSPO)relue.Actions[2]).Remplacer);
            Assert.Equal("http://127.0.0.1:8790/spo", ((ActionSPO)relue.Actions[2]).Adresse);
        }
    }
}
