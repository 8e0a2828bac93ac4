/*
 * Gives each test an empty folder under the temp directory, points Moteur's parameters file there,
 * loads the parameters and creates Moteur's subfolders; Dispose deletes the folder. Moteur's
 * settings are static and shared between tests, so the assembly attribute turns off parallel test
 * runs.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>A fresh working folder for one test, with the engine pointed at it.</summary>
    public class DossierEssai : IDisposable
    {
        public readonly string Racine;

        public DossierEssai()
        {
            // The GUID in N format, 32 hex digits without dashes, keeps the folders of successive
            // tests apart.
            Racine = Path.Combine(Path.GetTempPath(), "tai-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Racine);
            Moteur.FichierParametres = Path.Combine(Racine, "Parametres.xml");
            Moteur.ChargerParametres();
            foreach (string dossier in Moteur.SousDossiers)
            {
                Directory.CreateDirectory(dossier);
            }
        }

        public void EcrireProcedure(string nom, bool active, string etapes = "")
        {
            File.WriteAllText(Path.Combine(Moteur.DossierProcedures, nom + Moteur.ExtensionFichierProcedureTraitement),
                "<ProcedureTraitement><Description>" + nom + "</Description><Active>" + (active ? "true" : "false") +
                "</Active><Actions>" + etapes + "</Actions></ProcedureTraitement>");
        }

        /// <summary>Writes the shared constant {Sorties}, the folder the sample procedure writes to.</summary>
        public void EcrireSorties(string sorties)
        {
            File.WriteAllText(Path.Combine(Moteur.Dossier, "Constantes.xml"),
                "<ArrayOfConstante><Constante Nom=\"Sorties\">" + sorties + "</Constante></ArrayOfConstante>");
        }

        public void Dispose()
        {
            // A folder still in use is left behind rather than failing the test.
            try { Directory.Delete(Racine, true); } catch (IOException) { }
        }
    }
}
