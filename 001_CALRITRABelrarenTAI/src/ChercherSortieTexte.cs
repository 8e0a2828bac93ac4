/*
 * Shows a print job file page by page as rows of text boxes, one per text output, and lets the
 * user choose one box and optionally a selected part of its text. Load opens a TravailImpression
 * from the file's folder and base name, then shows the first page. Paging relies on the job
 * reading pages one after another: next reads the following page, and previous rewinds and reads
 * forward again. The chosen box's Tag ("line,position") and its selection supply Ligne, Position,
 * Texte, Caractere and Longueur after the dialog returns OK. The job is disposed on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CALRITRA.IU;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.TravauxImpression;
using CALRITRA.Belraren.TAI.Properties;

namespace CALRITRA.Belraren.TAI
{
  public class ChercherSortieTexte : Form
  {
    private string nomFichier;
    private TravailImpression travailImpression;

    private TextBox controleSortieTexte;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlSortiesTextes;
    private System.Windows.Forms.Panel pnlBandeau;
    private System.Windows.Forms.Label lblTravailImpression;
    private System.Windows.Forms.Panel pnlCommandes;
    private System.Windows.Forms.Button btnAnnuler;
    private System.Windows.Forms.Label lblTraitH;
    private System.Windows.Forms.Label lblTraitB;
    private System.Windows.Forms.Button btnValider;
    private System.Windows.Forms.Button btnPageSuivante;
    private System.Windows.Forms.Button btnPagePrecedente;
    private System.Windows.Forms.TextBox txtPage;
    private System.Windows.Forms.Label lblPage;
    /// <summary>
    /// 1-based number of the displayed page, kept in step with how many pages have been read from
    /// travailImpression.
    /// </summary>
    private int numeroPage = 1;

    // Construction ----------------------------------------------------------------------------
    public ChercherSortieTexte(string nomFichier)
    {
      InitializeComponent();

      this.nomFichier = nomFichier;
    }

    // Evènements ------------------------------------------------------------------------------
    private void ChercherSortieTexte_Load(object sender, EventArgs e)
    {
      new ContexteUtilisateur(Name).Restaurer(this);

      FileInfo travail = new FileInfo(nomFichier);
      if (travail.Exists)
      {
        try
        {
          // Only the part before the first dot is passed: "job.spl" and "job.a.b" both give "job".
          travailImpression = new TravailImpression(travail.DirectoryName, travail.Name.Split('.')[0]);
          lblTravailImpression.Text += travail.FullName;
          afficherPage();
        }
        catch (Exception ex)
        {
          MessageErreur.Afficher(ex);
          // Setting DialogResult while loading makes the form close with Cancel.
          DialogResult = DialogResult.Cancel;
        }
      }
      else
      {
        DialogResult = DialogResult.Cancel;
      }
    }

    private void ChercherSortieTexte_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (travailImpression != null)
      {
        // travailImpression stays null when the file was missing or opening it failed.
        travailImpression.Dispose();
      }
      
      new ContexteUtilisateur(Name).Sauver(this);
    }

    // Afficher une page d'impression -----------------------------------------
    private void afficherPage()
    {
      Cursor = Cursors.WaitCursor;
      try
      {
        // Reads the next page from the job's current position; null means no page is left. The
        // caller has already incremented numeroPage, so it is stepped back here; on a job with no
        // pages it ends at 0.
        Page page = travailImpression.LirePage(false);
        if (page == null)
        {
          Console.Beep();
          numeroPage--;
          Cursor = Cursors.Default;
          return;
        }
        txtPage.Text = numeroPage.ToString();

        // Recrée les contrôles ; la zone choisie sur l'autre page n'est plus un choix.
        controleSortieTexte = null;
        // The previous page's text boxes are disposed, which also removes them from the panel.
        while (pnlSortiesTextes.Controls.Count > 0)
          pnlSortiesTextes.Controls[0].Dispose();
        pnlSortiesTextes.Controls.Clear();
        pnlSortiesTextes.SuspendLayout();

        // ligne counts the rows shown so far (1-based) and position is the 1-based rank of an
        // output within its row.
        int ligne = 0;
        int position = 0;
        int ordonnee = pnlSortiesTextes.Margin.Top;
        int abscisse = 0;
        int lignePrecedente = -1;
        int hauteurZoneTexte = txtPage.Height + pnlSortiesTextes.Margin.Top;
        int numeroControle = 0;

        foreach (SortieTexte enr in page.SortiesTextes)
        {
          // An output starts a new row whenever its Y differs from the previous output's, so
          // outputs sharing a Y land in one row only when they come one after another.
          if (enr.Y != lignePrecedente)
          {
            ligne++;
            position = 1;
            if (ligne > 1)
            {
              // The first row sits at Margin.Top; each later row is one box height plus the top
              // margin lower.
              ordonnee += hauteurZoneTexte;
            }
            abscisse = pnlSortiesTextes.Margin.Left;
            lignePrecedente = enr.Y;
          }
          else
          {
            position++;
          }

          TextBox zoneTexte = new TextBox();
          zoneTexte.Text = enr.Texte;

          zoneTexte.Location = new Point(abscisse, ordonnee);
          // Each box is sized to fit its own text.
          zoneTexte.Size = zoneTexte.PreferredSize;
          zoneTexte.TabIndex = numeroControle++;
          // The second output on the first row gets "1,2", which Ligne and Position parse back.
          zoneTexte.Tag = ligne + "," + position;
          zoneTexte.Enter += new EventHandler(sortieTexte_Enter);
          zoneTexte.HideSelection = false;

          pnlSortiesTextes.Controls.Add(zoneTexte);

          // The next box on the row starts after this one, with a left-margin gap.
          abscisse += zoneTexte.Width + pnlSortiesTextes.Margin.Left;
        }

        pnlSortiesTextes.ResumeLayout();
        Refresh();
      }
      catch (Exception ex)
      {
        MessageErreur.Afficher(ex);
      }
      Cursor = Cursors.Default;
    }

    // Contrôles de sortie texte -----------------------------------------
    private void sortieTexte_Enter(object sender, EventArgs e)
    {
      // The previously chosen box gets its normal colors back and loses its selection.
      if (controleSortieTexte != null)
      {
        controleSortieTexte.BackColor = Color.FromKnownColor(KnownColor.Window);
        controleSortieTexte.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
        controleSortieTexte.Select(0, 0);
      }

      controleSortieTexte = (TextBox)sender;
      controleSortieTexte.BackColor = Color.FromKnownColor(KnownColor.Info);
      controleSortieTexte.ForeColor = Color.FromKnownColor(KnownColor.InfoText);
    }

    private void btnPagePrecedente_Click(object sender, EventArgs e)
    {
      if (numeroPage > 1)
      {
        Cursor = Cursors.WaitCursor;

        try
        {
          numeroPage--;
          // Rewinds, then rereads pages 1 to numeroPage-1 so afficherPage reads page numeroPage
          // next. On page 3, numeroPage becomes 2, page 1 is reread and afficherPage shows page 2.
          travailImpression.AllerAuDebut();

          for (int pageLue = 1; pageLue < numeroPage; pageLue++)
          {
            travailImpression.LirePage(false);
          }
        }
        catch (Exception ex)
        {
          MessageErreur.Afficher(ex);
        }

        Cursor = Cursors.Default;
        afficherPage();
      }
    }

    private void btnPageSuivante_Click(object sender, EventArgs e)
    {
      // Incremented before reading; afficherPage decrements it again when no further page exists.
      numeroPage++;
      afficherPage();
    }

    private void btnValider_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    // Propriétés --------------------------------------------------------------------
    public short Ligne
    {
      // First part of the chosen box's Tag, or 0 when no box has been entered.
      get { return (controleSortieTexte == null) ? (short)0 : Int16.Parse(((string)controleSortieTexte.Tag).Split(',')[0]); }
    }

    public short Position
    {
      get 
      {
        return (controleSortieTexte == null) ? (short)0 : Int16.Parse(((string)controleSortieTexte.Tag).Split(',')[1]);
      }
    }

    public string Texte
    {
      get 
      {
        // Selected text when there is any, otherwise the box's whole text.
        return (controleSortieTexte == null) ? "" : ((controleSortieTexte.SelectedText == "") ? controleSortieTexte.Text : controleSortieTexte.SelectedText); 
      }
    }

    public short Caractere
    {
      get 
      {
        // 1-based start of the selection: a selection starting at index 4 gives 5. Without a
        // selection it is 1.
        return (controleSortieTexte == null) ? (short)0 : ((controleSortieTexte.SelectedText == "") ? (short)1 : (short)(controleSortieTexte.SelectionStart + 1)); 
      }
    }

    public short Longueur
    {
      get 
      {
        // -1 stands for no selection, meaning the whole text; otherwise the selection length.
        return (controleSortieTexte == null) ? (short)(-1) : ((controleSortieTexte.SelectedText == "") ? (short)(-1) : (short)controleSortieTexte.SelectionLength); 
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChercherSortieTexte));
      this.pnlSortiesTextes = new System.Windows.Forms.Panel();
      this.pnlBandeau = new System.Windows.Forms.Panel();
      this.lblTraitH = new System.Windows.Forms.Label();
      this.lblTravailImpression = new System.Windows.Forms.Label();
      this.pnlCommandes = new System.Windows.Forms.Panel();
      this.lblPage = new System.Windows.Forms.Label();
      this.btnPageSuivante = new System.Windows.Forms.Button();
      this.btnPagePrecedente = new System.Windows.Forms.Button();
      this.txtPage = new System.Windows.Forms.TextBox();
      this.btnValider = new System.Windows.Forms.Button();
      this.lblTraitB = new System.Windows.Forms.Label();
      this.btnAnnuler = new System.Windows.Forms.Button();
      this.pnlBandeau.SuspendLayout();
      this.pnlCommandes.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlSortiesTextes
      // 
      this.pnlSortiesTextes.AutoScroll = true;
      this.pnlSortiesTextes.BackColor = System.Drawing.SystemColors.Window;
      this.pnlSortiesTextes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlSortiesTextes.Location = new System.Drawing.Point(0, 34);
      this.pnlSortiesTextes.Name = "pnlSortiesTextes";
      this.pnlSortiesTextes.Size = new System.Drawing.Size(392, 291);
      this.pnlSortiesTextes.TabIndex = 1;
      // 
      // pnlBandeau
      // 
      this.pnlBandeau.Controls.Add(this.lblTraitH);
      this.pnlBandeau.Controls.Add(this.lblTravailImpression);
      this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
      this.pnlBandeau.Name = "pnlBandeau";
      this.pnlBandeau.Size = new System.Drawing.Size(392, 34);
      this.pnlBandeau.TabIndex = 0;
      // 
      // lblTraitH
      // 
      this.lblTraitH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblTraitH.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblTraitH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblTraitH.Location = new System.Drawing.Point(0, 33);
      this.lblTraitH.Name = "lblTraitH";
      this.lblTraitH.Size = new System.Drawing.Size(392, 1);
      this.lblTraitH.TabIndex = 0;
      // 
      // lblTravailImpression
      // 
      this.lblTravailImpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTravailImpression.AutoEllipsis = true;
      this.lblTravailImpression.Location = new System.Drawing.Point(12, 9);
      this.lblTravailImpression.Name = "lblTravailImpression";
      this.lblTravailImpression.Size = new System.Drawing.Size(368, 13);
      this.lblTravailImpression.TabIndex = 0;
      this.lblTravailImpression.Text = "Travail d\'impression : ";
      // 
      // pnlCommandes
      // 
      this.pnlCommandes.Controls.Add(this.lblPage);
      this.pnlCommandes.Controls.Add(this.btnPageSuivante);
      this.pnlCommandes.Controls.Add(this.btnPagePrecedente);
      this.pnlCommandes.Controls.Add(this.txtPage);
      this.pnlCommandes.Controls.Add(this.btnValider);
      this.pnlCommandes.Controls.Add(this.lblTraitB);
      this.pnlCommandes.Controls.Add(this.btnAnnuler);
      this.pnlCommandes.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlCommandes.Location = new System.Drawing.Point(0, 325);
      this.pnlCommandes.Name = "pnlCommandes";
      this.pnlCommandes.Size = new System.Drawing.Size(392, 48);
      this.pnlCommandes.TabIndex = 2;
      // 
      // lblPage
      // 
      this.lblPage.AutoSize = true;
      this.lblPage.Location = new System.Drawing.Point(46, 18);
      this.lblPage.Name = "lblPage";
      this.lblPage.Size = new System.Drawing.Size(38, 13);
      this.lblPage.TabIndex = 4;
      this.lblPage.Text = "Page :";
      // 
      // btnPageSuivante
      // 
      this.btnPageSuivante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPageSuivante.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPageSuivante.Image = ((System.Drawing.Image)(resources.GetObject("btnPageSuivante.Image")));
      this.btnPageSuivante.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
      this.btnPageSuivante.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnPageSuivante.Location = new System.Drawing.Point(128, 12);
      this.btnPageSuivante.Name = "btnPageSuivante";
      this.btnPageSuivante.Size = new System.Drawing.Size(28, 24);
      this.btnPageSuivante.TabIndex = 6;
      this.btnPageSuivante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnPageSuivante.UseVisualStyleBackColor = true;
      this.btnPageSuivante.Click += new System.EventHandler(this.btnPageSuivante_Click);
      // 
      // btnPagePrecedente
      // 
      this.btnPagePrecedente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPagePrecedente.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnPagePrecedente.Image = ((System.Drawing.Image)(resources.GetObject("btnPagePrecedente.Image")));
      this.btnPagePrecedente.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnPagePrecedente.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnPagePrecedente.Location = new System.Drawing.Point(12, 12);
      this.btnPagePrecedente.Name = "btnPagePrecedente";
      this.btnPagePrecedente.Size = new System.Drawing.Size(28, 24);
      this.btnPagePrecedente.TabIndex = 3;
      this.btnPagePrecedente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnPagePrecedente.UseVisualStyleBackColor = true;
      this.btnPagePrecedente.Click += new System.EventHandler(this.btnPagePrecedente_Click);
      // 
      // txtPage
      // 
      this.txtPage.Enabled = false;
      this.txtPage.Location = new System.Drawing.Point(90, 15);
      this.txtPage.Name = "txtPage";
      this.txtPage.Size = new System.Drawing.Size(32, 20);
      this.txtPage.TabIndex = 5;
      this.txtPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // btnValider
      // 
      this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
      this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnValider.Location = new System.Drawing.Point(238, 12);
      this.btnValider.Name = "btnValider";
      this.btnValider.Size = new System.Drawing.Size(68, 24);
      this.btnValider.TabIndex = 1;
      this.btnValider.Text = "Valider";
      this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnValider.UseVisualStyleBackColor = true;
      this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
      // 
      // lblTraitB
      // 
      this.lblTraitB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblTraitB.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTraitB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblTraitB.Location = new System.Drawing.Point(0, 0);
      this.lblTraitB.Name = "lblTraitB";
      this.lblTraitB.Size = new System.Drawing.Size(392, 1);
      this.lblTraitB.TabIndex = 0;
      // 
      // btnAnnuler
      // 
      this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
      this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnAnnuler.Location = new System.Drawing.Point(312, 12);
      this.btnAnnuler.Name = "btnAnnuler";
      this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
      this.btnAnnuler.TabIndex = 2;
      this.btnAnnuler.Text = "Annuler";
      this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnnuler.UseVisualStyleBackColor = true;
      // 
      // ChercherSortieTexte
      // 
      this.AcceptButton = this.btnValider;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnnuler;
      this.ClientSize = new System.Drawing.Size(392, 373);
      this.ControlBox = false;
      this.Controls.Add(this.pnlSortiesTextes);
      this.Controls.Add(this.pnlBandeau);
      this.Controls.Add(this.pnlCommandes);
      this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
      this.MinimumSize = new System.Drawing.Size(350, 250);
      this.Name = "ChercherSortieTexte";
      this.ShowInTaskbar = false;
      this.Text = "Assitant de sélection d\'une zone de texte";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChercherSortieTexte_FormClosing);
      this.Load += new System.EventHandler(this.ChercherSortieTexte_Load);
      this.pnlBandeau.ResumeLayout(false);
      this.pnlCommandes.ResumeLayout(false);
      this.pnlCommandes.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
