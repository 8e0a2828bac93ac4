/*
 * Lets the user search the domain's user accounts by a text fragment and pick one. The constructor
 * fills the read-only location box from the current user's distinguished name. Pressing Enter in
 * the criteria box runs a domain search and refills the data set that the grid is bound to. OK
 * closes only when a grid row is selected, and the public properties then read that row's columns.
 * The window and grid layouts are restored on Load and saved on FormClosing through
 * ContexteUtilisateur, keyed by the form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALRITRA.IU;
using CALRITRA.Belraren.Partagees;

namespace CALRITRA.Belraren.TAI
{
  public class ActiveDirectoryUserSearcher : Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TextBox txtLocation;
    private System.Windows.Forms.TextBox txtCriteria;
    private DataSet dtsUsers;
    private DataTable dataTable1;
    private Janus.Windows.GridEX.GridEX jgexUsers;
    private DataColumn dtcName;

    // Construire ----------------------------------------------------------------

    public ActiveDirectoryUserSearcher()
    {
      InitializeComponent();

      try
      {
        // Only the "DC=" components are kept: "CN=A,OU=B,DC=x,DC=y" becomes "DC=x, DC=y". Any
        // exception, for instance when the current principal cannot be read, is swallowed and
        // leaves the box empty or partly filled.
        foreach (string dc in UserPrincipal.Current.DistinguishedName.Split(new char[] { ',' }))
        {
          if (dc.Contains("DC="))
          {
            // The separator is added only once the box already holds a component.
            txtLocation.Text += (txtLocation.Text == "" ? "" : ", ") + dc;
          }
        }
      }
      catch
      {
      }
    }

    // Evènements ----------------------------------------------------------------

    private void ActiveDirectoryUserSearcher_Load(object sender, EventArgs e)
    {
      // Name is set to "ActiveDirectoryUserSearcher" in InitializeComponent, so this key matches
      // the one used when saving in FormClosing.
      ContexteUtilisateur contexte = new ContexteUtilisateur(Name);
      contexte.Restaurer(this);
      contexte.Restaurer(jgexUsers, true);
    }

    private void ActiveDirectoryUserSearcher_FormClosing(object sender, FormClosingEventArgs e)
    {
      ContexteUtilisateur contexte = new ContexteUtilisateur(Name);
      contexte.Sauver(this);
      contexte.Sauver(jgexUsers, true);
    }

    private void txtCriteria_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r'/*ENTREE*/)
      {
        try
        {
          dtsUsers.Tables[0].Clear();

          // The context, the searcher and the results are released after each search.
          using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
          using (PrincipalSearcher searcher = new PrincipalSearcher())
          {
            // A UserPrincipal with no properties set matches every user object, so all users are
            // fetched and the narrowing is done below on the client.
            searcher.QueryFilter = new UserPrincipal(context);

            using (PrincipalSearchResult<Principal> results = searcher.FindAll())
            {
              // Case-insensitive substring match on the account name or display name; prefixing ""
              // turns a null property into an empty string, and empty criteria match every user.
              foreach (Principal user in results.Where(u =>
                ("" + u.SamAccountName).ToUpper().Contains(txtCriteria.Text.ToUpper()) ||
                ("" + u.DisplayName).ToUpper().Contains(txtCriteria.Text.ToUpper())))
              {
                // Values go in by position: DisplayName, SamAccountName, then the user principal
                // name into the column named "Name", which the properties read back by index.
                dtsUsers.Tables[0].Rows.Add(new object[]
                {
                  user.DisplayName,
                  user.SamAccountName,
                  user.UserPrincipalName
                });
              }
            }
          }

          // Only a successful search marks the Enter key as handled.
          e.Handled = true;
        }
        catch (Exception exception)
        {
          // A failed search shows its error over the emptied list.
          MessageErreur.Afficher(exception);
        }
      }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Row is negative when nothing is selected; the dialog then stays open and beeps.
      if (jgexUsers.Row >= 0)
      {
        DialogResult = DialogResult.OK;
      }
      else
      {
        Console.Beep();
      }
    }

    public string DisplayName
    {
      get
      {
        return (jgexUsers.Row >= 0) ? Convert.ToString(jgexUsers.GetRow().Cells[0].Value) : "";
      }
    }

    public string WindowsAccount
    {
      get
      {
        return (jgexUsers.Row >= 0) ? Convert.ToString(jgexUsers.GetRow().Cells[1].Value) : "";
      }
    }

    public string UserPrincipalName
    {
      get
      {
        // Unlike the two properties above, this reads the third column from the bound DataRowView
        // rather than from a grid cell.
        return (jgexUsers.Row >= 0) ? ((DataRowView)jgexUsers.GetRow().DataRow).Row[2].ToString() : "";
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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

    #region Code generated by the Windows Form Designer

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.Label lblLocation;
      System.Windows.Forms.Label lblCriteria;
      System.Data.DataColumn dtcDisplayName;
      System.Data.DataColumn dtcSamAccountName;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveDirectoryUserSearcher));
      Janus.Windows.GridEX.GridEXLayout jgexUsers_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.txtLocation = new System.Windows.Forms.TextBox();
      this.txtCriteria = new System.Windows.Forms.TextBox();
      this.dtsUsers = new System.Data.DataSet();
      this.dataTable1 = new System.Data.DataTable();
      dtcDisplayName = new System.Data.DataColumn();
      dtcSamAccountName = new System.Data.DataColumn();
      this.dtcName = new System.Data.DataColumn();
      this.jgexUsers = new Janus.Windows.GridEX.GridEX();
      lblLocation = new System.Windows.Forms.Label();
      lblCriteria = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dtsUsers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.jgexUsers)).BeginInit();
      this.SuspendLayout();
      // lblLocation
      // 
      lblLocation.AutoSize = true;
      lblLocation.Location = new System.Drawing.Point(12, 15);
      lblLocation.Name = "label1";
      lblLocation.Size = new System.Drawing.Size(77, 13);
      lblLocation.TabIndex = 5;
      lblLocation.Text = "Emplacement :";
      // 
      // lblCriteria
      // 
      lblCriteria.AutoSize = true;
      lblCriteria.Location = new System.Drawing.Point(12, 41);
      lblCriteria.Name = "label2";
      lblCriteria.Size = new System.Drawing.Size(48, 13);
      lblCriteria.TabIndex = 0;
      lblCriteria.Text = "Critères :";
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnOk.Location = new System.Drawing.Point(218, 260);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(74, 24);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "Valider";
      this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnCancel.Location = new System.Drawing.Point(298, 260);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(74, 24);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Annuler";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // txtLocation
      // 
      this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLocation.Location = new System.Drawing.Point(95, 12);
      this.txtLocation.Name = "txtLocation";
      this.txtLocation.ReadOnly = true;
      this.txtLocation.Size = new System.Drawing.Size(277, 20);
      this.txtLocation.TabIndex = 6;
      this.txtLocation.TabStop = false;
      // 
      // txtCriteria
      // 
      this.txtCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCriteria.Location = new System.Drawing.Point(95, 38);
      this.txtCriteria.Name = "txtCriteria";
      this.txtCriteria.Size = new System.Drawing.Size(277, 20);
      this.txtCriteria.TabIndex = 1;
      this.txtCriteria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriteria_KeyPress);
      // 
      // dtsUsers
      // 
      this.dtsUsers.DataSetName = "Users";
      this.dtsUsers.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
      // 
      // dataTable1
      // 
      this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            dtcDisplayName,
            dtcSamAccountName,
            this.dtcName});
      this.dataTable1.TableName = "users";
      // 
      // dtcDisplayName
      // 
      dtcDisplayName.ColumnName = "DisplayName";
      // 
      // dtcSamAccountName
      // 
      dtcSamAccountName.ColumnName = "SamAccountName";
      // 
      // jgexUsers
      // 
      this.jgexUsers.AllowColumnDrag = false;
      this.jgexUsers.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.jgexUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.jgexUsers.DataMember = "users";
      this.jgexUsers.DataSource = this.dtsUsers;
      jgexUsers_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.jgexUsers.DesignTimeLayout = jgexUsers_DesignTimeLayout;
      this.jgexUsers.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.jgexUsers.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.jgexUsers.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.jgexUsers.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
      this.jgexUsers.GroupByBoxVisible = false;
      this.jgexUsers.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
      this.jgexUsers.Location = new System.Drawing.Point(12, 64);
      this.jgexUsers.Name = "jgexUsers";
      this.jgexUsers.Size = new System.Drawing.Size(360, 190);
      this.jgexUsers.TabIndex = 2;
      // 
      // dtcName
      // 
      this.dtcName.ColumnName = "Name";
      // 
      // ActiveDirectoryUserSearcher
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(384, 296);
      this.ControlBox = false;
      this.Controls.Add(this.jgexUsers);
      this.Controls.Add(this.txtCriteria);
      this.Controls.Add(lblCriteria);
      this.Controls.Add(this.txtLocation);
      this.Controls.Add(lblLocation);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "ActiveDirectoryUserSearcher";
      this.Text = "Sélection d\'un utilisateur";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActiveDirectoryUserSearcher_FormClosing);
      this.Load += new System.EventHandler(this.ActiveDirectoryUserSearcher_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dtsUsers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.jgexUsers)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
