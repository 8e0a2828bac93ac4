/*
 * Runs the two print steps on the sample job against a CUPS virtual PDF printer whose name and
 * output folder come from environment variables. Before printing, a test records the files already
 * in the printer folder, then waits for the printer to write new PDFs and for its queue to empty,
 * and checks their page counts along with the messages and errors the procedure raised. Other
 * tests check printer choice (installed, asked for, from a variable) with printing switched off,
 * the selection of pages into ranges, and that a saved definition keeps both step types with their
 * DevMode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>
    /// Les étapes d'impression (natures 3 et 10) sur le travail d'exemple, vers l'imprimante PDF
    /// virtuelle de CUPS que nomment TAI_IMPRIMANTE et TAI_IMPRIMANTE_SORTIES (son dossier de sortie).
    /// </summary>
    public class EtapesImpressionTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();
        private readonly string sorties;
        /// <summary>
        /// Empty when the variable is not set; imprimanteVirtuelle then fails with a message
        /// instead of printing to nowhere.
        /// </summary>
        private readonly string imprimante = Environment.GetEnvironmentVariable("TAI_IMPRIMANTE") ?? "";
        private readonly string dossierImprimante = Environment.GetEnvironmentVariable("TAI_IMPRIMANTE_SORTIES") ?? "";
        /// <summary>
        /// Files present in the printer folder before the test, so only the PDFs this test prints
        /// are counted.
        /// </summary>
        private string[] dejaImprimes;
        private readonly ProcedureTraitement procedure = new ProcedureTraitement();
        private readonly List<string> messages = new List<string>();
        private readonly List<string> erreurs = new List<string>();

        public EtapesImpressionTests()
        {
            sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            Moteur.ChargerConstantes();
            procedure.ChargerDefinition(TraitementTests.Exemple("Factures.tai"));
            procedure.Actions.Clear();
            procedure.ActionInProgress += (p, t, de, a, action, message) => messages.Add(message);
            procedure.ActionError += (p, t, de, a, action, exception, v) => erreurs.Add(exception.Message);
            // DemanderImprimante is static and shared by all tests; it is reset here and in
            // Dispose so that no test sees another test's callback.
            Impression.DemanderImprimante = null;
        }

        public void Dispose()
        {
            Impression.DemanderImprimante = null;
            // One test switches printing off through this static setting; restoring it keeps later
            // tests printing.
            Moteur.ActualPrinting = ActualPrintingMode.Imprimer;
            essai.Dispose();
        }

        /// <summary>Vérifie que l'imprimante virtuelle est nommée et retient les PDF qu'elle a déjà écrits.</summary>
        private void imprimanteVirtuelle()
        {
            // Fails early when the printer is not configured, before anything is sent to print.
            Assert.False(imprimante == "" || dossierImprimante == "", "TAI_IMPRIMANTE et TAI_IMPRIMANTE_SORTIES doivent nommer l'imprimante PDF virtuelle et son dossier (voir .ci/test)");
            dejaImprimes = Directory.GetFiles(dossierImprimante);
        }

        /// <summary>Exécute les étapes sur les deux documents du travail d'exemple (DURAND, pages 1-2 ; MARTIN, page 3).</summary>
        private void executer(params ProceduresTraitement.Action[] etapes)
        {
            // AddRange appends, so a test that runs several times clears the steps in between.
            procedure.Actions.AddRange(etapes);
            using (TravailImpression travail = new TravailImpression(Path.GetDirectoryName(TraitementTests.Exemple("Exemple.inf")), "Exemple"))
            {
                procedure.Executer(travail);
            }
        }

        /// <summary>Attend que l'imprimante n'ait plus de travail en cours ; le nombre de pages de chaque nouveau PDF, croissant.</summary>
        private List<int> imprimes(int nombre)
        {
            Stopwatch chrono = Stopwatch.StartNew();
            string[] nouveaux;
            // Polls every 250 ms until at least the expected number of new PDFs exist and lpstat
            // lists no pending job, so files still being written are not read.
            while ((nouveaux = Directory.GetFiles(dossierImprimante).Except(dejaImprimes).ToArray()).Length < nombre || travauxEnCours())
            {
                // Gives up after 60 seconds, reporting how many PDFs arrived.
                Assert.True(chrono.Elapsed.TotalSeconds < 60, "L'imprimante n'a écrit que " + nouveaux.Length + " PDF sur " + nombre);
                Thread.Sleep(250);
            }
            // Extra PDFs fail the test as well as missing ones.
            Assert.Equal(nombre, nouveaux.Length);
            // Sorting the page counts makes the result independent of the order in which the
            // printer named its files.
            return nouveaux.Select(f => PdfReader.Open(f, PdfDocumentOpenMode.Import).PageCount).OrderBy(n => n).ToList();
        }

        private bool travauxEnCours()
        {
            // lpstat -o lists the jobs still queued on the given printer; any non-blank output
            // means printing is not finished.
            using (Process lpstat = Process.Start(new ProcessStartInfo("lpstat", "-o \"" + imprimante + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // The output is read to the end before waiting, so lpstat cannot block on a full
                // output pipe.
                string sortie = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                return sortie.Trim() != "";
            }
        }

        /// <summary>Un PDF de trois pages, protégé par un mot de passe utilisateur si motDePasse n'est pas vide.</summary>
        private void ecrirePdf(string fichier, string motDePasse)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                for (int page = 1; page <= 3; page++)
                {
                    using (XGraphics graphique = XGraphics.FromPdfPage(pdf.AddPage()))
                    {
                        // Each page gets a rectangle of a different width (100, 200, 300), so the
                        // pages differ.
                        graphique.DrawRectangle(XBrushes.Gray, 50, 50, 100 * page, 100);
                    }
                }
                if (motDePasse != "")
                {
                    pdf.SecuritySettings.UserPassword = motDePasse;
                    // The owner password is made different from the user password.
                    pdf.SecuritySettings.OwnerPassword = motDePasse + "-gestionnaire";
                }
                pdf.Save(Path.Combine(sorties, fichier));
            }
        }

        [Fact]
        public void J26_LesPagesChoisiesDuDocumentSontImprimeesAvecSesTampons()
        {
            imprimanteVirtuelle();
            // Last page plus list "1": DURAND (two pages) prints pages 1 and 2, which the message
            // calls all pages; MARTIN (one page) prints page 1.
            ActionImprimer etape = new ActionImprimer { NomImprimante = imprimante, DernierePage = true, Pages = "1" };
            etape.Tampons.Add(new Tampon { Texte = "COPIE {Client}", PremierPlan = true, TexteY = 1000, TexteTaillePolice = 40 });

            executer(etape);

            Assert.Empty(erreurs);
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("Imprimé sur « " + imprimante + " » (", messages[0]);
            Assert.EndsWith("le document (pages 1 à 2 du travail « Factures de décembre »), toutes les pages (2)", messages[0]);
            // One printed PDF of one page and one of two.
            Assert.Equal(new[] { 1, 2 }, imprimes(2));
        }

        [Fact]
        public void J33_LesPdfDuCheminSontImprimesEnClairAvecLeursPagesChoisies()
        {
            imprimanteVirtuelle();
            // Both DURAND files match "{Client}-?.pdf" and are protected by the password the step
            // resolves from "{Client}"; autre.pdf matches no client.
            ecrirePdf("DURAND-1.pdf", "DURAND");
            ecrirePdf("DURAND-2.pdf", "DURAND");
            ecrirePdf("autre.pdf", "");
            ActionPrintPDF etape = new ActionPrintPDF
            {
                PDFFileName = "{Sorties}/{Client}-?.pdf", UserPassword = "{Client}", PrinterName = imprimante,
                PrintFirstPage = true, PrintRanges = "3", PageScaling = PrintPDFPageScaling.ShrinkToPrintableArea, AutoRotate = true
            };
            etape.Stamps.Add(new Tampon { Texte = "PAYÉ", DernierePage = true, PremierPlan = true });

            executer(etape);

            // MARTIN has no matching file, which is an error for that document only.
            Assert.Equal(new[] { "Aucun fichier PDF « " + sorties + "/MARTIN-?.pdf »." }, erreurs);
            Assert.Equal(new[]
            {
                "Imprimé sur « " + imprimante + " » : " + sorties + "/DURAND-1.pdf, pages 1,3 sur 3",
                "Imprimé sur « " + imprimante + " » : " + sorties + "/DURAND-2.pdf, pages 1,3 sur 3"
            }, messages.Select(m => System.Text.RegularExpressions.Regex.Replace(m, @" \(\S+\)", "")));
            // Two files of two pages each; imprimes opens them with no password.
            Assert.Equal(new[] { 2, 2 }, imprimes(2));
        }

        [Fact]
        public void J26_J33_LImprimanteEstInstalleeDemandeeALUtilisateurOuDonneeParUneVariable()
        {
            imprimanteVirtuelle();
            // DURAND maps to the virtual printer and MARTIN to an empty value.
            File.WriteAllText(Path.Combine(sorties, "imprimantes.txt"), "DURAND=" + imprimante + "\nMARTIN=\n");
            VariableDictionaryTextFile choix = (VariableDictionaryTextFile)procedure.CreerVariable(NatureVariable.DictionaryTextFile, "Imprimante");
            choix.Type = TypeVariable.Chaine;
            choix.TextFileName = "{Sorties}/imprimantes.txt";
            choix.Key = "{Client}";
            choix.KeyValuePairsSeparator = "\n";
            // Printing is switched off, so the steps only report what they would print; the last
            // assertion checks that nothing reached the printer.
            Moteur.ActualPrinting = ActualPrintingMode.NePasImprimer;
            ActionImprimer etape = new ActionImprimer { HandlingError = HandlingActionError.Continue };

            // Per name, for the two documents: the installed printer gives two messages;
            // "TAI-absente" gives two "not installed" errors; "" asks the user, but no callback is
            // set, giving two errors; "{Imprimante}" resolves for DURAND and is empty for MARTIN.
            foreach (string nom in new[] { imprimante, "TAI-absente", "", "{Imprimante}" })
            {
                etape.NomImprimante = nom;
                executer(etape);
                procedure.Actions.Clear();
            }
            List<string> demandes = new List<string>();
            // The callback records what it is asked about, returns the printer name in lower case
            // for the first document and null for the second, which cancels that print.
            Impression.DemanderImprimante = quoi => { demandes.Add(quoi); return demandes.Count == 1 ? imprimante.ToLowerInvariant() : null; };
            etape.NomImprimante = "";
            executer(etape);

            string imprime = "Non imprimé (mode « Ne pas imprimer ») sur « " + imprimante + " » : le document";
            Assert.Equal(3, messages.Count(m => m.StartsWith(imprime)));
            // The lower-case answer is accepted and reported as it was returned.
            Assert.Equal(1, messages.Count(m => m.StartsWith("Non imprimé (mode « Ne pas imprimer ») sur « " + imprimante.ToLowerInvariant() + " » : le document")));
            Assert.Equal(new[]
            {
                "L'imprimante « TAI-absente » n'est pas installée.", "L'imprimante « TAI-absente » n'est pas installée.",
                "L'imprimante est à demander à l'utilisateur, mais aucun utilisateur n'est là pour la choisir.",
                "L'imprimante est à demander à l'utilisateur, mais aucun utilisateur n'est là pour la choisir.",
                "L'imprimante « {Imprimante} » n'a pas de valeur pour ce document.",
                "Aucune imprimante choisie : l'impression est annulée."
            }, erreurs);
            // The callback receives the description of each document with its page range in the
            // job.
            Assert.Equal(new[] { "le document (pages 1 à 2 du travail « Factures de décembre »)", "le document (pages 3 à 3 du travail « Factures de décembre »)" }, demandes);
            Assert.Empty(Directory.GetFiles(dossierImprimante).Except(dejaImprimes));
        }

        [Theory]
        [InlineData(false, false, false, "", 5, "1-5")]
        [InlineData(true, false, false, "", 5, "1")]
        [InlineData(false, true, false, "", 5, "2-4")]
        [InlineData(false, false, true, "", 5, "5")]
        [InlineData(true, false, true, "", 1, "1")]
        [InlineData(false, true, false, "", 1, "")]
        [InlineData(false, false, false, "2,5-9,1", 6, "1-2,5-6")]
        [InlineData(true, false, false, " 4- ; 3", 6, "1,3-6")]
        public void LesPagesImprimeesSontLaPremiereLesAutresLaDerniereOuLaListe(bool premiere, bool autres, bool derniere, string liste, int nombre, string attendues)
        {
            Assert.Equal(attendues, Impression.Plages(Impression.PagesChoisies(premiere, autres, derniere, liste, nombre)));
            // A range bound that is not a number is rejected with FormatException.
            Assert.Throws<FormatException>(() => Impression.PagesChoisies(false, false, false, "1-a", nombre));
        }

        [Fact]
        public void LaDefinitionGardeLesDeuxNaturesEtLeurDevMode()
        {
            procedure.Nom = "Impressions";
            // Every field gets a value other than its default, including a DevMode byte array.
            ActionImprimer imprimer = new ActionImprimer { NomImprimante = "{Imprimante}", DevMode = new byte[] { 1, 2, 3 }, PremierePage = true, AutresPages = true, DernierePage = true, Pages = "2,5-9,1" };
            imprimer.Tampons.Add(new Tampon { Texte = "COPIE" });
            ActionPrintPDF pdf = new ActionPrintPDF
            {
                PDFFileName = "*.pdf", UserPassword = "secret", PageScaling = PrintPDFPageScaling.FitToPrintableArea, AutoRotate = true, PrinterName = "",
                PrintFirstPage = true, PrintOtherPages = true, PrintLastPage = true, PrintRanges = "1-3"
            };
            pdf.Stamps.Add(new Tampon { Image = "logo.png" });
            procedure.Actions.AddRange(new ProceduresTraitement.Action[] { imprimer, pdf });

            procedure.SauverDefinition();
            ProcedureTraitement relue = new ProcedureTraitement();
            relue.ChargerDefinition(Path.Combine(Moteur.DossierProcedures, "Impressions.tai"));

            ActionImprimer imprimerLu = Assert.IsType<ActionImprimer>(relue.Actions[0]);
            ActionPrintPDF pdfLu = Assert.IsType<ActionPrintPDF>(relue.Actions[1]);
            // The DevMode bytes are joined into a string so the arrays are compared by content.
            Assert.Equal(new object[] { "{Imprimante}", "1 2 3", true, true, true, "2,5-9,1", "COPIE" },
                new object[] { imprimerLu.NomImprimante, String.Join(" ", imprimerLu.DevMode), imprimerLu.PremierePage, imprimerLu.AutresPages, imprimerLu.DernierePage, imprimerLu.Pages, imprimerLu.Tampons.Single().Texte });
            // The PDF step never sets DevMode, so it is read back as null, while the empty printer
            // name is read back as empty.
            Assert.Equal(new object[] { "*.pdf", "secret", PrintPDFPageScaling.FitToPrintableArea, true, "", null, true, true, true, "1-3", "logo.png" },
                new object[] { pdfLu.PDFFileName, pdfLu.UserPassword, pdfLu.PageScaling, pdfLu.AutoRotate, pdfLu.PrinterName, pdfLu.DevMode, pdfLu.PrintFirstPage, pdfLu.PrintOtherPages, pdfLu.PrintLastPage, pdfLu.PrintRanges, pdfLu.Stamps.Single().Image });
        }
    }
}
