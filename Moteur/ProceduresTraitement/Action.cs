using System.Collections.Generic;
using System.Xml.Serialization;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Une étape (action) d'une procédure de traitement.</summary>
    public abstract class Action
    {
        protected Action()
        {
            Description = "";
            Conditions = new List<Condition>();
        }

        /// <summary>La nature de l'étape, fixée par sa classe.</summary>
        [XmlIgnore]
        public abstract NatureAction Nature { get; }
        public string Description { get; set; }
        public HandlingActionError HandlingError { get; set; }
        /// <summary>La procédure qui contient l'étape.</summary>
        [XmlIgnore]
        public ProcedureTraitement ProcedureTraitement { get; set; }
        /// <summary>L'étape n'est exécutée que si toutes ses conditions sont vérifiées.</summary>
        public List<Condition> Conditions { get; set; }

        /// <summary>Exécute l'étape sur le document en cours ; une exception dit son échec.</summary>
        public abstract void Executer(DocumentEnCours document);

        /// <summary>Le nom affiché de l'étape, celui de sa nature.</summary>
        public override string ToString()
        {
            return Intitule(Nature);
        }

        /// <summary>L'intitulé d'une nature, tel que le sélecteur d'actions l'affiche.</summary>
        public static string Intitule(NatureAction nature)
        {
            switch (nature)
            {
                case NatureAction.PDF: return "Générer un document PDF";
                case NatureAction.EMail: return "Envoyer un email";
                case NatureAction.SQL: return "Exécuter une instruction SQL";
                case NatureAction.Imprimer: return "Imprimer";
                case NatureAction.fichierTexte: return "Générer un fichier texte";
                case NatureAction.GererFichier: return "Gérer un fichier";
                case NatureAction.Maileva: return "Maileva";
                case NatureAction.FusionPDF: return "Fusionner des documents PDF";
                case NatureAction.ActionFTP: return "Communiquer avec un serveur FTP";
                case NatureAction.CrystalReports: return "Imprimer/exporter un état Crystal Reports";
                case NatureAction.ActionPrintPDF: return "Imprimer des documents PDF";
                case NatureAction.LOGIDOC: return "LOGIDOC";
                case NatureAction.DotNetCode: return "Code .NET";
                case NatureAction.TEDD: return "TEDD";
                case NatureAction.SPO: return "SharePoint Online / OneDrive";
                default: return "Tamponner PDF";
            }
        }
    }

    /// <summary>Les natures d'étape, dans l'ordre du sélecteur d'actions.</summary>
    public enum NatureAction : short
    {
        PDF = 0,
        EMail = 1,
        SQL = 2,
        Imprimer = 3,
        fichierTexte = 4,
        GererFichier = 5,
        Maileva = 6,
        FusionPDF = 7,
        ActionFTP = 8,
        CrystalReports = 9,
        ActionPrintPDF = 10,
        LOGIDOC = 11,
        DotNetCode = 12,
        TEDD = 13,
        SPO = 14,
        TamponnerPDF = 15
    }

    /// <summary>
    /// Ce que fait l'échec d'une étape, dans l'ordre de la liste des concepteurs : 0 arrête le
    /// document (on passe au suivant), 1 continue avec l'étape suivante.
    /// </summary>
    public enum HandlingActionError
    {
        Stop = 0,
        Failing = 0,
        DoNotExecute = 0,
        Continue = 1
    }

    /// <summary>Le type d'une variable ; chaque famille de noms des concepteurs a ses alias.</summary>
    public enum TypeVariable
    {
        Texte = 0,
        TEXTE = 0,
        Chaine = 0,
        Numerique = 1,
        NUMERIQUE = 1,
        DateHeure = 2,
        DATE = 2,
        Date = 2,
        Imprimante = 3
    }
}
