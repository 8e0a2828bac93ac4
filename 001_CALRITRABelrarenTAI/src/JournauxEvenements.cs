/*
 * Shows the server machine's Application event log in a grid, narrowed to entries whose source
 * contains a fixed text. Loading the form points the log at the server; the first activation is
 * skipped and every later one reloads through chargerEvenements. chargerEvenements copies the
 * entries into an array, binds the grid, restores the saved grid layout only on the first load,
 * then applies the source filter. As each grid row loads, it gets an icon and extra columns, taken
 * from the entry's Data bytes or, failing that, parsed from its message. Closing clears the filter
 * and saves the layout; toolbar and context-menu commands are dispatched by key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;

using Janus.Windows.GridEX;

namespace CALRITRA.Belraren.TAI
{
	/// <summary>
	/// Description résumée de JournauxEvenements.
	/// </summary>
	/// 
	public class JournauxEvenements : Form
	{
		/// <summary>
		/// Snapshot bound to the grid; it stays null until the first load, which is how
		/// chargerEvenements knows to restore the saved layout only once.
		/// </summary>
		private EventLogEntry[] evenements;
		/// <summary>
		/// Consumed by the first Activated event, so only later activations trigger a reload.
		/// </summary>
		private bool premierFois = true;

		private System.ComponentModel.IContainer components;
		private System.Diagnostics.EventLog elg;
		private System.Windows.Forms.ImageList imgEvenements;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UICommandManager uicControleur;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private System.Windows.Forms.Panel pnlFond;
		private Janus.Windows.GridEX.GridEX jgexEvenements;
		private Janus.Windows.UI.CommandBars.UICommand cmdEtendreGroupes;
		private Janus.Windows.UI.CommandBars.UICommand Filtrer2;
		private Janus.Windows.UI.CommandBars.UICommand Supprimerfiltre2;
		private Janus.Windows.UI.CommandBars.UICommand cmdDetailEvenement;

		public JournauxEvenements()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		private void JournauxEvenements_Load( object sender, EventArgs e )
		{
			// Must run before any entry is read, or the local machine's log would be used.
			elg.MachineName = Moteur.NomMachineServeur;
		}

		private void JournauxEvenements_FormClosing( object sender, FormClosingEventArgs e )
		{
			// MdiParent.Name is the key for the saved context, so the form must be an MDI child
			// when it closes. The filter is cleared before Sauver runs, so the grid state is
			// recorded without it.
			CALRITRA.IU.ContexteUtilisateur lContexte = new CALRITRA.IU.ContexteUtilisateur( MdiParent.Name );
			jgexEvenements.RootTable.RemoveFilter();
			lContexte.Sauver( jgexEvenements, true );
		}

		private void JournauxEvenements_Activated( object sender, EventArgs e )
		{
			if( premierFois )
			{
				premierFois = false;				// cela évite les rechergements à l'activation suite à la première ouverture
			}
			else
			{
				chargerEvenements();
			}
		}

		private void chargerEvenements()
		{
			// Refresh and DoEvents repaint the wait cursor before the blocking copy of the log
			// entries.
			Cursor = Cursors.WaitCursor;
			Refresh();
			Application.DoEvents();
			try
			{
				bool yaRestaure = false;

				if( evenements == null )
				{
					yaRestaure = true;
				}

				// Copying to an array fixes the bound rows, so entries written to the log
				// afterwards appear only on the next reload.
				evenements = new EventLogEntry[elg.Entries.Count];
				elg.Entries.CopyTo( evenements, 0 );
				jgexEvenements.SetDataBinding( evenements, "" );

				if( yaRestaure )
				{
					// Restored after binding so the saved layout applies to columns that already
					// exist.
					CALRITRA.IU.ContexteUtilisateur lContexte = new CALRITRA.IU.ContexteUtilisateur( MdiParent.Name );
					lContexte.Restaurer( jgexEvenements, true );
				}

				// Each load keeps only entries whose source contains "ValvavikTAI-S"; any other
				// filter the user set is replaced.
				GridEXFilterCondition lCondition = new GridEXFilterCondition();
				lCondition.Column = jgexEvenements.RootTable.Columns["Source"];
				lCondition.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Contains;
				lCondition.Value1 = "ValvavikTAI-S";

				jgexEvenements.RootTable.ApplyFilter( lCondition );
			}
			catch( Exception e )
			{
				// The exception is shown and not rethrown, so the cursor reset below still runs.
				CALRITRA.Belraren.Partagees.MessageErreur.Afficher( e );
			}
			Cursor = Cursors.Default;
		}

		private void jgexEvenements_LoadingRow( object sender, RowLoadEventArgs e )
		{
			if( e.Row.RowType == RowType.Record )
			{
				// Only record rows are decorated; group rows carry no entry. Any entry type other
				// than Error and Warning, such as audit entries, falls back to the information
				// icon.
				EventLogEntryType lEntryType = (EventLogEntryType)e.Row.Cells["EntryType"].Value;

				switch( lEntryType )
				{
					case EventLogEntryType.Information:
						e.Row.Cells["Image"].Image = Properties.Resources.LogInformation16;
						break;

					case EventLogEntryType.Error:
						e.Row.Cells["Image"].Image = Properties.Resources.LogError16;
						break;

					case EventLogEntryType.Warning:
						e.Row.Cells["Image"].Image = Properties.Resources.LogAlert16;
						break;

					default:
						e.Row.Cells["Image"].Image = Properties.Resources.LogInformation16;
						break;
				}

				DataEventLog lDataEvent = null;
				if( e.Row.Cells["Data"].Value != null )
				{
					// A null result from the decoder sends the row to the message-parsing branch
					// below.
					lDataEvent = DataEventLog.GetDataEventLog( (byte[])e.Row.Cells["Data"].Value );
				}

				if( lDataEvent != null )
				{
					e.Row.Cells["Procedure"].Value = lDataEvent.Procedure;
					e.Row.Cells["PrintJobName"].Value = lDataEvent.PrintJobName;
					e.Row.Cells["PrintJobDateTime"].Value = lDataEvent.PrintJobDateTime;
					e.Row.Cells["PrintJobUser"].Value = lDataEvent.PrintJobUser;
					e.Row.Cells["PrintJobSignature"].Value = lDataEvent.PrintJobSignature;
				}
				else
				{
					// The text is taken after the 12-character marker, up to the next line break:
					// "Erreur\r\nProcédure : Calcul\r\nFin" gives "Calcul". With no marker the
					// column is set to "".
					string lMessage = (string)e.Row.Cells["Message"].Value;
					int lDebut = lMessage.IndexOf( "Procédure : " );
					string lProcedure = "";
					if( lDebut > -1 )
					{
						lProcedure = lMessage.Substring( lDebut + 12 );
						lDebut = lProcedure.IndexOf( Environment.NewLine );
						if( lDebut > -1 )
						{
							lProcedure = lProcedure.Substring( 0, lDebut );
						}
					}
					e.Row.Cells["Procedure"].Value = lProcedure;
				}
			}
		}

		private void jgexEvenements_SelectionChanged( object sender, EventArgs e )
		{
			// Group rows and an empty selection disable the detail command; showEventDetails and
			// the double-click handler rely on this state.
			if( jgexEvenements.Row >= 0 && jgexEvenements.GetRow().RowType == RowType.Record )
			{
				cmdDetailEvenement.Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
			else
			{
				cmdDetailEvenement.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
		}

		private void uicControleur_CommandClick( object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e )
		{
			switch( e.Command.Key )
			{
				case "Actualiser":
					chargerEvenements();
					break;

				case "EtendreGroupes":
					jgexEvenements.ExpandGroups();
					break;

				case "ReduireGroupes":
					jgexEvenements.CollapseGroups();
					break;

				case "Filtrer":
					// The dialog is modal and acts directly on the grid's filter.
					FilterEventsLog lFiltre = new FilterEventsLog( jgexEvenements );
					lFiltre.ShowDialog();
					lFiltre.Close();
					lFiltre.Dispose();
					break;

				case "SupprimerFiltre":
					// The base source filter is reapplied rather than leaving the grid unfiltered;
					// this condition duplicates the one in chargerEvenements and must stay in step
					// with it.
					jgexEvenements.RootTable.RemoveFilter();
					GridEXFilterCondition lCondition = new GridEXFilterCondition();
					lCondition.Column = jgexEvenements.RootTable.Columns["Source"];
					lCondition.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Contains;
					lCondition.Value1 = "ValvavikTAI-S";
					jgexEvenements.RootTable.ApplyFilter( lCondition );
					break;

				case "DetailEvenement":
					showEventDetails();
					break;
			}
		}

		private void showEventDetails()
		{
			// Assumes the current row is a record, which the enabled state of cmdDetailEvenement
			// ensures. A null Data cell gives an empty DataEventLog.
			EventDetails lEventDetails = new EventDetails( (EventLogEntryType)jgexEvenements.GetRow().Cells["EntryType"].Value,
															jgexEvenements.GetRow().Cells["Source"].Value.ToString(),
															(DateTime)jgexEvenements.GetRow().Cells["TimeGenerated"].Value,
															jgexEvenements.GetRow().Cells["Procedure"].Value.ToString(),
															jgexEvenements.GetRow().Cells["Message"].Value.ToString(),
															jgexEvenements.GetRow().Cells["Data"].Value == null ? new DataEventLog() : DataEventLog.GetDataEventLog((byte[])jgexEvenements.GetRow().Cells["Data"].Value) );
			lEventDetails.ShowDialog();
			lEventDetails.Close();
			lEventDetails.Dispose();
		}

		private void jgexEvenements_RowDoubleClick( object sender, RowActionEventArgs e )
		{
			// Reuses the command's enabled state so a double click on a group row opens nothing.
			if( cmdDetailEvenement.Enabled == Janus.Windows.UI.InheritableBoolean.True )
			{
				showEventDetails();
			}
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.UI.CommandBars.UICommand cmdActualiserEvenements;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournauxEvenements));
            Janus.Windows.UI.CommandBars.UICommand ActualiserEvenements1;
            Janus.Windows.UI.CommandBars.UICommandBar uicbBarreOutilsEvenements;
            Janus.Windows.UI.CommandBars.UICommand ReduireGroupes1;
            Janus.Windows.UI.CommandBars.UICommand EtendreGroupes1;
            Janus.Windows.UI.CommandBars.UICommand cmdRegroupement;
            Janus.Windows.UI.CommandBars.UICommand cmdReduireGroupes;
            Janus.Windows.UI.CommandBars.UICommand cmdFiltrer;
            Janus.Windows.UI.CommandBars.UICommand cmdSupprimerfiltre;
            Janus.Windows.UI.CommandBars.UIContextMenu MenuContextuel;
            Janus.Windows.UI.CommandBars.UICommand ActualiserEvenements2;
            Janus.Windows.UI.CommandBars.UICommand Regroupement2;
            Janus.Windows.UI.CommandBars.UICommand DetailEvenement2;
            Janus.Windows.UI.CommandBars.UICommand Regroupement1;
            Janus.Windows.UI.CommandBars.UICommand Filtrer1;
            Janus.Windows.UI.CommandBars.UICommand Supprimerfiltre1;
            Janus.Windows.UI.CommandBars.UICommand DetailEvenement1;
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.uicControleur = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdEtendreGroupes = new Janus.Windows.UI.CommandBars.UICommand("EtendreGroupes");
            this.cmdDetailEvenement = new Janus.Windows.UI.CommandBars.UICommand("DetailEvenement");
            this.Filtrer2 = new Janus.Windows.UI.CommandBars.UICommand("Filtrer");
            this.Supprimerfiltre2 = new Janus.Windows.UI.CommandBars.UICommand("SupprimerFiltre");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.jgexEvenements = new Janus.Windows.GridEX.GridEX();
            this.imgEvenements = new System.Windows.Forms.ImageList(this.components);
            this.elg = new System.Diagnostics.EventLog();
            this.pnlFond = new System.Windows.Forms.Panel();
            cmdActualiserEvenements = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
            ActualiserEvenements1 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
            uicbBarreOutilsEvenements = new Janus.Windows.UI.CommandBars.UICommandBar();
            ReduireGroupes1 = new Janus.Windows.UI.CommandBars.UICommand("ReduireGroupes");
            EtendreGroupes1 = new Janus.Windows.UI.CommandBars.UICommand("EtendreGroupes");
            cmdRegroupement = new Janus.Windows.UI.CommandBars.UICommand("Regroupement");
            cmdReduireGroupes = new Janus.Windows.UI.CommandBars.UICommand("ReduireGroupes");
            cmdFiltrer = new Janus.Windows.UI.CommandBars.UICommand("Filtrer");
            cmdSupprimerfiltre = new Janus.Windows.UI.CommandBars.UICommand("SupprimerFiltre");
            MenuContextuel = new Janus.Windows.UI.CommandBars.UIContextMenu();
            ActualiserEvenements2 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
            Regroupement2 = new Janus.Windows.UI.CommandBars.UICommand("Regroupement");
            DetailEvenement2 = new Janus.Windows.UI.CommandBars.UICommand("DetailEvenement");
            Regroupement1 = new Janus.Windows.UI.CommandBars.UICommand("Regroupement");
            Filtrer1 = new Janus.Windows.UI.CommandBars.UICommand("Filtrer");
            Supprimerfiltre1 = new Janus.Windows.UI.CommandBars.UICommand("SupprimerFiltre");
            DetailEvenement1 = new Janus.Windows.UI.CommandBars.UICommand("DetailEvenement");
            ((System.ComponentModel.ISupportInitialize)(uicbBarreOutilsEvenements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uicControleur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MenuContextuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jgexEvenements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elg)).BeginInit();
            this.pnlFond.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdActualiserEvenements
            // 
            cmdActualiserEvenements.Image = ((System.Drawing.Image)(resources.GetObject("cmdActualiserEvenements.Image")));
            cmdActualiserEvenements.Key = "Actualiser";
            cmdActualiserEvenements.Name = "cmdActualiserEvenements";
            cmdActualiserEvenements.Text = "Recharger la liste des événements";
            // 
            // ActualiserEvenements1
            // 
            ActualiserEvenements1.Key = "Actualiser";
            ActualiserEvenements1.Name = "ActualiserEvenements1";
            ActualiserEvenements1.Text = "Actualiser";
            ActualiserEvenements1.ToolTipText = "Recharger la liste des événements";
            // 
            // uicbBarreOutilsEvenements
            // 
            uicbBarreOutilsEvenements.CommandManager = this.uicControleur;
            uicbBarreOutilsEvenements.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            ActualiserEvenements1,
            Regroupement1,
            Filtrer1,
            Supprimerfiltre1,
            DetailEvenement1});
            uicbBarreOutilsEvenements.FloatingLocation = new System.Drawing.Point(44, 243);
            uicbBarreOutilsEvenements.FloatingSize = new System.Drawing.Size(63, 39);
            uicbBarreOutilsEvenements.Key = "BarreOutilsEvenements";
            uicbBarreOutilsEvenements.Location = new System.Drawing.Point(0, 0);
            uicbBarreOutilsEvenements.MergeRowOrder = 2;
            uicbBarreOutilsEvenements.Name = "uicbBarreOutilsEvenements";
            uicbBarreOutilsEvenements.RowIndex = 0;
            uicbBarreOutilsEvenements.Size = new System.Drawing.Size(403, 41);
            uicbBarreOutilsEvenements.TabIndex = 0;
            uicbBarreOutilsEvenements.Text = "BarreOutilsEvenements";
            uicbBarreOutilsEvenements.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Underlap;
            // 
            // uicControleur
            // 
            this.uicControleur.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uicControleur.BottomRebar = this.BottomRebar1;
            this.uicControleur.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            uicbBarreOutilsEvenements});
            this.uicControleur.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            cmdActualiserEvenements,
            cmdRegroupement,
            cmdReduireGroupes,
            this.cmdEtendreGroupes,
            cmdFiltrer,
            cmdSupprimerfiltre,
            this.cmdDetailEvenement});
            this.uicControleur.ContainerControl = this;
            this.uicControleur.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            MenuContextuel});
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
            // cmdEtendreGroupes
            // 
            this.cmdEtendreGroupes.Image = ((System.Drawing.Image)(resources.GetObject("cmdEtendreGroupes.Image")));
            this.cmdEtendreGroupes.Key = "EtendreGroupes";
            this.cmdEtendreGroupes.Name = "cmdEtendreGroupes";
            this.cmdEtendreGroupes.Text = "Etendre tous les groupes";
            // 
            // cmdDetailEvenement
            // 
            this.cmdDetailEvenement.Image = ((System.Drawing.Image)(resources.GetObject("cmdDetailEvenement.Image")));
            this.cmdDetailEvenement.Key = "DetailEvenement";
            this.cmdDetailEvenement.Name = "cmdDetailEvenement";
            this.cmdDetailEvenement.Text = "Consulter le détail de l\'événement";
            // 
            // Filtrer2
            // 
            this.Filtrer2.Key = "Filtrer";
            this.Filtrer2.Name = "Filtrer2";
            this.Filtrer2.Text = "Définir un filtre des événements";
            // 
            // Supprimerfiltre2
            // 
            this.Supprimerfiltre2.Key = "SupprimerFiltre";
            this.Supprimerfiltre2.Name = "Supprimerfiltre2";
            // 
            // ReduireGroupes1
            // 
            ReduireGroupes1.Key = "ReduireGroupes";
            ReduireGroupes1.Name = "ReduireGroupes1";
            // 
            // EtendreGroupes1
            // 
            EtendreGroupes1.Key = "EtendreGroupes";
            EtendreGroupes1.Name = "EtendreGroupes1";
            // 
            // cmdRegroupement
            // 
            cmdRegroupement.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            ReduireGroupes1,
            EtendreGroupes1});
            cmdRegroupement.Image = ((System.Drawing.Image)(resources.GetObject("cmdRegroupement.Image")));
            cmdRegroupement.Key = "Regroupement";
            cmdRegroupement.Name = "cmdRegroupement";
            cmdRegroupement.Text = "Regroupement";
            cmdRegroupement.ToolTipText = "Etendre ou réduire les niveaux de regroupement";
            // 
            // cmdReduireGroupes
            // 
            cmdReduireGroupes.Image = ((System.Drawing.Image)(resources.GetObject("cmdReduireGroupes.Image")));
            cmdReduireGroupes.Key = "ReduireGroupes";
            cmdReduireGroupes.Name = "cmdReduireGroupes";
            cmdReduireGroupes.Text = "Réduire aux groupes";
            // 
            // cmdFiltrer
            // 
            cmdFiltrer.Image = ((System.Drawing.Image)(resources.GetObject("cmdFiltrer.Image")));
            cmdFiltrer.Key = "Filtrer";
            cmdFiltrer.Name = "cmdFiltrer";
            cmdFiltrer.Text = "Filtrer";
            cmdFiltrer.ToolTipText = "Définir un filtre des événements";
            // 
            // cmdSupprimerfiltre
            // 
            cmdSupprimerfiltre.Image = ((System.Drawing.Image)(resources.GetObject("cmdSupprimerfiltre.Image")));
            cmdSupprimerfiltre.Key = "SupprimerFiltre";
            cmdSupprimerfiltre.Name = "cmdSupprimerfiltre";
            cmdSupprimerfiltre.Text = "Supprimer le filtre";
            // 
            // MenuContextuel
            // 
            MenuContextuel.CommandManager = this.uicControleur;
            MenuContextuel.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            ActualiserEvenements2,
            Regroupement2,
            this.Filtrer2,
            this.Supprimerfiltre2,
            DetailEvenement2});
            MenuContextuel.Key = "MenuContextuel";
            // 
            // ActualiserEvenements2
            // 
            ActualiserEvenements2.Key = "Actualiser";
            ActualiserEvenements2.Name = "ActualiserEvenements2";
            // 
            // Regroupement2
            // 
            Regroupement2.Key = "Regroupement";
            Regroupement2.Name = "Regroupement2";
            // 
            // DetailEvenement2
            // 
            DetailEvenement2.Key = "DetailEvenement";
            DetailEvenement2.Name = "DetailEvenement2";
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
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            uicbBarreOutilsEvenements});
            this.TopRebar1.CommandManager = this.uicControleur;
            this.TopRebar1.Controls.Add(uicbBarreOutilsEvenements);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(555, 41);
            this.TopRebar1.TabIndex = 0;
            // 
            // jgexEvenements
            // 
            this.jgexEvenements.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.jgexEvenements.AlternatingColors = true;
            this.jgexEvenements.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.jgexEvenements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.jgexEvenements.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Déplace" +
    "z une colonne ici pour regrouper sur cette information.</GroupByBoxInfo></Localiz" +
    "ableData>";
            this.uicControleur.SetContextMenu(this.jgexEvenements, MenuContextuel);
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.jgexEvenements.DesignTimeLayout = gridEXLayout1;
            this.jgexEvenements.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.jgexEvenements.ExternalImageList = this.imgEvenements;
            this.jgexEvenements.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.jgexEvenements.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.jgexEvenements.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.jgexEvenements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.jgexEvenements.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.jgexEvenements.Location = new System.Drawing.Point(6, 6);
            this.jgexEvenements.Name = "jgexEvenements";
            this.jgexEvenements.Size = new System.Drawing.Size(543, 299);
            this.jgexEvenements.TabIndex = 2;
            this.jgexEvenements.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.jgexEvenements_RowDoubleClick);
            this.jgexEvenements.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.jgexEvenements_LoadingRow);
            this.jgexEvenements.SelectionChanged += new System.EventHandler(this.jgexEvenements_SelectionChanged);
            // 
            // imgEvenements
            // 
            this.imgEvenements.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgEvenements.ImageStream")));
            this.imgEvenements.TransparentColor = System.Drawing.Color.Transparent;
            this.imgEvenements.Images.SetKeyName(0, "documentinfo16.png");
            this.imgEvenements.Images.SetKeyName(1, "cancel16.png");
            this.imgEvenements.Images.SetKeyName(2, "alert16.png");
            // 
            // Regroupement1
            // 
            Regroupement1.Key = "Regroupement";
            Regroupement1.Name = "Regroupement1";
            // 
            // Filtrer1
            // 
            Filtrer1.Key = "Filtrer";
            Filtrer1.Name = "Filtrer1";
            // 
            // Supprimerfiltre1
            // 
            Supprimerfiltre1.Key = "SupprimerFiltre";
            Supprimerfiltre1.Name = "Supprimerfiltre1";
            // 
            // DetailEvenement1
            // 
            DetailEvenement1.Key = "DetailEvenement";
            DetailEvenement1.Name = "DetailEvenement1";
            DetailEvenement1.Text = "Détail de l\'événement";
            DetailEvenement1.ToolTipText = "Consulter le détail de l\'événement";
            // 
            // elg
            // 
            this.elg.Log = "Application";
            this.elg.SynchronizingObject = this;
            // 
            // pnlFond
            // 
            this.pnlFond.Controls.Add(this.jgexEvenements);
            this.pnlFond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFond.Location = new System.Drawing.Point(0, 41);
            this.pnlFond.Name = "pnlFond";
            this.pnlFond.Size = new System.Drawing.Size(555, 311);
            this.pnlFond.TabIndex = 1;
            // 
            // JournauxEvenements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 352);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFond);
            this.Controls.Add(this.TopRebar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JournauxEvenements";
            this.ShowIcon = false;
            this.Text = "Journaux d\'événements";
            this.Activated += new System.EventHandler(this.JournauxEvenements_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournauxEvenements_FormClosing);
            this.Load += new System.EventHandler(this.JournauxEvenements_Load);
            ((System.ComponentModel.ISupportInitialize)(uicbBarreOutilsEvenements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uicControleur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MenuContextuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jgexEvenements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elg)).EndInit();
            this.pnlFond.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
