using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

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
            NomTravailImpressionModele = "";
            Actions = new List<ProceduresTraitement.Action>();
            Variables = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            ConditionsNouveauDocument = new List<Condition>();
        }

        /// <summary>Le nom de la procédure : le nom de son fichier de définition.</summary>
        [XmlIgnore]
        public string Nom { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        /// <summary>Le travail modèle (nom de base dans le dossier des modèles) de la conception.</summary>
        public string NomTravailImpressionModele { get; set; }
        public List<ProceduresTraitement.Action> Actions { get; set; }

        /// <summary>
        /// Où commence un document : à une page où l'une de ces conditions est vérifiée (par
        /// exemple « Client change ») ; sans condition, le travail entier est un document.
        /// </summary>
        public List<Condition> ConditionsNouveauDocument { get; set; }

        /// <summary>Les variables, par nom.</summary>
        [XmlIgnore]
        public Dictionary<string, Variable> Variables { get; private set; }

        /// <summary>Les variables telles qu'elles sont écrites dans la définition.</summary>
        [XmlArray("Variables")]
        public Variable[] ListeVariables
        {
            get { return VariablesOrdonnees.ToArray(); }
            set
            {
                Variables.Clear();
                foreach (Variable variable in value)
                {
                    Variables.Add(variable.Nom, variable);
                }
            }
        }

        /// <summary>Les variables dans leur ordre d'évaluation.</summary>
        [XmlIgnore]
        public IEnumerable<Variable> VariablesOrdonnees
        {
            get { return Variables.Values.OrderBy(v => v.NumeroOrdre).ToList(); }
        }

        /// <summary>Crée une étape de cette nature et l'ajoute à la fin des étapes.</summary>
        public ProceduresTraitement.Action CreerAction(NatureAction nature)
        {
            foreach (Type type in typeof(ProceduresTraitement.Action).Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(ProceduresTraitement.Action)) && !type.IsAbstract && type.IsPublic)
                {
                    ProceduresTraitement.Action action = (ProceduresTraitement.Action)Activator.CreateInstance(type);
                    if (action.Nature == nature)
                    {
                        action.ProcedureTraitement = this;
                        Actions.Add(action);
                        return action;
                    }
                }
            }
            throw new ArgumentException("Aucune étape n'est de nature " + nature + ".");
        }

        /// <summary>Crée une variable de cette nature, la dernière dans l'ordre, et l'ajoute.</summary>
        public Variable CreerVariable(NatureVariable nature, string nom)
        {
            Variable variable = nature == NatureVariable.SortieTexte ? (Variable)new VariableSortieTexte() : new VariableDictionaryTextFile();
            variable.Nom = nom;
            variable.NumeroOrdre = Variables.Count == 0 ? 1 : Variables.Values.Max(v => v.NumeroOrdre) + 1;
            Variables.Add(nom, variable);
            return variable;
        }

        /// <summary>Charge la définition ; le nom est celui du fichier, sans son extension.</summary>
        public void ChargerDefinition(string cheminFichier)
        {
            ProcedureTraitement definition = Definition.Charger<ProcedureTraitement>(cheminFichier);
            Nom = Path.GetFileNameWithoutExtension(cheminFichier);
            Description = definition.Description ?? "";
            Active = definition.Active;
            NomTravailImpressionModele = definition.NomTravailImpressionModele ?? "";
            Actions = definition.Actions;
            foreach (ProceduresTraitement.Action action in Actions)
            {
                action.ProcedureTraitement = this;
            }
            Variables = definition.Variables;
            ConditionsNouveauDocument = definition.ConditionsNouveauDocument;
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
