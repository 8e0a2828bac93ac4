/*
 * Opens the designer form for each NatureAction value on the sample Factures procedure, once to
 * create a step and once to modify an existing one, and checks that none throws. The procedure is
 * loaded through Moteur from the folder that DossierEssai prepares. One step of each nature is
 * appended, and each designer is found by reflection from its nature. A Maileva step with a send
 * log is then reopened to check the report type it shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>The step designers open on a new step and on an existing one.</summary>
    public class ConcepteursEtapesTests : IDisposable
    {
        private readonly DossierEssai essai = new DossierEssai();

        public void Dispose()
        {
            essai.Dispose();
        }

        [Fact]
        public void J13_ChaqueConcepteurDEtapeSOuvreEnCreationEtEnModification()
        {
            File.Copy(TraitementTests.Exemple("Factures.tai"), Path.Combine(Moteur.DossierProcedures, "Factures.tai"));
            Moteur.Initialiser();
            ProcedureTraitement procedure = Moteur.ProceduresTraitement["Factures"];
            // Steps are appended in enum order. The index arithmetic below and in numeroMaileva
            // expects the sample procedure to hold one step at index 0, so the created step of
            // nature n sits at 1 + n.
            foreach (NatureAction nature in Enum.GetValues(typeof(NatureAction)))
            {
                procedure.CreerAction(nature);
            }
            for (int numero = 1; numero < procedure.Actions.Count; numero++)
            {
                NatureAction nature = procedure.Actions[numero].Nature;
                // With -1 the designer opens on a new step; with the step's index it opens on that
                // existing step.
                foreach (int mode in new[] { -1, numero })
                {
                    Form fenetre = null;
                    Exception erreur = Record.Exception(() =>
                    {
                        fenetre = creer(nature, procedure, mode);
                        fenetre.Show();
                        // Lets the form's queued messages, such as its Shown event, run before it
                        // is closed.
                        Application.DoEvents();
                        fenetre.Close();
                    });
                    // The assert message carries the nature and the mode, so a failure shows which
                    // designer broke.
                    Assert.True(erreur == null, nature + " (" + mode + ") : " + erreur);
                }
            }

            // A Maileva step with a send log opens again with its own report type.
            int numeroMaileva = 1 + (int)NatureAction.Maileva;
            ActionMaileva maileva = (ActionMaileva)procedure.Actions[numeroMaileva];
            maileva.NomBaseJournal = "Journal";
            maileva.TypeCompteRendu = "MSG_JT1";
            using (Form fenetre = creer(NatureAction.Maileva, procedure, numeroMaileva))
            {
                fenetre.Show();
                Assert.StartsWith("MSG_JT1", Ui.Champ<ComboBox>(fenetre, "cboTypeCompteRendu").Text);
            }
        }

        private static Form creer(NatureAction nature, ProcedureTraitement procedure, int numero)
        {
            // Maps a nature to a type name by its numeric value: value 1 picks "EMail" from the
            // array and gives ConcepteurActionEMail. The array order has to follow NatureAction's
            // values. TEDD takes the Concepteur namespace, so its array entry is not used.
            string nom = nature == NatureAction.TEDD ? "Concepteur.ConcepteurActionTEDD"
                : "ConcepteurAction" + new[] { "PDF", "EMail", "SQL", "Imprimer", "FichierTexte", "GererFichier", "Maileva", "FusionPDF",
                    "FTP", "CrystalReports", "PrintPDF", "LOGIDOC", "DotNetCode", "TEDD", "SPO", "TamponnerPDF" }[(int)nature];
            Type type = typeof(ConcepteurProcedureTraitement).Assembly.GetType("CALRITRA.Belraren.TAI." + nom);
            // Each designer needs a constructor taking the procedure and a step index.
            // Assembly.GetType gives null for a name it cannot find, and CreateInstance then
            // throws ArgumentNullException.
            return (Form)Activator.CreateInstance(type, procedure, numero);
        }
    }
}
