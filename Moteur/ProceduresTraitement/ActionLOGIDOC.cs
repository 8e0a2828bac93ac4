namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Envoie un document à LOGIDOC (nature 11) : il est archivé dans un classeur, avec ses index.</summary>
    public class ActionLOGIDOC : Action
    {
        public override NatureAction Nature { get { return NatureAction.LOGIDOC; } }
        /// <summary>L'adresse du service LOGIDOC (variables admises, par exemple une constante partagée).</summary>
        public string Adresse { get; set; } = "http://127.0.0.1:8790/logidoc";
        public string Utilisateur { get; set; } = "";
        public string MotPasse { get; set; } = "";
        /// <summary>Le classeur où le document est archivé.</summary>
        public string Classeur { get; set; } = "";
        /// <summary>Le chemin du document à envoyer (un PDF en général).</summary>
        public string Document { get; set; } = "";
        /// <summary>Les index du document, un « Nom=Valeur » par ligne.</summary>
        public string Index { get; set; } = "";

        public override void Executer(DocumentEnCours document)
        {
            string fichier = document.Remplacer(Document);
            string classeur = document.Remplacer(Classeur);
            string identifiant = new ClientLOGIDOC(document.Remplacer(Adresse), document.Remplacer(Utilisateur), MotPasse)
                .Archiver(classeur, fichier, ClientServiceDocuments.Paires(document, Index));
            document.Informer("LOGIDOC : " + fichier + " archivé dans le classeur " + classeur + " (document " + identifiant + ")");
        }
    }
}
