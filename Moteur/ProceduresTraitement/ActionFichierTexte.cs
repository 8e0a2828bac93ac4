using System.IO;
using System.Text;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Génère un fichier texte (nature 4) : destination et texte avec variables.</summary>
    public class ActionFichierTexte : Action
    {
        public ActionFichierTexte()
        {
            Destination = "";
            Texte = "";
            Encodage = 1252;
        }

        public override NatureAction Nature { get { return NatureAction.fichierTexte; } }
        public string Destination { get; set; }
        public string Texte { get; set; }
        /// <summary>La page de code du texte.</summary>
        public int Encodage { get; set; }
        /// <summary>Ajouter le texte au fichier s'il existe, sinon le remplacer.</summary>
        public bool Ajouter { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            string destination = document.Remplacer(Destination);
            Encoding encodage = Encoding.GetEncoding(Encodage);
            if (Ajouter)
            {
                File.AppendAllText(destination, document.Remplacer(Texte), encodage);
            }
            else
            {
                File.WriteAllText(destination, document.Remplacer(Texte), encodage);
            }
            document.Informer("Fichier : " + destination);
        }
    }
}
