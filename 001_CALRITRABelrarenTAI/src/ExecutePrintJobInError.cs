/*
 * Shows a failed print job read-only (its name, date and error message) and lets the user choose
 * the pages and procedures for its rerun. The constructor fills the controls from the job's error
 * when it has one, otherwise from the job's current targets. Nothing is written back until Valider
 * passes its page checks. Then PagesCiblesDe, PagesCiblesA and ProceduresCibles are replaced on
 * the same job object the caller passed in. Annuler, or Escape through CancelButton, closes with
 * DialogResult.Cancel and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
  /// <summary>
  /// Fenêtre de ré-exécution d'un travail d'impression en erreur : elle modifie le travail sur
  /// place, les pages cibles (0 et 0 : tout le travail) et les procédures cibles (aucune cochée :
  /// toutes). Valider rend DialogResult.OK ; Annuler laisse le travail inchangé.
  /// </summary>
  public class ExecutePrintJobInError : System.Windows.Forms.Form
  {
    #region Contrôles

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblNom;
    private System.Windows.Forms.TextBox txtNom;
    private System.Windows.Forms.Label lblDateHeure;
    private System.Windows.Forms.TextBox txtDateHeure;
    private System.Windows.Forms.Label lblErreur;
    private System.Windows.Forms.TextBox txtErreur;
    private System.Windows.Forms.GroupBox grpPages;
    private System.Windows.Forms.Label lblPagesDe;
    private System.Windows.Forms.NumericUpDown nudPagesDe;
    private System.Windows.Forms.Label lblPagesA;
    private System.Windows.Forms.NumericUpDown nudPagesA;
    private System.Windows.Forms.Label lblPagesTout;
    private System.Windows.Forms.Label lblProcedures;
    private System.Windows.Forms.CheckedListBox clbProcedures;
    private System.Windows.Forms.Button btnValider;
    private System.Windows.Forms.Button btnAnnuler;

    #endregion
    #region Champs

    /// <summary>
    /// Le travail d'impression modifié sur place par la validation
    /// </summary>
    private
      TravailImpression travail;

    #endregion
    #region Constructeur

    /// <summary>
    /// Prépare la ré-exécution du travail d'impression : pages et procédures reprises de son
    /// erreur s'il en a une, sinon de ses cibles actuelles.
    /// </summary>
    public ExecutePrintJobInError(TravailImpression travail)
    {
      // Controls must exist before afficherTravail fills them, and the job field must be set
      // before that call because afficherTravail reads it.
      InitializeComponent();
      this.travail = travail;
      afficherTravail();
      // The page range is what the user changes first, rather than the read-only job name.
      this.ActiveControl = this.nudPagesDe;
    }

    #endregion
    #region Méthodes privées

    /// <summary>
    /// Afficher le travail d'impression, son erreur et ses cibles
    /// </summary>
    private
      void afficherTravail()
    {
      this.txtNom.Text = this.travail.Nom;
      this.txtDateHeure.Text = this.travail.DateHeure.ToString("G");
      this.txtErreur.Text = (this.travail.Erreur == null) ? "" : this.travail.Erreur.MessageErreur;
      // Pages cibles
      int pageDe = (this.travail.Erreur == null) ? this.travail.PagesCiblesDe : this.travail.Erreur.PageDe;
      int pageA = (this.travail.Erreur == null) ? this.travail.PagesCiblesA : this.travail.Erreur.PageA;
      // A NumericUpDown throws when Value is below its Minimum, 0 by default, so negative pages
      // are shown as 0: a stored -1 becomes 0, the whole-job setting.
      this.nudPagesDe.Value = Math.Max(0, pageDe);
      this.nudPagesA.Value = Math.Max(0, pageA);
      // Procédures cochées : celle de l'erreur, sinon les procédures cibles actuelles
      List<string> cochees = new List<string>();
      // With an error, only its procedure is checked, and none when its name is empty, which the
      // label reads as all procedures; the job's current targets are ignored in that case.
      if (this.travail.Erreur != null)
      {
        if (!String.IsNullOrEmpty(this.travail.Erreur.NomProcedure))
          cochees.Add(this.travail.Erreur.NomProcedure);
      }
      else
        cochees.AddRange(this.travail.ProceduresCibles);
      // The items are the dictionary keys (the procedure names the engine compares with); a
      // checked name no longer defined is still offered so that it is not lost.
      List<string> noms = new List<string>(Moteur.ProceduresTraitement.Keys);
      // The case-insensitive search keeps a checked "EXPORT" from being added next to a defined
      // "Export".
      foreach (string nom in cochees)
        if (indexNom(noms, nom) < 0)
          noms.Add(nom);
      noms.Sort(StringComparer.CurrentCultureIgnoreCase);
      foreach (string nom in noms)
        this.clbProcedures.Items.Add(nom, indexNom(cochees, nom) >= 0);
    }

    /// <summary>
    /// Position d'un nom dans une liste, sans tenir compte de la casse ; -1 s'il n'y est pas
    /// </summary>
    private static
      int indexNom(List<string> noms, string nom)
    {
      return noms.FindIndex(n => String.Equals(n, nom, StringComparison.OrdinalIgnoreCase));
    }

    #endregion
    #region Evènements des boutons

    private void btnValider_Click(object sender, EventArgs e)
    {
      // The casts cannot overflow, because both controls run from 0 to int.MaxValue.
      int pageDe = (int)this.nudPagesDe.Value;
      int pageA = (int)this.nudPagesA.Value;
      // Exactly one zero is refused: 0 and 5 warns, while 0 and 0 passes as the whole job and 2
      // and 5 passes.
      if ((pageDe == 0) != (pageA == 0))
      {
        MessageBox.Show("Les deux pages doivent valoir 0 (tout le travail d'impression) ou être toutes deux supérieures ou égales à 1.",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // Example: 7 to 3 is refused, while 3 to 3 keeps a single page.
      if (pageDe > pageA)
      {
        MessageBox.Show("La première page ne peut pas suivre la dernière.",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // Modification du travail d'impression : plages cibles et procédures cibles
      this.travail.PagesCiblesDe = pageDe;
      this.travail.PagesCiblesA = pageA;
      // The list is emptied and refilled from the checked items in the list's sorted order; with
      // none checked it stays empty.
      this.travail.ProceduresCibles.Clear();
      foreach (object nom in this.clbProcedures.CheckedItems)
        this.travail.ProceduresCibles.Add((string)nom);
      // Setting DialogResult on a modal form closes it; the early returns above leave it open for
      // a correction.
      DialogResult = DialogResult.OK;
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
    /// Annuler closes through its DialogResult.Cancel without a handler, while Valider sets
    /// DialogResult itself so that a failed check keeps the dialog open.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblNom = new System.Windows.Forms.Label();
      this.txtNom = new System.Windows.Forms.TextBox();
      this.lblDateHeure = new System.Windows.Forms.Label();
      this.txtDateHeure = new System.Windows.Forms.TextBox();
      this.lblErreur = new System.Windows.Forms.Label();
      this.txtErreur = new System.Windows.Forms.TextBox();
      this.grpPages = new System.Windows.Forms.GroupBox();
      this.lblPagesDe = new System.Windows.Forms.Label();
      this.nudPagesDe = new System.Windows.Forms.NumericUpDown();
      this.lblPagesA = new System.Windows.Forms.Label();
      this.nudPagesA = new System.Windows.Forms.NumericUpDown();
      this.lblPagesTout = new System.Windows.Forms.Label();
      this.lblProcedures = new System.Windows.Forms.Label();
      this.clbProcedures = new System.Windows.Forms.CheckedListBox();
      this.btnValider = new System.Windows.Forms.Button();
      this.btnAnnuler = new System.Windows.Forms.Button();
      this.grpPages.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPagesDe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPagesA)).BeginInit();
      this.SuspendLayout();
      // 
      // lblNom, txtNom
      // 
      this.lblNom.AutoSize = true;
      this.lblNom.Location = new System.Drawing.Point(12, 15);
      this.lblNom.Name = "lblNom";
      this.lblNom.Text = "Document :";
      this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtNom.Location = new System.Drawing.Point(100, 12);
      this.txtNom.Name = "txtNom";
      this.txtNom.ReadOnly = true;
      this.txtNom.Size = new System.Drawing.Size(340, 20);
      this.txtNom.TabIndex = 0;
      // 
      // lblDateHeure, txtDateHeure
      // 
      this.lblDateHeure.AutoSize = true;
      this.lblDateHeure.Location = new System.Drawing.Point(12, 41);
      this.lblDateHeure.Name = "lblDateHeure";
      this.lblDateHeure.Text = "Date/Heure :";
      this.txtDateHeure.Location = new System.Drawing.Point(100, 38);
      this.txtDateHeure.Name = "txtDateHeure";
      this.txtDateHeure.ReadOnly = true;
      this.txtDateHeure.Size = new System.Drawing.Size(160, 20);
      this.txtDateHeure.TabIndex = 1;
      // 
      // lblErreur, txtErreur
      // 
      this.lblErreur.AutoSize = true;
      this.lblErreur.Location = new System.Drawing.Point(12, 67);
      this.lblErreur.Name = "lblErreur";
      this.lblErreur.Text = "Erreur :";
      this.txtErreur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtErreur.Location = new System.Drawing.Point(100, 64);
      this.txtErreur.Multiline = true;
      this.txtErreur.Name = "txtErreur";
      this.txtErreur.ReadOnly = true;
      this.txtErreur.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtErreur.Size = new System.Drawing.Size(340, 46);
      this.txtErreur.TabIndex = 2;
      // 
      // grpPages
      // 
      this.grpPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpPages.Controls.Add(this.lblPagesDe);
      this.grpPages.Controls.Add(this.nudPagesDe);
      this.grpPages.Controls.Add(this.lblPagesA);
      this.grpPages.Controls.Add(this.nudPagesA);
      this.grpPages.Controls.Add(this.lblPagesTout);
      this.grpPages.Location = new System.Drawing.Point(12, 118);
      this.grpPages.Name = "grpPages";
      this.grpPages.Size = new System.Drawing.Size(428, 70);
      this.grpPages.TabIndex = 3;
      this.grpPages.TabStop = false;
      this.grpPages.Text = "Pages à traiter";
      this.lblPagesDe.AutoSize = true;
      this.lblPagesDe.Location = new System.Drawing.Point(10, 22);
      this.lblPagesDe.Name = "lblPagesDe";
      this.lblPagesDe.Text = "De la page";
      this.nudPagesDe.Location = new System.Drawing.Point(80, 20);
      this.nudPagesDe.Maximum = new decimal(int.MaxValue);
      this.nudPagesDe.Name = "nudPagesDe";
      this.nudPagesDe.Size = new System.Drawing.Size(70, 20);
      this.nudPagesDe.TabIndex = 0;
      this.lblPagesA.AutoSize = true;
      this.lblPagesA.Location = new System.Drawing.Point(165, 22);
      this.lblPagesA.Name = "lblPagesA";
      this.lblPagesA.Text = "à la page";
      this.nudPagesA.Location = new System.Drawing.Point(225, 20);
      this.nudPagesA.Maximum = new decimal(int.MaxValue);
      this.nudPagesA.Name = "nudPagesA";
      this.nudPagesA.Size = new System.Drawing.Size(70, 20);
      this.nudPagesA.TabIndex = 1;
      this.lblPagesTout.AutoSize = true;
      this.lblPagesTout.ForeColor = System.Drawing.SystemColors.GrayText;
      this.lblPagesTout.Location = new System.Drawing.Point(10, 47);
      this.lblPagesTout.Name = "lblPagesTout";
      this.lblPagesTout.Text = "0 et 0 : tout le travail d\'impression.";
      // 
      // lblProcedures, clbProcedures
      // 
      this.lblProcedures.AutoSize = true;
      this.lblProcedures.Location = new System.Drawing.Point(12, 196);
      this.lblProcedures.Name = "lblProcedures";
      this.lblProcedures.Text = "Procédures à exécuter (aucune cochée : toutes les procédures actives) :";
      this.clbProcedures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.clbProcedures.CheckOnClick = true;
      this.clbProcedures.IntegralHeight = false;
      this.clbProcedures.Location = new System.Drawing.Point(12, 214);
      this.clbProcedures.Name = "clbProcedures";
      this.clbProcedures.Size = new System.Drawing.Size(428, 150);
      this.clbProcedures.TabIndex = 4;
      // 
      // btnValider
      // 
      this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnValider.Location = new System.Drawing.Point(296, 374);
      this.btnValider.Name = "btnValider";
      this.btnValider.Size = new System.Drawing.Size(68, 24);
      this.btnValider.TabIndex = 5;
      this.btnValider.Text = "Valider";
      this.btnValider.UseVisualStyleBackColor = true;
      this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
      // 
      // btnAnnuler
      // 
      this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnAnnuler.Location = new System.Drawing.Point(372, 374);
      this.btnAnnuler.Name = "btnAnnuler";
      this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
      this.btnAnnuler.TabIndex = 6;
      this.btnAnnuler.Text = "Annuler";
      this.btnAnnuler.UseVisualStyleBackColor = true;
      // 
      // ExecutePrintJobInError
      // 
      this.AcceptButton = this.btnValider;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnnuler;
      this.ClientSize = new System.Drawing.Size(452, 410);
      this.Controls.Add(this.lblNom);
      this.Controls.Add(this.txtNom);
      this.Controls.Add(this.lblDateHeure);
      this.Controls.Add(this.txtDateHeure);
      this.Controls.Add(this.lblErreur);
      this.Controls.Add(this.txtErreur);
      this.Controls.Add(this.grpPages);
      this.Controls.Add(this.lblProcedures);
      this.Controls.Add(this.clbProcedures);
      this.Controls.Add(this.btnValider);
      this.Controls.Add(this.btnAnnuler);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(468, 400);
      this.Name = "ExecutePrintJobInError";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Ré-exécuter le travail d\'impression";
      this.grpPages.ResumeLayout(false);
      this.grpPages.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPagesDe)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPagesA)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
