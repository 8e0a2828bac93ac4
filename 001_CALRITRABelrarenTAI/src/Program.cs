using CALRITRA.Belraren.Partagees;
using System;
using System.IO;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Entry point: "-i" opens server settings in install mode, an existing file opens the
    /// procedure designer, no argument opens plain settings.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Main point d'entre
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Helpers.HandleAvailableTlsVersions();
                // Network setup runs before any form so every later request uses it.
                System.Net.ServicePointManager.Expect100Continue = false;

                if (args.Length > 0)
                {
                    if (args[0].ToLower() == "-i")
                        Application.Run(new ConfigurationServeur(true));
                    else
                    {
                        FileInfo fichier = new FileInfo(args[0]);
                        if (fichier.Exists)
                        {
                            // The working folder is the parent of the file's folder; a file at a
                            // drive root has no separator in its folder name and makes Remove
                            // throw.
                            Moteur.Dossier = fichier.DirectoryName.Remove(fichier.DirectoryName.LastIndexOfAny(new char[] { '\\', '/' }));
                            // The steps' designers pick, and the test window uses, the servers and data sources of that folder.
                            Moteur.ChargerServeurs();
                            Application.Run(new ConcepteurProcedureTraitement(args[0]));
                        }
                    }
                }
                else
                    // Affichage des paramètres
                    Application.Run(new ConfigurationServeur(false));
            }
            catch (Exception ex)
            {
                // Any startup failure, including from a form, is shown instead of ending the
                // process silently.
                MessageErreur.Afficher(ex);
            }
        }
    }
}
