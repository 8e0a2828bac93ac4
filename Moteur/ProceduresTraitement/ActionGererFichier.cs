using System.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Les opérations de l'étape « Gérer un fichier ».</summary>
    public enum OperationFichier
    {
        Copier,
        Deplacer,
        Renommer,
        Supprimer
    }

    /// <summary>
    /// Gère un fichier (nature 5) : copie, déplace, renomme ou supprime la source. La destination
    /// est un chemin de fichier ou un dossier existant (le fichier y garde son nom) ; pour
    /// renommer, un nom seul reste dans le dossier de la source. Chemins avec variables.
    /// </summary>
    public class ActionGererFichier : Action
    {
        public ActionGererFichier()
        {
            Source = "";
            Destination = "";
        }

        public override NatureAction Nature { get { return NatureAction.GererFichier; } }
        public OperationFichier Operation { get; set; }
        public string Source { get; set; }
        /// <summary>La destination, sans objet pour une suppression.</summary>
        public string Destination { get; set; }
        /// <summary>Remplacer la destination si elle existe, sinon l'étape échoue.</summary>
        public bool Remplacer { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            string source = document.Remplacer(Source);
            if (!File.Exists(source))
            {
                throw new FileNotFoundException("Le fichier « " + source + " » n'existe pas.", source);
            }
            if (Operation == OperationFichier.Supprimer)
            {
                File.Delete(source);
                document.Informer("Fichier supprimé : " + source);
                return;
            }
            string destination = document.Remplacer(Destination);
            if (Directory.Exists(destination))
            {
                destination = Path.Combine(destination, Path.GetFileName(source));
            }
            else if (Operation == OperationFichier.Renommer && Path.GetFileName(destination) == destination)
            {
                destination = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(source)), destination);
            }
            if (Operation == OperationFichier.Copier)
            {
                File.Copy(source, destination, Remplacer);
            }
            else
            {
                if (Remplacer && File.Exists(destination))
                {
                    File.Delete(destination);
                }
                File.Move(source, destination);
            }
            document.Informer("Fichier : " + destination);
        }
    }
}
