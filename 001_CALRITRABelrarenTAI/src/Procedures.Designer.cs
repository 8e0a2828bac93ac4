namespace CALRITRA.Belraren.TAI
{
	partial class Procedures
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Data.DataTable tbProcedures = new System.Data.DataTable();
			System.Data.DataColumn clNom = new System.Data.DataColumn();
			System.Data.DataColumn clDescription = new System.Data.DataColumn();
			System.Data.DataColumn clActive = new System.Data.DataColumn();
			Janus.Windows.UI.CommandBars.UICommand cmdCreer = new Janus.Windows.UI.CommandBars.UICommand("Creer");
			Janus.Windows.UI.CommandBars.UICommand cmdModifier = new Janus.Windows.UI.CommandBars.UICommand("Modifier");
			Janus.Windows.UI.CommandBars.UICommand cmdCopier = new Janus.Windows.UI.CommandBars.UICommand("Copier");
			Janus.Windows.UI.CommandBars.UICommand cmdSupprimer = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
			Janus.Windows.UI.CommandBars.UICommand cmdManageConstants = new Janus.Windows.UI.CommandBars.UICommand("ManageConstants");
			Janus.Windows.UI.CommandBars.UICommand cmdActualiser = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
			Janus.Windows.UI.CommandBars.UICommand cmdCreer1 = new Janus.Windows.UI.CommandBars.UICommand("Creer");
			Janus.Windows.UI.CommandBars.UICommand cmdModifier1 = new Janus.Windows.UI.CommandBars.UICommand("Modifier");
			Janus.Windows.UI.CommandBars.UICommand cmdCopier1 = new Janus.Windows.UI.CommandBars.UICommand("Copier");
			Janus.Windows.UI.CommandBars.UICommand cmdSupprimer1 = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
			Janus.Windows.UI.CommandBars.UICommand cmdActive1 = new Janus.Windows.UI.CommandBars.UICommand("Active");
			Janus.Windows.UI.CommandBars.UICommand cmdSeparator = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			Janus.Windows.UI.CommandBars.UICommand cmdManageConstants1 = new Janus.Windows.UI.CommandBars.UICommand("ManageConstants");
			Janus.Windows.UI.CommandBars.UICommand cmdSeparator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			Janus.Windows.UI.CommandBars.UICommand cmdActualiser1 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
			Janus.Windows.UI.CommandBars.UICommandBar uicbBarreOutilsProcedures = new Janus.Windows.UI.CommandBars.UICommandBar();
			Janus.Windows.UI.CommandBars.UIContextMenu MenuContextuel = new Janus.Windows.UI.CommandBars.UIContextMenu();
			Janus.Windows.UI.CommandBars.UICommand Creer2 = new Janus.Windows.UI.CommandBars.UICommand("Creer");
			Janus.Windows.UI.CommandBars.UICommand Modifier2 = new Janus.Windows.UI.CommandBars.UICommand("Modifier");
			Janus.Windows.UI.CommandBars.UICommand Copier2 = new Janus.Windows.UI.CommandBars.UICommand("Copier");
			Janus.Windows.UI.CommandBars.UICommand Supprimer2 = new Janus.Windows.UI.CommandBars.UICommand("Supprimer");
			Janus.Windows.UI.CommandBars.UICommand Active2 = new Janus.Windows.UI.CommandBars.UICommand("Active");
			Janus.Windows.UI.CommandBars.UICommand Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			Janus.Windows.UI.CommandBars.UICommand Actualiser2 = new Janus.Windows.UI.CommandBars.UICommand("Actualiser");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Procedures));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.uicControleur = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.cmdActive = new Janus.Windows.UI.CommandBars.UICommand("Active");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.jgexProcedures = new Janus.Windows.GridEX.GridEX();
			this.dtsProcedures = new System.Data.DataSet();
			this.pnlFond = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(tbProcedures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(uicbBarreOutilsProcedures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uicControleur)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(MenuContextuel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.jgexProcedures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsProcedures)).BeginInit();
			this.pnlFond.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbProcedures
			// 
			tbProcedures.Columns.AddRange(new System.Data.DataColumn[] {
			clNom,
			clDescription,
			clActive});
			tbProcedures.TableName = "procedures";
			// 
			// clNom
			// 
			clNom.Caption = "Nom";
			clNom.ColumnName = "nom";
			// 
			// clDescription
			// 
			clDescription.Caption = "Description";
			clDescription.ColumnName = "description";
			// 
			// clActive
			// 
			clActive.Caption = "Active";
			clActive.ColumnName = "active";
			clActive.DataType = typeof(bool);
			// 
			// cmdActive
			// 
			cmdActive.CommandType = Janus.Windows.UI.CommandBars.CommandType.Checkbox;
			cmdActive.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			cmdActive.Image = ((System.Drawing.Image)(resources.GetObject("cmdActive.Image")));
			cmdActive.Key = "Active";
			cmdActive.Name = "cmdActive";
			cmdActive.Text = "Activer/Désactiver les procédures sélectionnées";
			// 
			// cmdCreer
			// 
			cmdCreer.Image = ((System.Drawing.Image)(resources.GetObject("cmdCreer.Image")));
			cmdCreer.Key = "Creer";
			cmdCreer.Name = "cmdCreer";
			cmdCreer.Text = "Créer une nouvelle procédure";
			// 
			// cmdModifier
			// 
			cmdModifier.Image = ((System.Drawing.Image)(resources.GetObject("cmdModifier.Image")));
			cmdModifier.Key = "Modifier";
			cmdModifier.Name = "cmdModifier";
			cmdModifier.Text = "Modifier la procédure sélectionnée";
			// 
			// cmdCopier
			// 
			cmdCopier.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopier.Image")));
			cmdCopier.Key = "Copier";
			cmdCopier.Name = "cmdCopier";
			cmdCopier.Text = "Copier la procédure sélectionnée";
			// 
			// cmdSupprimer
			// 
			cmdSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("cmdSupprimer.Image")));
			cmdSupprimer.Key = "Supprimer";
			cmdSupprimer.Name = "cmdSupprimer";
			cmdSupprimer.Text = "Supprimer les procédures sélectionnées";
			// 
			// cmdManageConstants
			// 
			cmdManageConstants.Image = ((System.Drawing.Image)(resources.GetObject("cmdManageConstants.Image")));
			cmdManageConstants.Key = "ManageConstants";
			cmdManageConstants.Name = "cmdManageConstants";
			cmdManageConstants.Text = "Gérer les constantes";
			// 
			// cmdActualiser
			// 
			cmdActualiser.Image = ((System.Drawing.Image)(resources.GetObject("cmdActualiser.Image")));
			cmdActualiser.Key = "Actualiser";
			cmdActualiser.Name = "cmdActualiser";
			cmdActualiser.Text = "Recharger la liste des procédures";
			// 
			// cmdCreer1
			// 
			cmdCreer1.Key = "Creer";
			cmdCreer1.Name = "Creer1";
			cmdCreer1.Text = "Créer";
			cmdCreer1.ToolTipText = "Créer une nouvelle procédure";
			// 
			// cmdModifier1
			// 
			cmdModifier1.Key = "Modifier";
			cmdModifier1.Name = "Modifier1";
			cmdModifier1.Text = "Modifier";
			cmdModifier1.ToolTipText = "Modifier la procédure sélectionnée";
			// 
			// cmdCopier1
			// 
			cmdCopier1.Key = "Copier";
			cmdCopier1.Name = "Copier1";
			cmdCopier1.Text = "Copier";
			cmdCopier1.ToolTipText = "Copier la procédure sélectionnée";
			// 
			// cmdSupprimer1
			// 
			cmdSupprimer1.Key = "Supprimer";
			cmdSupprimer1.Name = "Supprimer1";
			cmdSupprimer1.Text = "Supprimer";
			cmdSupprimer1.ToolTipText = "Supprimer les procédures sélectionnées";
			// 
			// cmdActive1
			// 
			cmdActive1.Key = "Active";
			cmdActive1.Name = "Active1";
			cmdActive1.Text = "Active";
			cmdActive1.ToolTipText = "Activer/Désactiver les procédures sélectionnées";
			// 
			// cmdSeparator
			// 
			cmdSeparator.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			cmdSeparator.Key = "Separator";
			cmdSeparator.Name = "Separator3";
			// 
			// cmdManageConstants1
			// 
			cmdManageConstants1.Key = "ManageConstants";
			cmdManageConstants1.Name = "ManageConstants1";
			cmdManageConstants1.Text = "Constantes";
			cmdManageConstants1.ToolTipText = "Gérer les constantes";
			// 
			// cmdSeparator1
			// 
			cmdSeparator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			cmdSeparator1.Key = "Separator";
			cmdSeparator1.Name = "Separator1";
			// 
			// cmdActualiser1
			// 
			cmdActualiser1.Key = "Actualiser";
			cmdActualiser1.Name = "Actualiser1";
			cmdActualiser1.Text = "Actualiser";
			cmdActualiser1.ToolTipText = "Recharger la liste des procédures";
			// 
			// uicbBarreOutilsProcedures
			// 
			uicbBarreOutilsProcedures.CommandManager = this.uicControleur;
			uicbBarreOutilsProcedures.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
			cmdCreer1,
			cmdModifier1,
			cmdCopier1,
			cmdSupprimer1,
			cmdActive1,
			cmdSeparator,
			cmdManageConstants1,
			cmdSeparator1,
			cmdActualiser1});
			uicbBarreOutilsProcedures.Key = "BarreOutilsProcedures";
			uicbBarreOutilsProcedures.Location = new System.Drawing.Point(0, 0);
			uicbBarreOutilsProcedures.MergeRowOrder = 2;
			uicbBarreOutilsProcedures.Name = "uicbBarreOutilsProcedures";
			uicbBarreOutilsProcedures.RowIndex = 0;
			uicbBarreOutilsProcedures.Size = new System.Drawing.Size(357, 41);
			uicbBarreOutilsProcedures.TabIndex = 0;
			uicbBarreOutilsProcedures.Text = "BarreOutilsProcedures";
			uicbBarreOutilsProcedures.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Right;
			// 
			// uicControleur
			// 
			this.uicControleur.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
			this.uicControleur.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
			this.uicControleur.BottomRebar = this.BottomRebar1;
			this.uicControleur.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
			uicbBarreOutilsProcedures});
			this.uicControleur.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
			cmdCreer,
			cmdModifier,
			cmdSupprimer,
			cmdActualiser,
			this.cmdActive,
			cmdCopier,
			cmdManageConstants});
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
			// MenuContextuel
			// 
			MenuContextuel.CommandManager = this.uicControleur;
			MenuContextuel.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
			Creer2,
			Modifier2,
			Copier2,
			Supprimer2,
			Active2,
			Separator2,
			Actualiser2});
			MenuContextuel.Key = "MenuContextuel";
			// 
			// Creer2
			// 
			Creer2.Key = "Creer";
			Creer2.Name = "Creer2";
			// 
			// Modifier2
			// 
			Modifier2.Key = "Modifier";
			Modifier2.Name = "Modifier2";
			// 
			// Copier2
			// 
			Copier2.Key = "Copier";
			Copier2.Name = "Copier2";
			// 
			// Supprimer2
			// 
			Supprimer2.Key = "Supprimer";
			Supprimer2.Name = "Supprimer2";
			// 
			// Active2
			// 
			Active2.Key = "Active";
			Active2.Name = "Active2";
			// 
			// Separator2
			// 
			Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			Separator2.Key = "Separator";
			Separator2.Name = "Separator2";
			// 
			// Actualiser2
			// 
			Actualiser2.Key = "Actualiser";
			Actualiser2.Name = "Actualiser2";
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
			uicbBarreOutilsProcedures});
			this.TopRebar1.CommandManager = this.uicControleur;
			this.TopRebar1.Controls.Add(uicbBarreOutilsProcedures);
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(493, 41);
			this.TopRebar1.TabIndex = 0;
			// 
			// jgexProcedures
			// 
			this.jgexProcedures.AlternatingColors = true;
			this.jgexProcedures.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
			this.jgexProcedures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.uicControleur.SetContextMenu(this.jgexProcedures, MenuContextuel);
			this.jgexProcedures.DataMember = "procedures";
			this.jgexProcedures.DataSource = this.dtsProcedures;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.jgexProcedures.DesignTimeLayout = gridEXLayout1;
			this.jgexProcedures.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.jgexProcedures.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.jgexProcedures.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.jgexProcedures.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.jgexProcedures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.jgexProcedures.GroupByBoxVisible = false;
			this.jgexProcedures.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.jgexProcedures.Location = new System.Drawing.Point(6, 6);
			this.jgexProcedures.Name = "jgexProcedures";
			this.jgexProcedures.PreviewRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.jgexProcedures.PreviewRowFormatStyle.ForeColor = System.Drawing.SystemColors.InfoText;
			this.jgexProcedures.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.jgexProcedures.Size = new System.Drawing.Size(481, 213);
			this.jgexProcedures.TabIndex = 0;
			this.jgexProcedures.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.jgexProcedures_CellValueChanged);
			this.jgexProcedures.SelectionChanged += new System.EventHandler(this.jgexProcedures_SelectionChanged);
			this.jgexProcedures.DoubleClick += new System.EventHandler(this.jgexProcedures_DoubleClick);
			// 
			// dtsProcedures
			// 
			this.dtsProcedures.DataSetName = "Procedures";
			this.dtsProcedures.Tables.AddRange(new System.Data.DataTable[] {
			tbProcedures});
			// 
			// pnlFond
			// 
			this.pnlFond.Controls.Add(this.jgexProcedures);
			this.pnlFond.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFond.Location = new System.Drawing.Point(0, 41);
			this.pnlFond.Name = "pnlFond";
			this.pnlFond.Size = new System.Drawing.Size(493, 225);
			this.pnlFond.TabIndex = 1;
			// 
			// Procedures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(493, 266);
			this.ControlBox = false;
			this.Controls.Add(this.pnlFond);
			this.Controls.Add(this.TopRebar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Procedures";
			this.ShowIcon = false;
			this.Text = "Procédures";
			this.Activated += new System.EventHandler(this.Procedures_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Procedures_FormClosing);
			this.Load += new System.EventHandler(this.Procedures_Load);
			((System.ComponentModel.ISupportInitialize)(tbProcedures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(uicbBarreOutilsProcedures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uicControleur)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(MenuContextuel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.jgexProcedures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtsProcedures)).EndInit();
			this.pnlFond.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Data.DataSet dtsProcedures;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UICommand cmdActive;
		private System.Windows.Forms.Panel pnlFond;
		private Janus.Windows.GridEX.GridEX jgexProcedures;
	    public Janus.Windows.UI.CommandBars.UICommandManager uicControleur;
	}
}
