/*
 * Read-only detail window filled entirely in the constructor: the header boxes get the type label,
 * date, source and procedure, and the tabs get the message and, when attached data exists, the job
 * properties, error text, variables and trace. Tabs without content are removed from tbcDetail
 * rather than hidden. texte keeps multiline text readable in text boxes, while ajouterLigne
 * flattens values onto one list row.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
  /// <summary>
  /// Fenêtre de détail d'un événement du journal : type, source, date, procédure et message ;
  /// avec ses données jointes (DataEventLog, null possible) le travail d'impression, les pages,
  /// l'erreur, les variables et la trace du document.
  /// </summary>
  public class EventDetails : System.Windows.Forms.Form
  {
    #region Contrôles

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblType;
    private System.Windows.Forms.TextBox txtType;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.TextBox txtDate;
    private System.Windows.Forms.Label lblSource;
    private System.Windows.Forms.TextBox txtSource;
    private System.Windows.Forms.Label lblProcedure;
    private System.Windows.Forms.TextBox txtProcedure;
    private System.Windows.Forms.TabControl tbcDetail;
    private System.Windows.Forms.TabPage tbpMessage;
    private System.Windows.Forms.TextBox txtMessage;
    private System.Windows.Forms.TabPage tbpTravail;
    private System.Windows.Forms.ListView lvwTravail;
    private System.Windows.Forms.TabPage tbpErreur;
    private System.Windows.Forms.TextBox txtExceptionMessage;
    private System.Windows.Forms.TextBox txtExceptionText;
    private System.Windows.Forms.TabPage tbpVariables;
    private System.Windows.Forms.ListView lvwVariables;
    private System.Windows.Forms.TabPage tbpTrace;
    private System.Windows.Forms.ListView lvwTrace;
    private System.Windows.Forms.Button btnFermer;

    #endregion
    #region Constructeur

    /// <summary>
    /// Affiche l'événement ; sans données jointes (data null) seul l'onglet du message reste.
    /// </summary>
    public EventDetails(EventLogEntryType type, string source, DateTime timeGenerated, string procedure, string message, DataEventLog data)
    {
      InitializeComponent();
      // Fermer is both AcceptButton and CancelButton, with DialogResult Cancel, so Enter or Escape
      // closes the window when it is shown with ShowDialog.
      this.ActiveControl = this.btnFermer;
      this.txtType.Text = libelleType(type);
      this.txtDate.Text = timeGenerated.ToString("G");
      this.txtSource.Text = source;
      this.txtProcedure.Text = procedure;
      this.txtMessage.Text = texte(message);
      if (data == null)
      {
        this.tbcDetail.TabPages.Remove(this.tbpTravail);
        this.tbcDetail.TabPages.Remove(this.tbpErreur);
        this.tbcDetail.TabPages.Remove(this.tbpVariables);
        this.tbcDetail.TabPages.Remove(this.tbpTrace);
        return;
      }
      // Travail d'impression et pages (0 : tout le travail)
      string pages = (data.PageFrom == 0 && data.PageTo == 0) ? "Tout le travail d'impression"
                                                               : "De la page " + data.PageFrom + " à la page " + data.PageTo;
      ajouterLigne(this.lvwTravail, "Nom", data.PrintJobName);
      // DateTime.MinValue marks an absent date and shows as an empty cell.
      ajouterLigne(this.lvwTravail, "Date/Heure", (data.PrintJobDateTime == DateTime.MinValue) ? "" : data.PrintJobDateTime.ToString("G"));
      ajouterLigne(this.lvwTravail, "Utilisateur", data.PrintJobUser);
      ajouterLigne(this.lvwTravail, "Signature", data.PrintJobSignature);
      // Pages example: PageFrom 3 and PageTo 5 give "De la page 3 à la page 5"; only 0 and 0
      // together mean the whole job, so 0 and 5 give "De la page 0 à la page 5".
      ajouterLigne(this.lvwTravail, "Pages", pages);
      // Erreur
      if (String.IsNullOrEmpty(data.ExceptionMessage) && String.IsNullOrEmpty(data.ExceptionText))
        this.tbcDetail.TabPages.Remove(this.tbpErreur);
      else
      {
        this.txtExceptionMessage.Text = texte(data.ExceptionMessage);
        this.txtExceptionText.Text = texte(data.ExceptionText);
      }
      // Variables et trace du document
      if (data.Variables != null)
        foreach (DataEventLogVariable variable in data.Variables)
          ajouterLigne(this.lvwVariables, variable.Name, variable.Value);
      // A null Variables or Process list leaves its tab present but empty; only the Erreur tab is
      // removed for lack of content.
      if (data.Process != null)
        foreach (DataEventLogProcess etape in data.Process)
          ajouterLigne(this.lvwTrace, etape.DateTime.ToString("G"), etape.Message);
    }

    #endregion
    #region Méthodes privées

    /// <summary>
    /// Libellé français du type d'événement
    /// </summary>
    private static
      string libelleType(EventLogEntryType type)
    {
      switch (type)
      {
        case EventLogEntryType.Error: return "Erreur";
        case EventLogEntryType.Warning: return "Avertissement";
        case EventLogEntryType.Information: return "Information";
        case EventLogEntryType.SuccessAudit: return "Audit des succès";
        case EventLogEntryType.FailureAudit: return "Audit des échecs";
        // Any other value shows its enum name, or its number if it is undefined.
        default: return type.ToString();
      }
    }

    /// <summary>
    /// Texte multiligne : les fins de ligne "\n" seules deviennent celles de la TextBox
    /// </summary>
    private static
      string texte(string valeur)
    {
      // \r\n is reduced to \n first so its \r is not doubled: "a\r\nb\nc" becomes "a\nb\nc", then
      // each \n becomes Environment.NewLine. A lone \r is left as is.
      return (valeur ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
    }

    /// <summary>
    /// Ajouter une ligne de deux colonnes à une liste
    /// </summary>
    private static
      void ajouterLigne(ListView liste, string premiere, string seconde)
    {
      // A list row shows one line, so each \r and \n becomes a space, and "x\r\ny" gives "x  y"
      // with two spaces. Null in either column shows as empty.
      liste.Items.Add(new ListViewItem(new string[] { premiere ?? "", (seconde ?? "").Replace("\r", " ").Replace("\n", " ") }));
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
    /// All five tabs are built here and the constructor removes the unneeded ones. In the Erreur
    /// tab the Top box is added after the Fill box, so it docks first and the exception text fills
    /// the rest.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblType = new System.Windows.Forms.Label();
      this.txtType = new System.Windows.Forms.TextBox();
      this.lblDate = new System.Windows.Forms.Label();
      this.txtDate = new System.Windows.Forms.TextBox();
      this.lblSource = new System.Windows.Forms.Label();
      this.txtSource = new System.Windows.Forms.TextBox();
      this.lblProcedure = new System.Windows.Forms.Label();
      this.txtProcedure = new System.Windows.Forms.TextBox();
      this.tbcDetail = new System.Windows.Forms.TabControl();
      this.tbpMessage = new System.Windows.Forms.TabPage();
      this.txtMessage = new System.Windows.Forms.TextBox();
      this.tbpTravail = new System.Windows.Forms.TabPage();
      this.lvwTravail = new System.Windows.Forms.ListView();
      this.tbpErreur = new System.Windows.Forms.TabPage();
      this.txtExceptionMessage = new System.Windows.Forms.TextBox();
      this.txtExceptionText = new System.Windows.Forms.TextBox();
      this.tbpVariables = new System.Windows.Forms.TabPage();
      this.lvwVariables = new System.Windows.Forms.ListView();
      this.tbpTrace = new System.Windows.Forms.TabPage();
      this.lvwTrace = new System.Windows.Forms.ListView();
      this.btnFermer = new System.Windows.Forms.Button();
      this.tbcDetail.SuspendLayout();
      this.SuspendLayout();
      // 
      // En-tête : type, date, source, procédure
      // 
      this.lblType.AutoSize = true;
      this.lblType.Location = new System.Drawing.Point(12, 15);
      this.lblType.Text = "Type :";
      this.txtType.Location = new System.Drawing.Point(80, 12);
      this.txtType.ReadOnly = true;
      this.txtType.Size = new System.Drawing.Size(200, 20);
      this.txtType.TabIndex = 0;
      this.lblDate.AutoSize = true;
      this.lblDate.Location = new System.Drawing.Point(300, 15);
      this.lblDate.Text = "Date :";
      this.txtDate.Location = new System.Drawing.Point(368, 12);
      this.txtDate.ReadOnly = true;
      this.txtDate.Size = new System.Drawing.Size(200, 20);
      this.txtDate.TabIndex = 1;
      this.lblSource.AutoSize = true;
      this.lblSource.Location = new System.Drawing.Point(12, 41);
      this.lblSource.Text = "Source :";
      this.txtSource.Location = new System.Drawing.Point(80, 38);
      this.txtSource.ReadOnly = true;
      this.txtSource.Size = new System.Drawing.Size(200, 20);
      this.txtSource.TabIndex = 2;
      this.lblProcedure.AutoSize = true;
      this.lblProcedure.Location = new System.Drawing.Point(300, 41);
      this.lblProcedure.Text = "Procédure :";
      this.txtProcedure.Location = new System.Drawing.Point(368, 38);
      this.txtProcedure.ReadOnly = true;
      this.txtProcedure.Size = new System.Drawing.Size(200, 20);
      this.txtProcedure.TabIndex = 3;
      // 
      // tbcDetail
      // 
      this.tbcDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbcDetail.Controls.Add(this.tbpMessage);
      this.tbcDetail.Controls.Add(this.tbpTravail);
      this.tbcDetail.Controls.Add(this.tbpErreur);
      this.tbcDetail.Controls.Add(this.tbpVariables);
      this.tbcDetail.Controls.Add(this.tbpTrace);
      this.tbcDetail.Location = new System.Drawing.Point(12, 68);
      this.tbcDetail.Name = "tbcDetail";
      this.tbcDetail.SelectedIndex = 0;
      this.tbcDetail.Size = new System.Drawing.Size(556, 300);
      this.tbcDetail.TabIndex = 4;
      this.tbpMessage.Controls.Add(this.txtMessage);
      this.tbpMessage.Text = "Message";
      this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtMessage.Multiline = true;
      this.txtMessage.ReadOnly = true;
      this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tbpTravail.Controls.Add(this.lvwTravail);
      this.tbpTravail.Text = "Travail d\'impression";
      this.lvwTravail.Columns.Add("Propriété", 120);
      this.lvwTravail.Columns.Add("Valeur", 400);
      this.lvwTravail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvwTravail.FullRowSelect = true;
      this.lvwTravail.View = System.Windows.Forms.View.Details;
      this.tbpErreur.Controls.Add(this.txtExceptionText);
      this.tbpErreur.Controls.Add(this.txtExceptionMessage);
      this.tbpErreur.Text = "Erreur";
      this.txtExceptionMessage.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtExceptionMessage.Multiline = true;
      this.txtExceptionMessage.ReadOnly = true;
      this.txtExceptionMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtExceptionMessage.Size = new System.Drawing.Size(548, 46);
      this.txtExceptionText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtExceptionText.Font = new System.Drawing.Font("Courier New", 8.25F);
      this.txtExceptionText.Multiline = true;
      this.txtExceptionText.ReadOnly = true;
      this.txtExceptionText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtExceptionText.WordWrap = false;
      this.tbpVariables.Controls.Add(this.lvwVariables);
      this.tbpVariables.Text = "Variables";
      this.lvwVariables.Columns.Add("Nom", 160);
      this.lvwVariables.Columns.Add("Valeur", 360);
      this.lvwVariables.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvwVariables.FullRowSelect = true;
      this.lvwVariables.View = System.Windows.Forms.View.Details;
      this.tbpTrace.Controls.Add(this.lvwTrace);
      this.tbpTrace.Text = "Trace du document";
      this.lvwTrace.Columns.Add("Date/Heure", 140);
      this.lvwTrace.Columns.Add("Message", 380);
      this.lvwTrace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvwTrace.FullRowSelect = true;
      this.lvwTrace.View = System.Windows.Forms.View.Details;
      // 
      // btnFermer
      // 
      this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnFermer.Location = new System.Drawing.Point(500, 376);
      this.btnFermer.Name = "btnFermer";
      this.btnFermer.Size = new System.Drawing.Size(68, 24);
      this.btnFermer.TabIndex = 5;
      this.btnFermer.Text = "Fermer";
      this.btnFermer.UseVisualStyleBackColor = true;
      // 
      // EventDetails
      // 
      this.AcceptButton = this.btnFermer;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnFermer;
      this.ClientSize = new System.Drawing.Size(580, 412);
      this.Controls.Add(this.lblType);
      this.Controls.Add(this.txtType);
      this.Controls.Add(this.lblDate);
      this.Controls.Add(this.txtDate);
      this.Controls.Add(this.lblSource);
      this.Controls.Add(this.txtSource);
      this.Controls.Add(this.lblProcedure);
      this.Controls.Add(this.txtProcedure);
      this.Controls.Add(this.tbcDetail);
      this.Controls.Add(this.btnFermer);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(596, 300);
      this.Name = "EventDetails";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Détail de l\'événement";
      this.tbcDetail.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
