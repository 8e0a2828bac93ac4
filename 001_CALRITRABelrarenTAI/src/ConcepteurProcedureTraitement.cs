using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Le concepteur d'une procédure de traitement : "" pour une nouvelle procédure, sinon le nom
    /// d'une procédure ou le chemin complet de son fichier de définition.
    /// </summary>
    public class ConcepteurProcedureTraitement : Form
    {
        private readonly string nomInitial = "";
        private TextBox txtNom;
        private TextBox txtDescription;
        private CheckBox chkActive;
        private Button btnValider;
        private Button btnAnnuler;

        public ConcepteurProcedureTraitement(string procedure)
        {
            InitializeComponent();
            Procedure = new ProcedureTraitement();
            if (procedure != "")
            {
                Procedure.ChargerDefinition(File.Exists(procedure) ? procedure
                    : Path.Combine(Moteur.DossierProcedures, procedure + Moteur.ExtensionFichierProcedureTraitement));
                nomInitial = Procedure.Nom;
            }
            txtNom.Text = Procedure.Nom;
            txtDescription.Text = Procedure.Description;
            chkActive.Checked = Procedure.Active;
        }

        /// <summary>La procédure conçue, enregistrée après OK.</summary>
        public ProcedureTraitement Procedure { get; private set; }

        private void btnValider_Click(object sender, EventArgs e)
        {
            string nom = txtNom.Text.Trim();
            if (nom == "" || nom.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || nom.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                MessageBox.Show("Le nom de la procédure est obligatoire et doit pouvoir nommer un fichier.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!nom.Equals(nomInitial, StringComparison.OrdinalIgnoreCase) && Moteur.ProceduresTraitement.ContainsKey(nom))
            {
                MessageBox.Show("Une procédure de même nom existe déjà.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Procedure.Nom = nom;
                Procedure.Description = txtDescription.Text.Trim();
                Procedure.Active = chkActive.Checked;
                Procedure.SauverDefinition();
                if (nomInitial != "" && !nom.Equals(nomInitial, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(Path.Combine(Moteur.DossierProcedures, nomInitial + Moteur.ExtensionFichierProcedureTraitement));
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                MessageErreur.Afficher(exception);
            }
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.txtNom = new TextBox();
            this.txtDescription = new TextBox();
            this.chkActive = new CheckBox();
            this.btnValider = new Button();
            this.btnAnnuler = new Button();

            Label lblNom = new Label { Text = "Nom :", Location = new Point(12, 15), AutoSize = true };
            this.txtNom.Location = new Point(110, 12);
            this.txtNom.Size = new Size(300, 20);
            this.txtNom.Name = "txtNom";
            Label lblDescription = new Label { Text = "Description :", Location = new Point(12, 43), AutoSize = true };
            this.txtDescription.Location = new Point(110, 40);
            this.txtDescription.Size = new Size(300, 20);
            this.txtDescription.Name = "txtDescription";
            this.chkActive.Text = "Active";
            this.chkActive.Location = new Point(110, 68);
            this.chkActive.Name = "chkActive";
            this.btnValider.Text = "Valider";
            this.btnValider.Location = new Point(230, 100);
            this.btnValider.Size = new Size(85, 26);
            this.btnValider.Click += new EventHandler(this.btnValider_Click);
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.DialogResult = DialogResult.Cancel;
            this.btnAnnuler.Location = new Point(325, 100);
            this.btnAnnuler.Size = new Size(85, 26);

            this.ClientSize = new Size(424, 138);
            this.Controls.AddRange(new Control[] { lblNom, this.txtNom, lblDescription, this.txtDescription, this.chkActive, this.btnValider, this.btnAnnuler });
            this.AcceptButton = this.btnValider;
            this.CancelButton = this.btnAnnuler;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConcepteurProcedureTraitement";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Procédure de traitement";
        }

        #endregion
    }
}
