/*
 * Lists the print job templates stored in the Moteur.DossierModeles folder and previews, renames
 * or deletes them. listerDossierModeles scans the folder's *.inf files, opens each as a
 * TravailImpression to read its document name, and fills the DataSet the grid is bound to.
 * Selecting a row shows that template's first page in ppjTravailModele. Toolbar and context menu
 * commands share keys that uicControleur_CommandClick routes. Grid layout, splitter position and
 * zoom are saved and restored through a ContexteUtilisateur keyed by the MDI parent's name, so the
 * form must be opened as an MDI child.
 */
#region Espace de noms
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;

using CALRITRA.Belraren.TAI.UserControls;

using CALRITRA.Belraren.Partagees;
using CALRITRA.IU;
#endregion Espace de noms

namespace CALRITRA.Belraren.TAI
{
    public class DossierModeles : Form
    {
        #region Champs
        private IContainer components;
        private UICommandManager uicControleur;
        private UIRebar BottomRebar1;
        private UICommand Separator2;
        private UICommand PreVisualisation2;
        private UICommand cmdApercu;
        private UIRebar TopRebar1;
        private UICommand Separator3;
        private UICommand PreVisualisation4;
        private UICommand Separator5;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private Panel pnlFond;
        private GridEX jgexTravauxModeles;
        private DataSet dtsTravauxModeles;
        private SplitContainer splcTravauxModeles;
        private UCPreviewPrintingJob ppjTravailModele;
        /// <summary>
        /// True until the first Activated event, which only clears it; later activations reload the
        /// folder listing.
        /// </summary>
        private bool premiereFois = true;
        #endregion Champs

        public DossierModeles()
        {
            InitializeComponent();
        }
        #region Evènements
        private void DossierModeles_Load(object sender, EventArgs e)
        {
            ContexteUtilisateur contexte = new ContexteUtilisateur(this.MdiParent.Name);
            contexte.Restaurer(jgexTravauxModeles, true);
            int iPosition = 0;
            // The splitter is stored as a percentage of the container's width: 40 with a 619-pixel
            // width gives 40 * 619 / 100 = 247 pixels, using integer division.
            if (Int32.TryParse(contexte.Restaurer(splcTravauxModeles.Name, false), out iPosition))
                splcTravauxModeles.SplitterDistance = iPosition * splcTravauxModeles.ClientSize.Width / 100;
            if (Int32.TryParse(contexte.Restaurer(ppjTravailModele.Name + "Zoom", false), out iPosition))
                ppjTravailModele.Zoom = iPosition;
        }

        private void DossierModeles_FormClosing(object sender, FormClosingEventArgs e)
        {
            ContexteUtilisateur contexte = new ContexteUtilisateur(this.MdiParent.Name);
            contexte.Sauver(jgexTravauxModeles, true);
            // This is the inverse of the restore in Load: 376 pixels out of 619 gives 37600 / 619
            // = 60. Truncation can shift the splitter by a pixel between sessions.
            int iPosition = splcTravauxModeles.SplitterDistance * 100 / splcTravauxModeles.ClientSize.Width;
            contexte.Sauver(iPosition.ToString(), splcTravauxModeles.Name, false);
            contexte.Sauver(ppjTravailModele.Zoom.ToString(), ppjTravailModele.Name + "Zoom", false);
            ppjTravailModele.Free();
        }

        private void DossierModeles_Activated(object sender, EventArgs e)
        {
            if (premiereFois)
                this.premiereFois = false;
            else
                listerDossierModeles();
        }

        private void DossierModeles_Deactivate(object sender, EventArgs e)
        {
            ppjTravailModele.Free();
        }

        private void uicControleur_CommandClick(object sender, CommandEventArgs e)
        {
            // Keys match the UICommand keys in the toolbar and context menu; "Apercu" falls
            // through to default and does nothing here.
            switch (e.Command.Key)
            {
                case "Actualiser":
                    listerDossierModeles();
                    break;

                case "Renommer":
                    renommerModele();
                    break;

                case "Supprimer":
                    supprimerModele();
                    break;
                default:
                    break;
            }
        }

        private void jgexTravauxModeles_SelectionChanged(object sender, EventArgs e)
        {
            // Row is negative when no row is current. Cell 0 holds the template's base file name,
            // which the preview resolves within the templates folder.
            if (jgexTravauxModeles.Row >= 0)
                ppjTravailModele.ShowFirstPage(Moteur.DossierModeles, (String)jgexTravauxModeles.GetRow().Cells[0].Value);
        }
        #endregion Evènements

        #region Méthodes internes
        /// <summary>
        /// Detaching SelectionChanged while rows are cleared and added avoids a preview redraw per
        /// row; the handler is reattached and called once at the end.
        /// </summary>
        private void listerDossierModeles()
        {
            this.Cursor = Cursors.WaitCursor;
            jgexTravauxModeles.SelectionChanged -= new EventHandler(jgexTravauxModeles_SelectionChanged);
            try
            {
                this.dtsTravauxModeles.Clear();
                DirectoryInfo diModeles = new DirectoryInfo(Moteur.DossierModeles);
                foreach (FileInfo fiDocument in diModeles.GetFiles("*.inf", SearchOption.TopDirectoryOnly))
                {
                    // Keeps the text before the first dot, so "facture.v2.inf" is listed as
                    // "facture".
                    string nom = fiDocument.Name.Split('.')[0];
                    // Each template is opened only to read its document name and is disposed right
                    // after. The row order follows the table's columns: nom, nomDocument,
                    // dateHeure.
                    TravailImpression tiDocument = new TravailImpression(Moteur.DossierModeles, nom);
                    dtsTravauxModeles.Tables[0].Rows.Add(new object[] { nom, tiDocument.Nom, fiDocument.CreationTime });
                    tiDocument.Dispose();
                }
                jgexTravauxModeles.MoveFirst();
            }
            catch (Exception ex)
            {
                MessageErreur.Afficher(ex);
            }
            jgexTravauxModeles.SelectionChanged += new EventHandler(jgexTravauxModeles_SelectionChanged);
            // Called with null arguments so the preview follows the row selected by MoveFirst, or
            // stays as it is when the list is empty.
            jgexTravauxModeles_SelectionChanged(null, null);
            this.Cursor = Cursors.Default;
        }

        private void supprimerModele()
        {
            // The grid allows multiple selection. Each selected item gets its own confirmation,
            // with No as the default button.
            if (jgexTravauxModeles.SelectedItems.Count > 0)
            {
                foreach (GridEXSelectedItem item in jgexTravauxModeles.SelectedItems)
                {
                    if (MessageBox.Show("Confirmez-vous la suppression du travail d'impression modèle <" + (String)item.GetRow().Cells[0].Value + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            ppjTravailModele.Free();
                            DirectoryInfo diModeles = new DirectoryInfo(Moteur.DossierModeles);
                            // Every file in the folder sharing the base name is deleted, whatever
                            // its extension.
                            foreach (FileInfo fileEfface in diModeles.GetFiles((String)item.GetRow().Cells[0].Value + ".*", SearchOption.TopDirectoryOnly))
                                fileEfface.Delete();
                        }
                        catch (Exception ex)
                        {
                            MessageErreur.Afficher(ex);
                        }
                    }
                }
                // The folder is reloaded once after the loop, even if every deletion was declined.
                listerDossierModeles();
            }
        }

        private void renommerModele()
        {
            // Acts on the current row only, not on the whole multiple selection.
            if (jgexTravauxModeles.Row >= 0)
            {
                NomModele nomModele = new NomModele();
                nomModele.Nom = (String)jgexTravauxModeles.GetRow().Cells[0].Value;
                if (nomModele.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        ppjTravailModele.Free();
                        DirectoryInfo diModeles = new DirectoryInfo(Moteur.DossierModeles);
                        // The cell still holds the old name here, because the dialog changed only
                        // nomModele.Nom. Each file keeps its extension, so "facture.inf" becomes
                        // "devis.inf".
                        foreach (FileInfo fileRenomme in diModeles.GetFiles((String)jgexTravauxModeles.GetRow().Cells[0].Value + ".*", SearchOption.TopDirectoryOnly))
                            fileRenomme.MoveTo(Moteur.DossierModeles + "\\" + nomModele.Nom + fileRenomme.Extension);
                        // Once every file is renamed, the grid cell is updated in place instead of
                        // reloading the folder.
                        jgexTravauxModeles.GetRow().Cells[0].Value = nomModele.Nom;
                    }
                    catch (Exception ex)
                    {
                        MessageErreur.Afficher(ex);
                        // Some files may have been renamed: the list shows the folder as it is.
                        listerDossierModeles();
                    }
                }
                // The dialog is closed and disposed whether or not it was confirmed.
                nomModele.Close();
                nomModele.Dispose();
            }
        }
        #endregion Méthodes internes

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DataMember "travauxModeles" must match the table name set below, or the grid binds to
        /// nothing. Toolbar and context menu items reuse the command keys that
        /// uicControleur_CommandClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            UICommand cmdRenommer;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DossierModeles));
            UICommand cmdActualiser;
            UICommandBar uicbBarreOutilsDossierModeles;
            UICommand cmdSupprimer;
            UIContextMenu menuContextuel;
            UICommand Modele1;
            UICommand Supprimer1;
            UICommand Separator1;
            UICommand Actualiser1;
            GridEXLayout gridEXLayout1 = new GridEXLayout();
            this.uicControleur = new UICommandManager(this.components);
            this.BottomRebar1 = new UIRebar();
            this.cmdApercu = new UICommand("Apercu");
            this.LeftRebar1 = new UIRebar();
            this.RightRebar1 = new UIRebar();
            this.TopRebar1 = new UIRebar();
            this.jgexTravauxModeles = new GridEX();
            this.dtsTravauxModeles = new DataSet();
            this.Separator2 = new UICommand("Separator");
            this.PreVisualisation2 = new UICommand("Apercu");
            this.Separator3 = new UICommand("Separator");
            this.PreVisualisation4 = new UICommand("Apercu");
            this.Separator5 = new UICommand("Separator");
            this.pnlFond = new Panel();
            this.splcTravauxModeles = new SplitContainer();
            this.ppjTravailModele = new UCPreviewPrintingJob();
            cmdRenommer = new UICommand("Renommer");
            cmdActualiser = new UICommand("Actualiser");
            uicbBarreOutilsDossierModeles = new UICommandBar();
            cmdSupprimer = new UICommand("Supprimer");
            menuContextuel = new UIContextMenu();
            Modele1 = new UICommand("Renommer");
            Supprimer1 = new UICommand("Supprimer");
            Separator1 = new UICommand("Separator");
            Actualiser1 = new UICommand("Actualiser");
            DataTable tableTravauxModeles = new DataTable();
            DataColumn colonneNom = new DataColumn();
            DataColumn colonneNomDocument = new DataColumn();
            DataColumn colonneDateHeure = new DataColumn();
            UICommand Renommer1 = new UICommand("Renommer");
            UICommand Supprimer2 = new UICommand("Supprimer");
            UICommand Separator6 = new UICommand("Separator");
            UICommand Actualiser2 = new UICommand("Actualiser");
            ((ISupportInitialize)(uicbBarreOutilsDossierModeles)).BeginInit();
            ((ISupportInitialize)(this.uicControleur)).BeginInit();
            ((ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((ISupportInitialize)(menuContextuel)).BeginInit();
            ((ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((ISupportInitialize)(this.jgexTravauxModeles)).BeginInit();
            ((ISupportInitialize)(this.dtsTravauxModeles)).BeginInit();
            ((ISupportInitialize)(tableTravauxModeles)).BeginInit();
            this.pnlFond.SuspendLayout();
            ((ISupportInitialize)(this.splcTravauxModeles)).BeginInit();
            this.splcTravauxModeles.Panel1.SuspendLayout();
            this.splcTravauxModeles.Panel2.SuspendLayout();
            this.splcTravauxModeles.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdRenommer
            // 
            cmdRenommer.Image = ((Image)(resources.GetObject("cmdRenommer.Image")));
            cmdRenommer.Key = "Renommer";
            cmdRenommer.Name = "cmdRenommer";
            cmdRenommer.Text = "Renommer le modèle sélectionné";
            // 
            // cmdActualiser
            // 
            cmdActualiser.Image = ((Image)(resources.GetObject("cmdActualiser.Image")));
            cmdActualiser.Key = "Actualiser";
            cmdActualiser.Name = "cmdActualiser";
            cmdActualiser.Text = "Recharger la liste des modèles";
            // 
            // uicbBarreOutilsDossierModeles
            // 
            uicbBarreOutilsDossierModeles.CommandManager = this.uicControleur;
            uicbBarreOutilsDossierModeles.Commands.AddRange(new UICommand[] { Renommer1, Supprimer2, Separator6, Actualiser2 });
            uicbBarreOutilsDossierModeles.FloatingLocation = new Point(43, 222);
            uicbBarreOutilsDossierModeles.FloatingSize = new Size(273, 22);
            uicbBarreOutilsDossierModeles.Key = "BarreOutilsDossierModeles";
            uicbBarreOutilsDossierModeles.Location = new Point(0, 0);
            uicbBarreOutilsDossierModeles.MergeRowOrder = 2;
            uicbBarreOutilsDossierModeles.Name = "uicbBarreOutilsDossierModeles";
            uicbBarreOutilsDossierModeles.RowIndex = 0;
            uicbBarreOutilsDossierModeles.Size = new Size(192, 41);
            uicbBarreOutilsDossierModeles.TabIndex = 0;
            uicbBarreOutilsDossierModeles.Text = "BarreOutilsDossierModeles";
            uicbBarreOutilsDossierModeles.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Left;
            // 
            // uicControleur
            // 
            this.uicControleur.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.BottomRebar = this.BottomRebar1;
            this.uicControleur.CommandBars.AddRange(new UICommandBar[] { uicbBarreOutilsDossierModeles });
            this.uicControleur.Commands.AddRange(new UICommand[] { cmdRenommer, cmdActualiser, this.cmdApercu, cmdSupprimer });
            this.uicControleur.ContainerControl = this;
            this.uicControleur.ContextMenus.AddRange(new UIContextMenu[] { menuContextuel });
            this.uicControleur.Id = new Guid("539bf6a4-4547-470e-a2e4-58f2d143d217");
            this.uicControleur.LeftRebar = this.LeftRebar1;
            this.uicControleur.RightRebar = this.RightRebar1;
            this.uicControleur.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.TopRebar = this.TopRebar1;
            this.uicControleur.CommandClick += new CommandEventHandler(this.uicControleur_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uicControleur;
            this.BottomRebar1.Dock = DockStyle.Bottom;
            this.BottomRebar1.Location = new Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new Size(0, 0);
            this.BottomRebar1.TabIndex = 0;
            // 
            // cmdApercu
            // 
            this.cmdApercu.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdApercu.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
            this.cmdApercu.Image = ((Image)(resources.GetObject("cmdApercu.Image")));
            this.cmdApercu.Key = "Apercu";
            this.cmdApercu.Name = "cmdApercu";
            this.cmdApercu.Text = "Afficher l'aperçu des travaux d'impression";
            // 
            // cmdSupprimer
            // 
            cmdSupprimer.Image = ((Image)(resources.GetObject("cmdSupprimer.Image")));
            cmdSupprimer.Key = "Supprimer";
            cmdSupprimer.Name = "cmdSupprimer";
            cmdSupprimer.Text = "Supprimer le modèle sélectionné";
            // 
            // menuContextuel
            // 
            menuContextuel.CommandManager = this.uicControleur;
            menuContextuel.Commands.AddRange(new UICommand[] { Modele1, Supprimer1, Separator1, Actualiser1 });
            menuContextuel.Key = "MenuContextuel";
            // 
            // Modele1
            // 
            Modele1.Key = "Renommer";
            Modele1.Name = "Modele1";
            // 
            // Supprimer1
            // 
            Supprimer1.Key = "Supprimer";
            Supprimer1.Name = "Supprimer1";
            // 
            // Separator1
            // 
            Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            Separator1.Key = "Separator";
            Separator1.Name = "Separator1";
            // 
            // Actualiser1
            // 
            Actualiser1.Key = "Actualiser";
            Actualiser1.Name = "Actualiser1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uicControleur;
            this.LeftRebar1.Dock = DockStyle.Left;
            this.LeftRebar1.Location = new Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new Size(0, 0);
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uicControleur;
            this.RightRebar1.Dock = DockStyle.Right;
            this.RightRebar1.Location = new Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new Size(0, 0);
            this.RightRebar1.TabIndex = 0;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new UICommandBar[] { uicbBarreOutilsDossierModeles });
            this.TopRebar1.CommandManager = this.uicControleur;
            this.TopRebar1.Controls.Add(uicbBarreOutilsDossierModeles);
            this.TopRebar1.Dock = DockStyle.Top;
            this.TopRebar1.Location = new Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new Size(625, 41);
            this.TopRebar1.TabIndex = 0;
            // 
            // jgexTravauxModeles
            // 
            this.jgexTravauxModeles.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.uicControleur.SetContextMenu(this.jgexTravauxModeles, menuContextuel);
            this.jgexTravauxModeles.DataMember = "travauxModeles";
            this.jgexTravauxModeles.DataSource = this.dtsTravauxModeles;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.jgexTravauxModeles.DesignTimeLayout = gridEXLayout1;
            this.jgexTravauxModeles.Dock = DockStyle.Fill;
            this.jgexTravauxModeles.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.jgexTravauxModeles.FocusCellFormatStyle.BackColor = SystemColors.Highlight;
            this.jgexTravauxModeles.FocusCellFormatStyle.ForeColor = SystemColors.HighlightText;
            this.jgexTravauxModeles.FocusStyle = FocusStyle.Solid;
            this.jgexTravauxModeles.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.jgexTravauxModeles.GroupByBoxVisible = false;
            this.jgexTravauxModeles.HideSelection = HideSelection.Highlight;
            this.jgexTravauxModeles.Location = new Point(0, 0);
            this.jgexTravauxModeles.Name = "jgexTravauxModeles";
            this.jgexTravauxModeles.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.jgexTravauxModeles.Size = new Size(376, 260);
            this.jgexTravauxModeles.TabIndex = 0;
            this.jgexTravauxModeles.SelectionChanged += new EventHandler(this.jgexTravauxModeles_SelectionChanged);
            // 
            // dtsTravauxModeles
            // 
            this.dtsTravauxModeles.DataSetName = "TravauxModeles";
            this.dtsTravauxModeles.Tables.AddRange(new DataTable[] { tableTravauxModeles });
            // 
            // tableTravauxModeles
            // 
            tableTravauxModeles.Columns.AddRange(new DataColumn[] { colonneNom, colonneNomDocument, colonneDateHeure });
            tableTravauxModeles.TableName = "travauxModeles";
            // 
            // colonneNom
            // 
            colonneNom.Caption = "Nom";
            colonneNom.ColumnName = "nom";
            // 
            // colonneNomDocument
            // 
            colonneNomDocument.Caption = "Nom du document";
            colonneNomDocument.ColumnName = "nomDocument";
            // 
            // colonneDateHeure
            // 
            colonneDateHeure.Caption = "Date/Heure";
            colonneDateHeure.ColumnName = "dateHeure";
            colonneDateHeure.DataType = typeof(DateTime);
            // 
            // Renommer1
            // 
            Renommer1.Key = "Renommer";
            Renommer1.Name = "Renommer1";
            Renommer1.Text = "Renommer";
            Renommer1.ToolTipText = "Renommer le modèle sélectionné";
            // 
            // Supprimer2
            // 
            Supprimer2.Key = "Supprimer";
            Supprimer2.Name = "Supprimer2";
            Supprimer2.Text = "Supprimer";
            Supprimer2.ToolTipText = "Supprimer le modèle sélectionné";
            // 
            // Separator6
            // 
            Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            Separator6.Key = "Separator";
            Separator6.Name = "Separator6";
            // 
            // Actualiser2
            // 
            Actualiser2.Key = "Actualiser";
            Actualiser2.Name = "Actualiser2";
            Actualiser2.Text = "Actualiser";
            Actualiser2.ToolTipText = "Recharger la liste des modèles";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // PreVisualisation2
            // 
            this.PreVisualisation2.Key = "Apercu";
            this.PreVisualisation2.Name = "PreVisualisation2";
            this.PreVisualisation2.Text = "Pré-visualiser";
            this.PreVisualisation2.ToolTipText = "Activer/Désactiver la fenêtre de pré-visualisation des travaux d'impression";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // PreVisualisation4
            // 
            this.PreVisualisation4.Key = "Apercu";
            this.PreVisualisation4.Name = "PreVisualisation4";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // pnlFond
            // 
            this.pnlFond.Controls.Add(this.splcTravauxModeles);
            this.pnlFond.Dock = DockStyle.Fill;
            this.pnlFond.Location = new Point(0, 41);
            this.pnlFond.Name = "pnlFond";
            this.pnlFond.Size = new Size(625, 266);
            this.pnlFond.TabIndex = 1;
            // 
            // splcTravauxModeles
            // 
            this.splcTravauxModeles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.splcTravauxModeles.Location = new Point(3, 3);
            this.splcTravauxModeles.Name = "splcTravauxModeles";
            this.splcTravauxModeles.Panel1.Controls.Add(this.jgexTravauxModeles);
            this.splcTravauxModeles.Panel2.Controls.Add(this.ppjTravailModele);
            this.splcTravauxModeles.Size = new Size(619, 260);
            this.splcTravauxModeles.SplitterDistance = 376;
            this.splcTravauxModeles.TabIndex = 1;
            // 
            // ppjTravailModele
            // 
            this.ppjTravailModele.AutoScroll = true;
            this.ppjTravailModele.BackColor = SystemColors.AppWorkspace;
            this.ppjTravailModele.BorderStyle = BorderStyle.FixedSingle;
            this.ppjTravailModele.Dock = DockStyle.Fill;
            this.ppjTravailModele.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ppjTravailModele.Location = new Point(0, 0);
            this.ppjTravailModele.Name = "ppjTravailModele";
            this.ppjTravailModele.Size = new Size(239, 260);
            this.ppjTravailModele.TabIndex = 0;
            this.ppjTravailModele.Zoom = 4;
            // 
            // DossierModeles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(625, 307);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFond);
            this.Controls.Add(this.TopRebar1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DossierModeles";
            this.Text = "Dossier Modèles";
            this.Activated += new EventHandler(this.DossierModeles_Activated);
            this.Deactivate += new EventHandler(this.DossierModeles_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.DossierModeles_FormClosing);
            this.Load += new EventHandler(this.DossierModeles_Load);
            ((ISupportInitialize)(uicbBarreOutilsDossierModeles)).EndInit();
            ((ISupportInitialize)(this.uicControleur)).EndInit();
            ((ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((ISupportInitialize)(menuContextuel)).EndInit();
            ((ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((ISupportInitialize)(this.RightRebar1)).EndInit();
            ((ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((ISupportInitialize)(this.jgexTravauxModeles)).EndInit();
            ((ISupportInitialize)(this.dtsTravauxModeles)).EndInit();
            ((ISupportInitialize)(tableTravauxModeles)).EndInit();
            this.pnlFond.ResumeLayout(false);
            this.splcTravauxModeles.Panel1.ResumeLayout(false);
            this.splcTravauxModeles.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splcTravauxModeles)).EndInit();
            this.splcTravauxModeles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Code généré par le Concepteur Windows Form
    }
}
