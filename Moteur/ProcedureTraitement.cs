using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Une procédure de traitement : ses variables, ses étapes (actions) et les événements de son
    /// exécution. Sa définition est un fichier XML du dossier des procédures ; son nom est celui du
    /// fichier.
    /// </summary>
    [XmlRoot("ProcedureTraitement")]
    public partial class ProcedureTraitement
    {
        public delegate void ProcedureBeginsEventHandler(ProcedureTraitement procedure, TravailImpression printJob);
        public delegate void ProcedureInProgressEventHandler(ProcedureTraitement procedure, TravailImpression printJob, string message);
        public delegate void ProcedureErrorEventHandler(ProcedureTraitement procedure, TravailImpression printJob, Exception exception, List<KeyValuePair<string, string>> variables, int documents);
        public delegate void ProcedureEndedEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int documents);
        public delegate void NewPageEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int page, List<KeyValuePair<string, string>> variables);
        public delegate void NewDocumentEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables);
        public delegate void ActionsBeginEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables);
        public delegate void ActionBeginsEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, List<KeyValuePair<string, string>> variables);
        public delegate void ActionInProgressEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, string message);
        public delegate void ActionEndedEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action);
        public delegate void ActionErrorEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, Exception exception, List<KeyValuePair<string, string>> variables);
        public delegate void DocumentErrorEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, Exception exception, List<KeyValuePair<string, string>> variables);
        public delegate void DocumentProcessedEventHandler(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables);

        public event ProcedureBeginsEventHandler ProcedureBegins;
        public event ProcedureInProgressEventHandler ProcedureInProgress;
        public event ProcedureErrorEventHandler ProcedureError;
        public event ProcedureEndedEventHandler ProcedureEnded;
        public event NewPageEventHandler NewPage;
        public event NewDocumentEventHandler NewDocument;
        public event ActionsBeginEventHandler ActionsBegin;
        public event ActionBeginsEventHandler ActionBegins;
        public event ActionInProgressEventHandler ActionInProgress;
        public event ActionEndedEventHandler ActionEnded;
        public event ActionErrorEventHandler ActionError;
        public event DocumentErrorEventHandler DocumentError;
        public event DocumentProcessedEventHandler DocumentProcessed;

        public ProcedureTraitement()
        {
            Nom = "";
            Description = "";
            Actions = new List<ProceduresTraitement.Action>();
        }

        /// <summary>Le nom de la procédure : le nom de son fichier de définition.</summary>
        [XmlIgnore]
        public string Nom { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public List<ProceduresTraitement.Action> Actions { get; set; }

        /// <summary>Charge la définition ; le nom est celui du fichier, sans son extension.</summary>
        public void ChargerDefinition(string cheminFichier)
        {
            ProcedureTraitement definition = Definition.Charger<ProcedureTraitement>(cheminFichier);
            Nom = Path.GetFileNameWithoutExtension(cheminFichier);
            Description = definition.Description ?? "";
            Active = definition.Active;
            Actions = definition.Actions;
        }

        /// <summary>Écrit la définition dans son fichier du dossier des procédures.</summary>
        public void SauverDefinition()
        {
            Definition.Sauver(this, Path.Combine(Moteur.DossierProcedures, Nom + Moteur.ExtensionFichierProcedureTraitement));
        }

        public void SauverDefinition(Stream flux)
        {
            Definition.Sauver(this, flux);
        }
    }
}
