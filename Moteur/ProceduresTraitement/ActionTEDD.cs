namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Envoie un document à TEDD (nature 13) : il est déposé pour un destinataire.</summary>
    public class ActionTEDD : Action
    {
        public override NatureAction Nature { get { return NatureAction.TEDD; } }
        /// <summary>L'adresse du service TEDD (variables admises, par exemple une constante partagée).</summary>
        public string Adresse { get; set; } = "http://127.0.0.1:8790/tedd";
        public string Utilisateur { get; set; } = "";
        public string MotPasse { get; set; } = "";
        /// <summary>L'identifiant du destinataire dans TEDD.</summary>
        public string Destinataire { get; set; } = "";
        public string TypeDocument { get; set; } = "";
        public string Objet { get; set; } = "";
        /// <summary>Le chemin du document à envoyer (un PDF en général).</summary>
        public string Document { get; set; } = "";

        public override void Executer(DocumentEnCours document)
        {
            string fichier = document.Remplacer(Document);
            string destinataire = document.Remplacer(Destinataire);
            string identifiant = new ClientTEDD(document.Remplacer(Adresse), document.Remplacer(Utilisateur), MotPasse)
                .Deposer(fichier, destinataire, document.Remplacer(TypeDocument), document.Remplacer(Objet));
            document.Informer("TEDD : " + fichier + " déposé pour " + destinataire + " (envoi " + identifiant + ")");
        }
    }
}
