/*
 * Runs a Windows service that processes print jobs dropped into the engine's inbox folder, on a
 * dedicated worker thread. OnStart initialises the engine, builds the event handlers and starts
 * the thread. The thread waits on a one-slot semaphore, handles each .inf job in the inbox oldest
 * first, then trims the temporary folder. Custom command 130 wakes the thread for another pass,
 * and 129 asks it to reinitialise the engine first. Engine events become event log entries, with a
 * per-document trace collected from NewDocument to the document's end. An OutOfMemoryException
 * makes the service stop itself with a failing exit code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;

using CALRITRA.Belraren.TAI;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    public class ServiceTraitement : ServiceBase
    {
        private Thread processusTraitement;
        /// <summary>
        /// The semaphore has a maximum count of 1, so any number of wake-up requests made while a
        /// pass runs collapse into a single extra pass.
        /// </summary>
        private Semaphore signalTraitement;

        /// <summary>
        /// Holds the trace of the current document. It is cleared and seeded on NewDocument,
        /// appended to by the action events, and attached as raw data to the DocumentError or
        /// DocumentProcessed entry.
        /// </summary>
        private List<DataEventLogProcess> logDocumentInProgress = new List<DataEventLogProcess>();

        /// <summary>
        /// Set by custom command 129 and consumed at the start of the worker's next pass. It
        /// therefore takes effect only once the thread is woken, for example by command 130.
        /// </summary>
        private bool reinitialiserMoteur;

        private ProcedureTraitement.ProcedureBeginsEventHandler procedureBeginsDelegate;
        private ProcedureTraitement.ProcedureInProgressEventHandler procedureInProgressDelegate;
        private ProcedureTraitement.ProcedureErrorEventHandler procedureErrorDelegate;
        private ProcedureTraitement.ProcedureEndedEventHandler procedureEndedDelegate;
        private ProcedureTraitement.NewPageEventHandler newPageDelegate;
        private ProcedureTraitement.NewDocumentEventHandler newDocumentDelegate;
        private ProcedureTraitement.ActionsBeginEventHandler actionsBeginDelegate;
        private ProcedureTraitement.ActionBeginsEventHandler actionBeginsDelegate;
        private ProcedureTraitement.ActionInProgressEventHandler actionInProgressDelegate;
        private ProcedureTraitement.ActionEndedEventHandler actionEndedDelegate;
        private ProcedureTraitement.ActionErrorEventHandler actionErrorDelegate;
        private ProcedureTraitement.DocumentErrorEventHandler documentErrorDelegate;
        private ProcedureTraitement.DocumentProcessedEventHandler documentProcessedDelegate;

        /// <summary>
        /// Set when a procedure reports an OutOfMemoryException. It ends the worker loop, makes the
        /// worker call Stop, keeps OnStop from aborting the thread, and gives a -1 exit code.
        /// </summary>
        private bool restartRequired;
        private System.ComponentModel.IContainer components;

        public ServiceTraitement()
        {
            InitializeComponent();
        }

        #region Process control

        protected override void OnStart(string[] args)
        {
            try
            {
                Moteur.Initialiser();

                // These delegates must exist before the thread starts. connectEvents, run first on
                // the worker, subscribes these fields, and a null field would subscribe nothing.
                this.procedureBeginsDelegate = new ProcedureTraitement.ProcedureBeginsEventHandler(this.procedure_ProcedureBegins);
                this.procedureInProgressDelegate = new ProcedureTraitement.ProcedureInProgressEventHandler(this.procedure_ProcedureInProgress);
                this.procedureErrorDelegate = new ProcedureTraitement.ProcedureErrorEventHandler(this.procedure_ProcedureError);
                this.procedureEndedDelegate = new ProcedureTraitement.ProcedureEndedEventHandler(this.procedure_ProcedureEnded);
                this.newPageDelegate = new ProcedureTraitement.NewPageEventHandler(this.procedure_NewPage);
                this.newDocumentDelegate = new ProcedureTraitement.NewDocumentEventHandler(this.procedure_NewDocument);
                this.actionsBeginDelegate = new ProcedureTraitement.ActionsBeginEventHandler(this.procedure_ActionsBegin);
                this.actionBeginsDelegate = new ProcedureTraitement.ActionBeginsEventHandler(this.procedure_ActionBegins);
                this.actionInProgressDelegate = new ProcedureTraitement.ActionInProgressEventHandler(this.procedure_ActionInProgress);
                this.actionEndedDelegate = new ProcedureTraitement.ActionEndedEventHandler(this.procedure_ActionEnded);
                this.actionErrorDelegate = new ProcedureTraitement.ActionErrorEventHandler(this.procedure_ActionError);
                this.documentErrorDelegate = new ProcedureTraitement.DocumentErrorEventHandler(this.procedure_DocumentError);
                this.documentProcessedDelegate = new ProcedureTraitement.DocumentProcessedEventHandler(this.procedure_DocumentProcessed);


                this.processusTraitement = new Thread(new ThreadStart(this.traiterTravauxImpression));
                // An initial count of 1 lets the first WaitOne through at once, so the inbox is
                // scanned once at startup without waiting for a command.
                this.signalTraitement = new Semaphore(1, 1);

                this.processusTraitement.Start();

                EventLog.WriteEntry("Le service a démarré avec succès.", EventLogEntryType.Information);
            }
            catch (Exception excep)
            {
                // A start failure is logged, then thrown again so that the service does not
                // appear started without its processing thread.
                EventLog.WriteEntry(excep.ToString(), EventLogEntryType.Error);
                throw;
            }
        }

        protected override void OnStop()
        {
            // When the worker asked for the stop itself, it is already ending and is not aborted.
            // Otherwise it is aborted, which raises ThreadAbortException in it, and any error from
            // Abort is ignored so the stop still completes.
            if ((this.processusTraitement != null) && (!this.restartRequired))
            {
                try
                {
                    this.processusTraitement.Abort();
                }
                catch
                {
                }
            }

            if (this.restartRequired)
            {
                // A non-zero exit code reports the stop to the service control manager as a
                // failure rather than a normal stop.
                this.ExitCode = -1;
            }

            this.EventLog.WriteEntry("Le service s'est arrêté avec succès.", EventLogEntryType.Information);
        }

        /// <summary>
        /// Command 129 only flags a reinitialisation for the next pass, and 130 wakes the worker.
        /// Any other code is ignored.
        /// </summary>
        protected override void OnCustomCommand(int command)
        {
            switch (command)
            {
                case 129 : this.reinitialiserMoteur = true; break;
                case 130 :
                    // Release on a count already at 1 throws SemaphoreFullException. Swallowing it
                    // makes repeated wake-ups harmless, since a pass is already pending.
                    try { this.signalTraitement.Release(); }
                    catch (SemaphoreFullException) { } break;
            }
        }

        /// <summary>
        /// Traite les documents.
        /// </summary>
        /// <remarks>
        /// Elle est executée dans le thread du processus de traitement.
        /// </remarks>
        private void traiterTravauxImpression()
        {
            connectEvents();

            try
            {
                do
                {
                    this.signalTraitement.WaitOne();

                    // A failing pass (inbox unreachable, a file that cannot be deleted) is logged;
                    // the loop goes on and waits for the next wake-up. The abort of the thread
                    // when the service stops is left to the outer catch.
                    try
                    {
                        // Handlers are removed from the procedures before Moteur.Initialiser and
                        // added to those listed afterwards, so a procedure listed both before and
                        // after still has each handler exactly once.
                        if (this.reinitialiserMoteur)
                        {
                            this.reinitialiserMoteur = false;

                            disconnectEvents();
                            Moteur.Initialiser();
                            connectEvents();
                        }


                        // Only top-level .inf files count as jobs, and sorting by creation time
                        // processes them oldest first.
                        FileInfo[] travaux = new DirectoryInfo(Moteur.DossierReception).GetFiles("*.inf", SearchOption.TopDirectoryOnly);
                        Array.Sort<FileInfo>(travaux, this.compareFileInfo);

                        foreach (FileInfo fichierInf in travaux)
                        {
                            String nomTravail = fichierInf.Name;

                            try
                            {
                                // FileInfo.Name holds no backslash, so LastIndexOf gives -1 and
                                // the substring starts at 0. The base name is the text before the
                                // first dot: 'J42.part.inf' gives 'J42', whose data is expected in
                                // 'J42.emf' in the same folder.
                                String nomFichierInf = nomTravail.Substring(nomTravail.LastIndexOf('\\') + 1).Split('.')[0];
                                String nomFichierEmf = Moteur.DossierReception + @"\" + nomFichierInf + ".emf";

                                // A job runs only when its .emf exists with at least one byte.
                                // Otherwise every file sharing the base name, the .inf included,
                                // is deleted so the job is not seen again on later passes.
                                if (File.Exists(nomFichierEmf) && (new FileInfo(nomFichierEmf).Length > 0))
                                {
                                    Moteur.TraiterTravailImpression(Moteur.DossierReception, nomFichierInf);
    
                                    // procedure_ProcedureError may have set the flag during the
                                    // call. The break stops taking jobs, but the temporary folder
                                    // is still trimmed before the do-while condition ends the
                                    // loop.
                                    if (this.restartRequired)
                                    {
                                        this.Stop();
                                        break;
                                    }
                                }
                                else
                                {
                                    foreach (String fichier in Directory.GetFiles(Moteur.DossierReception, nomFichierInf + ".*", SearchOption.TopDirectoryOnly))
                                    {
                                        File.Delete(fichier);
                                    }
                                }
                            }
                            catch (Exception excep)
                            {
                                // A failure on one job is logged and the following jobs are still
                                // processed. A job whose files could not be deleted is met again
                                // on the next pass.
                                this.logError(excep);
                            }
                        }

                        gererDossierTemporaire();
                    }
                    catch (Exception excep) when (!(excep is ThreadAbortException))
                    {
                        this.logError(excep);
                    }
                }
                while (!this.restartRequired);
            }
            catch (Exception excep)
            {
                // Only the abort of the thread when the service stops reaches here, each pass
                // catching its own errors.
                this.logError(excep);
            }
        }

        /// <summary>
        /// Orders by creation time, oldest first. Array.Sort is not stable, so jobs created at the
        /// same instant have no guaranteed order.
        /// </summary>
        private int compareFileInfo(FileInfo x, FileInfo y)
        {
            return x.CreationTime.CompareTo(y.CreationTime);
        }



        /// <summary>
        /// Keeps at most Moteur.TailleDossierTemporaire jobs, counted by .inf files, in the
        /// temporary folder by deleting the oldest jobs together with every file sharing their base
        /// name. With a limit of 3 and 5 .inf files, the two oldest groups are removed and 3 jobs
        /// remain.
        /// </summary>
        private void gererDossierTemporaire()
        {
            List<FileInfo> travaux = new List<FileInfo>(new DirectoryInfo(Moteur.DossierTemporaire).GetFiles("*.inf", SearchOption.TopDirectoryOnly));

            if (travaux.Count > Moteur.TailleDossierTemporaire)
            {
                travaux.Sort(new Comparison<FileInfo>(comparerTravauxParDate));

                while (travaux.Count > Moteur.TailleDossierTemporaire)
                {
                    // travaux[0] is always the oldest remaining job, because the list is sorted
                    // and its head is removed after each group. The base name is cut at the first
                    // dot, as in the inbox loop.
                    foreach (String fichier in Directory.GetFiles(Moteur.DossierTemporaire, travaux[0].Name.Split('.')[0] + ".*", SearchOption.TopDirectoryOnly))
                    {
                        File.Delete(fichier);
                    }
                    travaux.RemoveAt(0);
                }
            }
        }

        private static int comparerTravauxParDate(FileInfo a, FileInfo b)
        {
            return a.CreationTime.CompareTo(b.CreationTime);
        }

        /// <summary>
        /// Connecte tous les événements des procédures de traitement du moteur.
        /// </summary>
        /// <remarks>
        /// La gestion des événements est de type delegate.
        /// </remarks>
        private void connectEvents()
        {
            // Each of the thirteen events of every procedure gets its matching handler field.
            // Calling this twice without disconnectEvents in between would make each handler run
            // twice per event.
            foreach (ProcedureTraitement procedure in Moteur.ProceduresTraitement.Values)
            {
                procedure.ProcedureBegins += this.procedureBeginsDelegate;
                procedure.ProcedureInProgress += this.procedureInProgressDelegate;
                procedure.ProcedureError += this.procedureErrorDelegate;
                procedure.ProcedureEnded += this.procedureEndedDelegate;
                procedure.NewPage += this.newPageDelegate;
                procedure.NewDocument += this.newDocumentDelegate;
                procedure.ActionsBegin += this.actionsBeginDelegate;
                procedure.ActionBegins += this.actionBeginsDelegate;
                procedure.ActionInProgress += this.actionInProgressDelegate;
                procedure.ActionEnded += this.actionEndedDelegate;
                procedure.ActionError += this.actionErrorDelegate;
                procedure.DocumentError += this.documentErrorDelegate;
                procedure.DocumentProcessed += this.documentProcessedDelegate;
            }
        }

        private void disconnectEvents()
        {
            // Removes the handler fields from the procedures that ProceduresTraitement lists. The
            // worker runs this before Moteur.Initialiser, while the collection still lists the
            // procedures connectEvents subscribed.
            foreach (ProcedureTraitement procedure in Moteur.ProceduresTraitement.Values)
            {
                procedure.ProcedureBegins -= this.procedureBeginsDelegate;
                procedure.ProcedureInProgress -= this.procedureInProgressDelegate;
                procedure.ProcedureError -= this.procedureErrorDelegate;
                procedure.ProcedureEnded -= this.procedureEndedDelegate;
                procedure.NewPage -= this.newPageDelegate;
                procedure.NewDocument -= this.newDocumentDelegate;
                procedure.ActionsBegin -= this.actionsBeginDelegate;
                procedure.ActionBegins -= this.actionBeginsDelegate;
                procedure.ActionInProgress -= this.actionInProgressDelegate;
                procedure.ActionEnded -= this.actionEndedDelegate;
                procedure.ActionError -= this.actionErrorDelegate;
                procedure.DocumentError -= this.documentErrorDelegate;
                procedure.DocumentProcessed -= this.documentProcessedDelegate;
            }
        }

        /// <summary>
        /// Consigne une erreur du moteur dans le journal de traitement.
        /// </summary>
        private void logError(Exception exception)
        {
            // The event ID and category are both 0. Only the message goes into the text, while
            // DataEventLog builds the entry's binary data from the exception.
            EventLog.WriteEntry(exception.Message, EventLogEntryType.Error, 0, 0, new DataEventLog(exception).RawData);
        }
 
        /// <summary>
        /// Retourne la chaine descriptive du contexte.
        /// </summary>
        /// <remarks>
        /// Cette chaine descriptive est destinée à l'écriture des messages dans le journal de traitement.
        /// </remarks>
        /// <param name="procedure">La procédure de traitement</param>
        /// <param name="printJob">Le travail d'impression</param>
        /// <param name="pageFrom">Le numéro de la page de départ, 0 indiquant le travail d'impression dans son ensemble</param>
        /// <param name="pageTo">Le numéro de la page de fin</param>
        private string messageContextToLog(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo)
        {
            // With pageFrom 0 the document line is left out, so procedure-level entries get two
            // context lines. pageFrom 3 and pageTo 5 add 'Document : page 3 à 5.' as a third line.
            // The signature appears only when it is not empty, and the date is day/month/year with
            // 24-hour time.
            return 
                Environment.NewLine + "Procédure : " + procedure.Nom +
                Environment.NewLine + "Travail d'impression : " + printJob.Nom + " du " + printJob.DateHeure.ToString("dd/MM/yyyy HH:mm:ss") + 
                    " (utilisateur : " + printJob.Utilisateur + (printJob.Signature != "" ? ", signature : " + printJob.Signature : "") + ")." +
                (pageFrom == 0 ? "" : Environment.NewLine + "Document : page " + pageFrom.ToString() + " à " + pageTo.ToString() + ".");
        }

        #endregion


        #region Event delegates

        /// <summary>
        /// Subscribed but writes nothing, like procedure_NewPage and procedure_ActionsBegin.
        /// </summary>
        private void procedure_ProcedureBegins(ProcedureTraitement procedure, TravailImpression printJob)
        {
        }

        private void procedure_ProcedureInProgress(ProcedureTraitement procedure, TravailImpression printJob, String message)
        {
            EventLog.WriteEntry(
                message + messageContextToLog(procedure, printJob, 0, 0),
                EventLogEntryType.Information, 0, 0, new DataEventLog(procedure, printJob).RawData);
        }

        private void procedure_ProcedureError(ProcedureTraitement procedure, TravailImpression printJob, Exception exception, List<KeyValuePair<String, String>> variables, int documents)
        {
            List<DataEventLogVariable> logVariables = new List<DataEventLogVariable>();
            foreach (KeyValuePair<String, String> variable in variables)
            {
                logVariables.Add(new DataEventLogVariable(variable.Key, variable.Value));
            }

            EventLog.WriteEntry(
                exception.ToString() + messageContextToLog(procedure, printJob, 0, 0), 
                EventLogEntryType.Error, 0, 0, new DataEventLog(procedure, printJob, exception, logVariables).RawData);

            // The type is compared exactly, so types derived from OutOfMemoryException do not
            // request a stop. The worker reads the flag once Moteur.TraiterTravailImpression
            // returns.
            if (exception.GetType() == typeof(System.OutOfMemoryException))
            {
                this.restartRequired = true;
            }
        }

        private void procedure_ProcedureEnded(ProcedureTraitement procedure, TravailImpression printJob, int documents)
        {
            // Only document counts above 1 are logged; counts of 0 and 1 produce no entry.
            if (documents > 1)
            {
                EventLog.WriteEntry(
                    documents.ToString() + " document(s) traités." + messageContextToLog(procedure, printJob, 0, 0),
                    EventLogEntryType.Information, 0, 0, new DataEventLog(procedure, printJob).RawData);
            }
        }

        private void procedure_NewPage(ProcedureTraitement procedure, TravailImpression printJob, int page, List<KeyValuePair<String, String>> variables)
        {
        }

        private void procedure_NewDocument(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<String, String>> variables)
        {
            // Starting a new document discards the previous trace, so each error or success entry
            // carries only the steps of its own document.
            logDocumentInProgress.Clear();
            logDocumentInProgress.Add(new DataEventLogProcess("Début du traitement du document"));
        }

        private void procedure_ActionsBegin(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<String, String>> variables)
        {
        }

        private void procedure_ActionBegins(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, List<KeyValuePair<String, String>> variables)
        {
            // Each action adds its name, followed by ' - ' and its description when the
            // description is not empty.
            logDocumentInProgress.Add(new DataEventLogProcess(action.ToString() + (action.Description == "" ? "" : " - " + action.Description)));
        }

        private void procedure_ActionInProgress(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, String message)
        {
            logDocumentInProgress.Add(new DataEventLogProcess(message));
        }

        private void procedure_ActionEnded(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action)
        {
            logDocumentInProgress.Add(new DataEventLogProcess("Action terminée avec succès"));
        }

        private void procedure_ActionError(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, ProceduresTraitement.Action action, Exception exception, List<KeyValuePair<String, String>> variables)
        {
            // The exception message is recorded only for actions whose error handling is Failing.
            // For any other handling mode, only the failure itself is noted.
            if (action.HandlingError == HandlingActionError.Failing)
            {
                logDocumentInProgress.Add(new DataEventLogProcess("Echec de l'action : " + exception.Message));
            }
            else
            {
                logDocumentInProgress.Add(new DataEventLogProcess("Echec de l'action"));
            }
        }

        private void procedure_DocumentError(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, Exception exception, List<KeyValuePair<String, String>> variables)
        {
            List<DataEventLogVariable> logVariables = new List<DataEventLogVariable>();
            foreach (KeyValuePair<String, String> variable in variables)
            {
                logVariables.Add(new DataEventLogVariable(variable.Key, variable.Value));
            }

            // The error entry carries the document's page range, its variables, and the trace
            // gathered since procedure_NewDocument.
            this.EventLog.WriteEntry(
                exception.ToString() + this.messageContextToLog(procedure, printJob, pageFrom, pageTo), 
                EventLogEntryType.Error, 0, 0, new DataEventLog(procedure, printJob, pageFrom, pageTo, exception, logVariables, logDocumentInProgress).RawData);
        }

        private void procedure_DocumentProcessed(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<String, String>> variables)
        {
            // The closing step is added before the trace is attached, so every success entry's
            // trace ends with this line.
            logDocumentInProgress.Add(new DataEventLogProcess("Fin du traitement du document"));

            List<DataEventLogVariable> logVariables = new List<DataEventLogVariable>();
            foreach (KeyValuePair<String, String> variable in variables)
            {
                logVariables.Add(new DataEventLogVariable(variable.Key, variable.Value));
            }

            this.EventLog.WriteEntry(
                "Traitement avec succès du document." + this.messageContextToLog(procedure, printJob, pageFrom, pageTo), 
                EventLogEntryType.Information, 0, 0, new DataEventLog(procedure, printJob, pageFrom, pageTo, logVariables, logDocumentInProgress).RawData);
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoLog = false;
            this.ServiceName = "ValvavikTAI-ST";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
