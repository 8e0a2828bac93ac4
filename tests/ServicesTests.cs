/*
 * Tests the service side of the engine: the network configuration service, the custom commands
 * that reload the configuration or start a pass, clean-up of the temporary folder, and how the
 * processing service starts, fails and stops. Small subclasses make the protected start, stop and
 * command handlers callable, so each test drives the service directly and then waits by polling
 * until the files or engine state it checks have changed. A test action that throws
 * OutOfMemoryException checks that the service stops with exit code -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    public class ServicesTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>
        /// Makes the protected custom-command handler callable from a test.
        /// </summary>
        private class HostEssai : Host
        {
            public void Commande(int commande) { OnCustomCommand(commande); }
        }

        /// <summary>
        /// Calls the protected start, stop and command handlers directly, without a service
        /// manager.
        /// </summary>
        private class ServiceTraitementEssai : ServiceTraitement
        {
            public void Demarrer() { OnStart(new string[0]); }
            public void Arreter() { OnStop(); }
            public void Commande(int commande) { OnCustomCommand(commande); }
        }

        private class EtapeSansMemoire : CALRITRA.Belraren.TAI.ProceduresTraitement.Action
        {
            public override CALRITRA.Belraren.TAI.ProceduresTraitement.NatureAction Nature
            {
                get { return CALRITRA.Belraren.TAI.ProceduresTraitement.NatureAction.DotNetCode; }
            }

            public override void Executer(CALRITRA.Belraren.TAI.ProceduresTraitement.DocumentEnCours document)
            {
                // Inserted before the other actions of a procedure, this makes the service hit a
                // fatal error on the first document.
                throw new OutOfMemoryException();
            }
        }

        private static void attendre(Func<bool> condition)
        {
            // Polls up to 300 times every 50 ms, about 15 seconds. On timeout it returns without
            // an error, so the assertions that follow check the real state.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
        }

        private static T appeler<T>(Func<IServerService, T> appel)
        {
            // The host uses a fixed local TCP endpoint with no security, so tests that use it
            // cannot run at the same time.
            ServiceHost hote = new ServiceHost(typeof(ServerService));
            hote.AddServiceEndpoint(typeof(IServerService), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:18736/TAI");
            hote.Open();
            try
            {
                NetTcpBinding liaison = new NetTcpBinding(SecurityMode.None);
                // 1 << 24 is 16,777,216 bytes. The client needs this larger limit because the
                // configuration carries whole procedure definitions as byte arrays.
                liaison.MaxReceivedMessageSize = 1 << 24;
                liaison.ReaderQuotas.MaxArrayLength = 1 << 24;
                ChannelFactory<IServerService> fabrique = new ChannelFactory<IServerService>(liaison, new EndpointAddress("net.tcp://127.0.0.1:18736/TAI"));
                IServerService client = fabrique.CreateChannel();
                T resultat = appel(client);
                ((IClientChannel)client).Close();
                fabrique.Close();
                return resultat;
            }
            finally
            {
                // The host is closed in finally, so the port is freed even if the call or the
                // channel close throws.
                hote.Close();
            }
        }

        [Fact]
        public void J15_LeServeurDonneLesProceduresActivesEtLesServeurs()
        {
            essai.EcrireProcedure("Factures", true);
            essai.EcrireProcedure("Archives", false);
            new ServeurFTP { Nom = "Depot", Serveur = "127.0.0.1" }.SauverDefinition(Path.Combine(Moteur.DossierProcedures, "Depot" + Moteur.ExtensionFichierServeurFTP));
            Moteur.Initialiser();

            ServerConfiguration configuration = appeler(client => client.GetConfiguration());

            // Only the active procedure is listed. The inactive "Archives" is left out.
            Assert.Equal(new[] { "Factures" }, configuration.Procedures.Keys);
            Assert.Equal(new[] { "Depot" }, configuration.FTPServers.Keys);
            Assert.Equal(Moteur.InitializedAt, configuration.Timestamp);
            string copie = Path.Combine(essai.Racine, "Copie.tai");
            // Each procedure is sent as GZip-compressed bytes of its definition file, so it is
            // expanded to disk and loaded again.
            using (GZipStream flux = new GZipStream(new MemoryStream(configuration.Procedures["Factures"]), CompressionMode.Decompress))
            using (FileStream fichier = File.Create(copie))
            {
                flux.CopyTo(fichier);
            }
            ProcedureTraitement procedure = new ProcedureTraitement();
            procedure.ChargerDefinition(copie);
            Assert.Equal("Factures", procedure.Description);
            Assert.True(procedure.Active);
        }

        [Fact]
        public void J16_SansLicenceAucunUtilisateurNEstAutorise()
        {
            Moteur.Initialiser();

            // Without a licence, the usage check refuses the user, and no users file is written.
            Assert.False(appeler(client => client.VerifyUsageRights("jdupont")));
            Assert.Empty(Moteur.AuthorizedUsers);
            Assert.False(File.Exists(Path.Combine(Moteur.Dossier, "Utilisateurs.xml")));
        }

        [Fact]
        public void J17_LaCommande129RechargeLaConfiguration()
        {
            Moteur.Initialiser();
            DateTime avant = Moteur.InitializedAt;
            essai.EcrireProcedure("Nouvelle", true);
            // The pause lets the clock move, so the reload timestamp can be strictly later.
            Thread.Sleep(20);

            // Command 129 calls Initialiser again, which picks up the procedure written after the
            // first load.
            new HostEssai().Commande(129);

            Assert.True(Moteur.InitializedAt > avant);
            Assert.True(Moteur.ProceduresTraitement.ContainsKey("Nouvelle"));
        }

        [Fact]
        public void J20_LeDossierTemporaireGardeLesTravauxLesPlusRecents()
        {
            // A temporary-folder size of 2 keeps two jobs. Each job is an .inf and .emf pair.
            File.WriteAllText(Moteur.FichierParametres, "<Parametres><TailleDossierTemporaire>2</TailleDossierTemporaire></Parametres>");
            foreach (string nom in new[] { "A", "B", "C" })
            {
                File.WriteAllText(Path.Combine(Moteur.DossierTemporaire, nom + ".inf"), "Nom=" + nom);
                File.WriteAllText(Path.Combine(Moteur.DossierTemporaire, nom + ".emf"), "x");
                // The pauses give the jobs distinct times, so "A" is the oldest and is the one
                // removed.
                Thread.Sleep(30);
            }
            ServiceTraitementEssai service = new ServiceTraitementEssai();

            service.Demarrer();
            attendre(() => Directory.GetFiles(Moteur.DossierTemporaire).Length < 6);
            service.Arreter();

            Assert.Equal(new[] { "B.emf", "B.inf", "C.emf", "C.inf" }, Directory.GetFiles(Moteur.DossierTemporaire).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void J21_129Puis130RechargentEtRelancentUnPassage()
        {
            string sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            // The first pass fails without its processed-jobs folder; the service still makes the next one.
            Directory.Delete(Moteur.DossierTemporaire);
            ServiceTraitementEssai service = new ServiceTraitementEssai();
            service.Demarrer();
            // InitializedAt stays at the default year 1 until the engine has loaded.
            attendre(() => Moteur.InitializedAt.Year > 1900);
            Thread.Sleep(200);
            Directory.CreateDirectory(Moteur.DossierTemporaire);
            File.Copy(TraitementTests.Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            TraitementTests.DeposerExemple();

            // 129 reloads so that the copied procedure is found, then 130 starts a pass on the job
            // just dropped.
            service.Commande(129);
            service.Commande(130);
            // The pass is over once the job's .inf appears in the temporary folder.
            attendre(() => File.Exists(Path.Combine(Moteur.DossierTemporaire, "Exemple.inf")));
            service.Arreter();

            Assert.True(File.Exists(Path.Combine(sorties, "MARTIN.txt")));
        }

        [Fact]
        public void J21_UnServiceDontLeMoteurNeSeChargePasNeDemarrePas()
        {
            // An unclosed root element makes the parameters unreadable, so starting the service
            // throws.
            File.WriteAllText(Moteur.FichierParametres, "<Parametres>");

            Assert.ThrowsAny<Exception>(() => new ServiceTraitementEssai().Demarrer());
        }

        [Fact]
        public void J21_UnManqueDeMemoireArreteLeServiceEnEchec()
        {
            File.Copy(TraitementTests.Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            ServiceTraitementEssai service = new ServiceTraitementEssai();
            service.Demarrer();
            attendre(() => Moteur.ProceduresTraitement.ContainsKey("Factures"));
            Moteur.ProceduresTraitement["Factures"].Actions.Insert(0, new EtapeSansMemoire());
            TraitementTests.DeposerExemple();

            service.Commande(130);
            // A fatal error in an action sets the service exit code to -1.
            attendre(() => service.ExitCode == -1);

            Assert.Equal(-1, service.ExitCode);
        }

        [Fact]
        public void J19_UnTravailSansDonneesEstSupprime()
        {
            // T1 has no .emf file and T2 has an empty one. Both count as jobs without data and
            // must leave the reception folder.
            File.WriteAllText(Path.Combine(Moteur.DossierReception, "T1.inf"), "Nom=Vide\n");
            File.WriteAllText(Path.Combine(Moteur.DossierReception, "T1.spl"), "x");
            File.WriteAllBytes(Path.Combine(Moteur.DossierReception, "T2.emf"), new byte[0]);
            File.WriteAllText(Path.Combine(Moteur.DossierReception, "T2.inf"), "Nom=Sans page\n");
            ServiceTraitementEssai service = new ServiceTraitementEssai();

            service.Demarrer();
            try
            {
                // This waits up to 100 × 50 ms for the folder to empty. The service is stopped in
                // finally even if the wait throws.
                for (int i = 0; i < 100 && Directory.GetFiles(Moteur.DossierReception).Length > 0; i++)
                {
                    Thread.Sleep(50);
                }
            }
            finally
            {
                service.Arreter();
            }

            Assert.Empty(Directory.GetFiles(Moteur.DossierReception));
        }
    }
}
