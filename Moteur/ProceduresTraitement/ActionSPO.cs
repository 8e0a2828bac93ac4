using System.IO;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Envoie un document à SharePoint Online / OneDrive (nature 14) : il est déposé dans un
    /// dossier d'une bibliothèque de documents, au nom de l'application enregistrée
    /// (identifiant et secret du client).
    /// </summary>
    public class ActionSPO : Action
    {
        public override NatureAction Nature { get { return NatureAction.SPO; } }
        /// <summary>L'adresse du service (variables admises, par exemple une constante partagée).</summary>
        public string Adresse { get; set; } = "http://127.0.0.1:8790/spo";
        public string IdentifiantClient { get; set; } = "";
        public string SecretClient { get; set; } = "";
        /// <summary>Le site SharePoint (« sites/Factures ») ou l'espace OneDrive (« personal/jdupont »).</summary>
        public string Site { get; set; } = "";
        /// <summary>La bibliothèque de documents (« Documents partages »).</summary>
        public string Bibliotheque { get; set; } = "";
        /// <summary>Le dossier dans la bibliothèque, « / » entre les niveaux ; vide : sa racine.</summary>
        public string Dossier { get; set; } = "";
        /// <summary>Le chemin du document à envoyer (un PDF en général).</summary>
        public string Document { get; set; } = "";
        /// <summary>Le nom du fichier déposé ; vide : celui du document.</summary>
        public string NomFichier { get; set; } = "";
        /// <summary>Remplacer le fichier s'il existe déjà, sinon l'étape échoue.</summary>
        public bool Remplacer { get; set; }

        public override void Executer(DocumentEnCours document)
        {
            string fichier = document.Remplacer(Document);
            string nom = document.Remplacer(NomFichier).Trim();
            string chemin = string.Join("/", document.Remplacer(Site), document.Remplacer(Bibliotheque), document.Remplacer(Dossier), nom == "" ? Path.GetFileName(fichier) : nom);
            string depose = new ClientSPO(document.Remplacer(Adresse), document.Remplacer(IdentifiantClient), SecretClient).Deposer(fichier, chemin, Remplacer);
            document.Informer("SharePoint Online / OneDrive : " + fichier + " déposé en " + depose);
        }
    }
}
