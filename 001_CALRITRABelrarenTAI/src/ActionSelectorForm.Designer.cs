namespace CALRITRA.Belraren.TAI
{
    partial class ActionSelectorForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionSelectorForm));
            this.dgvNature = new System.Windows.Forms.DataGridView();
            this.colNature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTitreNature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNature = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.imgNature = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNature)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvNature
            // 
            this.dgvNature.AllowUserToAddRows = false;
            this.dgvNature.AllowUserToDeleteRows = false;
            this.dgvNature.AllowUserToResizeColumns = false;
            this.dgvNature.AllowUserToResizeRows = false;
            this.dgvNature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNature.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNature.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvNature.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNature.ColumnHeadersVisible = false;
            this.dgvNature.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNature,
            this.colImage,
            this.colTitreNature});
            this.dgvNature.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvNature.Location = new System.Drawing.Point(12, 25);
            this.dgvNature.MultiSelect = false;
            this.dgvNature.Name = "dgvNature";
            this.dgvNature.ReadOnly = true;
            this.dgvNature.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvNature.RowHeadersVisible = false;
            this.dgvNature.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNature.Size = new System.Drawing.Size(270, 175);
            this.dgvNature.StandardTab = true;
            this.dgvNature.TabIndex = 1;
            this.dgvNature.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNature_CellContentDoubleClick);
            // 
            // colNature
            // 
            this.colNature.HeaderText = "";
            this.colNature.Name = "colNature";
            this.colNature.ReadOnly = true;
            this.colNature.Visible = false;
            // 
            // colImage
            // 
            this.colImage.HeaderText = "";
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Width = 20;
            // 
            // colTitreNature
            // 
            this.colTitreNature.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTitreNature.HeaderText = "";
            this.colTitreNature.Name = "colTitreNature";
            this.colTitreNature.ReadOnly = true;
            // 
            // lblNature
            // 
            this.lblNature.AutoSize = true;
            this.lblNature.Location = new System.Drawing.Point(12, 9);
            this.lblNature.Name = "lblNature";
            this.lblNature.Size = new System.Drawing.Size(45, 13);
            this.lblNature.TabIndex = 0;
            this.lblNature.Text = "Nature :";
            // 
            // btnValider
            // 
            this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(140, 206);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(68, 24);
            this.btnValider.TabIndex = 2;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.BtnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnuler.Image")));
            this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(214, 206);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(68, 24);
            this.btnAnnuler.TabIndex = 3;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // imgNature
            // 
            this.imgNature.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNature.ImageStream")));
            this.imgNature.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNature.Images.SetKeyName(0, "pdf.png");
            this.imgNature.Images.SetKeyName(1, "Mail Inbox Sortie.png");
            this.imgNature.Images.SetKeyName(2, "Données Traitement.png");
            this.imgNature.Images.SetKeyName(3, "Imprimante.png");
            this.imgNature.Images.SetKeyName(4, "Document 2 Attach.png");
            this.imgNature.Images.SetKeyName(5, "External Hard Drive Configu.png");
            this.imgNature.Images.SetKeyName(6, "Maileva16x16.png");
            this.imgNature.Images.SetKeyName(7, "pdf-document.png");
            this.imgNature.Images.SetKeyName(8, "Network 1.png");
            this.imgNature.Images.SetKeyName(9, "CrystalReports16x16.png");
            this.imgNature.Images.SetKeyName(10, "pdf.png");
            this.imgNature.Images.SetKeyName(11, "LOGIDOC16x16.png");
            this.imgNature.Images.SetKeyName(12, "Computer-Programming.png");
            this.imgNature.Images.SetKeyName(13, "TEDD_16.png");
            this.imgNature.Images.SetKeyName(14, "spo1d16.png");
            this.imgNature.Images.SetKeyName(15, "stamppdf16.png");
            // 
            // ActionSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(294, 242);
            this.ControlBox = false;
            this.Controls.Add(this.dgvNature);
            this.Controls.Add(this.lblNature);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnAnnuler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ActionSelectorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajouter une nouvelle action";
            this.Load += new System.EventHandler(this.ConcepteurAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvNature;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNature;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitreNature;
        private System.Windows.Forms.Label lblNature;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.ImageList imgNature;
    }
}
