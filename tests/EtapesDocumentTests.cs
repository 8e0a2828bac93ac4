/*
 * Runs the document steps of a processing procedure on the sample print job and checks what they
 * produce: one PDF per document, copied, moved or deleted files, merged PDFs, compiled .NET code
 * and stamped pages. Each test loads the Factures.tai sample definition, empties its step list,
 * adds its own steps through executer, and collects the progress and error messages the procedure
 * raises into two lists that the assertions read along with the written files. Two more tests
 * check which pages a stamp covers and that a saved and reloaded definition keeps every field of
 * the five step types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>Les étapes de document (natures 0, 5, 7, 12 et 15) sur le travail d'exemple.</summary>
    public class EtapesDocumentTests : IDisposable
    {
        /// <summary>
        /// Test folder, released in Dispose; xUnit builds a new instance for each test, so every
        /// test starts from a fresh folder and procedure.
        /// </summary>
        private readonly DossierEssai essai = new DossierEssai();
        private readonly string sorties;
        private readonly ProcedureTraitement procedure = new ProcedureTraitement();
        /// <summary>
        /// Progress messages in the order the procedure raised them; several tests compare the
        /// whole sequence, so an extra message makes them fail.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Only the exception message of each failed step is kept, so tests can count failures and
        /// match their text.
        /// </summary>
        private readonly List<string> erreurs = new List<string>();

        public EtapesDocumentTests()
        {
            // The step paths use "{Sorties}" while the assertions look in this folder, so the
            // template must resolve to it once EcrireSorties has run.
            sorties = Path.Combine(essai.Racine, "Sorties");
            Directory.CreateDirectory(sorties);
            essai.EcrireSorties(sorties);
            Moteur.ChargerConstantes();
            procedure.ChargerDefinition(TraitementTests.Exemple("Factures.tai"));
            // The sample definition is loaded only for its variables and settings; emptying its
            // steps means only the steps a test adds will run.
            procedure.Actions.Clear();
            // Handlers are attached before any Executer call so that no message from the first
            // document is missed.
            procedure.ActionInProgress += (p, t, de, a, action, message) => messages.Add(message);
            procedure.ActionError += (p, t, de, a, action, exception, v) => erreurs.Add(exception.Message);
        }

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>Exécute les étapes sur les deux documents du travail d'exemple (DURAND, pages 1-2 ; MARTIN, page 3).</summary>
        private void executer(params ProceduresTraitement.Action[] etapes)
        {
            // AddRange appends, so a second call in the same test would run the earlier steps
            // again as well.
            procedure.Actions.AddRange(etapes);
            // The job is disposed right after the run, before the assertions open the written
            // files.
            using (TravailImpression travail = new TravailImpression(Path.GetDirectoryName(TraitementTests.Exemple("Exemple.inf")), "Exemple"))
            {
                procedure.Executer(travail);
            }
        }

        private string sortie(string fichier)
        {
            return Path.Combine(sorties, fichier);
        }

        private static PdfDocument lire(string chemin)
        {
            // Import mode is enough for counting pages and reading content streams.
            return PdfReader.Open(chemin, PdfDocumentOpenMode.Import);
        }

        /// <summary>Le nombre de textes (opérateurs Tj) d'une page.</summary>
        private static int textes(PdfPage page)
        {
            // Only operators named exactly Tj are counted, so the counts are a marker of how many
            // text draws a page holds, not of every text-showing operator.
            return ContentReader.ReadContent(page).OfType<COperator>().Count(o => o.OpCode.Name == "Tj");
        }

        [Fact]
        public void J23_ChaqueDocumentDonneUnPdfDeSesPagesEtDeSesTextes()
        {
            // "{Client}" in the destination gives each document its own file name.
            executer(new ActionPDF { Destination = "{Sorties}/{Client}.pdf" });

            Assert.Empty(erreurs);
            // One "Fichier : " message per document, DURAND first, so the documents are processed
            // in job order.
            Assert.Equal(new[] { "Fichier : " + sortie("DURAND.pdf"), "Fichier : " + sortie("MARTIN.pdf") }, messages);
            using (PdfDocument durand = lire(sortie("DURAND.pdf")))
            {
                Assert.Equal(2, durand.PageCount);
                // The third argument is a precision in decimal places, so 210 × 297 mm is checked
                // to one decimal.
                Assert.Equal(210, durand.Pages[0].Width.Millimeter, 1);
                Assert.Equal(297, durand.Pages[0].Height.Millimeter, 1);
                Assert.Equal(6, textes(durand.Pages[0]));
                Assert.Equal(3, textes(durand.Pages[1]));
            }
            using (PdfDocument martin = lire(sortie("MARTIN.pdf")))
            {
                Assert.Equal(1, martin.PageCount);
            }
        }

        [Fact]
        public void J28_UnFichierEstCopieRenommeDeplaceOuSupprime()
        {
            // a.txt is the only source file; every later step derives from it.
            File.WriteAllText(sortie("a.txt"), "a");
            Directory.CreateDirectory(sortie("dossier"));

            // Trace for DURAND: a.txt is copied to DURAND.txt, renamed to DURAND-2.txt in the same
            // folder (the rename destination is a bare name), moved into dossier, then copied to
            // b.txt, b.txt is deleted, and a.txt is copied to c.txt. MARTIN repeats this, but its
            // copy onto the existing c.txt fails; Continue lets the run go on.
            executer(
                new ActionGererFichier { Source = "{Sorties}/a.txt", Destination = "{Sorties}/{Client}.txt" },
                new ActionGererFichier { Operation = OperationFichier.Renommer, Source = "{Sorties}/{Client}.txt", Destination = "{Client}-2.txt" },
                new ActionGererFichier { Operation = OperationFichier.Deplacer, Source = "{Sorties}/{Client}-2.txt", Destination = "{Sorties}/dossier" },
                new ActionGererFichier { Source = "{Sorties}/a.txt", Destination = "{Sorties}/b.txt", Remplacer = true },
                new ActionGererFichier { Operation = OperationFichier.Supprimer, Source = "{Sorties}/b.txt" },
                new ActionGererFichier { Source = "{Sorties}/a.txt", Destination = "{Sorties}/c.txt", HandlingError = HandlingActionError.Continue });

            // a.txt is still there, so the step with no Operation set behaves as a copy.
            Assert.Equal(new[] { "a.txt", "c.txt" }, Directory.GetFiles(sorties).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(new[] { "DURAND-2.txt", "MARTIN-2.txt" }, Directory.GetFiles(sortie("dossier")).Select(Path.GetFileName).OrderBy(f => f));
            // A move onto a folder reports the full path of the file inside that folder.
            Assert.Contains("Fichier : " + sortie("dossier/DURAND-2.txt"), messages);
            // Without Remplacer, the second document's copy onto c.txt fails.
            Assert.Single(erreurs);
        }

        [Fact]
        public void J30_LesPdfSontFusionnesDansLOrdre()
        {
            // The merge lists each document's own PDF twice; the empty line between the two
            // entries produces no error.
            executer(new ActionPDF { Destination = "{Sorties}/{Client}.pdf" },
                new ActionFusionPDF { Sources = "{Sorties}/{Client}.pdf\r\n\r\n{Sorties}/{Client}.pdf", Destination = "{Sorties}/{Client}-fusion.pdf" });

            Assert.Empty(erreurs);
            using (PdfDocument durand = lire(sortie("DURAND-fusion.pdf")))
            {
                // Pages keep their order: the two DURAND pages (6 and 3 texts) followed by the
                // same two again.
                Assert.Equal(new[] { 6, 3, 6, 3 }, durand.Pages.Cast<PdfPage>().Select(textes));
            }
            using (PdfDocument martin = lire(sortie("MARTIN-fusion.pdf")))
            {
                Assert.Equal(2, martin.PageCount);
            }
        }

        [Fact]
        public void J35_LeCodeNetEstCompileEtJournaliseAvecLesVariables()
        {
            // The compiled class derives from DotNetCode and overrides Run; it reads the
            // procedure's variables for the current document and logs them.
            executer(new ActionDotNetCode
            {
                SourceCode = "namespace CALRITRA.Belraren.TAI.ProceduresTraitement\n{\n    public class SpecificCode : DotNetCode\n    {\n"
                    + "        public override void Run()\n        {\n"
                    + "            this.LogInformation(this.Procedure.Variables[\"Client\"].Valeur + \" \" + this.Procedure.Variables[\"Montant\"].Valeur);\n"
                    + "        }\n    }\n}"
            });

            Assert.Empty(erreurs);
            // The amounts come out with a comma as the decimal separator, and LogInformation
            // produces the only progress messages of this run.
            Assert.Equal(new[] { "DURAND 120,50", "MARTIN 75,00" }, messages);
        }

        [Fact]
        public void J35_LesErreursDeCompilationSontDonneesParLigne()
        {
            ActionDotNetCode etape = new ActionDotNetCode { SourceCode = "public class A\n{\n    int x = \"texte\";\n}" };

            // Compile can be called directly, without a run, and reports the line number within
            // the given source.
            Assert.Equal(3, etape.Compile().Errors[0].Line);
            executer(etape);
            // One compile failure per document, so two errors; each message begins with a header
            // line and then one line per error prefixed by its source line and code.
            Assert.Equal(2, erreurs.Count);
            Assert.StartsWith("Echec de la compilation." + Environment.NewLine + "Ligne 3 : (CS0029)", erreurs[0]);
        }

        [Fact]
        public void J38_LesTamponsSontPosesSurLeursPagesEtUnEchecPeutEtreIgnore()
        {
            // Writes the bytes decoded from the base64 literal as logo.png, the image used by the
            // second stamp.
            File.WriteAllBytes(sortie("logo.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
            ActionTamponnerPDF tamponner = new ActionTamponnerPDF { Source = "{Sorties}/{Client}.pdf", Destination = "{Sorties}/{Client}-tampon.pdf" };
            // A text stamp on the last page only, drawn in the foreground, with the client name
            // filled in per document.
            tamponner.Tampons.Add(new Tampon { DernierePage = true, PremierPlan = true, Texte = "Payé {Client}", TexteOrientation = 30, TexteStyle = TamponStyleTexte.Contour, TextePolice = "DejaVu Serif" });
            // With no page flag and no list, this image stamp goes on every page, as the Theory
            // below shows for the empty case.
            tamponner.Tampons.Add(new Tampon { Image = "{Sorties}/logo.png", ImageX = 100, ImageY = 100, ImageLargeur = 200 });

            // After the PDF and stamping steps, two stamping steps on a missing file: one set to
            // fail silently, one set to continue after an error.
            executer(new ActionPDF { Destination = "{Sorties}/{Client}.pdf" }, tamponner,
                new ActionTamponnerPDF { Source = "{Sorties}/absent.pdf", Destination = "{Sorties}", SilentlyFail = true },
                new ActionTamponnerPDF { Source = "{Sorties}/absent.pdf", Destination = "{Sorties}", HandlingError = HandlingActionError.Continue });

            using (PdfDocument durand = lire(sortie("DURAND-tampon.pdf")))
            {
                // Page 2, the last page, gets one more Tj and one more content stream than page 1,
                // both from the text stamp that covers only the last page.
                Assert.Equal(new[] { 6, 4 }, durand.Pages.Cast<PdfPage>().Select(textes));
                Assert.Equal(new[] { 2, 3 }, durand.Pages.Cast<PdfPage>().Select(p => p.Contents.Elements.Count));
            }
            // Code page 28591 maps each byte to one character, so the binary PDF can be searched
            // as text; #20 is the PDF name escape for a space, so this finds the named font in the
            // file.
            Assert.Contains("+DejaVu#20Serif", System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(sortie("DURAND-tampon.pdf"))));
            Assert.Contains("Fichier : " + sortie("MARTIN-tampon.pdf"), messages);
            // The silently failing step yields one "Echec ignoré du tamponnage : " message per
            // document, and the continuing step one error per document.
            Assert.Equal(2, messages.Count(m => m.StartsWith("Echec ignoré du tamponnage : ")));
            Assert.Equal(2, erreurs.Count);
        }

        [Theory]
        [InlineData(false, false, false, false, "", "12345")]
        [InlineData(true, false, false, false, "", "1")]
        [InlineData(false, true, false, false, "", "5")]
        [InlineData(false, false, true, false, "", "135")]
        [InlineData(false, false, false, true, "", "24")]
        [InlineData(false, false, false, false, "2, 4-", "245")]
        [InlineData(true, true, false, false, "3-3;2", "1235")]
        public void LesPagesDUnTamponSontLaPremiereLaDerniereLesImpairesLesPairesOuLaListe(bool premiere, bool derniere, bool impaires, bool paires, string liste, string attendues)
        {
            // Expected results on five pages: each flag adds its pages, the list adds its own, and
            // no flag with an empty list means all pages. "2, 4-" gives 2 and 4 to 5, since an
            // open range runs to the last page and spaces are allowed; "3-3;2" with first and last
            // gives 1, 2, 3 and 5, since ";" also separates entries.
            Tampon tampon = new Tampon { PremierePage = premiere, DernierePage = derniere, PagesImpaires = impaires, PagesPaires = paires, Pages = liste };

            Assert.Equal(attendues, String.Concat(Enumerable.Range(1, 5).Where(page => tampon.Concerne(page, 5))));
            // A range bound that is not a number is rejected with FormatException.
            Assert.Throws<FormatException>(() => new Tampon { Pages = "1-a" }.Concerne(2, 5));
        }

        [Fact]
        public void LaDefinitionGardeChaqueChampDesCinqNatures()
        {
            // The name sets the definition file name, Documents.tai, in Moteur.DossierProcedures.
            procedure.Nom = "Documents";
            ActionTamponnerPDF tamponner = new ActionTamponnerPDF { Source = "s.pdf", Destination = "d.pdf", SilentlyFail = true };
            // Every settable Tampon property gets a value other than its default, since
            // memesChamps checks the stamps property by property.
            tamponner.Tampons.Add(new Tampon
            {
                PremierePage = true, DernierePage = true, PagesImpaires = true, PagesPaires = true, Pages = "1,3-5", PremierPlan = true,
                Image = "i.png", ImageX = 1, ImageY = 2, ImageLargeur = 3, ImageHauteur = 4,
                Texte = "{Client}", TexteX = 5, TexteY = 6, TexteOrientation = 45, TexteStyle = TamponStyleTexte.ContourEtRemplissage,
                TextePolice = "Courier", TexteTaillePolice = 9.5f, TexteStylePolice = TamponStylePolice.Gras | TamponStylePolice.Barre,
                TexteCouleur = -65536, TexteCouleurFond = -256
            });
            procedure.Actions.AddRange(new ProceduresTraitement.Action[]
            {
                new ActionPDF { Destination = "{Client}.pdf" },
                new ActionGererFichier { Operation = OperationFichier.Deplacer, Source = "a", Destination = "b", Remplacer = true },
                new ActionFusionPDF { Sources = "a.pdf\nb.pdf", Destination = "c.pdf" },
                new ActionDotNetCode { CodeType = DotNetCodeType.VB, SourceCode = "Public Class A\nEnd Class", ReferencedAssemblies = { "System.Xml.dll" } },
                tamponner
            });
            foreach (ProceduresTraitement.Action action in procedure.Actions)
            {
                // The nature name makes each description distinct, so a reordered or lost step
                // shows in the comparison below.
                action.Description = action.Nature.ToString();
                action.HandlingError = HandlingActionError.Continue;
            }

            procedure.SauverDefinition();
            ProcedureTraitement relue = new ProcedureTraitement();
            relue.ChargerDefinition(Path.Combine(Moteur.DossierProcedures, "Documents.tai"));

            // Description and HandlingError are inherited, so memesChamps skips them and they are
            // compared here.
            Assert.Equal(procedure.Actions.Select(a => a.Description + a.HandlingError), relue.Actions.Select(a => a.Description + a.HandlingError));
            for (int i = 0; i < procedure.Actions.Count; i++)
            {
                memesChamps(procedure.Actions[i], relue.Actions[i]);
            }
        }

        /// <summary>Chaque propriété écrite de la classe est renseignée (pas sa valeur par défaut) et relue à l'identique.</summary>
        private static void memesChamps(object attendu, object lu)
        {
            Assert.IsType(attendu.GetType(), lu);
            // A public parameterless constructor gives the default value of each property.
            object defaut = Activator.CreateInstance(attendu.GetType());
            // Only public settable properties declared by the class itself and not marked
            // XmlIgnore, which are the fields the definition stores for that class.
            foreach (PropertyInfo propriete in attendu.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.GetSetMethod() != null && !p.IsDefined(typeof(XmlIgnoreAttribute))))
            {
                object valeur = propriete.GetValue(attendu);
                IList liste = valeur as IList;
                if (liste == null)
                {
                    // Each stored field must differ from its default; a property added later and
                    // left unset in the test fails here instead of passing unchecked.
                    Assert.False(Equals(propriete.GetValue(defaut), valeur), propriete.Name + " garde sa valeur par défaut");
                    Assert.Equal(valeur, propriete.GetValue(lu));
                    continue;
                }
                IList relue = (IList)propriete.GetValue(lu);
                // An empty list would prove nothing about its elements being reread.
                Assert.NotEmpty(liste);
                Assert.Equal(liste.Count, relue.Count);
                for (int i = 0; i < liste.Count; i++)
                {
                    if (liste[i] is string)
                    {
                        Assert.Equal(liste[i], relue[i]);
                    }
                    else
                    {
                        // Non-string elements, such as stamps, are compared field by field with
                        // the same rules, so their own fields must also be set.
                        memesChamps(liste[i], relue[i]);
                    }
                }
            }
        }
    }
}
