/*
 * Read-only window showing an error's message and its detail. The constructor fills both boxes,
 * turning null into empty text and normalising the detail's line breaks, then starts with focus on
 * Fermer, which is both accept and cancel button, so Enter or Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
  /// <summary>
  /// Fenêtre de consultation de l'erreur d'un travail d'impression : son message et son détail,
  /// en lecture seule.
  /// </summary>
  public class ShowError : System.Windows.Forms.Form
  {
    #region Contrôles

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblMessageErreur;
    private System.Windows.Forms.TextBox txtMessageErreur;
    private System.Windows.Forms.Label lblDetailErreur;
    private System.Windows.Forms.TextBox txtDetailErreur;
    private System.Windows.Forms.Button btnFermer;

    #endregion
    #region Constructeur

    /// <summary>
    /// Affiche le message de l'erreur et son détail (null : texte vide)
    /// </summary>
    public ShowError(string messageErreur, string detailErreur)
    {
      InitializeComponent();
      this.txtMessageErreur.Text = messageErreur ?? "";
      // The detail (an exception text) is written with "\n" alone by some sources; the TextBox
      // only breaks lines on "\r\n".
      this.txtDetailErreur.Text = (detailErreur ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
      // Puts the caret at the very start with nothing selected.
      this.txtDetailErreur.Select(0, 0);
      this.ActiveControl = this.btnFermer;
    }

    #endregion
    #region Code généré par le Concepteur Windows Form

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lblMessageErreur = new System.Windows.Forms.Label();
      this.txtMessageErreur = new System.Windows.Forms.TextBox();
      this.lblDetailErreur = new System.Windows.Forms.Label();
      this.txtDetailErreur = new System.Windows.Forms.TextBox();
      this.btnFermer = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblMessageErreur
      // 
      this.lblMessageErreur.AutoSize = true;
      this.lblMessageErreur.Location = new System.Drawing.Point(12, 9);
      this.lblMessageErreur.Name = "lblMessageErreur";
      this.lblMessageErreur.Text = "Erreur :";
      // 
      // txtMessageErreur
      // 
      this.txtMessageErreur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMessageErreur.Location = new System.Drawing.Point(12, 25);
      this.txtMessageErreur.Multiline = true;
      this.txtMessageErreur.Name = "txtMessageErreur";
      this.txtMessageErreur.ReadOnly = true;
      this.txtMessageErreur.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtMessageErreur.Size = new System.Drawing.Size(568, 46);
      this.txtMessageErreur.TabIndex = 0;
      // 
      // lblDetailErreur
      // 
      this.lblDetailErreur.AutoSize = true;
      this.lblDetailErreur.Location = new System.Drawing.Point(12, 80);
      this.lblDetailErreur.Name = "lblDetailErreur";
      this.lblDetailErreur.Text = "Détail de l\'erreur :";
      // 
      // txtDetailErreur
      // 
      this.txtDetailErreur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDetailErreur.Font = new System.Drawing.Font("Courier New", 8.25F);
      this.txtDetailErreur.Location = new System.Drawing.Point(12, 96);
      this.txtDetailErreur.Multiline = true;
      this.txtDetailErreur.Name = "txtDetailErreur";
      this.txtDetailErreur.ReadOnly = true;
      this.txtDetailErreur.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtDetailErreur.Size = new System.Drawing.Size(568, 268);
      this.txtDetailErreur.TabIndex = 1;
      this.txtDetailErreur.WordWrap = false;
      // 
      // btnFermer
      // 
      this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnFermer.Location = new System.Drawing.Point(512, 374);
      this.btnFermer.Name = "btnFermer";
      this.btnFermer.Size = new System.Drawing.Size(68, 24);
      this.btnFermer.TabIndex = 2;
      this.btnFermer.Text = "Fermer";
      this.btnFermer.UseVisualStyleBackColor = true;
      // 
      // ShowError
      // 
      this.AcceptButton = this.btnFermer;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnFermer;
      this.ClientSize = new System.Drawing.Size(592, 410);
      this.Controls.Add(this.lblMessageErreur);
      this.Controls.Add(this.txtMessageErreur);
      this.Controls.Add(this.lblDetailErreur);
      this.Controls.Add(this.txtDetailErreur);
      this.Controls.Add(this.btnFermer);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(360, 260);
      this.Name = "ShowError";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Détail de l\'erreur";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
