/*
 * A dialog that asks for the name under which a print job is kept as a model. On load it lists the
 * .inf files of the models folder in a grid, and a selected row shows its first page in the
 * preview and puts its name in the box. Validation only closes the dialog with OK when the trimmed
 * name is non-empty and has no dot. Window, grid, zoom and splitter settings are read back on load
 * and stored on closing under the form's name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.IO;
using CALRITRA.IU;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.UserControls;

namespace CALRITRA.Belraren.TAI
{
  public class NomModele : System.Windows.Forms.Form
  {
    #region Variables et propriétés
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txtNom;
    private System.Windows.Forms.Label lblNom;
    private System.Windows.Forms.Button btnValider;
    private System.Windows.Forms.Button btnAnnuler;
    private System.Windows.Forms.SplitContainer splcSelectionTravailModele;
    private GridEX jgexTravauxModeles;
    private UCPreviewPrintingJob ppjSelectionTravailModele;
    private System.Data.DataSet dtsTravauxModeles;
    /// <summary>
    /// Set by the caller before showing the dialog, and read back after OK, once btnValider_Click
    /// has trimmed it.
    /// </summary>
    public string Nom
    {
      get { return txtNom.Text; }
      set { txtNom.Text = value; }
    }
    #endregion

    #region Constructeur
    public NomModele()
    {
      InitializeComponent();
      Text = Application.ProductName;
    }
    #endregion

    #region Evènements de la fenêtre
    private void NomModele_Load(object sender, System.EventArgs e)
    {
      ContexteUtilisateur vContexte = new ContexteUtilisateur(Name);
      vContexte.Restaurer(this);
      vContexte.Restaurer(jgexTravauxModeles, true);
      int vValeurEntiere = 0;
      // A stored value that doesn't parse as an integer leaves the designer's value in place: zoom
      // 4, splitter 308.
      if (int.TryParse(vContexte.Restaurer(ppjSelectionTravailModele.Name + "Zoom", false), out vValeurEntiere))
        ppjSelectionTravailModele.Zoom = vValeurEntiere;
      if (int.TryParse(vContexte.Restaurer(splcSelectionTravailModele.Name, false), out vValeurEntiere))
        splcSelectionTravailModele.SplitterDistance = vValeurEntiere;
      // Selecting a row copies its name into the box, so the name given by the caller (empty
      // for a new model) is put back after the listing.
      string vNom = txtNom.Text;
      listerDossierModeles();
      txtNom.Text = vNom;
    }
    private void NomModele_FormClosing(object sender, FormClosingEventArgs e)
    {
      ContexteUtilisateur vContexte = new ContexteUtilisateur(Name);
      vContexte.Sauver(this);
      vContexte.Sauver(jgexTravauxModeles, true);
      // Stored under the same keys that NomModele_Load reads: the splitter's name, and the
      // preview's name plus "Zoom".
      vContexte.Sauver(splcSelectionTravailModele.SplitterDistance.ToString(), splcSelectionTravailModele.Name, false);
      vContexte.Sauver(ppjSelectionTravailModele.Zoom.ToString(), ppjSelectionTravailModele.Name + "Zoom", false);
      ppjSelectionTravailModele.Free();
    }
    #endregion

    #region Outils
    private void listerDossierModeles()
    {
      Cursor = Cursors.WaitCursor;
      try
      {
        dtsTravauxModeles.Clear();
        foreach (FileInfo vFichierInf in new DirectoryInfo(Moteur.DossierModeles).GetFiles("*.inf", SearchOption.TopDirectoryOnly))
        {
          // The name is the text before the first dot, so "Facture.inf" gives "Facture" and
          // "a.b.inf" gives "a".
          string vNom = vFichierInf.Name.Split('.')[0];
          // The job is opened only to read its document name for the second column, then disposed.
          // An exception ends the listing, and rows already added stay.
          TravailImpression vTravailModele = new TravailImpression(Moteur.DossierModeles, vNom);
          dtsTravauxModeles.Tables[0].Rows.Add(new object[]{
            vNom, vTravailModele.Nom, vFichierInf.CreationTime});
          vTravailModele.Dispose();
        }
        jgexTravauxModeles.MoveFirst();
      }
      catch (System.Exception pExc) { MessageErreur.Afficher(pExc); }
      // This runs outside the try, so the cursor is also reset after an error.
      Cursor = Cursors.Default;
    }
    private void jgexTravauxModeles_SelectionChanged(object sender, EventArgs e)
    {
      // A negative Row means no current row, for example when the folder holds no models.
      if (jgexTravauxModeles.Row >= 0)
      {
        ppjSelectionTravailModele.ShowFirstPage(Moteur.DossierModeles, jgexTravauxModeles.GetRow().Cells[0].Value as string);
        txtNom.Text = jgexTravauxModeles.GetRow().Cells[0].Value as string;
      }
    }
    #endregion

    #region Evènements des boutons
    private void btnValider_Click(object sender, System.EventArgs e)
    {
      txtNom.Text = txtNom.Text.Trim();
      if (txtNom.Text == "")
      {
        MessageBox.Show("Le nom doit être défini.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // A job's files share the text before the first dot, so a model's name holds none.
      if (txtNom.Text.Contains("."))
      {
        MessageBox.Show("Le nom ne doit pas contenir de point.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // Only this assignment closes the dialog with OK; the early returns keep it open.
      DialogResult = DialogResult.OK;
    }
    #endregion

    #region Code généré par le Concepteur Windows Form
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// The table's columns nom, nomDocument and dateHeure are in the order of the values that
    /// listerDossierModeles adds. Annuler closes the dialog with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NomModele));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      this.txtNom = new System.Windows.Forms.TextBox();
      this.lblNom = new System.Windows.Forms.Label();
      this.btnValider = new System.Windows.Forms.Button();
      this.btnAnnuler = new System.Windows.Forms.Button();
      this.splcSelectionTravailModele = new System.Windows.Forms.SplitContainer();
      this.jgexTravauxModeles = new Janus.Windows.GridEX.GridEX();
      this.dtsTravauxModeles = new System.Data.DataSet();
      this.ppjSelectionTravailModele = new CALRITRA.Belraren.TAI.UserControls.UCPreviewPrintingJob();
      System.Data.DataTable travauxModeles = new System.Data.DataTable();
      System.Data.DataColumn colNom = new System.Data.DataColumn();
      System.Data.DataColumn colNomDocument = new System.Data.DataColumn();
      System.Data.DataColumn colDateHeure = new System.Data.DataColumn();
      ((System.ComponentModel.ISupportInitialize)(travauxModeles)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splcSelectionTravailModele)).BeginInit();
      this.splcSelectionTravailModele.Panel1.SuspendLayout();
      this.splcSelectionTravailModele.Panel2.SuspendLayout();
      this.splcSelectionTravailModele.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.jgexTravauxModeles)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtsTravauxModeles)).BeginInit();
      this.SuspendLayout();
      // 
      // txtNom
      // 
      this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtNom.Location = new System.Drawing.Point(12, 25);
      this.txtNom.Name = "txtNom";
      this.txtNom.Size = new System.Drawing.Size(508, 20);
      this.txtNom.TabIndex = 1;
      // 
      // lblNom
      // 
      this.lblNom.AutoSize = true;
      this.lblNom.Location = new System.Drawing.Point(12, 9);
      this.lblNom.Name = "lblNom";
      this.lblNom.Size = new System.Drawing.Size(412, 13);
      this.lblNom.TabIndex = 0;
      this.lblNom.Text = "Définissez le nom sous lequel le travail d\'impression doit être préservé comme mo" +
          "dèle :";
      // 
      // btnValider
      // 
      this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
      this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnValider.Location = new System.Drawing.Point(378, 378);
      this.btnValider.Name = "btnValider";
      this.btnValider.Size = new System.Drawing.Size(68, 24);
      this.btnValider.TabIndex = 3;
      this.btnValider.Text = "Valider";
      this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnValider.UseVisualStyleBackColor = true;
      this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
      // 
      // btnAnnuler
      // 
      this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
      this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnAnnuler.Location = new System.Drawing.Point(453, 378);
      this.btnAnnuler.Name = "btnAnnuler";
      this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
      this.btnAnnuler.TabIndex = 4;
      this.btnAnnuler.Text = "Annuler";
      this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnnuler.UseVisualStyleBackColor = true;
      // 
      // splcSelectionTravailModele
      // 
      this.splcSelectionTravailModele.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.splcSelectionTravailModele.Location = new System.Drawing.Point(12, 51);
      this.splcSelectionTravailModele.Name = "splcSelectionTravailModele";
      // 
      // splcSelectionTravailModele.Panel1
      // 
      this.splcSelectionTravailModele.Panel1.Controls.Add(this.jgexTravauxModeles);
      // 
      // splcSelectionTravailModele.Panel2
      // 
      this.splcSelectionTravailModele.Panel2.Controls.Add(this.ppjSelectionTravailModele);
      this.splcSelectionTravailModele.Size = new System.Drawing.Size(508, 321);
      this.splcSelectionTravailModele.SplitterDistance = 308;
      this.splcSelectionTravailModele.TabIndex = 4;
      // 
      // jgexTravauxModeles
      // 
      this.jgexTravauxModeles.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.jgexTravauxModeles.DataMember = "travauxModeles";
      this.jgexTravauxModeles.DataSource = this.dtsTravauxModeles;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.jgexTravauxModeles.DesignTimeLayout = gridEXLayout1;
      this.jgexTravauxModeles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.jgexTravauxModeles.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.jgexTravauxModeles.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.jgexTravauxModeles.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.jgexTravauxModeles.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
      this.jgexTravauxModeles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.jgexTravauxModeles.GroupByBoxVisible = false;
      this.jgexTravauxModeles.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
      this.jgexTravauxModeles.Location = new System.Drawing.Point(0, 0);
      this.jgexTravauxModeles.Name = "jgexTravauxModeles";
      this.jgexTravauxModeles.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      this.jgexTravauxModeles.Size = new System.Drawing.Size(308, 321);
      this.jgexTravauxModeles.TabIndex = 0;
      this.jgexTravauxModeles.SelectionChanged += new System.EventHandler(this.jgexTravauxModeles_SelectionChanged);
      // 
      // dtsTravauxModeles
      // 
      this.dtsTravauxModeles.DataSetName = "TravauxModeles";
      this.dtsTravauxModeles.Tables.AddRange(new System.Data.DataTable[] {
            travauxModeles});
      // 
      // ppjSelectionTravailModele
      // 
      this.ppjSelectionTravailModele.AutoScroll = true;
      this.ppjSelectionTravailModele.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.ppjSelectionTravailModele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ppjSelectionTravailModele.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ppjSelectionTravailModele.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ppjSelectionTravailModele.Location = new System.Drawing.Point(0, 0);
      this.ppjSelectionTravailModele.Name = "ppjSelectionTravailModele";
      this.ppjSelectionTravailModele.Size = new System.Drawing.Size(196, 321);
      this.ppjSelectionTravailModele.TabIndex = 0;
      this.ppjSelectionTravailModele.Zoom = 4;
      // 
      // travauxModeles
      // 
      travauxModeles.Columns.AddRange(new System.Data.DataColumn[] {
            colNom,
            colNomDocument,
            colDateHeure});
      travauxModeles.TableName = "travauxModeles";
      // 
      // colNom
      // 
      colNom.Caption = "Nom";
      colNom.ColumnName = "nom";
      // 
      // colNomDocument
      // 
      colNomDocument.Caption = "Nom du document";
      colNomDocument.ColumnName = "nomDocument";
      // 
      // colDateHeure
      // 
      colDateHeure.Caption = "Date/Heure";
      colDateHeure.ColumnName = "dateHeure";
      colDateHeure.DataType = typeof(System.DateTime);
      // 
      // NomModele
      // 
      this.AcceptButton = this.btnValider;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnnuler;
      this.ClientSize = new System.Drawing.Size(532, 414);
      this.ControlBox = false;
      this.Controls.Add(this.splcSelectionTravailModele);
      this.Controls.Add(this.txtNom);
      this.Controls.Add(this.lblNom);
      this.Controls.Add(this.btnValider);
      this.Controls.Add(this.btnAnnuler);
      this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
      this.Name = "NomModele";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "...";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NomModele_FormClosing);
      this.Load += new System.EventHandler(this.NomModele_Load);
      ((System.ComponentModel.ISupportInitialize)(travauxModeles)).EndInit();
      this.splcSelectionTravailModele.Panel1.ResumeLayout(false);
      this.splcSelectionTravailModele.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splcSelectionTravailModele)).EndInit();
      this.splcSelectionTravailModele.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.jgexTravauxModeles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtsTravauxModeles)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
