/*
 * Lists the print jobs found in the error folder and lets the user act on them. Each ".inf" file
 * in Moteur.DossierErreurs becomes a row in the single table of dtsTravauxErreurs, which the grid
 * displays, and the selected row's first page is shown in the preview control. Toolbar and
 * context-menu commands share keys, and uicControleur_CommandClick routes them to resubmit,
 * delete, show error details or turn a job into a model. The resubmit, delete and model actions
 * free the preview before touching files and reload the list afterwards. The grid layout, the
 * splitter position (stored as a percentage) and the zoom are restored on load and saved on
 * closing, keyed by the MDI parent's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using CALRITRA.Belraren.Partagees;
using CALRITRA.IU;


namespace CALRITRA.Belraren.TAI
{
  #region Classe DossierErreurs

  public class DossierErreurs : System.Windows.Forms.Form
  {
    #region Contrôles

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds one table, "travauxErreurs". listerDossierErreurs clears and refills it, and the grid
    /// is bound to it.
    /// </summary>
    private System.Data.DataSet dtsTravauxErreurs;
    private Janus.Windows.UI.CommandBars.UICommandManager uicControleur;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
    private Janus.Windows.UI.CommandBars.UICommandBar uicbBarreOutilsDossierErreurs;
    private Janus.Windows.UI.CommandBars.UIContextMenu uicmMenuContextuel;
    private Janus.Windows.UI.CommandBars.UICommand cmdApercu;
    private System.Windows.Forms.Panel pnlFond;
    /// <summary>
    /// Allows multiple selection. Cell 0 of each row holds the job's base file name, which every
    /// action uses to find the job's files.
    /// </summary>
    private Janus.Windows.GridEX.GridEX jgexTravauxErreurs;
    private Janus.Windows.UI.CommandBars.UICommand Erreur2;
    private System.Windows.Forms.SplitContainer splcTravauxErreurs;
    /// <summary>
    /// Its Free is called before files in the error folder are deleted, moved or rewritten, and
    /// again when the form deactivates or closes.
    /// </summary>
    private CALRITRA.Belraren.TAI.UserControls.UCPreviewPrintingJob ppjTravailErreur;

    #endregion
    #region Champs

    /// <summary>
    /// Première fois que la fonctionnalité est chargée
    /// </summary>
    private
      bool premiereFois = true;

    #endregion
    #region Constructeur

    public DossierErreurs()
    {
      InitializeComponent();
    }

    #endregion
    #region Méthodes événementielles

    /// <summary>
    /// Values missing or unparsable from the saved context leave the designer defaults in place: a
    /// splitter at 314 px and a zoom of 10. A saved 58 on a 541 px wide container gives 58*541/100
    /// = 313 px.
    /// </summary>
    private void DossierErreurs_Load(object sender, EventArgs e)
    {
      // Restitution des données
      ContexteUtilisateur contexte = new ContexteUtilisateur(MdiParent.Name);
      contexte.Restaurer(jgexTravauxErreurs, true);
      int valeur = 0;
      // Restitution de la position du séparateur
      if (int.TryParse (contexte.Restaurer(splcTravauxErreurs.Name, false), out valeur))
        splcTravauxErreurs.SplitterDistance = valeur * splcTravauxErreurs.ClientSize.Width / 100;
      // Restitution du niveau de zoom
      if (int.TryParse(contexte.Restaurer(ppjTravailErreur.Name + "Zoom", false), out valeur))
        ppjTravailErreur.Zoom = valeur;
    }

    private void DossierErreurs_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Mémorisation des données
      ContexteUtilisateur contexte = new ContexteUtilisateur(MdiParent.Name);
      contexte.Sauver(jgexTravauxErreurs, true);
      // Mémorisation de la position du séparateur
      int pourcent = splcTravauxErreurs.SplitterDistance * 100 / splcTravauxErreurs.ClientSize.Width;
      // The percentage above uses integer division. 314 px of 541 gives 58, so the splitter keeps
      // its proportion if the width changes between sessions.
      contexte.Sauver (pourcent.ToString(), splcTravauxErreurs.Name, false);
      // Mémorisation du niveau de zoom
      contexte.Sauver (ppjTravailErreur.Zoom.ToString(), ppjTravailErreur.Name + "Zoom", false);
      ppjTravailErreur.Free();
    }

    /// <summary>
    /// The first activation only clears the flag, so the list is not filled then. Every later
    /// activation reloads it from disk.
    /// </summary>
    private void DossierErreurs_Activated(object sender, EventArgs e)
    {
      // Pas la première fois
      if (premiereFois)
      {
        premiereFois = false;
        return;
      }
      listerDossierErreurs();
    }

    private void DossierErreurs_Deactivate(object sender, EventArgs e)
    {
      ppjTravailErreur.Free();
    }

    /// <summary>
    /// The toolbar and context-menu items reuse the keys of the manager's commands, so both reach
    /// this switch. "Apercu" has no case and does nothing here.
    /// </summary>
    private void uicControleur_CommandClick(object sender, CommandEventArgs e)
    {
      switch(e.Command.Key)
      {
        case "Actualiser":
          listerDossierErreurs();
          break;
        case "Reexecuter":
          reexecuterTravailImpression();
          break;
        case "Supprimer":
          supprimerTravailImpression();
          break;
        case "Erreur":
          consulterErreur();
          break;
        case "Modele":
          travailImpressionModele();
          break;
      }
    }

    private void jgexTravauxErreurs_SelectionChanged(object sender, EventArgs e)
    {
      // This guard means an empty list shows no preview. It is also reached with null arguments at
      // the end of a reload.
      if (jgexTravauxErreurs.Row >= 0)
        ppjTravailErreur.ShowFirstPage (Moteur.DossierErreurs, (string)jgexTravauxErreurs.GetRow().Cells[0].Value);
    }

    #endregion
    #region Méthodes privées

    /// <summary>
    /// Lister le dossier d'erreurs
    /// </summary>
    private
      void listerDossierErreurs()
    {
      Cursor = Cursors.WaitCursor;
      // Detaching the handler stops the preview from reloading for every row added. It is
      // reattached and called once at the end, even if the listing failed, because the catch does
      // not rethrow.
      jgexTravauxErreurs.SelectionChanged -= new EventHandler(jgexTravauxErreurs_SelectionChanged);
      try
      {
        dtsTravauxErreurs.Clear();
        foreach (FileInfo fichier in new DirectoryInfo(Moteur.DossierErreurs).GetFiles("*.inf",
                                                                                        SearchOption.TopDirectoryOnly))
        {
          // "1234.inf" gives "1234". A name with several dots keeps only the part before the first
          // dot.
          string nomBase = fichier.Name.Split('.')[0];
          TravailImpression T = new TravailImpression(Moteur.DossierErreurs, nomBase);
          // The array order must match the eleven table columns. The third value is the ".inf"
          // file's creation time. A job without an error record gets empty strings and page
          // numbers of 0.
          dtsTravauxErreurs.Tables[0].Rows.Add(
            new object[]
            {
              nomBase, T.Nom, fichier.CreationTime,
              (T.Erreur == null) ? "" : T.Erreur.NomProcedure,
              (T.Erreur == null) ? "" : T.Erreur.MessageErreur,
              (T.Erreur == null) ? "" : T.Erreur.DetailErreur,
              T.DateHeure,
              T.Utilisateur,
              T.Signature,
              (T.Erreur == null) ? 0 : T.Erreur.PageDe,
              (T.Erreur == null) ? 0 : T.Erreur.PageA
            });
          T.Dispose();
        }
        jgexTravauxErreurs.MoveFirst();
      }
      catch(Exception excep)
      {
        // The error is shown and the rows added so far stay in the list.
        MessageErreur.Afficher(excep);
      }
      jgexTravauxErreurs.SelectionChanged += new EventHandler(jgexTravauxErreurs_SelectionChanged);
      jgexTravauxErreurs_SelectionChanged (null, null);
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// Ré-exécuter un travail d'impression
    /// </summary>
    private
      void reexecuterTravailImpression()
    {
      // With several rows selected, each job is retargeted automatically. With one row, a dialog
      // lets the user edit it. In both cases the list is then reloaded and the technical
      // supervisor is triggered, even if the dialog was cancelled.
      if (jgexTravauxErreurs.SelectedItems.Count > 0)
      {
        ppjTravailErreur.Free();
        if (jgexTravauxErreurs.SelectedItems.Count > 1)
        {
          foreach (GridEXSelectedItem item in jgexTravauxErreurs.SelectedItems)
          {
            TravailImpression T = null;
            try
            {
              // Le nom du travail d'impression
              string nomTravail = (string)item.GetRow().Cells[0].Value;
              // Chargement du travail d'impression
              T = new TravailImpression(Moteur.DossierErreurs, nomTravail);
              // Modification du travail d'impression pour la ré-exécution : plages cibles
              if (T.Erreur.PageDe != 0)
              {
                // A PageDe of 0, which is also what the listing shows for a job without an error
                // record, leaves the target page range unchanged.
                T.PagesCiblesDe = T.Erreur.PageDe;
                T.PagesCiblesA = T.Erreur.PageA;
              }
              // Modification du travail d'impression pour la ré-exécution : procédures cibles
              T.ProceduresCibles.Clear ();
              // Only the procedure that failed is kept as the target of the rerun.
              T.ProceduresCibles.Add (T.Erreur.NomProcedure);
              // The job is saved first, then its error file is deleted, then it is moved to the
              // reception folder. File.Delete does not throw when the file is absent.
              T.SauverInformations (Moteur.DossierErreurs);
              // Suppression du fichier d'erreur
              File.Delete (Moteur.DossierErreurs + @"\" + nomTravail + Moteur.ExtensionFichierErreur);
              // Soumission du travail d'impression en exécution
              T.Deplacer (Moteur.DossierReception);
            }
            catch (Exception excep)
            {
              // A failure on one job is shown, and the loop carries on with the next selected job.
              MessageErreur.Afficher (excep);
            }
            finally
            {
              if (T != null)
                T.Dispose();
            }
          }
        }
        else
        {
          TravailImpression T = null;
          ExecutePrintJobInError T1 = null;
          try
          {
            // Le nom du travail d'impression
            string nomTravail = (string)jgexTravauxErreurs.SelectedItems[0].GetRow().Cells[0].Value;
            // Chargement du travail d'impression
            T = new TravailImpression(Moteur.DossierErreurs, nomTravail);
            T1 = new ExecutePrintJobInError(T);
            // Only OK saves and moves the job. Cancel leaves its files as they were.
            if (T1.ShowDialog () == DialogResult.OK)
            {
              // Mémorisation des indications modifiées
              T.SauverInformations(Moteur.DossierErreurs);
              // Suppression du fichier d'erreur
              File.Delete (Moteur.DossierErreurs + @"\" + nomTravail + Moteur.ExtensionFichierErreur);
              // Soumission du travail d'impression en exécution
              T.Deplacer (Moteur.DossierReception);
            }
          }
          catch (Exception excep)
          {
            MessageErreur.Afficher (excep);
          }
          finally
          {
            // The dialog and the job are released whether the job was moved, cancelled or failed.
            if (T1 != null)
            {
              T1.Close();
              T1.Dispose();
            }
            if (T != null)
              T.Dispose();
          }
        }
        // Rechargement de la liste des travaux en erreurs
        listerDossierErreurs();
        // Déclencher le superviseur technique : ça va repartir
        ((ConfigurationServeur)MdiParent).CommanderExecutionST();
      }
    }

    /// <summary>
    /// Supprimer un travail d'impression en erreur
    /// </summary>
    private
      void supprimerTravailImpression()
    {
      // Il faut qu'au moins un travail d'impression soit sélectionné
      if ((jgexTravauxErreurs.SelectedItems.Count > 0) &&
          (MessageBox.Show ("Confirmez vous la suppression des travaux d'impression sélectionnés ?",
                            System.Windows.Forms.Application.ProductName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes))
      {
        ppjTravailErreur.Free();
        foreach (GridEXSelectedItem item in jgexTravauxErreurs.SelectedItems)
        {
          try
          {
            // Effacer les fichiers associés au travail d'impression
            DirectoryInfo dossier = new DirectoryInfo (Moteur.DossierErreurs);
            // "1234.*" matches every file whose name is the job number, a dot and any extension,
            // so the ".inf" file and the error file both go. A failure on one job is shown, and
            // the loop moves on.
            foreach (FileInfo fichier in dossier.GetFiles ((string)item.GetRow().Cells[0].Value + ".*",
                                                           SearchOption.TopDirectoryOnly))
              fichier.Delete ();
          }
          catch(Exception excep)
          {
            MessageErreur.Afficher (excep);
          }
        }
        listerDossierErreurs();
      }
    }

    /// <summary>
    /// Consulter le détail de l'erreur
    /// </summary>
    private
      void consulterErreur()
    {
      // The focused row is used, not the selection. Cells 4 and 5 are the "erreur" and
      // "detailErreur" columns.
      if (jgexTravauxErreurs.Row >= 0)
      {
        ShowError T = new ShowError ((string)jgexTravauxErreurs.GetRow().Cells[4].Value,
                                     (string)jgexTravauxErreurs.GetRow().Cells[5].Value);
        T.ShowDialog();
        T.Close();
        T.Dispose();
      }
    }

    /// <summary>
    /// Transformer le travail d'impression en modèle
    /// </summary>
    private
      void travailImpressionModele()
    {
      // Only the focused row is converted, even when several rows are selected.
      if (jgexTravauxErreurs.Row >= 0)
      {
        NomModele F = new NomModele();
        if (F.ShowDialog() == DialogResult.OK)
        {
          ppjTravailErreur.Free();
          try
          {
            // Vérification de l'existence du modèle
            string[] fichiers = Directory.GetFiles (Moteur.DossierModeles, F.Nom + ".*");
            // Un modèle de même nom existe déjà
            if (fichiers.Length > 0)
            {
              if (MessageBox.Show ("Un modèle de même nom existe déjà.\r\n" +
                                   "Voulez-vous le remplacer ?",
                                   System.Windows.Forms.Application.ProductName,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button2) == DialogResult.No)
              {
                // Nothing is moved; the list, whose preview was freed, is shown again and the
                // dialog released.
                listerDossierErreurs();
                F.Close();
                F.Dispose();
                return;
              }
              // The old model's files are removed first, because FileInfo.MoveTo throws when the
              // destination already exists.
              foreach (string fichier in fichiers)
                File.Delete(fichier);
            }
            // The error file is deleted before the move, so it does not go to the model folder.
            ppjTravailErreur.Free();
            // Effacer le fichier d'erreur
            File.Delete(Moteur.DossierErreurs + @"\" + (string)jgexTravauxErreurs.GetRow().Cells[0].Value + Moteur.ExtensionFichierErreur);
            // Déplacer les fichiers associés au travail d'impression vers le dossier des modèles
            DirectoryInfo dossier = new DirectoryInfo (Moteur.DossierErreurs);
            // Each remaining file keeps its extension under the new name, so "1234.inf" becomes
            // "<model name>.inf" in DossierModeles.
            foreach (FileInfo fichier in dossier.GetFiles ((string)jgexTravauxErreurs.GetRow().Cells[0].Value + ".*",
                                                           SearchOption.TopDirectoryOnly))
              fichier.MoveTo(Moteur.DossierModeles + @"\" + F.Nom + fichier.Extension);
          }
          catch(Exception excep)
          {
            // An exception stops the move partway through, and files already moved stay in the
            // model folder.
            MessageErreur.Afficher (excep);
          }
          listerDossierErreurs();
        }
        // The name dialog is released whether the user confirmed or cancelled.
        F.Close();
        F.Dispose();
      }
    }

    #endregion
    #region Code généré par le Concepteur Windows Form

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the table's eleven columns, whose order the listing's row arrays rely on. It also
    /// binds the grid to that table and attaches all form and command events. Three items with the
    /// same key are created for each action: one for the manager, one for the toolbar and one for
    /// the context menu.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Data.DataTable dttTravauxErreurs;
      System.Data.DataColumn dtcNumero, dtcNomDocument, dtcDateHeure, dtcProcedure, dtcErreur, dtcDetailErreur,
                             dtcPrintJobDateTime, dtcPrintJobUser, dtcPrintJobSignature, dtcPageFrom, dtcPageTo;
      Janus.Windows.UI.CommandBars.UICommand cmdReexecuter;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DossierErreurs));
      Janus.Windows.UI.CommandBars.UICommand cmdActualiser, cmdSupprimer, Reexecuter1, Supprimer1, Separator2,
                                             Actualiser1, Reexecuter2, Supprimer2, Separator3, Actualiser2,
                                             cmdErreur, Erreur1, cmdModele, Modele1, Modele2;
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      this.dtsTravauxErreurs = new System.Data.DataSet();
      this.uicControleur = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
      this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.uicbBarreOutilsDossierErreurs = new Janus.Windows.UI.CommandBars.UICommandBar();
      this.cmdApercu = new Janus.Windows.UI.CommandBars.UICommand("Apercu");
      this.uicmMenuContextuel = new Janus.Windows.UI.CommandBars.UIContextMenu();
      this.Erreur2 = new Janus.Windows.UI.CommandBars.UICommand("Erreur");
      this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.jgexTravauxErreurs = new Janus.Windows.GridEX.GridEX();
      this.pnlFond = new System.Windows.Forms.Panel();
      this.splcTravauxErreurs = new System.Windows.Forms.SplitContainer();
      this.ppjTravailErreur = new CALRITRA.Belraren.TAI.UserControls.UCPreviewPrintingJob();
      dttTravauxErreurs = new System.Data.DataTable();
      dtcNumero = new System.Data.DataColumn();
      dtcNomDocument = new System.Data.DataColumn();
      dtcDateHeure = new System.Data.DataColumn();
      dtcProcedure = new System.Data.DataColumn();
      dtcErreur = new System.Data.DataColumn();
      dtcDetailErreur = new System.Data.DataColumn();
      dtcPrintJobDateTime = new System.Data.DataColumn();
      dtcPrintJobUser = new System.Data.DataColumn();
      dtcPrintJobSignature = new System.Data.DataColumn();
      dtcPageFrom = new System.Data.DataColumn();
      dtcPageTo = new System.Data.DataColumn();
      cmdReexecuter = new Janus.Windows.UI.CommandBars.UICommand("Reexecuter");
      cmdActualiser = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
      cmdSupprimer = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
      Reexecuter1 = new Janus.Windows.UI.CommandBars.UICommand("Reexecuter");
      Supprimer1 = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
      Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
      Actualiser1 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
      Reexecuter2 = new Janus.Windows.UI.CommandBars.UICommand("Reexecuter");
      Supprimer2 = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
      Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
      Actualiser2 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
      cmdErreur = new Janus.Windows.UI.CommandBars.UICommand("Erreur");
      Erreur1 = new Janus.Windows.UI.CommandBars.UICommand("Erreur");
      cmdModele = new Janus.Windows.UI.CommandBars.UICommand("Modele");
      Modele1 = new Janus.Windows.UI.CommandBars.UICommand("Modele");
      Modele2 = new Janus.Windows.UI.CommandBars.UICommand("Modele");
      ((System.ComponentModel.ISupportInitialize)(dttTravauxErreurs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtsTravauxErreurs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicControleur)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicbBarreOutilsDossierErreurs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicmMenuContextuel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
      this.TopRebar1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.jgexTravauxErreurs)).BeginInit();
      this.pnlFond.SuspendLayout();
      this.splcTravauxErreurs.Panel1.SuspendLayout();
      this.splcTravauxErreurs.Panel2.SuspendLayout();
      this.splcTravauxErreurs.SuspendLayout();
      this.SuspendLayout();
      //
      // dttTravauxErreurs
      //
      dttTravauxErreurs.Columns.AddRange(new System.Data.DataColumn[]
      {
        dtcNumero, dtcNomDocument, dtcDateHeure, dtcProcedure, dtcErreur, dtcDetailErreur,
        dtcPrintJobDateTime, dtcPrintJobUser, dtcPrintJobSignature, dtcPageFrom, dtcPageTo
      });
      dttTravauxErreurs.TableName = "travauxErreurs";
      //
      // dtcNumero
      //
      dtcNumero.Caption = "Numéro";
      dtcNumero.ColumnName = "numero";
      //
      // dtcNomDocument
      //
      dtcNomDocument.Caption = "Nom du document";
      dtcNomDocument.ColumnName = "nomDocument";
      //
      // dtcDateHeure
      //
      dtcDateHeure.Caption = "Date/Heure";
      dtcDateHeure.ColumnName = "dateHeure";
      dtcDateHeure.DataType = typeof(System.DateTime);
      //
      // dtcProcedure
      //
      dtcProcedure.Caption = "Procédure";
      dtcProcedure.ColumnName = "procedure";
      //
      // dtcErreur
      //
      dtcErreur.Caption = "Erreur";
      dtcErreur.ColumnName = "erreur";
      //
      // dtcDetailErreur
      //
      dtcDetailErreur.Caption = "Détail erreur";
      dtcDetailErreur.ColumnName = "detailErreur";
      //
      // dtcPrintJobDateTime
      //
      dtcPrintJobDateTime.ColumnName = "PrintJobDateTime";
      dtcPrintJobDateTime.DataType = typeof(System.DateTime);
      //
      // dtcPrintJobUser
      //
      dtcPrintJobUser.ColumnName = "PrintJobUser";
      //
      // dtcPrintJobSignature
      //
      dtcPrintJobSignature.ColumnName = "PrintJobSignature";
      //
      // dtcPageFrom
      //
      dtcPageFrom.ColumnName = "PageFrom";
      dtcPageFrom.DataType = typeof(int);
      //
      // dtcPageTo
      //
      dtcPageTo.ColumnName = "PageTo";
      dtcPageTo.DataType = typeof(int);
      //
      // cmdReexecuter
      //
      cmdReexecuter.Image = ((System.Drawing.Image)(resources.GetObject("cmdReexecuter.Image")));
      cmdReexecuter.Key = "Reexecuter";
      cmdReexecuter.Name = "cmdReexecuter";
      cmdReexecuter.Text = "Soumettre à nouveau les travaux d'impression sélectionnés au traitement";
      //
      // cmdActualiser
      //
      cmdActualiser.Image = ((System.Drawing.Image)(resources.GetObject("cmdActualiser.Image")));
      cmdActualiser.Key = "Actualiser";
      cmdActualiser.Name = "cmdActualiser";
      cmdActualiser.Text = "Recharger la liste des travaux d'impression";
      //
      // cmdSupprimer
      //
      cmdSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("cmdSupprimer.Image")));
      cmdSupprimer.Key = "Supprimer";
      cmdSupprimer.Name = "cmdSupprimer";
      cmdSupprimer.Text = "Supprimer les travaux d'impression sélectionnés";
      //
      // Reexecuter1
      //
      Reexecuter1.Key = "Reexecuter";
      Reexecuter1.Name = "Reexecuter1";
      Reexecuter1.Text = "Ré-exécuter";
      Reexecuter1.ToolTipText = "Soumettre à nouveau les travaux d'impression sélectionnés au traitement";
      //
      // Supprimer1
      //
      Supprimer1.Key = "Supprimer";
      Supprimer1.Name = "Supprimer1";
      Supprimer1.Text = "Supprimer";
      Supprimer1.ToolTipText = "Supprimer les travaux d'impression sélectionnés";
      //
      // Separator2
      //
      Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
      Separator2.Key = "Separator";
      Separator2.Name = "Separator2";
      //
      // Actualiser1
      //
      Actualiser1.Key = "Actualiser";
      Actualiser1.Name = "Actualiser1";
      Actualiser1.Text = "Actualiser";
      Actualiser1.ToolTipText = "Recharger la liste des travaux d'impression";
      //
      // Reexecuter2
      //
      Reexecuter2.Key = "Reexecuter";
      Reexecuter2.Name = "Reexecuter2";
      //
      // Supprimer2
      //
      Supprimer2.Key = "Supprimer";
      Supprimer2.Name = "Supprimer2";
      //
      // Separator3
      //
      Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
      Separator3.Key = "Separator";
      Separator3.Name = "Separator3";
      //
      // Actualiser2
      //
      Actualiser2.Key = "Actualiser";
      Actualiser2.Name = "Actualiser2";
      //
      // cmdErreur
      //
      cmdErreur.Image = ((System.Drawing.Image)(resources.GetObject("cmdErreur.Image")));
      cmdErreur.Key = "Erreur";
      cmdErreur.Name = "cmdErreur";
      cmdErreur.Text = "Consulter le détail de l'erreur";
      //
      // Erreur1
      //
      Erreur1.Key = "Erreur";
      Erreur1.Name = "Erreur1";
      Erreur1.Text = "Détail de l'erreur";
      Erreur1.ToolTipText = "Consulter le détail de l'erreur";
      //
      // cmdModele
      //
      cmdModele.Image = ((System.Drawing.Image)(resources.GetObject("cmdModele.Image")));
      cmdModele.Key = "Modele";
      cmdModele.Name = "cmdModele";
      cmdModele.Text = "Choisir le travail d'impression comme modèle";
      //
      // Modele1
      //
      Modele1.Key = "Modele";
      Modele1.Name = "Modele1";
      Modele1.Text = "Choisir modèle";
      Modele1.ToolTipText = "Choisir le travail d'impression comme modèle";
      //
      // Modele2
      //
      Modele2.Key = "Modele";
      Modele2.Name = "Modele2";
      //
      // dtsTravauxErreurs
      //
      this.dtsTravauxErreurs.DataSetName = "TravauxErreurs";
      this.dtsTravauxErreurs.Tables.AddRange(new System.Data.DataTable[] { dttTravauxErreurs });
      //
      // uicControleur
      //
      this.uicControleur.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
      this.uicControleur.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
      this.uicControleur.BottomRebar = this.BottomRebar1;
      this.uicControleur.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] { this.uicbBarreOutilsDossierErreurs });
      this.uicControleur.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[]
      {
        cmdReexecuter, cmdActualiser, this.cmdApercu, cmdSupprimer, cmdErreur, cmdModele
      });
      this.uicControleur.ContainerControl = this;
      this.uicControleur.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] { this.uicmMenuContextuel });
      this.uicControleur.Id = new System.Guid("539bf6a4-4547-470e-a2e4-58f2d143d217");
      this.uicControleur.LeftRebar = this.LeftRebar1;
      this.uicControleur.RightRebar = this.RightRebar1;
      this.uicControleur.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
      this.uicControleur.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
      this.uicControleur.TopRebar = this.TopRebar1;
      this.uicControleur.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uicControleur_CommandClick);
      //
      // BottomRebar1
      //
      this.BottomRebar1.CommandManager = this.uicControleur;
      this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
      this.BottomRebar1.Name = "BottomRebar1";
      this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
      this.BottomRebar1.TabIndex = 0;
      //
      // uicbBarreOutilsDossierErreurs
      //
      this.uicbBarreOutilsDossierErreurs.CommandManager = this.uicControleur;
      this.uicbBarreOutilsDossierErreurs.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[]
      {
        Erreur1, Modele1, Reexecuter1, Supprimer1, Separator2, Actualiser1
      });
      this.uicbBarreOutilsDossierErreurs.FloatingLocation = new System.Drawing.Point(43, 222);
      this.uicbBarreOutilsDossierErreurs.FloatingSize = new System.Drawing.Size(273, 22);
      this.uicbBarreOutilsDossierErreurs.Key = "BarreOutilsDossierErreurs";
      this.uicbBarreOutilsDossierErreurs.Location = new System.Drawing.Point(0, 0);
      this.uicbBarreOutilsDossierErreurs.MergeRowOrder = 2;
      this.uicbBarreOutilsDossierErreurs.Name = "uicbBarreOutilsDossierErreurs";
      this.uicbBarreOutilsDossierErreurs.RowIndex = 0;
      this.uicbBarreOutilsDossierErreurs.Size = new System.Drawing.Size(369, 41);
      this.uicbBarreOutilsDossierErreurs.TabIndex = 0;
      this.uicbBarreOutilsDossierErreurs.Text = "BarreOutilsDossierTemporaire";
      this.uicbBarreOutilsDossierErreurs.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Bottom;
      //
      // cmdApercu
      //
      this.cmdApercu.Checked = Janus.Windows.UI.InheritableBoolean.True;
      this.cmdApercu.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
      this.cmdApercu.Image = ((System.Drawing.Image)(resources.GetObject("cmdApercu.Image")));
      this.cmdApercu.Key = "Apercu";
      this.cmdApercu.Name = "cmdApercu";
      this.cmdApercu.Text = "Afficher l'aperçu des travaux d'impression";
      //
      // uicmMenuContextuel
      //
      this.uicmMenuContextuel.CommandManager = this.uicControleur;
      this.uicmMenuContextuel.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[]
      {
        this.Erreur2, Modele2, Reexecuter2, Supprimer2, Separator3, Actualiser2
      });
      this.uicmMenuContextuel.Key = "MenuContextuel";
      //
      // Erreur2
      //
      this.Erreur2.Key = "Erreur";
      this.Erreur2.Name = "Erreur2";
      //
      // LeftRebar1
      //
      this.LeftRebar1.CommandManager = this.uicControleur;
      this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar1.Name = "LeftRebar1";
      this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
      this.LeftRebar1.TabIndex = 0;
      //
      // RightRebar1
      //
      this.RightRebar1.CommandManager = this.uicControleur;
      this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar1.Location = new System.Drawing.Point(0, 0);
      this.RightRebar1.Name = "RightRebar1";
      this.RightRebar1.Size = new System.Drawing.Size(0, 0);
      this.RightRebar1.TabIndex = 0;
      //
      // TopRebar1
      //
      this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] { this.uicbBarreOutilsDossierErreurs });
      this.TopRebar1.CommandManager = this.uicControleur;
      this.TopRebar1.Controls.Add(this.uicbBarreOutilsDossierErreurs);
      this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar1.Location = new System.Drawing.Point(0, 0);
      this.TopRebar1.Name = "TopRebar1";
      this.TopRebar1.Size = new System.Drawing.Size(547, 41);
      this.TopRebar1.TabIndex = 0;
      //
      // jgexTravauxErreurs
      //
      this.jgexTravauxErreurs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.jgexTravauxErreurs.AlternatingColors = true;
      this.jgexTravauxErreurs.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(240, 244, 248);
      this.jgexTravauxErreurs.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
      this.uicControleur.SetContextMenu(this.jgexTravauxErreurs, this.uicmMenuContextuel);
      this.jgexTravauxErreurs.DataMember = "travauxErreurs";
      this.jgexTravauxErreurs.DataSource = this.dtsTravauxErreurs;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.jgexTravauxErreurs.DesignTimeLayout = gridEXLayout1;
      this.jgexTravauxErreurs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.jgexTravauxErreurs.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.jgexTravauxErreurs.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.jgexTravauxErreurs.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.jgexTravauxErreurs.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
      this.jgexTravauxErreurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.jgexTravauxErreurs.GroupByBoxVisible = false;
      this.jgexTravauxErreurs.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.jgexTravauxErreurs.Location = new System.Drawing.Point(0, 0);
      this.jgexTravauxErreurs.Name = "jgexTravauxErreurs";
      this.jgexTravauxErreurs.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      this.jgexTravauxErreurs.Size = new System.Drawing.Size(314, 404);
      this.jgexTravauxErreurs.TabIndex = 0;
      this.jgexTravauxErreurs.SelectionChanged += new System.EventHandler(this.jgexTravauxErreurs_SelectionChanged);
      //
      // pnlFond
      //
      this.pnlFond.Controls.Add(this.splcTravauxErreurs);
      this.pnlFond.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlFond.Location = new System.Drawing.Point(0, 41);
      this.pnlFond.Name = "pnlFond";
      this.pnlFond.Size = new System.Drawing.Size(547, 410);
      this.pnlFond.TabIndex = 2;
      //
      // splcTravauxErreurs
      //
      this.splcTravauxErreurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                              | System.Windows.Forms.AnchorStyles.Left)
                                                                             | System.Windows.Forms.AnchorStyles.Right)));
      this.splcTravauxErreurs.Location = new System.Drawing.Point(3, 3);
      this.splcTravauxErreurs.Name = "splcTravauxErreurs";
      this.splcTravauxErreurs.Panel1.Controls.Add(this.jgexTravauxErreurs);
      this.splcTravauxErreurs.Panel2.Controls.Add(this.ppjTravailErreur);
      this.splcTravauxErreurs.Size = new System.Drawing.Size(541, 404);
      this.splcTravauxErreurs.SplitterDistance = 314;
      this.splcTravauxErreurs.TabIndex = 1;
      //
      // ppjTravailErreur
      //
      this.ppjTravailErreur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ppjTravailErreur.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ppjTravailErreur.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ppjTravailErreur.Location = new System.Drawing.Point(0, 0);
      this.ppjTravailErreur.Name = "ppjTravailErreur";
      this.ppjTravailErreur.Size = new System.Drawing.Size(223, 404);
      this.ppjTravailErreur.TabIndex = 0;
      this.ppjTravailErreur.Zoom = 10;
      //
      // DossierErreurs
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(547, 451);
      this.ControlBox = false;
      this.Controls.Add(this.pnlFond);
      this.Controls.Add(this.TopRebar1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DossierErreurs";
      this.Text = "Dossier Erreurs";
      this.Activated += new System.EventHandler(this.DossierErreurs_Activated);
      this.Deactivate += new System.EventHandler(this.DossierErreurs_Deactivate);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DossierErreurs_FormClosing);
      this.Load += new System.EventHandler(this.DossierErreurs_Load);
      ((System.ComponentModel.ISupportInitialize)(dttTravauxErreurs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtsTravauxErreurs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicControleur)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicbBarreOutilsDossierErreurs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uicmMenuContextuel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
      this.TopRebar1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.jgexTravauxErreurs)).EndInit();
      this.pnlFond.ResumeLayout(false);
      this.splcTravauxErreurs.Panel1.ResumeLayout(false);
      this.splcTravauxErreurs.Panel2.ResumeLayout(false);
      this.splcTravauxErreurs.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }

  #endregion
}
