namespace CALRITRA.Belraren.TAI
{
    partial class TesterProcedureTraitement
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader clnMessage;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TesterProcedureTraitement));
            this.imgSymboles = new System.Windows.Forms.ImageList(this.components);
            this.btnFermer = new System.Windows.Forms.Button();
            this.ltvCompteRendu = new System.Windows.Forms.ListView();
            clnMessage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // clnMessage
            // 
            clnMessage.Text = "Message";
            clnMessage.Width = 2048;
            // 
            // imgSymboles
            // 
            this.imgSymboles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSymboles.ImageStream")));
            this.imgSymboles.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSymboles.Images.SetKeyName(0, "Information.png");
            this.imgSymboles.Images.SetKeyName(1, "Configuration 2.png");
            this.imgSymboles.Images.SetKeyName(2, "Valider.png");
            this.imgSymboles.Images.SetKeyName(3, "Erreur.png");
            this.imgSymboles.Images.SetKeyName(4, "Loupe 2.png");
            this.imgSymboles.Images.SetKeyName(5, "Approuvé.png");
            this.imgSymboles.Images.SetKeyName(6, "pdf.png");
            this.imgSymboles.Images.SetKeyName(7, "Mail Inbox Sortie.png");
            this.imgSymboles.Images.SetKeyName(8, "Données Traitement.png");
            this.imgSymboles.Images.SetKeyName(9, "Imprimante.png");
            this.imgSymboles.Images.SetKeyName(10, "Document 2 Attach.png");
            this.imgSymboles.Images.SetKeyName(11, "External Hard Drive 2 Confi.png");
            this.imgSymboles.Images.SetKeyName(12, "Maileva16x16.png");
            this.imgSymboles.Images.SetKeyName(13, "pdf-document.png");
            this.imgSymboles.Images.SetKeyName(14, "Network 1.png");
            this.imgSymboles.Images.SetKeyName(15, "CrystalReports16x16.png");
            this.imgSymboles.Images.SetKeyName(16, "pdf.png");
            this.imgSymboles.Images.SetKeyName(17, "LOGIDOC16x16.png");
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFermer.Image = ((System.Drawing.Image)(resources.GetObject("btnFermer.Image")));
            this.btnFermer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnFermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFermer.Location = new System.Drawing.Point(306, 237);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(74, 24);
            this.btnFermer.TabIndex = 8;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFermer.UseVisualStyleBackColor = true;
            // 
            // ltvCompteRendu
            // 
            this.ltvCompteRendu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ltvCompteRendu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            clnMessage});
            this.ltvCompteRendu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ltvCompteRendu.HideSelection = false;
            this.ltvCompteRendu.Location = new System.Drawing.Point(12, 12);
            this.ltvCompteRendu.Name = "ltvCompteRendu";
            this.ltvCompteRendu.Size = new System.Drawing.Size(368, 219);
            this.ltvCompteRendu.SmallImageList = this.imgSymboles;
            this.ltvCompteRendu.TabIndex = 10;
            this.ltvCompteRendu.UseCompatibleStateImageBehavior = false;
            this.ltvCompteRendu.View = System.Windows.Forms.View.Details;
            this.ltvCompteRendu.Click += new System.EventHandler(this.ltvCompteRendu_Click);
            // 
            // TesterProcedureTraitement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(392, 273);
            this.ControlBox = false;
            this.Controls.Add(this.ltvCompteRendu);
            this.Controls.Add(this.btnFermer);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "TesterProcedureTraitement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TesterProcedureTraitement_FormClosing);
            this.Load += new System.EventHandler(this.TesterProcedureTraitement_Load);
            this.Shown += new System.EventHandler(this.TesterProcedureTraitement_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.ImageList imgSymboles;
        private System.Windows.Forms.ListView ltvCompteRendu;
    }
}
