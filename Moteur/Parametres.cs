namespace CALRITRA.Belraren.TAI
{
    /// <summary>Les paramètres du serveur, tels qu'ils sont écrits dans leur fichier.</summary>
    public class Parametres
    {
        public string Dossier;
        public string NomMachineServeur = ".";
        public int TailleDossierTemporaire = 100;
        public string NomServeurSMTPAlertes = "";
        public string ExpediteurAlertes = "";
        public string DestinatairesAlertes = "";
        public string SecurityContextAccount = "";
        public string SecurityContextPassword = "";
        public ActualPrintingMode ActualPrinting;
    }

    /// <summary>Une constante partagée par les procédures.</summary>
    public class Constante
    {
        [System.Xml.Serialization.XmlAttribute]
        public string Nom;
        [System.Xml.Serialization.XmlText]
        public string Valeur;
    }

    /// <summary>Le mode d'impression : les étapes d'impression impriment réellement ou non.</summary>
    public enum ActualPrintingMode
    {
        Imprimer,
        NePasImprimer
    }
}
