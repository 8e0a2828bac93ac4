/*
 * Fixed-size help dialog that shows an information icon beside the date and time format text from
 * the resources; its single Fermer button is both the accept and cancel button, so Enter or Escape
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// L'aide sur les formats de saisie et d'affichage des dates et heures des variables
    /// (ressource HelpDateTimeInputFormat).
    /// </summary>
    public class HelpDateTimeInputFormat : Form
    {
        private System.Windows.Forms.PictureBox picAide;
        private System.Windows.Forms.Label lblAide;
        private System.Windows.Forms.Button btnFermer;

        public HelpDateTimeInputFormat()
        {
            InitializeComponent();
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.picAide = new System.Windows.Forms.PictureBox();
            this.lblAide = new System.Windows.Forms.Label();
            this.btnFermer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picAide)).BeginInit();
            this.SuspendLayout();
            // picAide
            this.picAide.Image = global::CALRITRA.Belraren.TAI.Properties.Resources.Information32;
            this.picAide.Location = new System.Drawing.Point(12, 12);
            this.picAide.Name = "picAide";
            this.picAide.Size = new System.Drawing.Size(32, 32);
            this.picAide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picAide.TabStop = false;
            // lblAide
            this.lblAide.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAide.Location = new System.Drawing.Point(56, 12);
            this.lblAide.Name = "lblAide";
            this.lblAide.Size = new System.Drawing.Size(556, 60);
            this.lblAide.TabIndex = 0;
            this.lblAide.Text = global::CALRITRA.Belraren.TAI.Properties.Resources.HelpDateTimeInputFormat;
            // btnFermer
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFermer.Location = new System.Drawing.Point(538, 80);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(74, 24);
            this.btnFermer.TabIndex = 1;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            // HelpDateTimeInputFormat
            this.AcceptButton = this.btnFermer;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(624, 116);
            this.Controls.Add(this.picAide);
            this.Controls.Add(this.lblAide);
            this.Controls.Add(this.btnFermer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpDateTimeInputFormat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Formats de date et d'heure";
            ((System.ComponentModel.ISupportInitialize)(this.picAide)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
