/*
 * Runs the print-job engine end to end against a throwaway folder tree. The constructor gives each
 * test its own sandbox, an output folder, the Factures procedure and the sample job in the inbox.
 * Each test then calls Moteur.Initialiser, may alter procedures or alert settings, calls
 * TraiterTravailImpression, and checks the written files, the recorded events and the folder the
 * job ends up in. suivre turns every procedure event into a string so the exact event order can be
 * compared. Extra procedure files and edits to the job's .inf are made before Initialiser, and
 * changes to a loaded procedure are made after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    public class TraitementTests : IDisposable
    {
        /// <summary>
        /// Sandbox that owns the folder tree of one test; it is released in Dispose.
        /// </summary>
        private readonly DossierEssai essai = new DossierEssai();
        /// <summary>
        /// Folder where the tests expect a {Sorties} placeholder in an action destination to
        /// resolve, as the check on apres.txt shows.
        /// </summary>
        private readonly string sorties;

        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs once per test and no test
        /// sees another test's outputs or job.
        /// </summary>
        public TraitementTests()
        {
            sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            // File.Copy without overwrite throws if the file already exists, so this relies on the
            // procedure folder being fresh for each instance.
            File.Copy(Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            DeposerExemple();
        }

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>
        /// Goes three levels up from the folder holding the test binaries. With a typical
        /// bin/Debug/&lt;framework&gt; output layout, that is the test project folder, whose
        /// samples folder holds Factures.tai, Exemple.emf and Exemple.inf.
        /// </summary>
        internal static string Exemple(string fichier)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "samples", fichier);
        }

        /// <summary>
        /// Drops the sample job in the inbox, its data first: a running service takes a job by its
        /// .inf, and deletes it if the .emf is not there yet.
        /// </summary>
        internal static void DeposerExemple()
        {
            // Overwrite is on so the sample can be dropped again over files still in the inbox.
            File.Copy(Exemple("Exemple.emf"), Path.Combine(Moteur.DossierReception, "Exemple.emf"), true);
            File.Copy(Exemple("Exemple.inf"), Path.Combine(Moteur.DossierReception, "Exemple.inf"), true);
        }

        /// <summary>
        /// Each handler appends one label. NewPage adds the page number and the variables as
        /// Key=Value joined with commas, document events add the page range as from-to, and
        /// ProcedureEnded adds its count, which the tests expect to equal the number of documents
        /// processed. Only events raised after this call are recorded, so call it before
        /// processing.
        /// </summary>
        private static List<string> suivre(ProcedureTraitement procedure)
        {
            List<string> evenements = new List<string>();
            procedure.ProcedureBegins += (p, t) => evenements.Add("ProcedureBegins");
            // Values keep their decimal comma, so page 1 reads "NewPage 1
            // Client=DURAND,Montant=120,50".
            procedure.NewPage += (p, t, page, v) => evenements.Add("NewPage " + page + " " + string.Join(",", v.Select(x => x.Key + "=" + x.Value)));
            procedure.NewDocument += (p, t, de, a, v) => evenements.Add("NewDocument " + de + "-" + a);
            procedure.ActionsBegin += (p, t, de, a, v) => evenements.Add("ActionsBegin " + v.Count);
            procedure.ActionBegins += (p, t, de, a, action, v) => evenements.Add("ActionBegins " + action);
            procedure.ActionInProgress += (p, t, de, a, action, m) => evenements.Add("ActionInProgress");
            procedure.ActionEnded += (p, t, de, a, action) => evenements.Add("ActionEnded");
            procedure.ActionError += (p, t, de, a, action, e, v) => evenements.Add("ActionError");
            procedure.DocumentError += (p, t, de, a, e, v) => evenements.Add("DocumentError " + de + "-" + a);
            procedure.DocumentProcessed += (p, t, de, a, v) => evenements.Add("DocumentProcessed " + de + "-" + a);
            procedure.ProcedureEnded += (p, t, n) => evenements.Add("ProcedureEnded " + n);
            procedure.ProcedureError += (p, t, e, v, n) => evenements.Add("ProcedureError " + e.Message);
            return evenements;
        }

        [Fact]
        public void J18_J27_LeTravailEstDecoupeEnDocumentsEtChacunEcritSonFichier()
        {
            Moteur.Initialiser();
            List<string> evenements = suivre(Moteur.ProceduresTraitement["Factures"]);

            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");

            // Carriage returns are stripped so the comparison holds whatever line ending the
            // action writes.
            Assert.Equal("Client : DURAND\nMontant : 120,50\n", File.ReadAllText(Path.Combine(sorties, "DURAND.txt")).Replace("\r", ""));
            Assert.Equal("Client : MARTIN\nMontant : 75,00\n", File.ReadAllText(Path.Combine(sorties, "MARTIN.txt")).Replace("\r", ""));
            Assert.Equal(new[]
            {
                "ProcedureBegins",
                "NewPage 1 Client=DURAND,Montant=120,50", "NewPage 2 Client=DURAND,Montant=120,50", "NewDocument 1-2",
                "ActionsBegin 2", "ActionBegins Générer un fichier texte", "ActionInProgress", "ActionEnded", "DocumentProcessed 1-2",
                "NewPage 3 Client=MARTIN,Montant=75,00", "NewDocument 3-3",
                "ActionsBegin 2", "ActionBegins Générer un fichier texte", "ActionInProgress", "ActionEnded", "DocumentProcessed 3-3",
                "ProcedureEnded 2"
            }, evenements);
            // A fully processed job is expected to leave the inbox for the temporary folder.
            Assert.True(File.Exists(Path.Combine(Moteur.DossierTemporaire, "Exemple.emf")));
            Assert.Empty(Directory.GetFiles(Moteur.DossierReception));
        }

        [Fact]
        public void UneEtapeEnEchecArreteSonDocumentEtLeTravailVaAuxErreurs()
        {
            Moteur.Initialiser();
            ActionFichierTexte etape = (ActionFichierTexte)Moteur.ProceduresTraitement["Factures"].Actions[0];
            // The {Client} subfolder is never created, so writing the file fails on the first
            // document.
            etape.Destination = Path.Combine(sorties, "{Client}", "absent.txt");
            // This added step writes apres.txt; its absence shows that the failure stopped the
            // document before this step ran.
            Moteur.ProceduresTraitement["Factures"].Actions.Add(new ActionFichierTexte { Destination = "{Sorties}/apres.txt", Texte = "x" });
            List<string> evenements = suivre(Moteur.ProceduresTraitement["Factures"]);

            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");

            Assert.Contains("DocumentError 1-2", evenements);
            // With document 1-2 failed, the procedure reports 0 processed documents.
            Assert.Contains("ProcedureEnded 0", evenements);
            Assert.False(File.Exists(Path.Combine(sorties, "apres.txt")));
            TravailImpression travail = new TravailImpression(Moteur.DossierErreurs, "Exemple");
            Assert.Equal("Factures", travail.Erreur.NomProcedure);
            Assert.Equal(1, travail.Erreur.PageDe);
            Assert.Equal(2, travail.Erreur.PageA);
            travail.Dispose();

            // Going on with the next step instead.
            etape.HandlingError = HandlingActionError.Continue;
            // The error record is removed so the job returns to the inbox as a plain job before it
            // is run again.
            File.Delete(Path.Combine(Moteur.DossierErreurs, "Exemple" + Moteur.ExtensionFichierErreur));
            new TravailImpression(Moteur.DossierErreurs, "Exemple").Deplacer(Moteur.DossierReception);
            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");
            Assert.True(File.Exists(Path.Combine(sorties, "apres.txt")));
            // With the failing step now passed over, the job completes and goes to the temporary
            // folder.
            Assert.True(File.Exists(Path.Combine(Moteur.DossierTemporaire, "Exemple.inf")));
        }

        [Fact]
        public void UnTravailSoumisANouveauNeTraiteQueSesPagesEtSesProceduresCibles()
        {
            essai.EcrireProcedure("Autre", true, "<Action xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"ActionFichierTexte\"><Destination>{Sorties}/autre.txt</Destination><Texte>x</Texte></Action>");
            File.AppendAllText(Path.Combine(Moteur.DossierReception, "Exemple.inf"), "PagesCiblesDe=3\nPagesCiblesA=3\nProceduresCibles=Factures\n");
            Moteur.Initialiser();

            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");

            Assert.Equal(new[] { "MARTIN.txt" }, Directory.GetFiles(sorties).Select(Path.GetFileName));
        }

        [Fact]
        public void J22_SansDocumentTraiteLAlerteEstEnvoyee()
        {
            string boite = Environment.GetEnvironmentVariable("TAI_SMTP_BOITE");
            // The server definition is saved before Initialiser so it can be found under the name
            // Local.
            new ServeurSMTP { Nom = "Local", Serveur = "127.0.0.1", Port = int.Parse(Environment.GetEnvironmentVariable("TAI_SMTP_PORT")) }
                .SauverDefinition(Path.Combine(Moteur.DossierProcedures, "Local" + Moteur.ExtensionFichierServeurSMTP));
            Moteur.Initialiser();
            Moteur.NomServeurSMTPAlertes = "Local";
            Moteur.ExpediteurAlertes = "tai@exemple.test";
            Moteur.DestinatairesAlertes = "exploitation@exemple.test; chef@exemple.test";
            // Message count before the alert, used below to detect the new message.
            int avant = Directory.GetFiles(boite).Length;
            TravailImpression travail = new TravailImpression(Moteur.DossierReception, "Exemple");

            // With 2 documents processed no alert is sent and the call returns false; with 0
            // documents it sends one and returns true.
            Assert.False(Moteur.EnvoyerAlerte(Moteur.ProceduresTraitement["Factures"], travail, 2));
            Assert.True(Moteur.EnvoyerAlerte(Moteur.ProceduresTraitement["Factures"], travail, 0));
            travail.Dispose();

            // Delivery may finish after the call returns, so this polls up to 50 times at 100 ms
            // each, 5 seconds in all, for a new file.
            for (int i = 0; i < 50 && Directory.GetFiles(boite).Length == avant; i++)
            {
                Thread.Sleep(100);
            }
            // Takes the last file in name order as the newest message.
            string message = File.ReadAllText(Directory.GetFiles(boite).OrderBy(f => f).Last());
            Assert.Contains("chef@exemple.test", message);
            Assert.Contains("From: tai@exemple.test", message);
        }

        [Fact]
        public void J18_LesConditionsDesEtapesLisentLesNombresEnFrancaisEtUneValeurVideNeLesVerifiePas()
        {
            Moteur.Initialiser();
            ProcedureTraitement procedure = Moteur.ProceduresTraitement["Factures"];
            procedure.Variables["Montant"].Type = TypeVariable.Numerique;
            VariableSortieTexte remise = (VariableSortieTexte)procedure.CreerVariable(NatureVariable.SortieTexte, "Remise");
            remise.Type = TypeVariable.Numerique;
            remise.CritereTexte = "Remise :";
            remise.CritereIgnorerLigne = true;
            procedure.Actions[0].Conditions.Add(new Condition { OperandeGauche = "Montant", Operateur = OperateurConditionnel.SUPERIEUR, OperandeDroite = new object[] { 100m } });
            ActionFichierTexte etape = new ActionFichierTexte { Destination = "{Sorties}/remise.txt", Texte = "x" };
            etape.Conditions.Add(new Condition { OperandeGauche = "Remise", Operateur = OperateurConditionnel.SUPERIEUR, OperandeDroite = new object[] { 1000m } });
            procedure.Actions.Add(etape);

            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");

            Assert.Equal(new[] { "DURAND.txt" }, Directory.GetFiles(sorties).Select(Path.GetFileName));
            // Skipping steps by condition is not an error, so the job still completes.
            Assert.True(File.Exists(Path.Combine(Moteur.DossierTemporaire, "Exemple.inf")));
        }

        [Fact]
        public void J22_UneAlerteQuiNePartPasEstSignaleeEtLesAutresProceduresTournent()
        {
            essai.EcrireProcedure("Aaa", true, "<Action xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"ActionFichierTexte\"><HandlingError>Stop</HandlingError><Destination>{Sorties}/absent/a.txt</Destination><Texte>x</Texte></Action>");
            Moteur.Initialiser();
            Moteur.NomServeurSMTPAlertes = "Absent";
            Moteur.ExpediteurAlertes = "tai@exemple.test";
            Moteur.DestinatairesAlertes = "exploitation@exemple.test";
            List<string> evenements = suivre(Moteur.ProceduresTraitement["Aaa"]);

            Moteur.TraiterTravailImpression(Moteur.DossierReception, "Exemple");

            Assert.Contains(evenements, e => e.StartsWith("ProcedureError "));
            Assert.True(File.Exists(Path.Combine(sorties, "MARTIN.txt")));
            TravailImpression travail = new TravailImpression(Moteur.DossierErreurs, "Exemple");
            Assert.Equal("Aaa", travail.Erreur.NomProcedure);
            travail.Dispose();
        }
    }
}
