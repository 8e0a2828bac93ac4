using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

using CALRITRA.Belraren.Partagees;

namespace CALRITRA.Belraren.TAI
{
    public
    partial class ConcepteurActionDotNetCode
        : Form
    {
        protected override
        void Dispose( bool disposing )
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage tbpReferencedAssemblies;
            System.Windows.Forms.TabPage tbpAutres;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALRITRA.Belraren.TAI.ConcepteurActionDotNetCode));
            this.lstReferencedAssemblies = new System.Windows.Forms.ListBox();
            this.btnRemoveAssembly = new System.Windows.Forms.Button();
            this.btnAddAssembly = new System.Windows.Forms.Button();
            this.btnAssemblyFile = new System.Windows.Forms.Button();
            this.txtAssemblyFile = new System.Windows.Forms.TextBox();
            this.lblAssemblyFile = new System.Windows.Forms.Label();
            this.grilleConditions = new CALRITRA.Belraren.TAI.GrilleConditions();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitreAction = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.tbc = new System.Windows.Forms.TabControl();
            this.tbpCode = new System.Windows.Forms.TabPage();
            this.btnCompile = new System.Windows.Forms.Button();
            this.lblSourceCode = new System.Windows.Forms.Label();
            this.txtSourceCode = new System.Windows.Forms.TextBox();
            this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cboTypeCode = new System.Windows.Forms.ComboBox();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.imgOnglet = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            tbpReferencedAssemblies = new System.Windows.Forms.TabPage();
            tbpAutres = new System.Windows.Forms.TabPage();
            tbpReferencedAssemblies.SuspendLayout();
            tbpAutres.SuspendLayout();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tbc.SuspendLayout();
            this.tbpCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpReferencedAssemblies
            // 
            tbpReferencedAssemblies.Controls.Add(this.lstReferencedAssemblies);
            tbpReferencedAssemblies.Controls.Add(this.btnRemoveAssembly);
            tbpReferencedAssemblies.Controls.Add(this.btnAddAssembly);
            tbpReferencedAssemblies.Controls.Add(this.btnAssemblyFile);
            tbpReferencedAssemblies.Controls.Add(this.txtAssemblyFile);
            tbpReferencedAssemblies.Controls.Add(this.lblAssemblyFile);
            tbpReferencedAssemblies.ImageIndex = 1;
            tbpReferencedAssemblies.Location = new System.Drawing.Point(4, 23);
            tbpReferencedAssemblies.Name = "tbpReferencedAssemblies";
            tbpReferencedAssemblies.Size = new System.Drawing.Size(542, 282);
            tbpReferencedAssemblies.TabIndex = 2;
            tbpReferencedAssemblies.Text = "Références";
            tbpReferencedAssemblies.UseVisualStyleBackColor = true;
            // 
            // lstReferencedAssemblies
            // 
            this.lstReferencedAssemblies.Anchor = ( (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) );
            this.lstReferencedAssemblies.FormattingEnabled = true;
            this.lstReferencedAssemblies.HorizontalScrollbar = true;
            this.lstReferencedAssemblies.IntegralHeight = false;
            this.lstReferencedAssemblies.Location = new System.Drawing.Point(3, 32);
            this.lstReferencedAssemblies.Name = "lstReferencedAssemblies";
            this.lstReferencedAssemblies.Size = new System.Drawing.Size(447, 247);
            this.lstReferencedAssemblies.TabIndex = 3;
            // 
            // btnRemoveAssembly
            // 
            this.btnRemoveAssembly.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)) );
            this.btnRemoveAssembly.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveAssembly.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAssembly.Image")));
            this.btnRemoveAssembly.ImageAlign = ( System.Drawing.ContentAlignment.BottomLeft);
            this.btnRemoveAssembly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveAssembly.Location = new System.Drawing.Point(456, 36);
            this.btnRemoveAssembly.Name = "btnRemoveAssembly";
            this.btnRemoveAssembly.Size = new System.Drawing.Size(78, 24);
            this.btnRemoveAssembly.TabIndex = 5;
            this.btnRemoveAssembly.Text = "Supprimer";
            this.btnRemoveAssembly.TextAlign = ( System.Drawing.ContentAlignment.MiddleRight);
            this.btnRemoveAssembly.UseVisualStyleBackColor = true;
            this.btnRemoveAssembly.Click += btnRemoveAssembly_Click;
            // 
            // btnAddAssembly
            // 
            this.btnAddAssembly.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)) );
            this.btnAddAssembly.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddAssembly.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAssembly.Image")));
            this.btnAddAssembly.ImageAlign = ( System.Drawing.ContentAlignment.BottomLeft);
            this.btnAddAssembly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddAssembly.Location = new System.Drawing.Point(456, 6);
            this.btnAddAssembly.Name = "btnAddAssembly";
            this.btnAddAssembly.Size = new System.Drawing.Size(78, 24);
            this.btnAddAssembly.TabIndex = 4;
            this.btnAddAssembly.Text = "Ajouter";
            this.btnAddAssembly.TextAlign = ( System.Drawing.ContentAlignment.MiddleRight);
            this.btnAddAssembly.UseVisualStyleBackColor = true;
            this.btnAddAssembly.Click += btnAddAssembly_Click;
            // 
            // btnAssemblyFile
            // 
            this.btnAssemblyFile.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)) );
            this.btnAssemblyFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAssemblyFile.Location = new System.Drawing.Point(426, 6);
            this.btnAssemblyFile.Name = "btnAssemblyFile";
            this.btnAssemblyFile.Size = new System.Drawing.Size(24, 20);
            this.btnAssemblyFile.TabIndex = 0;
            this.btnAssemblyFile.Text = "...";
            this.btnAssemblyFile.UseVisualStyleBackColor = true;
            this.btnAssemblyFile.Click += btnAssemblyFile_Click;
            // 
            // txtAssemblyFile
            // 
            this.txtAssemblyFile.Anchor = ( (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)) );
            this.txtAssemblyFile.Location = new System.Drawing.Point(53, 6);
            this.txtAssemblyFile.Name = "txtAssemblyFile";
            this.txtAssemblyFile.Size = new System.Drawing.Size(367, 20);
            this.txtAssemblyFile.TabIndex = 1;
            // 
            // lblAssemblyFile
            // 
            this.lblAssemblyFile.AutoSize = true;
            this.lblAssemblyFile.Location = new System.Drawing.Point(3, 9);
            this.lblAssemblyFile.Name = "lblAssemblyFile";
            this.lblAssemblyFile.Size = new System.Drawing.Size(44, 13);
            this.lblAssemblyFile.TabIndex = 0;
            this.lblAssemblyFile.Text = "Fichier :";
            // 
            // tbpAutres
            // 
            tbpAutres.Controls.Add(this.grilleConditions);
            tbpAutres.Controls.Add(this.txtDescription);
            tbpAutres.Controls.Add(this.lblDescription);
            tbpAutres.ImageIndex = 2;
            tbpAutres.Location = new System.Drawing.Point(4, 23);
            tbpAutres.Name = "tbpAutres";
            tbpAutres.Padding = new System.Windows.Forms.Padding(3);
            tbpAutres.Size = new System.Drawing.Size(542, 282);
            tbpAutres.TabIndex = 3;
            tbpAutres.Text = "Autres";
            tbpAutres.UseVisualStyleBackColor = true;
            // 
            // grilleConditions
            // 
            this.grilleConditions.Anchor = ( (System.Windows.Forms.AnchorStyles)((( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)) );
            this.grilleConditions.Location = new System.Drawing.Point(6, 63);
            this.grilleConditions.Name = "grilleConditions";
            this.grilleConditions.Size = new System.Drawing.Size(530, 213);
            this.grilleConditions.TabIndex = 8;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)) );
            this.txtDescription.Location = new System.Drawing.Point(61, 6);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(475, 48);
            this.txtDescription.TabIndex = 4;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(52, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Résumé :";
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitreAction);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(553, 88);
            this.pnlBandeau.TabIndex = 1;
            // 
            // lblDescriptionEtape
            // 
            this.lblDescriptionEtape.Anchor = ( (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)) );
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(475, 63);
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = "Exécute du code spécifique. Définissez le type de code, C# ou VB, le source, les éventuelles assemblies à référencer, etc.";
            // 
            // lblTitreAction
            // 
            this.lblTitreAction.AutoSize = true;
            this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( System.Byte)(0));
            this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
            this.lblTitreAction.Name = "lblTitreAction";
            this.lblTitreAction.Size = new System.Drawing.Size(109, 13);
            this.lblTitreAction.TabIndex = 0;
            this.lblTitreAction.Text = "Action Code .NET";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)) );
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(493, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            // 
            // lblTrait
            // 
            this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTrait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTrait.Location = new System.Drawing.Point(0, 87);
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new System.Drawing.Size(553, 1);
            this.lblTrait.TabIndex = 0;
            // 
            // tbc
            // 
            this.tbc.Anchor = ( (System.Windows.Forms.AnchorStyles)((( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)) );
            this.tbc.Controls.Add(this.tbpCode);
            this.tbc.Controls.Add(tbpReferencedAssemblies);
            this.tbc.Controls.Add(tbpAutres);
            this.tbc.ImageList = this.imgOnglet;
            this.tbc.Location = new System.Drawing.Point(3, 91);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(550, 309);
            this.tbc.TabIndex = 4;
            // 
            // tbpCode
            // 
            this.tbpCode.Controls.Add(this.btnCompile);
            this.tbpCode.Controls.Add(this.lblSourceCode);
            this.tbpCode.Controls.Add(this.txtSourceCode);
            this.tbpCode.Controls.Add(this.cboTypeCode);
            this.tbpCode.Controls.Add(this.lblTypeCode);
            this.tbpCode.ImageIndex = 0;
            this.tbpCode.Location = new System.Drawing.Point(4, 23);
            this.tbpCode.Name = "tbpCode";
            this.tbpCode.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCode.Size = new System.Drawing.Size(542, 282);
            this.tbpCode.TabIndex = 0;
            this.tbpCode.Text = "Code";
            this.tbpCode.UseVisualStyleBackColor = true;
            // 
            // btnCompile
            // 
            this.btnCompile.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)) );
            this.btnCompile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCompile.Image = ((System.Drawing.Image)(resources.GetObject("btnCompile.Image")));
            this.btnCompile.ImageAlign = ( System.Drawing.ContentAlignment.BottomLeft);
            this.btnCompile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCompile.Location = new System.Drawing.Point(6, 252);
            this.btnCompile.Name = "btnCompile";
            this.btnCompile.Size = new System.Drawing.Size(127, 24);
            this.btnCompile.TabIndex = 15;
            this.btnCompile.Text = "Test de compilation";
            this.btnCompile.TextAlign = ( System.Drawing.ContentAlignment.MiddleRight);
            this.btnCompile.UseVisualStyleBackColor = true;
            this.btnCompile.Click += btnCompile_Click;
            // 
            // lblSourceCode
            // 
            this.lblSourceCode.AutoSize = true;
            this.lblSourceCode.Location = new System.Drawing.Point(6, 30);
            this.lblSourceCode.Name = "lblSourceCode";
            this.lblSourceCode.Size = new System.Drawing.Size(38, 13);
            this.lblSourceCode.TabIndex = 14;
            this.lblSourceCode.Text = "Code :";
            // 
            // txtSourceCode
            // 
            this.txtSourceCode.AcceptsReturn = true;
            this.txtSourceCode.AcceptsTab = true;
            this.txtSourceCode.Anchor = ( (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)) );
            this.txtSourceCode.ContextMenuStrip = this.cmsVariables;
            this.txtSourceCode.Location = new System.Drawing.Point(6, 46);
            this.txtSourceCode.Multiline = true;
            this.txtSourceCode.Name = "txtSourceCode";
            this.txtSourceCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSourceCode.Size = new System.Drawing.Size(528, 200);
            this.txtSourceCode.TabIndex = 13;
            // 
            // cmsVariables
            // 
            this.cmsVariables.Name = "cmsVariables";
            this.cmsVariables.Size = new System.Drawing.Size(61, 4);
            // 
            // cboTypeCode
            // 
            this.cboTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypeCode.FormattingEnabled = true;
            this.cboTypeCode.Items.AddRange(new object[] {
            "C#",
            "VB"});
            this.cboTypeCode.Location = new System.Drawing.Point(91, 6);
            this.cboTypeCode.Name = "cboTypeCode";
            this.cboTypeCode.Size = new System.Drawing.Size(102, 21);
            this.cboTypeCode.TabIndex = 12;
            // 
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(6, 9);
            this.lblTypeCode.Name = "lblTypeCode";
            this.lblTypeCode.Size = new System.Drawing.Size(79, 13);
            this.lblTypeCode.TabIndex = 11;
            this.lblTypeCode.Text = "Type de code :";
            // 
            // imgOnglet
            // 
            this.imgOnglet.ImageStream = ( ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOnglet.ImageStream"))));
            this.imgOnglet.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOnglet.Images.SetKeyName(0, "Document 2 Configuration.png");
            this.imgOnglet.Images.SetKeyName(1, "Document attaché.png");
            this.imgOnglet.Images.SetKeyName(2, "Fenêtre Ajouter.png");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ( System.Drawing.ContentAlignment.BottomLeft);
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(473, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.TextAlign = ( System.Drawing.ContentAlignment.MiddleRight);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ( (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)) );
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = ( System.Drawing.ContentAlignment.BottomLeft);
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(399, 406);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(68, 24);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Valider";
            this.btnOk.TextAlign = ( System.Drawing.ContentAlignment.MiddleRight);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += btnOk_Click;
            // 
            // ttpErreur
            // 
            this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // ofd
            // 
            this.ofd.Filter = "Fichiers composants (*.dll)|*.dll|Tous les fichiers (*.*)|*.*";
            this.ofd.Title = "Sélectionner un fichier à référencer...";
            // 
            // ConcepteurActionDotNetCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 439);
            this.ControlBox = false;
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlBandeau);
            this.Icon = CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurActionDotNetCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += ConcepteurAction_FormClosing;
            this.Load += ConcepteurAction_Load;
            tbpReferencedAssemblies.ResumeLayout(false);
            tbpReferencedAssemblies.PerformLayout();
            tbpAutres.ResumeLayout(false);
            tbpAutres.PerformLayout();
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tbc.ResumeLayout(false);
            this.tbpCode.ResumeLayout(false);
            this.tbpCode.PerformLayout();
            this.ResumeLayout(false);
        }

        private ProcedureTraitement procedure;
        private ActionDotNetCode action;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Label lblTitreAction;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.TabControl tbc;
        private System.Windows.Forms.TabPage tbpCode;
        private System.Windows.Forms.ComboBox cboTypeCode;
        private System.Windows.Forms.Label lblTypeCode;
        private System.Windows.Forms.ListBox lstReferencedAssemblies;
        private System.Windows.Forms.Button btnRemoveAssembly;
        private System.Windows.Forms.Button btnAddAssembly;
        private System.Windows.Forms.Button btnAssemblyFile;
        private System.Windows.Forms.TextBox txtAssemblyFile;
        private System.Windows.Forms.Label lblAssemblyFile;
        private GrilleConditions grilleConditions;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.ToolTip ttpErreur;
        private System.Windows.Forms.ImageList imgOnglet;
        private System.Windows.Forms.ContextMenuStrip cmsVariables;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.TextBox txtSourceCode;
        private System.Windows.Forms.Label lblSourceCode;
        private System.Windows.Forms.Button btnCompile;
    }
}
