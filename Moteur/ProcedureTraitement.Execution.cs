/*
 * Runs a processing procedure over a print job. It first reads every page and records the
 * text-output values found on each, then groups the pages into documents. For each document it
 * gives every shared Variable its value and runs the steps whose conditions hold, raising an event
 * at each stage. Values are stored on the Variable objects by evaluer and read back by the step
 * conditions, so evaluation must come before the steps for each document. A failed document is
 * reported and the run goes on to the next one; an exception outside a document ends the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.Belraren.TAI.TravauxImpression;

namespace CALRITRA.Belraren.TAI
{
    public partial class ProcedureTraitement
    {
        /// <summary>Évaluer les variables seulement, sans exécuter les étapes.</summary>
        [XmlIgnore]
        public bool ModeEvaluation { get; set; }

        /// <summary>L'erreur de la dernière exécution (le premier document en échec), null sinon.</summary>
        [XmlIgnore]
        public ErreurTravailImpression DerniereErreur { get; private set; }

        /// <summary>Le nombre de documents traités avec succès par la dernière exécution.</summary>
        [XmlIgnore]
        public int DerniersDocuments { get; private set; }

        /// <summary>
        /// One kept page: its number counted over the whole job, and its text-output values,
        /// including those carried over from earlier pages.
        /// </summary>
        private class PageLue
        {
            public int Numero;
            public Dictionary<string, string> Valeurs;
        }

        /// <summary>
        /// Exécute la procédure sur le travail, de façon synchrone et un document après l'autre :
        /// lit les pages (seulement PagesCiblesDe à PagesCiblesA s'il les nomme), y lit les
        /// variables, découpe le travail en documents, puis pour chaque document évalue ses
        /// variables et exécute les étapes dont les conditions sont vérifiées, en levant les
        /// événements dans cet ordre.
        /// </summary>
        public void Executer(TravailImpression travail)
        {
            // Reset so that the results describe only this run.
            DerniereErreur = null;
            DerniersDocuments = 0;
            // Declared outside the try so ProcedureError receives the last list built; it is still
            // empty if reading the pages fails.
            List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
            // The values of the previous document, for the steps' CHANGE conditions.
            Dictionary<string, object> precedentes = new Dictionary<string, object>();
            try
            {
                ProcedureBegins?.Invoke(this, travail);
                foreach (List<PageLue> document in decouper(travail))
                {
                    // A document always has at least one page, because decouper creates a list
                    // only when it is about to add a page to it.
                    int pageDe = document[0].Numero;
                    int pageA = document[document.Count - 1].Numero;
                    foreach (PageLue page in document)
                    {
                        // After this loop the list holds the last page's values, which NewDocument
                        // receives.
                        variables = valeursPage(page.Valeurs);
                        NewPage?.Invoke(this, travail, page.Numero, variables);
                    }
                    NewDocument?.Invoke(this, travail, pageDe, pageA, variables);
                    try
                    {
                        variables = evaluer(document);
                        // In evaluation mode no step runs and echec stays false, so the document
                        // still counts as processed.
                        bool echec = !ModeEvaluation && executerEtapes(travail, pageDe, pageA, variables, precedentes);
                        // Taken even when the document failed, so the next document's CHANGE
                        // conditions compare against this one's converted values.
                        precedentes = Variables.Values.ToDictionary(v => v.Nom, v => v.Valeur);
                        if (echec)
                        {
                            // The failure was already reported by echecDocument inside
                            // executerEtapes, and the document is not counted.
                            continue;
                        }
                        DocumentProcessed?.Invoke(this, travail, pageDe, pageA, variables);
                        DerniersDocuments++;
                    }
                    catch (Exception exception) when (!(exception is OutOfMemoryException))
                    {
                        // An exception from evaluation or from an event handler fails only this
                        // document, and the snapshot of values is then left unchanged. An
                        // OutOfMemoryException goes to the outer handler and ends the run.
                        echecDocument(travail, pageDe, pageA, exception, variables);
                    }
                }
                ProcedureEnded?.Invoke(this, travail, DerniersDocuments);
            }
            catch (Exception exception)
            {
                // Unlike echecDocument, this sets no page range and replaces any error already
                // recorded for a document.
                DerniereErreur = new ErreurTravailImpression { NomProcedure = Nom, MessageErreur = exception.Message, DetailErreur = exception.ToString() };
                ProcedureError?.Invoke(this, travail, exception, variables, DerniersDocuments);
            }
        }

        /// <summary>Les pages lues, en documents, avec les variables de sortie de texte de chacune.</summary>
        private List<List<PageLue>> decouper(TravailImpression travail)
        {
            // Only text-output variables are read from the pages; dictionary variables are looked
            // up per document in evaluer.
            List<VariableSortieTexte> variablesPage = VariablesOrdonnees.OfType<VariableSortieTexte>().ToList();
            List<List<PageLue>> documents = new List<List<PageLue>>();
            Dictionary<string, string> precedentes = null;
            travail.AllerAuDebut();
            Page page;
            // The page number advances for skipped pages too, so the target range uses job page
            // numbers. For example, with a range of 3 to 5 on a 7-page job, only pages 3, 4 and 5
            // are kept, and page 3 opens the first document.
            for (int numero = 1; (page = travail.LirePage(false)) != null; numero++)
            {
                if (travail.PagesCiblesDe != 0 && (numero < travail.PagesCiblesDe || numero > travail.PagesCiblesA))
                {
                    continue;
                }
                // A value missing from a page keeps the previous page's value.
                Dictionary<string, string> valeurs = precedentes == null ? new Dictionary<string, string>() : new Dictionary<string, string>(precedentes);
                List<List<string>> lignes = VariableSortieTexte.Lignes(page);
                foreach (VariableSortieTexte variable in variablesPage)
                {
                    string valeur = variable.Lire(lignes);
                    // A null reading keeps the carried value; only a variable not yet seen gets
                    // "". For example, if page 1 reads "A" and page 2 reads null, page 2 keeps
                    // "A".
                    if (valeur != null || !valeurs.ContainsKey(variable.Nom))
                    {
                        valeurs[variable.Nom] = valeur ?? "";
                    }
                }
                // The first kept page always opens a document without testing any condition. The
                // other pages are compared with the previous kept page, and with no conditions the
                // whole job is one document.
                if (documents.Count == 0 || ConditionsNouveauDocument.Any(c => verifier(c, valeurs, precedentes)))
                {
                    documents.Add(new List<PageLue>());
                }
                documents[documents.Count - 1].Add(new PageLue { Numero = numero, Valeurs = valeurs });
                precedentes = valeurs;
            }
            travail.AllerAuDebut();
            return documents;
        }

        /// <summary>
        /// Missing or empty values become null before conversion, so a condition sees them as no
        /// value. A condition naming an unknown variable makes the dictionary indexer throw, which
        /// ends the run.
        /// </summary>
        private bool verifier(Condition condition, Dictionary<string, string> valeurs, Dictionary<string, string> precedentes)
        {
            Variable variable = Variables[condition.OperandeGauche];
            string valeur, precedente = null;
            valeurs.TryGetValue(condition.OperandeGauche, out valeur);
            if (precedentes != null)
            {
                precedentes.TryGetValue(condition.OperandeGauche, out precedente);
            }
            return condition.Verifier(variable, valeur == null || valeur == "" ? null : variable.Convertir(valeur),
                precedente == null || precedente == "" ? null : variable.Convertir(precedente));
        }

        private List<KeyValuePair<string, string>> valeursPage(Dictionary<string, string> valeurs)
        {
            // Keeps the evaluation order and lists only the variables that have a value on the
            // page.
            return VariablesOrdonnees.Where(v => valeurs.ContainsKey(v.Nom))
                .Select(v => new KeyValuePair<string, string>(v.Nom, valeurs[v.Nom])).ToList();
        }

        /// <summary>
        /// Donne aux variables leur valeur pour le document : celle de sa dernière page pour les
        /// sorties de texte, puis les dictionnaires dans l'ordre ; la liste prolonge celle de la
        /// dernière page.
        /// </summary>
        private List<KeyValuePair<string, string>> evaluer(List<PageLue> document)
        {
            // The document's text-output values are those of its last page, with carried values
            // included.
            Dictionary<string, string> valeurs = document[document.Count - 1].Valeurs;
            List<KeyValuePair<string, string>> liste = valeursPage(valeurs);
            foreach (Variable variable in VariablesOrdonnees)
            {
                // Cleared first so that no value from the previous document survives, even for a
                // variable absent from the last page.
                variable.Valeur = null;
            }
            foreach (Variable variable in VariablesOrdonnees)
            {
                string texte;
                VariableDictionaryTextFile dictionnaire = variable as VariableDictionaryTextFile;
                if (dictionnaire != null)
                {
                    // Variables in the file name and key are replaced while this loop is running,
                    // so only variables earlier in the order already hold this document's values.
                    texte = dictionnaire.Chercher(DocumentEnCours.RemplacerVariables(this, dictionnaire.TextFileName), DocumentEnCours.RemplacerVariables(this, dictionnaire.Key));
                    liste.Add(new KeyValuePair<string, string>(variable.Nom, texte));
                }
                else if (!valeurs.TryGetValue(variable.Nom, out texte))
                {
                    // A text-output variable missing from the last page stays null.
                    continue;
                }
                // Empty text is kept as "" without conversion; step conditions treat it as no
                // value.
                variable.Valeur = texte == "" ? (object)"" : variable.Convertir(texte);
            }
            return liste;
        }

        /// <summary>Exécute les étapes du document ; vrai si le document a échoué.</summary>
        private bool executerEtapes(TravailImpression travail, int pageDe, int pageA, List<KeyValuePair<string, string>> variables, Dictionary<string, object> precedentes)
        {
            ActionsBegin?.Invoke(this, travail, pageDe, pageA, variables);
            // One DocumentEnCours is shared by all the document's steps, and its Action is set
            // before each step runs.
            DocumentEnCours document = new DocumentEnCours(this, travail, pageDe, pageA);
            foreach (ProceduresTraitement.Action action in Actions)
            {
                object precedente;
                // As for the document rule, an empty value is no value.
                if (!action.Conditions.All(c => c.Verifier(Variables[c.OperandeGauche], "".Equals(Variables[c.OperandeGauche].Valeur) ? null : Variables[c.OperandeGauche].Valeur,
                    precedentes.TryGetValue(c.OperandeGauche, out precedente) && !"".Equals(precedente) ? precedente : null)))
                {
                    // A skipped step raises no event.
                    continue;
                }
                ActionBegins?.Invoke(this, travail, pageDe, pageA, action, variables);
                try
                {
                    document.Action = action;
                    action.Executer(document);
                    ActionEnded?.Invoke(this, travail, pageDe, pageA, action);
                }
                catch (Exception exception) when (!(exception is OutOfMemoryException))
                {
                    ActionError?.Invoke(this, travail, pageDe, pageA, action, exception, variables);
                    // Stop, Failing and DoNotExecute all equal 0, so any of them ends the document
                    // here. Continue moves on to the next step after ActionError.
                    if (action.HandlingError == HandlingActionError.Stop)
                    {
                        echecDocument(travail, pageDe, pageA, exception, variables);
                        return true;
                    }
                }
            }
            // Also returned when steps set to Continue have failed.
            return false;
        }

        private void echecDocument(TravailImpression travail, int pageDe, int pageA, Exception exception, List<KeyValuePair<string, string>> variables)
        {
            // Only the first failing document of the run is recorded.
            if (DerniereErreur == null)
            {
                DerniereErreur = new ErreurTravailImpression { NomProcedure = Nom, MessageErreur = exception.Message, DetailErreur = exception.ToString(), PageDe = pageDe, PageA = pageA };
            }
            DocumentError?.Invoke(this, travail, pageDe, pageA, exception, variables);
        }

        /// <summary>Signale par ProcedureError une erreur survenue après l'exécution, comme l'échec de l'alerte.</summary>
        internal void SignalerErreur(TravailImpression travail, Exception exception)
        {
            // Sent with an empty variable list and the count from the last run.
            ProcedureError?.Invoke(this, travail, exception, new List<KeyValuePair<string, string>>(), DerniersDocuments);
        }

        /// <summary>
        /// Lets a running step report progress through ActionInProgress.
        /// </summary>
        internal void InformerAction(TravailImpression travail, int pageDe, int pageA, ProceduresTraitement.Action action, string message)
        {
            ActionInProgress?.Invoke(this, travail, pageDe, pageA, action, message);
        }
    }
}
