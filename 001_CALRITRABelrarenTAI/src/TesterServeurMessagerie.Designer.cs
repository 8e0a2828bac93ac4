namespace CALRITRA.Belraren.TAI
{
    partial class TesterServeurMessagerie
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TesterServeurMessagerie));
            this.lblExpediteur = new System.Windows.Forms.Label();
            this.txtExpediteur = new System.Windows.Forms.TextBox();
            this.lblDestinataire = new System.Windows.Forms.Label();
            this.txtDestinataire = new System.Windows.Forms.TextBox();
            this.btnTester = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExpediteur
            // 
            this.lblExpediteur.AutoSize = true;
            this.lblExpediteur.Location = new System.Drawing.Point(12, 9);
            this.lblExpediteur.Name = "lblExpediteur";
            this.lblExpediteur.Size = new System.Drawing.Size(152, 13);
            this.lblExpediteur.TabIndex = 0;
            this.lblExpediteur.Text = "Adresse e-mail de l'expéditeur :";
            // 
            // txtExpediteur
            // 
            this.txtExpediteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpediteur.Location = new System.Drawing.Point(12, 25);
            this.txtExpediteur.Name = "txtExpediteur";
            this.txtExpediteur.Size = new System.Drawing.Size(226, 20);
            this.txtExpediteur.TabIndex = 1;
            // 
            // lblDestinataire
            // 
            this.lblDestinataire.AutoSize = true;
            this.lblDestinataire.Location = new System.Drawing.Point(12, 48);
            this.lblDestinataire.Name = "lblDestinataire";
            this.lblDestinataire.Size = new System.Drawing.Size(153, 13);
            this.lblDestinataire.TabIndex = 2;
            this.lblDestinataire.Text = "Adresse e-mail du destinataire :";
            // 
            // txtDestinataire
            // 
            this.txtDestinataire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinataire.Location = new System.Drawing.Point(12, 64);
            this.txtDestinataire.Name = "txtDestinataire";
            this.txtDestinataire.Size = new System.Drawing.Size(226, 20);
            this.txtDestinataire.TabIndex = 3;
            // 
            // btnTester
            // 
            this.btnTester.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTester.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTester.Image = ((System.Drawing.Image)(resources.GetObject("btnTester.Image")));
            this.btnTester.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnTester.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTester.Location = new System.Drawing.Point(84, 90);
            this.btnTester.Name = "btnTester";
            this.btnTester.Size = new System.Drawing.Size(74, 24);
            this.btnTester.TabIndex = 15;
            this.btnTester.Text = "Tester";
            this.btnTester.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTester.UseVisualStyleBackColor = true;
            this.btnTester.Click += new System.EventHandler(this.btnTester_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFermer.Image = ((System.Drawing.Image)(resources.GetObject("btnFermer.Image")));
            this.btnFermer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnFermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFermer.Location = new System.Drawing.Point(164, 90);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(74, 24);
            this.btnFermer.TabIndex = 16;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // TesterServeurMessagerie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(250, 126);
            this.ControlBox = false;
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnTester);
            this.Controls.Add(this.txtDestinataire);
            this.Controls.Add(this.lblDestinataire);
            this.Controls.Add(this.txtExpediteur);
            this.Controls.Add(this.lblExpediteur);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "TesterServeurMessagerie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tester l'envoi d'un e-mail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExpediteur;
        private System.Windows.Forms.TextBox txtExpediteur;
        private System.Windows.Forms.Label lblDestinataire;
        private System.Windows.Forms.TextBox txtDestinataire;
        private System.Windows.Forms.Button btnTester;
        private System.Windows.Forms.Button btnFermer;
    }
}
