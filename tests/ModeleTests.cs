/*
 * Checks model types against files on disk. The tests cover a print job read from its .inf and
 * page data and then saved and moved, a procedure whose name comes from its file, and a definition
 * holding a step of every nature. They also cover the binary record of a log event. The tests
 * write into the folders of Moteur, which the scratch folder `essai` sets up and Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    public class ModeleTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>A minimal EMF: its header record (size at offset 48) and an EOF record.</summary>
        internal static byte[] EmfVide()
        {
            // The values written at offsets 4 and 92 add up to 108, the length of the array, which
            // is also the value written at offset 48.
            byte[] emf = new byte[108];
            BitConverter.GetBytes(1).CopyTo(emf, 0);
            BitConverter.GetBytes(88).CopyTo(emf, 4);
            BitConverter.GetBytes(0x464D4520).CopyTo(emf, 40);
            BitConverter.GetBytes(108).CopyTo(emf, 48);
            BitConverter.GetBytes(14).CopyTo(emf, 88);
            BitConverter.GetBytes(20).CopyTo(emf, 92);
            return emf;
        }

        [Fact]
        public void UnTravailLitSesInformationsEtSesPagesUneAUne()
        {
            // Lines are key=value. Signature is absent, so it comes back as an empty string.
            // PagesCiblesDe and ProceduresCibles are set so the later save can be seen to change
            // them.
            File.WriteAllText(Path.Combine(Moteur.DossierReception, "J7.inf"),
                "Nom=Facture 12\nDateHeure=2026-12-14 10:30:00\nUtilisateur=jdupont\nProceduresCibles=A;B\nPagesCiblesDe=2\nPagesCiblesA=3\n");
            // Two copies of the minimal EMF back to back: the job reads them as two pages of 108
            // bytes, and LirePage then returns null.
            List<byte> donnees = new List<byte>(EmfVide());
            donnees.AddRange(EmfVide());
            File.WriteAllBytes(Path.Combine(Moteur.DossierReception, "J7.emf"), donnees.ToArray());

            TravailImpression travail = new TravailImpression(Moteur.DossierReception, "J7");

            Assert.Equal("Facture 12", travail.Nom);
            Assert.Equal(new DateTime(2026, 12, 14, 10, 30, 0), travail.DateHeure);
            Assert.Equal("", travail.Signature);
            Assert.Null(travail.Erreur);
            Assert.Equal(new[] { "A", "B" }, travail.ProceduresCibles);
            Assert.Equal(108, travail.LirePage().Donnees.Length);
            Assert.NotNull(travail.LirePage());
            Assert.Null(travail.LirePage());

            // The job is reset, saved into the reception folder, moved to the models folder and
            // disposed before a second instance reads it there.
            travail.PagesCiblesDe = 0;
            travail.ProceduresCibles.Clear();
            travail.SauverInformations(Moteur.DossierReception);
            travail.Deplacer(Moteur.DossierModeles);
            travail.Dispose();
            TravailImpression relu = new TravailImpression(Moteur.DossierModeles, "J7");
            Assert.Equal(0, relu.PagesCiblesDe);
            Assert.Empty(relu.ProceduresCibles);
            // Only the .inf and the page file moved, and the reception folder is left empty.
            Assert.Equal(2, Directory.GetFiles(Moteur.DossierModeles).Length);
            Assert.Empty(Directory.GetFiles(Moteur.DossierReception));
        }

        [Fact]
        public void LeNomDUneProcedureEstCeluiDeSonFichier()
        {
            // The copy's file name differs from the name stored inside it, so loading the copy
            // must take the name from the file.
            essai.EcrireProcedure("Factures", true);
            string copie = Path.Combine(Moteur.DossierProcedures, "Copie de Factures" + Moteur.ExtensionFichierProcedureTraitement);
            File.Copy(Path.Combine(Moteur.DossierProcedures, "Factures" + Moteur.ExtensionFichierProcedureTraitement), copie);

            ProcedureTraitement procedure = new ProcedureTraitement();
            procedure.ChargerDefinition(copie);
            procedure.Active = false;
            // Saving without a path writes back to the copy's file, so after reload only the copy
            // is inactive and the original stays active.
            procedure.SauverDefinition();
            Moteur.ChargerProceduresTraitement();

            Assert.Equal("Copie de Factures", procedure.Nom);
            Assert.False(Moteur.ProceduresTraitement["Copie de Factures"].Active);
            Assert.True(Moteur.ProceduresTraitement["Factures"].Active);
        }

        [Fact]
        public void ChaqueNatureSeCreeEtSeRelitDansLaDefinition()
        {
            ProcedureTraitement procedure = new ProcedureTraitement { Nom = "Toutes" };
            // CreerAction is called for every NatureAction value; the reload shows it also adds
            // the step to the procedure. The description records the nature so each step can be
            // matched after reading.
            foreach (ProceduresTraitement.NatureAction nature in Enum.GetValues(typeof(ProceduresTraitement.NatureAction)))
            {
                ProceduresTraitement.Action action = procedure.CreerAction(nature);
                action.Description = nature.ToString();
                Assert.Same(procedure, action.ProcedureTraitement);
            }
            procedure.SauverDefinition();

            ProcedureTraitement relue = new ProcedureTraitement();
            relue.ChargerDefinition(Path.Combine(Moteur.DossierProcedures, "Toutes" + Moteur.ExtensionFichierProcedureTraitement));

            // Sixteen steps come back in nature order 0 to 15, one per enum value.
            Assert.Equal(16, relue.Actions.Count);
            Assert.All(relue.Actions, a => Assert.Equal(a.Nature.ToString(), a.Description));
            Assert.Equal(Enumerable.Range(0, 16), relue.Actions.Select(a => (int)a.Nature));
        }

        [Fact]
        public void LesDonneesDuJournalSeRelisentEtRienNeSortDAutresOctets()
        {
            File.WriteAllText(Path.Combine(Moteur.DossierReception, "J1.inf"), "Nom=Devis\nUtilisateur=jdupont\nSignature=S1\n");
            TravailImpression travail = new TravailImpression(Moteur.DossierReception, "J1");
            ProcedureTraitement procedure = new ProcedureTraitement { Nom = "Devis" };
            // The trace list is cleared once RawData is taken, yet the record read back still has
            // its message, so the bytes already hold the trace by then.
            List<DataEventLogProcess> trace = new List<DataEventLogProcess> { new DataEventLogProcess("Début du traitement du document") };

            byte[] octets = new DataEventLog(procedure, travail, 1, 2, new InvalidOperationException("refus"),
                new List<DataEventLogVariable> { new DataEventLogVariable("Client", "Durand") }, trace).RawData;
            trace.Clear();
            DataEventLog relu = DataEventLog.GetDataEventLog(octets);

            Assert.Equal("Devis", relu.Procedure);
            Assert.Equal("S1", relu.PrintJobSignature);
            Assert.Equal(2, relu.PageTo);
            Assert.Equal("refus", relu.ExceptionMessage);
            Assert.Equal("Durand", relu.Variables[0].Value);
            Assert.Equal("Début du traitement du document", relu.Process[0].Message);
            // Empty input and bytes from another source both give null rather than an exception.
            Assert.Null(DataEventLog.GetDataEventLog(new byte[0]));
            Assert.Null(DataEventLog.GetDataEventLog(Encoding.UTF8.GetBytes("données d'une autre source")));
        }
    }
}
