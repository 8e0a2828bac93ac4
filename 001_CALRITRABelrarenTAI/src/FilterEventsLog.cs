/*
 * Builds one filter condition for a Janus GridEX grid and applies it to the grid's root table on
 * Valider. The column list holds the visible columns except those keyed Image and Data, and the
 * operator list holds every ConditionOperator value. Choosing a column refills the value box with
 * texts taken from the grid's current rows. The grid passed to the constructor is changed
 * directly; Annuler closes with DialogResult.Cancel and applies nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace CALRITRA.Belraren.TAI
{
  /// <summary>
  /// Fenêtre de filtrage du journal des événements : une colonne visible de la grille, un
  /// opérateur et une valeur. Valider remplace le filtre de la grille et rend DialogResult.OK.
  /// </summary>
  public class FilterEventsLog : System.Windows.Forms.Form
  {
    #region Contrôles

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblColonne;
    private System.Windows.Forms.ComboBox cboColonne;
    private System.Windows.Forms.Label lblOperateur;
    private System.Windows.Forms.ComboBox cboOperateur;
    private System.Windows.Forms.Label lblValeur;
    private System.Windows.Forms.ComboBox cboValeur;
    private System.Windows.Forms.Button btnValider;
    private System.Windows.Forms.Button btnAnnuler;

    #endregion
    #region Champs

    /// <summary>
    /// La grille filtrée
    /// </summary>
    private
      GridEX grille;

    /// <summary>
    /// Un élément de liste déroulante : la valeur et son libellé
    /// </summary>
    private class Element
    {
      /// <summary>
      /// Holds a GridEXColumn in the column list and a ConditionOperator in the operator list; the
      /// handlers cast it back to that type.
      /// </summary>
      public object Valeur;
      public string Libelle;
      public override string ToString() { return Libelle; }
    }

    #endregion
    #region Constructeur

    /// <summary>
    /// Propose les colonnes visibles de la grille et les opérateurs de filtre
    /// </summary>
    public FilterEventsLog(GridEX grille)
    {
      InitializeComponent();
      // The grid must be set before the column selection below, because selecting an item raises
      // SelectedIndexChanged, whose handler reads the grid.
      this.grille = grille;
      // The icon and the raw data columns hold no text to filter on.
      foreach (GridEXColumn colonne in grille.RootTable.Columns)
        if (colonne.Visible && colonne.Key != "Image" && colonne.Key != "Data")
          this.cboColonne.Items.Add(new Element { Valeur = colonne, Libelle = String.IsNullOrEmpty(colonne.Caption) ? colonne.Key : colonne.Caption });
      foreach (ConditionOperator operateur in Enum.GetValues(typeof(ConditionOperator)))
        this.cboOperateur.Items.Add(new Element { Valeur = operateur, Libelle = libelleOperateur(operateur) });
      // With no eligible column nothing is selected, the value box stays empty and Valider shows a
      // warning.
      if (this.cboColonne.Items.Count > 0)
        this.cboColonne.SelectedIndex = 0;
      // Both this line and the operator list use Enum.GetValues in the same order, so the enum
      // index of Contains is its item index; IndexOf gives -1 if it is absent, and Max turns that
      // into the first operator.
      this.cboOperateur.SelectedIndex = Math.Max(0, Array.IndexOf(Enum.GetValues(typeof(ConditionOperator)), ConditionOperator.Contains));
    }

    #endregion
    #region Méthodes privées

    /// <summary>
    /// Libellé français d'un opérateur de filtre
    /// </summary>
    private static
      string libelleOperateur(ConditionOperator operateur)
    {
      switch (operateur)
      {
        case ConditionOperator.Equal: return "Est égal à";
        case ConditionOperator.Contains: return "Contient";
        // Operators other than Equal and Contains show their enum name.
        default: return operateur.ToString();
      }
    }

    private void cboColonne_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The values shown now in the chosen column are offered as suggestions; long texts such as
      // messages are left out.
      this.cboValeur.Items.Clear();
      // Null when nothing is selected; the value box is then left empty.
      Element element = this.cboColonne.SelectedItem as Element;
      if (element == null)
        return;
      GridEXColumn colonne = (GridEXColumn)element.Valeur;
      List<string> valeurs = new List<string>();
      foreach (GridEXRow ligne in this.grille.GetRows())
      {
        object valeur = ligne.Cells[colonne.Index].Value;
        string texte = (valeur == null || valeur == DBNull.Value) ? "" : Convert.ToString(valeur);
        // Empty cells and texts over 80 characters are skipped; Contains is case-sensitive, so
        // "Erreur" and "ERREUR" are both kept.
        if (texte.Length > 0 && texte.Length <= 80 && !valeurs.Contains(texte))
          valeurs.Add(texte);
        // Scanning stops at 100 distinct texts, so values found only in later rows are not
        // suggested.
        if (valeurs.Count >= 100)
          break;
      }
      valeurs.Sort(StringComparer.CurrentCultureIgnoreCase);
      this.cboValeur.Items.AddRange(valeurs.ToArray());
    }

    #endregion
    #region Evènements des boutons

    private void btnValider_Click(object sender, EventArgs e)
    {
      if (this.cboColonne.SelectedItem == null)
      {
        MessageBox.Show("La colonne doit être choisie.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      GridEXFilterCondition condition = new GridEXFilterCondition();
      condition.Column = (GridEXColumn)((Element)this.cboColonne.SelectedItem).Valeur;
      condition.ConditionOperator = (ConditionOperator)((Element)this.cboOperateur.SelectedItem).Valeur;
      // The text is used as typed or chosen, since the value box allows free entry; it may be
      // empty.
      condition.Value1 = this.cboValeur.Text;
      this.grille.RootTable.ApplyFilter(condition);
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
    /// cboValeur keeps the default DropDown style so text can be typed, whereas the column and
    /// operator lists accept only their own items.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblColonne = new System.Windows.Forms.Label();
      this.cboColonne = new System.Windows.Forms.ComboBox();
      this.lblOperateur = new System.Windows.Forms.Label();
      this.cboOperateur = new System.Windows.Forms.ComboBox();
      this.lblValeur = new System.Windows.Forms.Label();
      this.cboValeur = new System.Windows.Forms.ComboBox();
      this.btnValider = new System.Windows.Forms.Button();
      this.btnAnnuler = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblColonne, cboColonne
      // 
      this.lblColonne.AutoSize = true;
      this.lblColonne.Location = new System.Drawing.Point(12, 15);
      this.lblColonne.Name = "lblColonne";
      this.lblColonne.Text = "Colonne :";
      this.cboColonne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboColonne.Location = new System.Drawing.Point(90, 12);
      this.cboColonne.Name = "cboColonne";
      this.cboColonne.Size = new System.Drawing.Size(250, 21);
      this.cboColonne.TabIndex = 0;
      this.cboColonne.SelectedIndexChanged += new System.EventHandler(this.cboColonne_SelectedIndexChanged);
      // 
      // lblOperateur, cboOperateur
      // 
      this.lblOperateur.AutoSize = true;
      this.lblOperateur.Location = new System.Drawing.Point(12, 42);
      this.lblOperateur.Name = "lblOperateur";
      this.lblOperateur.Text = "Opérateur :";
      this.cboOperateur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboOperateur.Location = new System.Drawing.Point(90, 39);
      this.cboOperateur.Name = "cboOperateur";
      this.cboOperateur.Size = new System.Drawing.Size(250, 21);
      this.cboOperateur.TabIndex = 1;
      // 
      // lblValeur, cboValeur
      // 
      this.lblValeur.AutoSize = true;
      this.lblValeur.Location = new System.Drawing.Point(12, 69);
      this.lblValeur.Name = "lblValeur";
      this.lblValeur.Text = "Valeur :";
      this.cboValeur.Location = new System.Drawing.Point(90, 66);
      this.cboValeur.Name = "cboValeur";
      this.cboValeur.Size = new System.Drawing.Size(250, 21);
      this.cboValeur.TabIndex = 2;
      // 
      // btnValider
      // 
      this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnValider.Location = new System.Drawing.Point(196, 102);
      this.btnValider.Name = "btnValider";
      this.btnValider.Size = new System.Drawing.Size(68, 24);
      this.btnValider.TabIndex = 3;
      this.btnValider.Text = "Valider";
      this.btnValider.UseVisualStyleBackColor = true;
      this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
      // 
      // btnAnnuler
      // 
      this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnAnnuler.Location = new System.Drawing.Point(272, 102);
      this.btnAnnuler.Name = "btnAnnuler";
      this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
      this.btnAnnuler.TabIndex = 4;
      this.btnAnnuler.Text = "Annuler";
      this.btnAnnuler.UseVisualStyleBackColor = true;
      // 
      // FilterEventsLog
      // 
      this.AcceptButton = this.btnValider;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnnuler;
      this.ClientSize = new System.Drawing.Size(352, 138);
      this.Controls.Add(this.lblColonne);
      this.Controls.Add(this.cboColonne);
      this.Controls.Add(this.lblOperateur);
      this.Controls.Add(this.cboOperateur);
      this.Controls.Add(this.lblValeur);
      this.Controls.Add(this.cboValeur);
      this.Controls.Add(this.btnValider);
      this.Controls.Add(this.btnAnnuler);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FilterEventsLog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Filtrer les événements";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
