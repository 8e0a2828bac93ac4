/*
 * Runs e-mail, FTP and SQL steps of a processing procedure on the sample print job and checks what
 * reached the local test servers, the .eml folders and the database. The constructor loads the
 * sample Factures procedure, removes its steps, registers servers and constants in Moteur, and
 * records every progress message and step error. executer then runs a list of steps over both
 * documents of the sample job. Received mail is found by polling the SMTP mailbox for this test's
 * mark. Messages and errors are checked by index: all steps run for DURAND before MARTIN, so the
 * index is document × steps + step.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>
    /// Les étapes de communication (natures 1, 2 et 8) sur le travail d'exemple, avec les serveurs
    /// locaux de .ci/test : SMTP (TAI_SMTP_PORT, TAI_SMTP_BOITE), FTP (TAI_FTP_PORT, TAI_FTP_RACINE,
    /// utilisateur tai) et les chaînes ODBC de MariaDB et PostgreSQL (TAI_ODBC_MARIADB,
    /// TAI_ODBC_POSTGRESQL).
    /// </summary>
    public class EtapesCommunicationTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();
        private readonly ProcedureTraitement procedure = new ProcedureTraitement();
        private readonly List<string> messages = new List<string>();
        private readonly List<string> erreurs = new List<string>();
        /// <summary>Marque les messages et les fichiers distants de ce test.</summary>
        private readonly string marque = Guid.NewGuid().ToString("N");

        public EtapesCommunicationTests()
        {
            // {Sorties} points at the test folder, where DURAND.txt and MARTIN.txt are written
            // below. {Marque} puts this test's GUID into addresses, subjects and remote names, so
            // the shared mailbox and FTP root can be filtered.
            Moteur.Constantes["Sorties"] = essai.Racine;
            Moteur.Constantes["Marque"] = marque;
            Moteur.ServeursSMTP["Local"] = new ServeurSMTP { Nom = "Local", Serveur = "127.0.0.1", Port = int.Parse(Environment.GetEnvironmentVariable("TAI_SMTP_PORT")) };
            Moteur.ServeursFTP["Local"] = new ServeurFTP { Nom = "Local", Serveur = "127.0.0.1", Port = int.Parse(Environment.GetEnvironmentVariable("TAI_FTP_PORT")), Utilisateur = "tai", MotPasse = "secret", Journaliser = true };
            procedure.ChargerDefinition(TraitementTests.Exemple("Factures.tai"));
            // The sample's own steps are dropped; each test supplies its own through executer.
            procedure.Actions.Clear();
            // Messages and errors are kept in order. With one step, messages[0] is DURAND's and
            // messages[1] is MARTIN's.
            procedure.ActionInProgress += (p, t, de, a, action, message) => messages.Add(message);
            procedure.ActionError += (p, t, de, a, action, exception, v) => erreurs.Add(exception.Message);
            File.WriteAllText(Path.Combine(essai.Racine, "DURAND.txt"), "Facture DURAND");
            File.WriteAllText(Path.Combine(essai.Racine, "MARTIN.txt"), "Facture MARTIN");
        }

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>Exécute les étapes sur les deux documents du travail d'exemple (DURAND, MARTIN).</summary>
        private void executer(params ProceduresTraitement.Action[] etapes)
        {
            procedure.Actions.Clear();
            procedure.Actions.AddRange(etapes);
            // The job is opened in the sample's own folder, the one holding Exemple.inf, and
            // disposed after the run.
            using (TravailImpression travail = new TravailImpression(Path.GetDirectoryName(TraitementTests.Exemple("Exemple.inf")), "Exemple"))
            {
                procedure.Executer(travail);
            }
        }

        private ActionEMail courriel(string destinataire)
        {
            // {Client}, {Montant} and {Marque} are filled in for each document when the step runs.
            return new ActionEMail { NomServeur = "Local", Expediteur = "tai.{Marque}@exemple.test", Destinataire = destinataire, Objet = "Facture {Client} {Marque}", Message = "Montant : {Montant}" };
        }

        /// <summary>Le corps d'un message en base64.</summary>
        private static string corps(string eml)
        {
            // Takes the text after the first blank line, where the headers end, joins its base64
            // lines and decodes them as UTF-8. It expects the CRs to be gone already, as recus
            // leaves them, and a single-part body; a text with no blank line makes Substring
            // throw.
            return Encoding.UTF8.GetString(Convert.FromBase64String(eml.Substring(eml.IndexOf("\n\n")).Replace("\n", ""))).Replace("\r", "");
        }

        /// <summary>Les messages de ce test reçus par le serveur SMTP local, dont l'objet contient le texte donné.</summary>
        private List<string> recus(string objet, int attendus)
        {
            string boite = Environment.GetEnvironmentVariable("TAI_SMTP_BOITE");
            List<string> trouves = new List<string>();
            // Polls every 100 ms, up to 50 times (about five seconds), until at least attendus
            // matching messages are found, and returns the last list read.
            for (int i = 0; i < 50 && trouves.Count < attendus; i++, Thread.Sleep(100))
            {
                // Files are sorted by name and have their CRs removed. A message matches when it
                // contains the mark and the given text anywhere, not only in its subject.
                trouves = Directory.GetFiles(boite, "*.eml").OrderBy(f => f).Select(f => File.ReadAllText(f).Replace("\r", "")).Where(m => m.Contains(marque) && m.Contains(objet)).ToList();
            }
            return trouves;
        }

        private static string[] emls(string dossier)
        {
            // A missing folder gives an empty array, so a step that wrote nothing fails on the
            // count rather than on an exception.
            return Directory.Exists(dossier) ? Directory.GetFiles(dossier, "*.eml").Select(f => File.ReadAllText(f).Replace("\r", "")).ToArray() : new string[0];
        }

        [Fact]
        public void J24_LeServeurSMTPRecoitLeMessageAvecSesCopiesSesAccusesEtSaPieceJointe()
        {
            ActionEMail etape = courriel("{Client}@exemple.test; compta@exemple.test");
            etape.CC = "chef@exemple.test";
            etape.CCC = "archives@exemple.test";
            etape.Importance = System.Net.Mail.MailPriority.High;
            etape.AccuseReception = true;
            etape.ConfirmationLecture = true;
            // One file per line. The trailing line break leaves an empty entry, which the step
            // takes without error.
            etape.FichiersJoints = "{Sorties}/{Client}.txt\r\n";
            executer(etape);

            Assert.Empty(erreurs);
            // The progress message lists the To, then CC, then BCC addresses, with {Client} filled
            // in.
            Assert.Equal("Message « Facture MARTIN " + marque + " » (serveur SMTP) : MARTIN@exemple.test; compta@exemple.test; chef@exemple.test; archives@exemple.test", messages[1]);
            string durand = recus("Facture DURAND", 1).Single();
            Assert.Contains("To: DURAND@exemple.test, compta@exemple.test", durand);
            Assert.Contains("Cc: chef@exemple.test", durand);
            // The BCC recipient gets the message but does not appear in its headers.
            Assert.DoesNotContain("archives@", durand);
            Assert.Contains("Disposition-Notification-To: tai." + marque + "@exemple.test", durand);
            Assert.Contains("Return-Receipt-To: tai." + marque + "@exemple.test", durand);
            // X-Priority 1 is the header value for high importance.
            Assert.Contains("X-Priority: 1", durand);
            Assert.Contains("filename=DURAND.txt", durand);
            // The attachment is the base64 form of the UTF-8 bytes of the document's local file.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("Facture DURAND")), durand);
        }

        [Fact]
        public void J24_LesAdressesIncorrectesSontEcarteesEtSignaleesALExpediteur()
        {
            executer(courriel("{Client}@exemple.test; {Client} sans arobase"));

            Assert.Empty(erreurs);
            // The line break right after the address shows that DURAND's valid address is the
            // message's only remaining recipient.
            Assert.Contains("To: DURAND@exemple.test\n", recus("Facture DURAND", 1).Single());
            // One notice per document goes back to the sender, listing the addresses that were
            // dropped.
            string[] avis = recus("adresses de messagerie incorrectes", 2).ToArray();
            Assert.Equal(2, avis.Length);
            Assert.Contains("To: tai." + marque + "@exemple.test", avis[0]);
            Assert.Equal("Le message « Facture DURAND " + marque + " » de la procédure Factures n'a pas été envoyé à ces adresses incorrectes :\nDURAND sans arobase", corps(avis[0]));
            // messages[0] is DURAND's report of the dropped address.
            Assert.Equal("Adresses incorrectes écartées, signalées à tai." + marque + "@exemple.test : DURAND sans arobase", messages[0]);
        }

        [Fact]
        public void J24_SansDestinataireValideLEtapeEchoue()
        {
            ActionEMail etape = courriel("{Client} sans arobase");
            executer(etape);
            // With no valid recipient left, the step fails for each of the two documents, yet both
            // notices are still sent.
            Assert.Equal(2, erreurs.Count);
            Assert.Contains("aucun destinataire valide", erreurs[0]);
            Assert.Equal(2, recus("adresses de messagerie incorrectes", 2).Count);

            // Without the notice, a bad address fails the step and nothing is sent.
            erreurs.Clear();
            etape.Destinataire = "{Client}@exemple.test; {Client} sans arobase";
            etape.NotifierAdressesIncorrectes = false;
            executer(etape);
            // With NotifierAdressesIncorrectes off, the first bad address fails the step and is
            // named in the error.
            Assert.Equal("L'adresse de messagerie « DURAND sans arobase » est incorrecte.", erreurs[0]);
            Assert.Empty(recus("Facture DURAND", 0));
        }

        [Fact]
        public void J24_OutlookEnvoieAfficheOuEnregistreLeMessageDansSonDossier()
        {
            // Three steps per document, one for each Outlook option, each attaching the document's
            // own file.
            ActionEMail[] etapes = new[] { EmailOutlookOption.Send, EmailOutlookOption.OpenCreate, EmailOutlookOption.SaveDraft }.Select(option =>
            {
                ActionEMail etape = courriel("{Client}@exemple.test");
                etape.SenderType = EmailSenderType.Outlook;
                etape.OutlookOption = option;
                etape.FichiersJoints = "{Sorties}/{Client}.txt";
                return etape;
            }).ToArray();
            executer(etapes);

            Assert.Empty(erreurs);
            foreach (string dossier in new[] { "Envoyes", "Affiches", "Brouillons" })
            {
                // Each option writes into its own subfolder of Moteur.Dossier's Outlook folder:
                // two files per folder, one per document.
                string[] fichiers = emls(Path.Combine(Moteur.Dossier, "Outlook", dossier));
                Assert.Equal(2, fichiers.Length);
                Assert.Contains(fichiers, m => m.Contains("To: MARTIN@exemple.test") && m.Contains("filename=MARTIN.txt"));
            }
            // messages[2] is DURAND's third step, the draft.
            Assert.Equal("Message « Facture DURAND " + marque + " » (brouillon Outlook) : DURAND@exemple.test", messages[2]);
        }

        [Fact]
        public void J24_LeClientDeMessagerieRecoitLeMessageNonEnvoyeEnEml()
        {
            ActionEMail etape = courriel("{Client}@exemple.test");
            etape.SenderType = EmailSenderType.MailClient;
            etape.TypeContenu = EMailTypeContenu.HTML;
            etape.Message = "<p>Montant : {Montant}</p>";
            executer(etape);

            Assert.Empty(erreurs);
            string[] fichiers = emls(Path.Combine(Moteur.Dossier, "Messagerie"));
            Assert.Equal(2, fichiers.Length);
            // X-Unsent: 1 is the header that mail clients read to open an .eml as a message still
            // to be sent.
            Assert.All(fichiers, m => Assert.Contains("X-Unsent: 1", m));
            // HTML content gives a text/html body.
            Assert.Contains(fichiers, m => m.Contains("To: DURAND@exemple.test") && m.Contains("text/html"));
        }

        [Fact]
        public void J31_LesSixCommandesFTP()
        {
            string racine = Environment.GetEnvironmentVariable("TAI_FTP_RACINE");
            // Builds an FTP step on the Local server from a command and its two parameters.
            Func<FTPCommande, string, string, ActionFTP> ftp = (commande, parametre1, parametre2) =>
                new ActionFTP { NomServeurFTP = "Local", Commande = commande, Parametre1 = parametre1, Parametre2 = parametre2 };

            // First run, for each document: make the folder {Marque}-{Client}, upload the
            // document's file into it, then rename it. The rename target is a bare name, so the
            // file stays in the same folder as facture.txt.
            executer(ftp(FTPCommande.CreerDossier, "{Marque}-{Client}", ""),
                ftp(FTPCommande.Transferer, "{Sorties}/{Client}.txt", "{Marque}-{Client}/{Client}.txt"),
                ftp(FTPCommande.Renommer, "{Marque}-{Client}/{Client}.txt", "facture.txt"));
            Assert.Empty(erreurs);
            Assert.Equal("Facture MARTIN", File.ReadAllText(Path.Combine(racine, marque + "-MARTIN", "facture.txt")));
            // messages[2] is the third step run for DURAND, the first document.
            Assert.Equal("Fichier renommé (Local) : " + marque + "-DURAND/DURAND.txt → facture.txt", messages[2]);

            // Second run: download the file back, delete it on the server, then delete its now
            // empty folder.
            executer(ftp(FTPCommande.Telecharger, "{Marque}-{Client}/facture.txt", "{Sorties}/{Client}-recu.txt"),
                ftp(FTPCommande.SupprimerFichier, "{Marque}-{Client}/facture.txt", ""),
                ftp(FTPCommande.SupprimerDossier, "{Marque}-{Client}", ""));
            Assert.Empty(erreurs);
            Assert.Equal("Facture DURAND", File.ReadAllText(Path.Combine(essai.Racine, "DURAND-recu.txt")));
            Assert.False(Directory.Exists(Path.Combine(racine, marque + "-DURAND")));
            // The FTP log covers both runs and still holds the MKD command, FTP's make-directory,
            // sent for DURAND's folder.
            Assert.Contains("MKD " + marque + "-DURAND", File.ReadAllText(Path.Combine(Moteur.Dossier, "FTP.log")));
        }

        [Fact]
        public void J31_LeTelechargementNeRemplaceLeFichierLocalQueSiDemande()
        {
            string racine = Environment.GetEnvironmentVariable("TAI_FTP_RACINE");
            // The remote file is named after the mark so it does not clash with other tests on the
            // shared FTP root.
            File.WriteAllText(Path.Combine(racine, marque + ".txt"), "distant");
            ActionFTP etape = new ActionFTP { NomServeurFTP = "Local", Commande = FTPCommande.Telecharger, Parametre1 = "{Marque}.txt", Parametre2 = "{Sorties}/{Client}.txt" };

            // Without Remplacer, the existing DURAND.txt and MARTIN.txt make both downloads fail,
            // and the local text is kept.
            executer(etape);
            Assert.Equal(2, erreurs.Count);
            Assert.Equal("Facture DURAND", File.ReadAllText(Path.Combine(essai.Racine, "DURAND.txt")));

            etape.Remplacer = true;
            // With Remplacer, the download overwrites the local files with the remote text.
            executer(etape);
            Assert.Equal("distant", File.ReadAllText(Path.Combine(essai.Racine, "DURAND.txt")));
            File.Delete(Path.Combine(racine, marque + ".txt"));
        }

        [Theory]
        [InlineData("TAI_ODBC_MARIADB")]
        [InlineData("TAI_ODBC_POSTGRESQL")]
        public void J25_LesVariablesSontDesParametresDeLInstructionSQL(string variableEnvironnement)
        {
            string chaine = Environment.GetEnvironmentVariable(variableEnvironnement);
            // The mark makes the table name unique to this test; the table is created here and
            // dropped in finally.
            string table = "factures_" + marque;
            Moteur.SourcesDonnees["Compta"] = new SourceDonnees { Nom = "Compta", TypeBase = TypeSourceDonnees.Odbc, ChaineConnexion = chaine };
            // The value holds quotes, a closing parenthesis and a DROP TABLE. Pasted into the SQL
            // text it would break the statement, so finding it stored unchanged shows it went in
            // as a parameter.
            Moteur.Constantes["Note"] = "l'été \"2026\"'); DROP TABLE " + table + "; --";
            using (OdbcConnection connexion = new OdbcConnection(chaine))
            {
                connexion.Open();
                new OdbcCommand("CREATE TABLE " + table + " (client VARCHAR(20), montant VARCHAR(20), note VARCHAR(100), code VARCHAR(10))", connexion).ExecuteNonQuery();
                try
                {
                    // {Note} and {Montant} stand unquoted and {Client} inside quotes. {fn
                    // UCASE('abc')} is an ODBC escape, not a variable, and is left for the driver
                    // to turn into ABC.
                    executer(new ActionSQL { NomSourceDonnees = "Compta", Instruction = "INSERT INTO " + table + " (client, montant, note, code) VALUES ('{Client}', {Montant}, {Note}, {fn UCASE('abc')})" });

                    Assert.Empty(erreurs);
                    // One insert per document, each reporting one affected row.
                    Assert.Equal(new[] { "1 ligne(s) affectée(s) (Compta)", "1 ligne(s) affectée(s) (Compta)" }, messages);
                    List<string> lignes = new List<string>();
                    using (OdbcDataReader lecteur = new OdbcCommand("SELECT client, montant, note, code FROM " + table + " ORDER BY client", connexion).ExecuteReader())
                    {
                        while (lecteur.Read())
                        {
                            lignes.Add(lecteur.GetString(0) + "|" + lecteur.GetString(1) + "|" + lecteur.GetString(2) + "|" + lecteur.GetString(3));
                        }
                    }
                    // The amount comes back as the text 120,50, since pasted as text its comma
                    // would have split the VALUES list. The note comes back verbatim, and the
                    // table still exists.
                    Assert.Equal(new[] { "DURAND|120,50|" + Moteur.Constantes["Note"] + "|ABC", "MARTIN|75,00|" + Moteur.Constantes["Note"] + "|ABC" }, lignes);
                }
                finally
                {
                    new OdbcCommand("DROP TABLE " + table, connexion).ExecuteNonQuery();
                }
            }
        }
    }
}
