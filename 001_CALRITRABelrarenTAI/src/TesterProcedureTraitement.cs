/*
 * Runs one processing procedure against a named print job and shows each step as rows in a grouped
 * report list. When the form is first shown, it attaches handlers to the procedure's events, turns
 * evaluation mode off, forces the procedure active, installs a print-dialog printer chooser and
 * executes the procedure; afterwards it detaches the handlers and restores the previous Active
 * value. The handlers write rows through afficherCompteRendu into groups named from the Document
 * and Action counters, which the events advance. Error rows keep the last exception so a click can
 * show its details, and "Fichier : " rows open the file on click.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using CALRITRA.IU;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.Belraren.Partagees;

#endregion

namespace CALRITRA.Belraren.TAI
{
    public partial class TesterProcedureTraitement : Form
    {
        #region Variables locale

        /// <summary>
        /// The procedure belongs to the caller, so the event handlers and the Active flag changed
        /// during the run are put back when it ends.
        /// </summary>
        ProcedureTraitement procedure;

        /// <summary>
        /// Name of the print job to load from Moteur.DossierModeles when the run starts.
        /// </summary>
        string nomTravailImpression;

        /// <summary>
        /// Last exception from any error path; clicking any error row shows this one exception.
        /// </summary>
        Exception derniereException;

        /// <summary>
        /// Number of variables NewPage already listed for the current page; ActionsBegin lists only
        /// the ones past this count, then resets it to 0.
        /// </summary>
        int nVariables = 0;

        #endregion

        #region Constructeur

        /// <summary>
        /// Only stores its arguments; nothing executes until the form raises Shown.
        /// </summary>
        public TesterProcedureTraitement(ProcedureTraitement procedure, string nomTravailImpression)
        {
            InitializeComponent();

            this.procedure = procedure;

            this.nomTravailImpression = nomTravailImpression;
        }

        #endregion

        #region Constante

        /// <summary>
        /// Indices into imgSymboles, in the order its keys are set in InitializeComponent;
        /// ImageAction is the base that an action's Nature is added to.
        /// </summary>
        const int ImageInformation = 0;

        const int ImageTraitement = 1;

        const int ImageOK = 2;

        const int ImageErreur = 3;

        const int ImageFin = 5;

        const int ImageAction = 6;

        #endregion

        #region Evenements

        /// <summary>
        /// Restores the user context saved under this form's Name; FormClosing saves it under the
        /// same key.
        /// </summary>
        private void TesterProcedureTraitement_Load(object sender, EventArgs e)
        {
            ContexteUtilisateur contexteUtilisateur = new ContexteUtilisateur(Name);
            contexteUtilisateur.Restaurer(this);
        }

        /// <summary>
        /// Saving under Name keeps it in step with the Restaurer call in Load.
        /// </summary>
        private void TesterProcedureTraitement_FormClosing(object sender, FormClosingEventArgs e)
        {
            ContexteUtilisateur contexteUtilisateur = new ContexteUtilisateur(Name);
            contexteUtilisateur.Sauver(this);
        }

        private void TesterProcedureTraitement_Shown(object sender, EventArgs e)
        {
            // Paints the form before the long run starts, because the procedure executes
            // synchronously on the UI thread inside this handler.
            Refresh();
            Application.DoEvents();

            // Paramétrage des événements...
            TravailImpression printJob = null;
            // Handlers stay attached only for this run; the removals below use new delegates,
            // which still match because delegate equality compares target and method.
            this.procedure.ProcedureBegins += new ProcedureTraitement.ProcedureBeginsEventHandler(procedure_ProcedureBegins);
            this.procedure.ProcedureError += new ProcedureTraitement.ProcedureErrorEventHandler(procedure_ProcedureError);
            this.procedure.ProcedureEnded += new ProcedureTraitement.ProcedureEndedEventHandler(procedure_ProcedureEnded);
            this.procedure.NewPage += new ProcedureTraitement.NewPageEventHandler(procedure_NewPage);
            this.procedure.NewDocument += new ProcedureTraitement.NewDocumentEventHandler(procedure_NewDocument);
            this.procedure.ActionsBegin += new ProcedureTraitement.ActionsBeginEventHandler(procedure_ActionsBegin);
            this.procedure.ActionBegins += new ProcedureTraitement.ActionBeginsEventHandler(procedure_ActionBegins);
            this.procedure.ActionInProgress += new ProcedureTraitement.ActionInProgressEventHandler(procedure_ActionInProgress);
            this.procedure.ActionEnded += new ProcedureTraitement.ActionEndedEventHandler(procedure_ActionEnded);
            this.procedure.ActionError += new ProcedureTraitement.ActionErrorEventHandler(procedure_ActionError);
            this.procedure.DocumentError += new ProcedureTraitement.DocumentErrorEventHandler(procedure_DocumentError);
            this.procedure.DocumentProcessed += new ProcedureTraitement.DocumentProcessedEventHandler(procedure_DocumentProcessed);

            // Sauvegarde le statut de la procédure...
            bool statutProcedure = this.procedure.Active;

            try
            {
                // The cursor is set back in finally, whether the run succeeds or throws.
                this.Cursor = Cursors.WaitCursor;

                // Lecture du travail d'impression...
                printJob = new TravailImpression(Moteur.DossierModeles, nomTravailImpression);

                // Exécution de la procédure...
                this.procedure.ModeEvaluation = false;
                // Forced true so the run goes ahead even when the procedure is inactive; the
                // earlier value was saved in statutProcedure and is restored at the end.
                this.procedure.Active = true;
                // A user is present here: a printer to ask for is chosen in the print dialog.
                Impression.DemanderImprimante = document =>
                {
                    // The dialog is owned by this form and disposed after each request; cancelling
                    // returns null as the printer name.
                    using (PrintDialog choix = new PrintDialog())
                    {
                        return choix.ShowDialog(this) == DialogResult.OK ? choix.PrinterSettings.PrinterName : null;
                    }
                };
                // All the handlers below fire during this call, and afficherCompteRendu pumps
                // messages after each row so the list updates as the run goes.
                this.procedure.Executer(printJob);
            }
            catch (Exception exception)
            {
                // Failures to load the job or to execute land here and are listed under the shared
                // Erreur group.
                derniereException = exception;
                afficherCompteRendu("Erreur", exception.Message, ImageErreur);
            }
            finally
            {
                // The chooser is cleared whatever the outcome, so it no longer refers to this form
                // after the run.
                Impression.DemanderImprimante = null;
                // printJob stays null when the TravailImpression constructor throws, hence the
                // check before Dispose.
                if (printJob != null)
                    printJob.Dispose();
                this.Cursor = Cursors.Default;
            }

            // Annule les événements...
            this.procedure.ProcedureBegins -= new ProcedureTraitement.ProcedureBeginsEventHandler(procedure_ProcedureBegins);
            this.procedure.ProcedureError -= new ProcedureTraitement.ProcedureErrorEventHandler(procedure_ProcedureError);
            this.procedure.ProcedureEnded -= new ProcedureTraitement.ProcedureEndedEventHandler(procedure_ProcedureEnded);
            this.procedure.NewPage -= new ProcedureTraitement.NewPageEventHandler(procedure_NewPage);
            this.procedure.NewDocument -= new ProcedureTraitement.NewDocumentEventHandler(procedure_NewDocument);
            this.procedure.ActionsBegin -= new ProcedureTraitement.ActionsBeginEventHandler(procedure_ActionsBegin);
            this.procedure.ActionBegins -= new ProcedureTraitement.ActionBeginsEventHandler(procedure_ActionBegins);
            this.procedure.ActionInProgress -= new ProcedureTraitement.ActionInProgressEventHandler(procedure_ActionInProgress);
            this.procedure.ActionEnded -= new ProcedureTraitement.ActionEndedEventHandler(procedure_ActionEnded);
            this.procedure.ActionError -= new ProcedureTraitement.ActionErrorEventHandler(procedure_ActionError);
            this.procedure.DocumentError -= new ProcedureTraitement.DocumentErrorEventHandler(procedure_DocumentError);
            this.procedure.DocumentProcessed -= new ProcedureTraitement.DocumentProcessedEventHandler(procedure_DocumentProcessed);

            // Remet le statut de la procédure...
            this.procedure.Active = statutProcedure;
        }

        #endregion

        #region Evenements du traitement du travail d'impression

        /// <summary>
        /// These two rows open the Informations group at the top of the report.
        /// </summary>
        private void procedure_ProcedureBegins(ProcedureTraitement procedure, TravailImpression printJob)
        {
            afficherCompteRendu("Informations", "Procédure : " + procedure.Nom + ".", ImageInformation);
            afficherCompteRendu("Informations", "Travail d'impression : " + printJob.Nom + ".", ImageInformation);
        }

        /// <summary>
        /// Only the message is shown; the variables and the document count are not used here.
        /// </summary>
        private void procedure_ProcedureError(ProcedureTraitement procedure, TravailImpression printJob, Exception exception, List<KeyValuePair<string, string>> variables, int documents)
        {
            afficherCompteRendu("Erreur", exception.Message, ImageErreur);
            derniereException = exception;
        }

        /// <summary>
        /// EnvoyerAlerte is called at every end of run, even with zero documents; the result row
        /// appears only when documents &gt; 0, so a run with no document ends with no result line.
        /// </summary>
        private void procedure_ProcedureEnded(ProcedureTraitement procedure, TravailImpression printJob, int documents)
        {
            // Envoi un e-mail ?
            Moteur.EnvoyerAlerte(procedure, printJob, documents);

            // Marque la fin...
            if (documents > 0)
                afficherCompteRendu("Résultat", "L'exécution de la procédure s'est terminée avec succès (" + documents.ToString()
                    + " traité(s)).", ImageFin);
        }

        /// <summary>
        /// With Document 2 and page 3 the group is "Document 2 - Variables de la page 3"; the empty
        /// message creates the group header without a row.
        /// </summary>
        private void procedure_NewPage(ProcedureTraitement procedure, TravailImpression printJob, int page, List<KeyValuePair<string, string>> variables)
        {
            string groupe = "Document " + Document.ToString() + " - Variables de la page " + page.ToString();

            afficherCompteRendu(groupe, "", ImageTraitement);

            foreach (KeyValuePair<string, string> variable in variables) 
                afficherCompteRendu(groupe, variable.Key + " = " + variable.Value, ImageInformation);

            // Records how many variables were listed so ActionsBegin appends only the ones added
            // later.
            nVariables = variables.Count;
        }

        /// <summary>
        /// Restarts action numbering for the new document; the document number itself advances in
        /// DocumentProcessed or DocumentError.
        /// </summary>
        private void procedure_NewDocument(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables)
        {
            Action = 1;
        }

        /// <summary>
        /// Names the group by pageTo, so it matches a group NewPage made for the same page. If
        /// NewPage listed 4 variables and 6 arrive here, rows for indices 4 and 5 are added; with
        /// nVariables at 0 the header is created and all of them are listed.
        /// </summary>
        private void procedure_ActionsBegin(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables)
        {
            // Affiche les variables qui n'ont pas pu être affichée dans l'Evenement "NewPage"...
            string groupe = "Document " + Document.ToString() + " - Variables de la page " + pageTo.ToString();

            if (nVariables == 0)    // Pour protéger si l'événement NewPage n'a pas lui même affiché les variables...
                afficherCompteRendu(groupe, "", ImageTraitement);
            for (int i = nVariables; i < variables.Count; i++) // Uniquement si NewPage a lui même affiché une partie des variables... ;-)
                afficherCompteRendu(groupe, variables[i].Key + " = " + variables[i].Value, ImageInformation);

            // Fini ! ;-)
            nVariables = 0;
        }

        /// <summary>
        /// With Document 1 and Action 3 the group is "Document 1 - Action 3"; ActionInProgress and
        /// ActionEnded write into the same group until Action is incremented.
        /// </summary>
        private void procedure_ActionBegins(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, CALRITRA.Belraren.TAI.ProceduresTraitement.Action action, List<KeyValuePair<string, string>> variables)
        {
            string groupe = "Document " + Document.ToString() + " - Action " + Action.ToString();

            // Icon index is Nature + 6, e.g. Nature 2 uses image 8; natures past the last image
            // (12 and up) use the processing image. The description is appended only when it is
            // not blank.
            int symbole = (short)action.Nature + ImageAction;
            afficherCompteRendu(groupe, action.ToString() + (action.Description.Trim() != "" ? " - " + action.Description : ""), symbole < imgSymboles.Images.Count ? symbole : ImageTraitement);
        }

        /// <summary>
        /// A message starting "Fichier : " becomes a clickable file link in afficherCompteRendu,
        /// because it is written with ImageInformation.
        /// </summary>
        private void procedure_ActionInProgress(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, CALRITRA.Belraren.TAI.ProceduresTraitement.Action action, string message)
        {
            string groupe = "Document " + Document.ToString() + " - Action " + Action.ToString();

            afficherCompteRendu(groupe, message, ImageInformation);
        }

        /// <summary>
        /// Action is incremented after the success row so the next action opens a new group.
        /// </summary>
        private void procedure_ActionEnded(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, CALRITRA.Belraren.TAI.ProceduresTraitement.Action action)
        {
            string groupe = "Document " + Document.ToString() + " - Action " + Action.ToString();

            afficherCompteRendu(groupe, "Action terminée avec succès.", ImageOK);

            Action++;
        }

        /// <summary>
        /// A failed action raises no ActionEnded: its error goes into its own group and the next
        /// action opens a new one.
        /// </summary>
        private void procedure_ActionError(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, CALRITRA.Belraren.TAI.ProceduresTraitement.Action action, Exception exception, List<KeyValuePair<string, string>> variables)
        {
            afficherCompteRendu("Document " + Document.ToString() + " - Action " + Action.ToString(), exception.Message, ImageErreur);
            derniereException = exception;
            Action++;
        }

        /// <summary>A failed document raises no DocumentProcessed: the next document is numbered here.</summary>
        private void procedure_DocumentError(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, Exception exception, List<KeyValuePair<string, string>> variables)
        {
            // Listed in the shared Erreur group, not in a document group.
            afficherCompteRendu("Erreur", exception.Message, ImageErreur);
            derniereException = exception;
            Document++;
        }
        
        /// <summary>
        /// Document is incremented after the document's actions, so their groups keep the number of
        /// the document they belong to.
        /// </summary>
        private void procedure_DocumentProcessed(ProcedureTraitement procedure, TravailImpression printJob, int pageFrom, int pageTo, List<KeyValuePair<string, string>> variables)
        {
            Document++;
        }

        #endregion

        #region Méthodes de compte-rendu

        /// <summary>
        /// Both counters are 1-based. Document advances after each document, processed or failed;
        /// Action restarts at each document and advances after each action, ended or failed.
        /// </summary>
        private int Document = 1;

        private int Action = 1;

        /// <summary>
        /// Finds or creates the group named rubrique, then adds one row with image symbole. An
        /// empty message only makes sure the group exists. File rows and error rows are underlined
        /// and get a tooltip, which marks them as clickable.
        /// </summary>
        private void afficherCompteRendu(string rubrique, string message, int symbole)
        {
            // Ajoute une nouvelle rubrique ?
            ListViewGroup groupe = null;

            // Any exception from the lookup by key is swallowed, and the group is then treated as
            // missing and created.
            try
            {
                groupe = ltvCompteRendu.Groups[rubrique];
            }
            catch
            { }

            if (groupe == null)
            {
                // Key and header are both rubrique, so later calls with the same text find this
                // group.
                groupe = new ListViewGroup(rubrique, rubrique);
                ltvCompteRendu.Groups.Add(groupe);
            }

            // Un message ?
            if (message == "") return;

            // Affiche le message...
            if (symbole == ImageInformation && message.StartsWith("Fichier : "))
                ltvCompteRendu.Items.Add(new ListViewItem(message.Substring(10), symbole, groupe));
            else 
                ltvCompteRendu.Items.Add(new ListViewItem(message, symbole, groupe));

            // The new row is always last, so i indexes it. A file row such as "Fichier :
            // rapport.pdf" was added as "rapport.pdf", because the 10-character prefix is cut off.
            int i = ltvCompteRendu.Items.Count - 1;

            // Met en surbrillance, si c'est un lien... 
            if (symbole == ImageInformation && message.StartsWith("Fichier : "))
            {
                // The non-empty tooltip is what ltvCompteRendu_Click checks before acting on a
                // row.
                ltvCompteRendu.Items[i].ToolTipText = "Clickez pour ouvrir...";
                ltvCompteRendu.Items[i].Font = new Font(ltvCompteRendu.Font.Name, ltvCompteRendu.Font.SizeInPoints, FontStyle.Underline);
                ltvCompteRendu.Items[i].ForeColor = Color.FromKnownColor(KnownColor.HotTrack);
            }

            // Mise en évidence d'une erreur...
            if (symbole == ImageErreur)
            {
                // Error rows get the same link style, and a click shows derniereException.
                ltvCompteRendu.Items[i].ToolTipText = "Clickez pour plus de détail sur l'erreur...";
                ltvCompteRendu.Items[i].Font = new Font(ltvCompteRendu.Font.Name, ltvCompteRendu.Font.SizeInPoints, FontStyle.Underline);
                ltvCompteRendu.Items[i].ForeColor = Color.FromKnownColor(KnownColor.HotTrack);
            }

            // Rafrachit l'affichage...
            ltvCompteRendu.EnsureVisible(i);
            // Repaints and processes pending messages so each row appears during the synchronous
            // run, and clicks are handled in the meantime.
            Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Acts only on a selected row with a tooltip. Error rows open the error viewer, and other
        /// such rows pass their text, the file name without its prefix, to Process.Start.
        /// </summary>
        private void ltvCompteRendu_Click(object sender, EventArgs e)
        {
            if (ltvCompteRendu.SelectedIndices.Count > 0 && ltvCompteRendu.SelectedItems[0].ToolTipText != "")
            {
                if (ltvCompteRendu.SelectedItems[0].ImageIndex == ImageErreur)
                {
                    MessageErreur.Afficher(derniereException);
                }
                else
                {
                    try
                    {
                        // Failures to open the file are ignored.
                        Process.Start(ltvCompteRendu.SelectedItems[0].Text); // Nom du fichier
                    }
                    catch
                    { }
                }
            }
        }

        #endregion
    }
}
