/*
 * Edits one text-output variable of a processing procedure. The constructor looks up the given
 * name in procedure.Variables. If the name is found, it fills the controls from that variable; if
 * not, it starts in creation mode. Valider checks the trimmed inputs, removes any previous entry,
 * builds a new variable through procedure.CreerVariable, copies the controls into it and sets
 * DialogResult to OK. The two Chercher buttons open a ChercherSortieTexte on a model .inf file to
 * fill either the identification or the value fields. Window state is restored on Load and saved
 * on FormClosing through IU.ContexteUtilisateur, keyed by the form Name.
 */
using System;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{

    /// <summary>Représente la boîte de dialogue utilisée pour la création/modification d'une variable de sortie texte de procédure de traitement.</summary>
    public class ConcepteurVariableSortieTexte : Form
    {

        /// <summary>
        /// Shared with the caller. Valider reads and changes its Variables dictionary, and both
        /// search buttons overwrite its NomTravailImpressionModele.
        /// </summary>
        private ProcedureTraitement procedure;
        /// <summary>
        /// Null in creation mode until Valider succeeds. In edit mode it holds the found variable,
        /// and Valider replaces it with the object returned by CreerVariable.
        /// </summary>
        private ProceduresTraitement.VariableSortieTexte variable;



        public ConcepteurVariableSortieTexte(ProcedureTraitement procedure, string nom)
        {
            InitializeComponent();

            this.procedure = procedure;
            this.txtNom.Text = nom;

            if (procedure.Variables.ContainsKey(nom))
            {
                // The cast throws InvalidCastException if the entry under this name is another
                // kind of variable.
                variable = (ProceduresTraitement.VariableSortieTexte)procedure.Variables[nom];

                this.txtCritereTexte.Text = variable.CritereTexte;
                // Assigning a value outside a control's Minimum/Maximum throws
                // ArgumentOutOfRangeException. For example, CritereLigne accepts 0 to 32767 and
                // CriterePosition accepts -1 to 32767.
                this.nudCritereLigne.Value = variable.CritereLigne;
                this.nudCriterePosition.Value = variable.CriterePosition;
                this.chkCritereIgnorerLigne.Checked = variable.CritereIgnorerLigne;

                this.nudValeurLigne.Value = variable.ValeurLigne;
                this.nudValeurPosition.Value = variable.ValeurPosition;
                this.nudValeurCaractere.Value = variable.ValeurCaractere;
                this.nudValeurLongueur.Value = variable.ValeurLongueur;

                // The enum's numeric value becomes the combo index, so the members must match the
                // item order Texte, Numérique, Date/Heure. A value of 2 gives "2" and selects
                // Date/Heure.
                this.cboType.SelectedIndex = int.Parse( variable.Type.ToString( "d" ) );

                this.Text = "Modification";
            }
            else
            {
                this.cboType.SelectedIndex = 0;
                this.Text = "Création";
            }
        }

        #region EVT_ ****************************************************************************
        private void ConcepteurVariable_Load( object sender, System.EventArgs e )
        {
            new IU.ContexteUtilisateur( this.Name ).Restaurer( this );
        }

        private void ConcepteurVariable_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            new IU.ContexteUtilisateur( this.Name ).Sauver( this );
        }
        #endregion



        #region BTN_ ****************************************************************************
        /// <summary>
        /// Both checks run before the outcome is decided, so the name marker and the identification
        /// marker are updated together.
        /// </summary>
        private void btnValider_Click( object sender, System.EventArgs e )
        {
            bool isOk = true;

            // The trimmed text is written back so that the duplicate check and the saved values
            // both use it.
            txtNom.Text = txtNom.Text.Trim();
            txtCritereTexte.Text = txtCritereTexte.Text.Trim();

            // Contrôle du nom de la variable
            if (txtNom.Text == "")
            {
                lblNom.ForeColor = System.Drawing.Color.Red;
                ttpErreur.SetToolTip( lblNom, "Le nom de la variable est obligatoire." );
                isOk = false;
            }
            else if (((variable == null) || (variable.Nom != txtNom.Text)) && procedure.Variables.ContainsKey( txtNom.Text ))
            {
                // When editing, keeping the original name skips the duplicate test. Renaming to a
                // name that another variable already uses is rejected.
                lblNom.ForeColor = System.Drawing.Color.Red;
                ttpErreur.SetToolTip( lblNom, "Une variable de ce même nom existe déjà au sein de la procédure de traitement." );
                isOk = false;
            }
            else
            {
                // Resets the color and tooltip so an error that has been corrected stops showing.
                lblNom.ForeColor = System.Drawing.SystemColors.ControlText;
                ttpErreur.SetToolTip( lblNom, "" );
            }

            // Contrôle du critère d'identification
            if (txtCritereTexte.Text == "" &&
                (nudCritereLigne.Value == 0 || nudCriterePosition.Value == -1))
            {
                gpbIdentification.ForeColor = System.Drawing.Color.Red;
                ttpErreur.SetToolTip( gpbIdentification, "Les critères d'identification sont obligatoires. Au moins un texte d'identification, ou une ligne et une position." );
                isOk = false;
            }
            else
            {
                gpbIdentification.ForeColor = System.Drawing.SystemColors.ControlText;
                ttpErreur.SetToolTip( gpbIdentification, "" );
            }

            if (!isOk)
            {
                // DialogResult stays unset, so the dialog remains open for correction.
                System.Console.Beep();
            }
            else
            {
                if (variable != null)
                {
                    // The old entry is removed under its previous name, so a rename leaves no
                    // stale key behind.
                    procedure.Variables.Remove( variable.Nom );
                }

                variable = (ProceduresTraitement.VariableSortieTexte)procedure.CreerVariable( ProceduresTraitement.NatureVariable.SortieTexte, txtNom.Text );

                variable.CritereTexte = txtCritereTexte.Text;
                // Every numeric control is limited to -32768..32767, so ToInt16 cannot overflow.
                variable.CritereLigne = decimal.ToInt16( nudCritereLigne.Value );
                variable.CriterePosition = decimal.ToInt16( nudCriterePosition.Value );
                variable.CritereIgnorerLigne = chkCritereIgnorerLigne.Checked;

                variable.ValeurLigne = decimal.ToInt16( nudValeurLigne.Value );
                variable.ValeurPosition = decimal.ToInt16( nudValeurPosition.Value );
                variable.ValeurCaractere = decimal.ToInt16( nudValeurCaractere.Value );
                variable.ValeurLongueur = decimal.ToInt16( nudValeurLongueur.Value );
                // This reverses the mapping in the constructor: index 1 becomes "1", which
                // Enum.Parse reads as the member whose value is 1.
                variable.Type = (ProceduresTraitement.TypeVariable)Enum.Parse( typeof( ProceduresTraitement.TypeVariable ), cboType.SelectedIndex.ToString() );

                // Setting DialogResult closes the modal dialog. The caller then reads Variable.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The procedure's model file is looked for in Moteur.DossierModeles. If there is none, or
        /// the file is missing, the user picks one; cancelling that picker ends the method without
        /// changes.
        /// </summary>
        private void btnRechercherVariable_Click( object sender, System.EventArgs e )
        {
            string CheminTravail = "";
            if (procedure.NomTravailImpressionModele != "")
            {
                CheminTravail = Moteur.DossierModeles + "\\" + procedure.NomTravailImpressionModele + ".inf";
                if (!System.IO.File.Exists( CheminTravail ))
                    CheminTravail = "";
            }

            if (CheminTravail == "")
            {
                ofd.InitialDirectory = Moteur.DossierModeles;
                ofd.FileName = "";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    CheminTravail = ofd.FileName;
                }
            }

            if (CheminTravail != "")
            {
                var f = new ChercherSortieTexte( CheminTravail );
                // Valider without a text box picked (Ligne 0) changes nothing.
                if (f.ShowDialog() == DialogResult.OK && f.Ligne != 0)
                {
                    // Keeps only the file name before its first dot, so "Facture.v2.inf" gives
                    // "Facture". The next search then opens that model directly.
                    procedure.NomTravailImpressionModele = new System.IO.FileInfo( CheminTravail ).Name.Split( '.' )[0];
                    txtCritereTexte.Text = f.Texte;
                    nudCritereLigne.Value = f.Ligne;
                    nudCriterePosition.Value = f.Position;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here.
                f.Close();
                f.Dispose();
            }
        }

        /// <summary>
        /// Follows the same file resolution as the identification search, but fills the value
        /// fields relative to the current identification settings.
        /// </summary>
        private void btnRechercherValeur_Click( object sender, System.EventArgs e )
        {
            string CheminTravail = "";
            if (procedure.NomTravailImpressionModele != "")
            {
                CheminTravail = Moteur.DossierModeles + "\\" + procedure.NomTravailImpressionModele + ".inf";
                if (!System.IO.File.Exists( CheminTravail ))
                    CheminTravail = "";
            }

            if (CheminTravail == "")
            {
                ofd.InitialDirectory = Moteur.DossierModeles;
                ofd.FileName = "";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    CheminTravail = ofd.FileName;
                }
            }

            if (CheminTravail != "")
            {
                var f = new ChercherSortieTexte( CheminTravail );
                // Ligne 0 means no text box was picked, so the fields are left unchanged.
                if (f.ShowDialog() == DialogResult.OK && f.Ligne != 0)
                {
                    procedure.NomTravailImpressionModele = new System.IO.FileInfo( CheminTravail ).Name.Split( '.' )[0];
                    nudValeurLigne.Value = f.Ligne - nudCritereLigne.Value;
                    if (nudValeurLigne.Value == 0)
                        nudValeurPosition.Value = f.Position - nudCriterePosition.Value;
                    else
                        nudValeurPosition.Value = f.Position;
                    // Caractere and Longueur are copied unchanged from the picker.
                    nudValeurCaractere.Value = f.Caractere;
                    nudValeurLongueur.Value = f.Longueur;
                }
                f.Close();
                f.Dispose();
            }
        }
        #endregion

        #region CHK ****************************************************************************
        private void chkCritereIgnorerLigne_CheckedChanged( object sender, System.EventArgs e )
        {
            // Only the controls are disabled. Their values are still saved by Valider and still
            // count in the identification check.
            lblCritereLigne.Enabled = !chkCritereIgnorerLigne.Checked;
            nudCritereLigne.Enabled = !chkCritereIgnorerLigne.Checked;

            lblCriterePosition.Enabled = !chkCritereIgnorerLigne.Checked;
            nudCriterePosition.Enabled = !chkCritereIgnorerLigne.Checked;
        }
        #endregion


        /// <summary>
        /// Read after OK. After a cancelled creation it is null; after a cancelled edit it is the
        /// variable passed in.
        /// </summary>
        public ProceduresTraitement.VariableSortieTexte Variable
        {
            get
            {
                return (variable);
            }
        }


        #region Designer ****************************************************************************
        /// <summary>
        /// Owns both ToolTips, which are released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTitreVariable;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Label lblNom;
        private System.Windows.Forms.TextBox txtNom;
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.GroupBox gpbIdentification;
        private System.Windows.Forms.TextBox txtCritereTexte;
        private System.Windows.Forms.Label lblCritereTexte;
        private System.Windows.Forms.NumericUpDown nudCriterePosition;
        private System.Windows.Forms.Label lblCriterePosition;
        private System.Windows.Forms.NumericUpDown nudCritereLigne;
        private System.Windows.Forms.Label lblCritereLigne;
        private System.Windows.Forms.GroupBox gpbCalcul;
        private System.Windows.Forms.NumericUpDown nudValeurLigne;
        private System.Windows.Forms.Label lblValeurLigne;
        private System.Windows.Forms.NumericUpDown nudValeurCaractere;
        private System.Windows.Forms.NumericUpDown nudValeurPosition;
        private System.Windows.Forms.Label lblValeurPosition;
        private System.Windows.Forms.Label lblValeurLongueur;
        private System.Windows.Forms.Label lblValeurCaractere;
        private System.Windows.Forms.NumericUpDown nudValeurLongueur;
        private System.Windows.Forms.Button btnChercherVariable;
        private System.Windows.Forms.Button btnChercherValeur;
        private System.Windows.Forms.ToolTip ttpErreur;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.CheckBox chkCritereIgnorerLigne;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the ranges that the other methods rely on. CriterePosition and ValeurLongueur
        /// default to -1, ValeurCaractere starts at 1, and the ValeurLigne/ValeurPosition controls
        /// allow negative offsets. btnAnnuler returns Cancel without any validation, and ControlBox
        /// is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConcepteurVariableSortieTexte ) );
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitreVariable = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.lblNom = new System.Windows.Forms.Label();
            this.txtNom = new System.Windows.Forms.TextBox();
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip( this.components );
            this.txtCritereTexte = new System.Windows.Forms.TextBox();
            this.nudCritereLigne = new System.Windows.Forms.NumericUpDown();
            this.nudCriterePosition = new System.Windows.Forms.NumericUpDown();
            this.nudValeurLigne = new System.Windows.Forms.NumericUpDown();
            this.nudValeurPosition = new System.Windows.Forms.NumericUpDown();
            this.nudValeurCaractere = new System.Windows.Forms.NumericUpDown();
            this.nudValeurLongueur = new System.Windows.Forms.NumericUpDown();
            this.btnChercherVariable = new System.Windows.Forms.Button();
            this.btnChercherValeur = new System.Windows.Forms.Button();
            this.gpbIdentification = new System.Windows.Forms.GroupBox();
            this.chkCritereIgnorerLigne = new System.Windows.Forms.CheckBox();
            this.lblCriterePosition = new System.Windows.Forms.Label();
            this.lblCritereLigne = new System.Windows.Forms.Label();
            this.lblCritereTexte = new System.Windows.Forms.Label();
            this.gpbCalcul = new System.Windows.Forms.GroupBox();
            this.lblValeurLongueur = new System.Windows.Forms.Label();
            this.lblValeurCaractere = new System.Windows.Forms.Label();
            this.lblValeurPosition = new System.Windows.Forms.Label();
            this.lblValeurLigne = new System.Windows.Forms.Label();
            this.ttpErreur = new System.Windows.Forms.ToolTip( this.components );
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCritereLigne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCriterePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurLigne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurCaractere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurLongueur)).BeginInit();
            this.gpbIdentification.SuspendLayout();
            this.gpbCalcul.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add( this.lblDescriptionEtape );
            this.pnlBandeau.Controls.Add( this.lblTitreVariable );
            this.pnlBandeau.Controls.Add( this.picLogo );
            this.pnlBandeau.Controls.Add( this.lblTrait );
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point( 0, 0 );
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size( 467, 88 );
            this.pnlBandeau.TabIndex = 0;
            // 
            // lblDescriptionEtape
            // 
            this.lblDescriptionEtape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point( 12, 22 );
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding( 6, 3, 0, 0 );
            this.lblDescriptionEtape.Size = new System.Drawing.Size( 389, 63 );
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = resources.GetString( "lblDescriptionEtape.Text" );
            // 
            // lblTitreVariable
            // 
            this.lblTitreVariable.AutoSize = true;
            this.lblTitreVariable.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.lblTitreVariable.Location = new System.Drawing.Point( 12, 9 );
            this.lblTitreVariable.Name = "lblTitreVariable";
            this.lblTitreVariable.Size = new System.Drawing.Size( 120, 13 );
            this.lblTitreVariable.TabIndex = 0;
            this.lblTitreVariable.Text = "Variable sortie texte";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject( "picLogo.Image" )));
            this.picLogo.Location = new System.Drawing.Point( 407, 12 );
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size( 48, 48 );
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            // 
            // lblTrait
            // 
            this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTrait.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTrait.Location = new System.Drawing.Point( 0, 87 );
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new System.Drawing.Size( 467, 1 );
            this.lblTrait.TabIndex = 2;
            // 
            // btnValider
            // 
            this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject( "btnValider.Image" )));
            this.btnValider.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point( 313, 402 );
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size( 68, 24 );
            this.btnValider.TabIndex = 8;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler( this.btnValider_Click );
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAnnuler.Image = ((System.Drawing.Image)(resources.GetObject( "btnAnnuler.Image" )));
            this.btnAnnuler.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point( 387, 402 );
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size( 68, 24 );
            this.btnAnnuler.TabIndex = 9;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            // 
            // lblNom
            // 
            this.lblNom.AutoSize = true;
            this.lblNom.Location = new System.Drawing.Point( 12, 97 );
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size( 35, 13 );
            this.lblNom.TabIndex = 1;
            this.lblNom.Text = "&Nom :";
            // 
            // txtNom
            // 
            this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNom.Location = new System.Drawing.Point( 53, 94 );
            this.txtNom.Name = "txtNom";
            this.txtNom.Size = new System.Drawing.Size( 402, 20 );
            this.txtNom.TabIndex = 2;
            // 
            // txtCritereTexte
            // 
            this.txtCritereTexte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCritereTexte.Location = new System.Drawing.Point( 153, 19 );
            this.txtCritereTexte.Name = "txtCritereTexte";
            this.txtCritereTexte.Size = new System.Drawing.Size( 284, 20 );
            this.txtCritereTexte.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip( this.txtCritereTexte, "La séquence de caractères qui permet d'identifier la variable. " );
            // 
            // nudCritereLigne
            // 
            this.nudCritereLigne.Location = new System.Drawing.Point( 153, 68 );
            this.nudCritereLigne.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudCritereLigne.Name = "nudCritereLigne";
            this.nudCritereLigne.Size = new System.Drawing.Size( 56, 20 );
            this.nudCritereLigne.TabIndex = 4;
            this.ttpAideContextuelle.SetToolTip( this.nudCritereLigne, "Ligne où rechercher la variable (0 pas de recherche de positionnement)." );
            // 
            // nudCriterePosition
            // 
            this.nudCriterePosition.Location = new System.Drawing.Point( 153, 92 );
            this.nudCriterePosition.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudCriterePosition.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
            this.nudCriterePosition.Name = "nudCriterePosition";
            this.nudCriterePosition.Size = new System.Drawing.Size( 56, 20 );
            this.nudCriterePosition.TabIndex = 6;
            this.ttpAideContextuelle.SetToolTip( this.nudCriterePosition, "Position ou rechercher la variable sur la ligne spécifiée précédement (-1 pas de recherche)." );
            this.nudCriterePosition.Value = new decimal( new int[] { 1, 0, 0, -2147483648 } );
            // 
            // nudValeurLigne
            // 
            this.nudValeurLigne.Location = new System.Drawing.Point( 153, 19 );
            this.nudValeurLigne.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudValeurLigne.Minimum = new decimal( new int[] { 32768, 0, 0, -2147483648 } );
            this.nudValeurLigne.Name = "nudValeurLigne";
            this.nudValeurLigne.Size = new System.Drawing.Size( 56, 20 );
            this.nudValeurLigne.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip( this.nudValeurLigne, "Ligne relative où localiser la valeur de la variable ; ligne relative à la ligne sur laquelle la variable a été identifiée." );
            // 
            // nudValeurPosition
            // 
            this.nudValeurPosition.Location = new System.Drawing.Point( 153, 45 );
            this.nudValeurPosition.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudValeurPosition.Minimum = new decimal( new int[] { 32768, 0, 0, -2147483648 } );
            this.nudValeurPosition.Name = "nudValeurPosition";
            this.nudValeurPosition.Size = new System.Drawing.Size( 56, 20 );
            this.nudValeurPosition.TabIndex = 3;
            this.ttpAideContextuelle.SetToolTip( this.nudValeurPosition, "Position où localiser la valeur. Si la valeur est localisée sur la même ligne que la variable, la position est une position relative, sinon c'est une position absolue." );
            // 
            // nudValeurCaractere
            // 
            this.nudValeurCaractere.Location = new System.Drawing.Point( 153, 71 );
            this.nudValeurCaractere.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudValeurCaractere.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.nudValeurCaractere.Name = "nudValeurCaractere";
            this.nudValeurCaractere.Size = new System.Drawing.Size( 56, 20 );
            this.nudValeurCaractere.TabIndex = 5;
            this.ttpAideContextuelle.SetToolTip( this.nudValeurCaractere, "Au sein de la zone de texte qui contient la valeur, position du premier caractère qui débute la valeur." );
            this.nudValeurCaractere.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            // 
            // nudValeurLongueur
            // 
            this.nudValeurLongueur.Location = new System.Drawing.Point( 153, 97 );
            this.nudValeurLongueur.Maximum = new decimal( new int[] { 32767, 0, 0, 0 } );
            this.nudValeurLongueur.Minimum = new decimal( new int[] { 1, 0, 0, -2147483648 } );
            this.nudValeurLongueur.Name = "nudValeurLongueur";
            this.nudValeurLongueur.Size = new System.Drawing.Size( 56, 20 );
            this.nudValeurLongueur.TabIndex = 7;
            this.ttpAideContextuelle.SetToolTip( this.nudValeurLongueur, "Longueur, en nombre de caractère, de la valeur (-1 pour extraire)." );
            this.nudValeurLongueur.Value = new decimal( new int[] { 1, 0, 0, -2147483648 } );
            // 
            // btnChercherVariable
            // 
            this.btnChercherVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChercherVariable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChercherVariable.Image = ((System.Drawing.Image)(resources.GetObject( "btnChercherVariable.Image" )));
            this.btnChercherVariable.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChercherVariable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChercherVariable.Location = new System.Drawing.Point( 361, 90 );
            this.btnChercherVariable.Name = "btnChercherVariable";
            this.btnChercherVariable.Size = new System.Drawing.Size( 76, 24 );
            this.btnChercherVariable.TabIndex = 7;
            this.btnChercherVariable.Text = "Chercher";
            this.btnChercherVariable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip( this.btnChercherVariable, "Définir les propriétés d'identification de la variable à partir d'un travail d'impression modèle." );
            this.btnChercherVariable.UseVisualStyleBackColor = true;
            this.btnChercherVariable.Click += new System.EventHandler( this.btnRechercherVariable_Click );
            // 
            // btnChercherValeur
            // 
            this.btnChercherValeur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChercherValeur.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChercherValeur.Image = ((System.Drawing.Image)(resources.GetObject( "btnChercherValeur.Image" )));
            this.btnChercherValeur.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChercherValeur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChercherValeur.Location = new System.Drawing.Point( 361, 93 );
            this.btnChercherValeur.Name = "btnChercherValeur";
            this.btnChercherValeur.Size = new System.Drawing.Size( 76, 24 );
            this.btnChercherValeur.TabIndex = 8;
            this.btnChercherValeur.Text = "Chercher";
            this.btnChercherValeur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip( this.btnChercherValeur, "Définir les propriétés d'identification de la valeur à partir d'un travail d'impression modèle." );
            this.btnChercherValeur.UseVisualStyleBackColor = true;
            this.btnChercherValeur.Click += new System.EventHandler( this.btnRechercherValeur_Click );
            // 
            // gpbIdentification
            // 
            this.gpbIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbIdentification.Controls.Add( this.chkCritereIgnorerLigne );
            this.gpbIdentification.Controls.Add( this.btnChercherVariable );
            this.gpbIdentification.Controls.Add( this.nudCriterePosition );
            this.gpbIdentification.Controls.Add( this.lblCriterePosition );
            this.gpbIdentification.Controls.Add( this.nudCritereLigne );
            this.gpbIdentification.Controls.Add( this.lblCritereLigne );
            this.gpbIdentification.Controls.Add( this.txtCritereTexte );
            this.gpbIdentification.Controls.Add( this.lblCritereTexte );
            this.gpbIdentification.Location = new System.Drawing.Point( 12, 120 );
            this.gpbIdentification.Name = "gpbIdentification";
            this.gpbIdentification.Size = new System.Drawing.Size( 443, 120 );
            this.gpbIdentification.TabIndex = 4;
            this.gpbIdentification.TabStop = false;
            this.gpbIdentification.Text = "Identification de la variable :";
            // 
            // chkCritereIgnorerLigne
            // 
            this.chkCritereIgnorerLigne.AutoSize = true;
            this.chkCritereIgnorerLigne.Location = new System.Drawing.Point( 6, 45 );
            this.chkCritereIgnorerLigne.Name = "chkCritereIgnorerLigne";
            this.chkCritereIgnorerLigne.Size = new System.Drawing.Size( 412, 17 );
            this.chkCritereIgnorerLigne.TabIndex = 2;
            this.chkCritereIgnorerLigne.Text = "Identifier la variable uniquement par le texte, quelle que soit sa position sur la page";
            this.chkCritereIgnorerLigne.UseVisualStyleBackColor = true;
            this.chkCritereIgnorerLigne.CheckedChanged += new System.EventHandler( this.chkCritereIgnorerLigne_CheckedChanged );
            // 
            // lblCriterePosition
            // 
            this.lblCriterePosition.AutoSize = true;
            this.lblCriterePosition.Location = new System.Drawing.Point( 6, 96 );
            this.lblCriterePosition.Name = "lblCriterePosition";
            this.lblCriterePosition.Size = new System.Drawing.Size( 141, 13 );
            this.lblCriterePosition.TabIndex = 5;
            this.lblCriterePosition.Text = "Zone localisée à la position :";
            // 
            // lblCritereLigne
            // 
            this.lblCritereLigne.AutoSize = true;
            this.lblCritereLigne.Location = new System.Drawing.Point( 6, 70 );
            this.lblCritereLigne.Name = "lblCritereLigne";
            this.lblCritereLigne.Size = new System.Drawing.Size( 127, 13 );
            this.lblCritereLigne.TabIndex = 3;
            this.lblCritereLigne.Text = "Zone localisée à la ligne :";
            // 
            // lblCritereTexte
            // 
            this.lblCritereTexte.AutoSize = true;
            this.lblCritereTexte.Location = new System.Drawing.Point( 6, 22 );
            this.lblCritereTexte.Name = "lblCritereTexte";
            this.lblCritereTexte.Size = new System.Drawing.Size( 110, 13 );
            this.lblCritereTexte.TabIndex = 0;
            this.lblCritereTexte.Text = "&Texte d'identification :";
            // 
            // gpbCalcul
            // 
            this.gpbCalcul.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbCalcul.Controls.Add( this.btnChercherValeur );
            this.gpbCalcul.Controls.Add( this.lblValeurLongueur );
            this.gpbCalcul.Controls.Add( this.lblValeurCaractere );
            this.gpbCalcul.Controls.Add( this.nudValeurLongueur );
            this.gpbCalcul.Controls.Add( this.nudValeurCaractere );
            this.gpbCalcul.Controls.Add( this.nudValeurPosition );
            this.gpbCalcul.Controls.Add( this.lblValeurPosition );
            this.gpbCalcul.Controls.Add( this.nudValeurLigne );
            this.gpbCalcul.Controls.Add( this.lblValeurLigne );
            this.gpbCalcul.Location = new System.Drawing.Point( 12, 246 );
            this.gpbCalcul.Name = "gpbCalcul";
            this.gpbCalcul.Size = new System.Drawing.Size( 443, 123 );
            this.gpbCalcul.TabIndex = 5;
            this.gpbCalcul.TabStop = false;
            this.gpbCalcul.Text = "Calcul de la valeur :";
            // 
            // lblValeurLongueur
            // 
            this.lblValeurLongueur.AutoSize = true;
            this.lblValeurLongueur.Location = new System.Drawing.Point( 6, 99 );
            this.lblValeurLongueur.Name = "lblValeurLongueur";
            this.lblValeurLongueur.Size = new System.Drawing.Size( 58, 13 );
            this.lblValeurLongueur.TabIndex = 6;
            this.lblValeurLongueur.Text = "Longueur :";
            // 
            // lblValeurCaractere
            // 
            this.lblValeurCaractere.AutoSize = true;
            this.lblValeurCaractere.Location = new System.Drawing.Point( 6, 73 );
            this.lblValeurCaractere.Name = "lblValeurCaractere";
            this.lblValeurCaractere.Size = new System.Drawing.Size( 109, 13 );
            this.lblValeurCaractere.TabIndex = 4;
            this.lblValeurCaractere.Text = "A partir du caractère :";
            // 
            // lblValeurPosition
            // 
            this.lblValeurPosition.AutoSize = true;
            this.lblValeurPosition.Location = new System.Drawing.Point( 6, 47 );
            this.lblValeurPosition.Name = "lblValeurPosition";
            this.lblValeurPosition.Size = new System.Drawing.Size( 50, 13 );
            this.lblValeurPosition.TabIndex = 2;
            this.lblValeurPosition.Text = "Position :";
            // 
            // lblValeurLigne
            // 
            this.lblValeurLigne.AutoSize = true;
            this.lblValeurLigne.Location = new System.Drawing.Point( 6, 21 );
            this.lblValeurLigne.Name = "lblValeurLigne";
            this.lblValeurLigne.Size = new System.Drawing.Size( 39, 13 );
            this.lblValeurLigne.TabIndex = 0;
            this.lblValeurLigne.Text = "Ligne :";
            // 
            // ttpErreur
            // 
            this.ttpErreur.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "inf";
            this.ofd.Filter = "Travaux d'impression modèles (*.inf)|*.inf";
            this.ofd.Title = "Sélectionner un travail d'impression modèle";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point( 9, 378 );
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size( 37, 13 );
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type :";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange( new object[] {
            "Texte",
            "Numérique",
            "Date/Heure"} );
            this.cboType.Location = new System.Drawing.Point( 53, 375 );
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size( 168, 21 );
            this.cboType.TabIndex = 7;
            // 
            // ConcepteurVariableSortieTexte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 467, 438 );
            this.ControlBox = false;
            this.Controls.Add( this.cboType );
            this.Controls.Add( this.lblType );
            this.Controls.Add( this.gpbCalcul );
            this.Controls.Add( this.gpbIdentification );
            this.Controls.Add( this.txtNom );
            this.Controls.Add( this.lblNom );
            this.Controls.Add( this.btnValider );
            this.Controls.Add( this.btnAnnuler );
            this.Controls.Add( this.pnlBandeau );
            this.Icon = Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurVariableSortieTexte";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ConcepteurVariable_FormClosing );
            this.Load += new System.EventHandler( this.ConcepteurVariable_Load );
            this.pnlBandeau.ResumeLayout( false );
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCritereLigne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCriterePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurLigne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurCaractere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValeurLongueur)).EndInit();
            this.gpbIdentification.ResumeLayout( false );
            this.gpbIdentification.PerformLayout();
            this.gpbCalcul.ResumeLayout( false );
            this.gpbCalcul.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

    }
}
