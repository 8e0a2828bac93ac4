/*
 * Shows a fixed-size About dialog centred on its owner. The designer method builds the labels,
 * logo and two links. The constructor then replaces the placeholder version text, and each link's
 * click handler hands a web address to the shell.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace CALRITRA.Belraren.TAI.UI
{
    /// <summary>
    /// Summary description for FormAbout.
    /// </summary>
    public class FormAbout : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelCGU;
        private System.Windows.Forms.LinkLabel linkLabelSupport;

        public FormAbout()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Overwrites the designer's placeholder text, so it must run after
            // InitializeComponent; ProductVersion comes from the running application's assembly
            // attributes.
            labelVersion.Text = "Version " + Application.ProductVersion;
            }

        /// <summary>
        /// Invoked on link click (Support)
        /// </summary>
        private void Support_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with an address opens it through the shell's default handler, outside
            // the dialog.
            Process.Start("https://www.editeur-logiciel.example/telemaintenance.html");
        }

        /// <summary>
        /// Invoked on link click (CGU)
        /// </summary>
        private void CGU_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.editeur-logiciel.example/documents/conditions_generales_utilisation.pdf");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose and only if a container
            // was created; base disposal runs last.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelCGU = new System.Windows.Forms.LinkLabel();
            this.linkLabelSupport = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelProduct.Location = new System.Drawing.Point(12, 8);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(486, 32);
            this.labelProduct.TabIndex = 0;
            this.labelProduct.Text = "Traitement Automatique des Impressions";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(27, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(99, 19);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "Version 0.0.0.0";
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(14, 73);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(506, 28);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Configuration serveur";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::CALRITRA.Belraren.TAI.Properties.Resources.logo_belraren_250;
            this.pictureBox1.Location = new System.Drawing.Point(270, 104);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 102);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelCGU
            // 
            this.linkLabelCGU.AccessibleDescription = "Conditions générales d\'utilisation";
            this.linkLabelCGU.AccessibleName = "CGU";
            this.linkLabelCGU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelCGU.AutoSize = true;
            this.linkLabelCGU.Location = new System.Drawing.Point(14, 150);
            this.linkLabelCGU.Name = "linkLabelCGU";
            this.linkLabelCGU.Size = new System.Drawing.Size(211, 19);
            this.linkLabelCGU.TabIndex = 6;
            this.linkLabelCGU.TabStop = true;
            this.linkLabelCGU.Text = "Conditions générales d\'utilisation";
            this.linkLabelCGU.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CGU_LinkClicked);
            // 
            // linkLabelSupport
            // 
            this.linkLabelSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelSupport.AutoSize = true;
            this.linkLabelSupport.Location = new System.Drawing.Point(14, 175);
            this.linkLabelSupport.Name = "linkLabelSupport";
            this.linkLabelSupport.Size = new System.Drawing.Size(230, 19);
            this.linkLabelSupport.TabIndex = 7;
            this.linkLabelSupport.TabStop = true;
            this.linkLabelSupport.Text = "Contacter le support LOGIVIA";
            this.linkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Support_LinkClicked);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(532, 218);
            this.Controls.Add(this.linkLabelSupport);
            this.Controls.Add(this.linkLabelCGU);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProduct);
            this.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 265);
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "À propos de Valvavik Traitement Automatique des Impressions";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
