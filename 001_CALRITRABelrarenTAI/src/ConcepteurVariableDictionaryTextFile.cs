/*
 * A modal Windows Forms dialog that creates or edits a dictionary-text-file variable of a
 * ProcedureTraitement. The user sets a file, its encoding, the separators between key and value
 * and between pairs, a key with a search operator and method, and how found values are joined. The
 * constructor fills the pick lists, then either loads the existing variable's settings into the
 * controls (edit mode, when the name is already a key of procedure.Variables) or sets defaults
 * (creation mode). btnOK_Click validates the fields, removes the old entry, has the procedure
 * create a fresh variable under the typed name and copies every control into it before setting
 * DialogResult to OK; callers read the outcome through Variable. Separators are mapped between
 * control text and stored value by position: the first list item means a tab and, where listed,
 * the second means Environment.NewLine.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    public class ConcepteurVariableDictionaryTextFile : Form
    {
        /// <summary>
        /// Procedure whose Variables map is read for edit mode and duplicate names, edited on OK,
        /// and asked through CreerVariable to build the saved variable; its VariablesOrdonnees also
        /// feeds the context menu.
        /// </summary>
        private ProcedureTraitement procedure;
        /// <summary>
        /// Null in creation mode until OK succeeds; in edit mode it starts as the existing entry
        /// and btnOK_Click replaces it with a newly created object, so Variable returns the saved
        /// settings only after a successful OK.
        /// </summary>
        private VariableDictionaryTextFile variable;

        /// <summary>
        /// name selects the mode: an existing key in procedure.Variables means edit, anything else
        /// means create. In edit mode that entry must be a VariableDictionaryTextFile, or the cast
        /// below throws InvalidCastException. InitializeComponent must run first because every
        /// later step fills controls it builds.
        /// </summary>
        public ConcepteurVariableDictionaryTextFile(ProcedureTraitement procedure, string name)
        {
            this.InitializeComponent();

            // The combo is sorted, so list positions do not match cultures; btnOK_Click finds the
            // culture again by comparing DisplayName with the combo text.
            foreach(CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                cboCultureInputFormat.Items.Add(culture.DisplayName);
            }

            // Rows go into dttEncoding, which is bound to cboEncoding (the value is the pageCode
            // column). Mono fills a bound combo only once it has a binding context, which a form not
            // yet shown lacks, so the combo is given the form's once the rows are in.
            foreach(EncodingInfo ei in System.Text.Encoding.GetEncodings())
            {
                // Each row keeps the code page as the bound value and a caption for display; for
                // code page 1252 the caption starts with "1252 : " followed by the encoding name,
                // " / " and its display name.
                string libelle = ei.CodePage.ToString() + " : " + ei.Name + " / " + ei.DisplayName;
                dttEncoding.Rows.Add(new object[] { ei.CodePage, libelle });
            }
            this.cboEncoding.BindingContext = this.BindingContext;
            // Default encoding for creation mode; edit mode overwrites it below with the stored
            // code page.
            this.cboEncoding.SelectedValue = 1252;

            this.procedure = procedure;
            this.txtName.Text = name;

            if(procedure.Variables.ContainsKey(name))
            {
                this.Text = ConstantStrings.ModificationMode;
                //Récupération de la variable portant le nom donné
                this.variable = (VariableDictionaryTextFile)procedure.Variables[name];

                // cboType items are fixed as Texte, Numérique, Date/Heure, so each TypeVariable
                // maps to its position; btnOK_Click maps back with the same indexes, and both
                // switches must change together. A type outside these three leaves cboType
                // unselected.
                switch(this.variable.Type)
                {
                    case TypeVariable.Texte:
                        this.cboType.SelectedIndex = 0;
                        break;

                    case TypeVariable.Numerique:
                        this.cboType.SelectedIndex = 1;
                        break;

                    case TypeVariable.DateHeure:
                        this.cboType.SelectedIndex = 2;
                        break;
                }

                this.cboCultureInputFormat.Text = this.variable.CultureInputFormat.DisplayName;
                this.txtInputFormat.Text = this.variable.InputFormat;

                this.txtTextFileName.Text = this.variable.TextFileName;
                // If selecting the stored code page throws, the exception is discarded and the
                // dialog still opens with the previous selection.
                try
                {
                    this.cboEncoding.SelectedValue = this.variable.Encoding;
                }
                catch { }

                // Stored separator back to display text: a tab shows as item 0 (Tabulation); any
                // other value, including a newline, which this combo has no item for, is written
                // into the combo as is.
                if(this.variable.KeyValueSeparator == "\t")
                {
                    this.cboKeyValueSeparator.Text = this.cboKeyValueSeparator.Items[0].ToString();
                }
                else
                {
                    this.cboKeyValueSeparator.Text = this.variable.KeyValueSeparator;
                }
                // Two-item mapping: a tab shows as item 0, Environment.NewLine as item 1 (Retour à
                // la ligne), anything else as literal text.
                if(this.variable.KeyValuePairsSeparator == "\t")
                {
                    this.cboKeyValuePairsSeparator.Text = this.cboKeyValuePairsSeparator.Items[0].ToString();
                }
                else if(this.variable.KeyValuePairsSeparator == Environment.NewLine)
                {
                    this.cboKeyValuePairsSeparator.Text = this.cboKeyValuePairsSeparator.Items[1].ToString();
                }
                else
                {
                    this.cboKeyValuePairsSeparator.Text = this.variable.KeyValuePairsSeparator;
                }
                this.txtKey.Text = this.variable.Key;
                // Indexes follow the item order Egal, Contient, Commence par, Termine par;
                // btnOK_Click reads them back with the same order.
                switch(this.variable.SearchOperator)
                {
                    case VariableDictionaryTextFile.SearchOperators.Equal:
                        this.cboSearchOperator.SelectedIndex = 0;
                        break;

                    case VariableDictionaryTextFile.SearchOperators.Contains:
                        this.cboSearchOperator.SelectedIndex = 1;
                        break;

                    case VariableDictionaryTextFile.SearchOperators.StartsWith:
                        this.cboSearchOperator.SelectedIndex = 2;
                        break;

                    case VariableDictionaryTextFile.SearchOperators.EndsWith:
                        this.cboSearchOperator.SelectedIndex = 3;
                        break;
                }
                chkIgnoreCase.Checked = this.variable.IgnoreCase;
                // Indexes follow the item order all matches, first match, last match, as set in
                // InitializeComponent.
                switch(this.variable.SearchMethod)
                {
                    case VariableDictionaryTextFile.SearchMethods.FindAll:
                        this.cboSearchMethod.SelectedIndex = 0;
                        break;

                    case VariableDictionaryTextFile.SearchMethods.FindFirst:
                        this.cboSearchMethod.SelectedIndex = 1;
                        break;

                    case VariableDictionaryTextFile.SearchMethods.FindLast:
                        this.cboSearchMethod.SelectedIndex = 2;
                        break;
                }
                // Same two-item mapping as the pairs separator: tab to item 0, Environment.NewLine
                // to item 1.
                if(this.variable.ResultsSeparator == "\t")
                {
                    this.cboResultsSeparator.Text = this.cboResultsSeparator.Items[0].ToString();
                }
                else if(this.variable.ResultsSeparator == Environment.NewLine)
                {
                    this.cboResultsSeparator.Text = this.cboResultsSeparator.Items[1].ToString();
                }
                else
                {
                    this.cboResultsSeparator.Text = this.variable.ResultsSeparator;
                }
            }

            //Passage en mode création
            else
            {
                // Creation defaults: text type, current culture, "=" between key and value, one
                // pair per line, Equal operator, all matches, results joined by line breaks; the
                // encoding keeps the 1252 selection made above.
                this.Text = ConstantStrings.CreationMode;
                this.cboType.SelectedIndex = 0;
                this.cboCultureInputFormat.Text = CultureInfo.CurrentCulture.DisplayName;
                this.cboKeyValueSeparator.Text = "=";
                this.cboKeyValuePairsSeparator.Text = this.cboKeyValuePairsSeparator.Items[1].ToString();
                this.cboSearchOperator.SelectedIndex = 0;
                this.cboSearchMethod.SelectedIndex = 0;
                this.cboResultsSeparator.Text = this.cboResultsSeparator.Items[1].ToString();
            }

            // Lists the names offered for insertion: VariablesOrdonnees is walked in its order
            // and, in edit mode, the loop stops at the first variable whose NumeroOrdre is not
            // below this one's, which also leaves out the variable itself. Example: editing number
            // 3 of variables ordered 1 to 5 offers 1 and 2; creation mode offers all.
            foreach(Variable variable in this.procedure.VariablesOrdonnees)
            {
                if(this.variable != null && variable.NumeroOrdre >= this.variable.NumeroOrdre)
                {
                    break;
                }
                cmsVariables.Items.Add(variable.Nom);
            }
        }

        //------------------------------------------------------------------------------
        private void ConcepteurVariable_Load(object sender, System.EventArgs e)
        {
            // Restores state saved under the form's Name; FormClosing saves under the same key, so
            // both handlers must keep using this.Name.
            new CALRITRA.IU.ContexteUtilisateur(this.Name).Restaurer(this);
        }

        //------------------------------------------------------------------------------
        private void ConcepteurVariable_FormClosing(object sender, FormClosingEventArgs e)
        {
            new CALRITRA.IU.ContexteUtilisateur(this.Name).Sauver(this);
        }

        //------------------------------------------------------------------------------
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Every check runs even after an earlier one fails, so all empty or duplicate fields
            // get an error icon in one pass; variableOk only records whether any failed.
            bool variableOk = true;
            // Trimmed text is written back to the controls, so the checks, the duplicate-name
            // lookup and the saved values all use the same text.
            this.txtName.Text = this.txtName.Text.Trim();
            this.txtTextFileName.Text = this.txtTextFileName.Text.Trim();
            this.txtKey.Text = this.txtKey.Text.Trim();

            // Removes error icons left by a previous failed attempt before the checks set new
            // ones.
            this.errorProvider.Clear();

            if(this.txtName.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.txtName,
                    ConstantStrings.VariableNameShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.txtName,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }

            // Duplicate check applies only when creating or renaming; an edited variable keeping
            // its own name would otherwise match its own entry.
            if(this.variable == null || this.variable.Nom != this.txtName.Text)
            {
                if(this.procedure.Variables.ContainsKey(this.txtName.Text))
                {
                    this.errorProvider.SetError
                    (
                        this.txtName,
                        ConstantStrings.VariableNameAlreadyExists
                    );
                    this.errorProvider.SetIconAlignment
                    (
                        this.txtName,
                        ErrorIconAlignment.MiddleLeft
                    );
                    variableOk = false;
                }
            }

            if(this.txtTextFileName.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.txtTextFileName,
                    ConstantStrings.QualifiedFileNameShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.txtTextFileName,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }
            // cboEncoding is a DropDownList, so empty Text means no encoding row is selected; this
            // check keeps the int cast of SelectedValue further down from meeting a null.
            if(this.cboEncoding.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.cboEncoding,
                    ConstantStrings.EncodingShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.cboEncoding,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }

            if(this.cboKeyValueSeparator.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.cboKeyValueSeparator,
                    ConstantStrings.KeyValueSeparatorShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.cboKeyValueSeparator,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }
            if(this.cboKeyValuePairsSeparator.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.cboKeyValuePairsSeparator,
                    ConstantStrings.KeyValuePairsSeparatorShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.cboKeyValuePairsSeparator,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }
            if(this.txtKey.Text == "")
            {
                this.errorProvider.SetError
                (
                    this.txtKey,
                    ConstantStrings.KeyShouldBeDefine
                );
                this.errorProvider.SetIconAlignment
                (
                    this.txtKey,
                    ErrorIconAlignment.MiddleLeft
                );
                variableOk = false;
            }

            // On failure nothing is modified: the old entry stays in procedure.Variables and
            // DialogResult is left unset, so the dialog stays open.
            if(!variableOk)
            {
                System.Console.Beep();
                return;
            }

            // The old entry is removed before creation so its name, possibly unchanged, is free
            // again for the new variable.
            if(this.variable != null)
            {
                this.procedure.Variables.Remove(this.variable.Nom);
            }
            // A new object is created rather than the old one being edited; each setting is copied
            // from the controls below, so a property not assigned here keeps whatever
            // CreerVariable gives it.
            this.variable = (VariableDictionaryTextFile)procedure.CreerVariable
                            (NatureVariable.DictionaryTextFile, this.txtName.Text
            );
            int selectedIndex = this.cboType.SelectedIndex;
            switch(selectedIndex)
            {
                case 0:
                    this.variable.Type = TypeVariable.Texte;
                    break;

                case 1:
                    this.variable.Type = TypeVariable.Numerique;
                    break;

                case 2:
                    this.variable.Type = TypeVariable.DateHeure;
                    break;
            }
            // Current culture is the fallback when no culture's DisplayName equals the combo text;
            // when several share that name, the first found is used.
            this.variable.CultureInputFormat = CultureInfo.CurrentCulture;
            foreach(CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if(culture.DisplayName == this.cboCultureInputFormat.Text)
                {
                    this.variable.CultureInputFormat = culture;
                    break;
                }
            }
            this.variable.InputFormat = this.txtInputFormat.Text;
            this.variable.TextFileName = this.txtTextFileName.Text;
            // SelectedValue is the pageCode column, which InitializeComponent declares as int, so
            // the unboxing cast matches.
            this.variable.Encoding = (int)this.cboEncoding.SelectedValue;
            // Reverse of the constructor mapping: text equal to item 0 is stored as a tab, so
            // typing the word Tabulation by hand also gives a tab; any other text is stored as
            // typed.
            if(this.cboKeyValueSeparator.Text == this.cboKeyValueSeparator.Items[0].ToString())
            {
                this.variable.KeyValueSeparator = "\t";
            }
            else
            {
                this.variable.KeyValueSeparator = this.cboKeyValueSeparator.Text;
            }
            // Item 0 text becomes a tab, item 1 text becomes Environment.NewLine, anything else is
            // stored verbatim.
            if(this.cboKeyValuePairsSeparator.Text == this.cboKeyValuePairsSeparator.Items[0].ToString())
            {
                this.variable.KeyValuePairsSeparator = "\t";
            }
            else if(this.cboKeyValuePairsSeparator.Text == this.cboKeyValuePairsSeparator.Items[1].ToString())
            {
                this.variable.KeyValuePairsSeparator = Environment.NewLine;
            }
            else
            {
                this.variable.KeyValuePairsSeparator = this.cboKeyValuePairsSeparator.Text;
            }
            this.variable.Key = txtKey.Text;
            selectedIndex = this.cboSearchOperator.SelectedIndex;
            switch(selectedIndex)
            {
                case 0:
                    this.variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.Equal;
                    break;

                case 1:
                    this.variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.Contains;
                    break;

                case 2:
                    this.variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.StartsWith;
                    break;

                case 3:
                    this.variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.EndsWith;
                    break;
            }
            this.variable.IgnoreCase = chkIgnoreCase.Checked;
            selectedIndex = this.cboSearchMethod.SelectedIndex;
            switch(selectedIndex)
            {
                case 0:
                    this.variable.SearchMethod = VariableDictionaryTextFile.SearchMethods.FindAll;
                    break;

                case 1:
                    this.variable.SearchMethod = VariableDictionaryTextFile.SearchMethods.FindFirst;
                    break;

                case 2:
                    this.variable.SearchMethod = VariableDictionaryTextFile.SearchMethods.FindLast;
                    break;
            }
            // Same mapping as the pairs separator, keeping the results separator consistent with
            // how the constructor displays it.
            if(this.cboResultsSeparator.Text == this.cboResultsSeparator.Items[0].ToString())
            {
                this.variable.ResultsSeparator = "\t";
            }
            else if(this.cboResultsSeparator.Text == this.cboResultsSeparator.Items[1].ToString())
            {
                this.variable.ResultsSeparator = Environment.NewLine;
            }
            else
            {
                this.variable.ResultsSeparator = this.cboResultsSeparator.Text;
            }

            // Setting DialogResult on a modal form closes it and raises FormClosing; btnCancel
            // closes through its own DialogResult without touching the procedure.
            this.DialogResult = DialogResult.OK;
        }

        //------------------------------------------------------------------------------
        public VariableDictionaryTextFile Variable { get { return this.variable; } }

        #region Gestion des événements ---------------------------------------------------

        //------------------------------------------------------------------------------
        private void btnHelpInputFormat_Click(object sender, System.EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when closed, so it is disposed
            // explicitly here.
            CALRITRA.Belraren.TAI.HelpDateTimeInputFormat d = new CALRITRA.Belraren.TAI.HelpDateTimeInputFormat();
            d.ShowDialog();
            d.Close();
            d.Dispose();
        }

        //------------------------------------------------------------------------------
        private void btnTextFileName_Click(object sender, System.EventArgs e)
        {
            // Only an OK from the file dialog replaces the path; cancelling keeps the current
            // text.
            if(ofd.ShowDialog() == DialogResult.OK)
            {
                this.txtTextFileName.Text = ofd.FileName;
            }
        }

        //------------------------------------------------------------------------------
        private void cmsVariables_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Inserts the clicked name wrapped in braces, e.g. {Total}, at the caret of the text
            // box that opened the menu by putting it on the clipboard and pasting, which replaces
            // any selected text and the clipboard's previous content. Only txtTextFileName and
            // txtKey are given this menu.
            if(((ContextMenuStrip)sender).SourceControl is TextBoxBase)
            {
                Clipboard.SetText("{" + e.ClickedItem.Text + "}");
                ((TextBoxBase)((ContextMenuStrip)sender).SourceControl).Paste();
            }
        }

        #endregion Gestion des événements

        /// <summary>
        /// Container passed to the tooltip, context menu and error provider, so Dispose releases
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlBandeau;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Label lblTitreVariable;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTrait;
        private System.Windows.Forms.TextBox txtInputFormat;
        private System.Windows.Forms.Label lblInputFormat;
        private System.Windows.Forms.ComboBox cboCultureInputFormat;
        private System.Windows.Forms.Label lblCultureInputFormat;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cboEncoding;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.Label lblTextFileName;
        private System.Windows.Forms.ToolTip ttContextualHelp;
        private System.Windows.Forms.TextBox txtTextFileName;
        private System.Windows.Forms.Button btnTextFileName;
        private System.Windows.Forms.ComboBox cboKeyValueSeparator;
        private System.Windows.Forms.ComboBox cboKeyValuePairsSeparator;
        private System.Windows.Forms.Label lblKeyValueSeparator;
        private System.Windows.Forms.Label lblKeyValuePairsSeparator;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.ComboBox cboSearchOperator;
        private System.Windows.Forms.Label lblSearchOperator;
        private System.Windows.Forms.ComboBox cboSearchMethod;
        private System.Windows.Forms.Label lblSearchMethod;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.Label lblResultsSeparator;
        private System.Windows.Forms.ComboBox cboResultsSeparator;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ContextMenuStrip cmsVariables;
        /// <summary>
        /// DataSet holding the encoding table that cboEncoding is bound to; pageCode (int) is the
        /// value member and caption the display member.
        /// </summary>
        private System.Data.DataSet dtsEncodings;
        private System.Data.DataTable dttEncoding;
        private System.Data.DataColumn dtcPageCode;
        private System.Data.DataColumn dtcLibelle;
        private System.Windows.Forms.OpenFileDialog ofd;

        /// <summary>
        /// Disposes the designer components container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The item order of cboType, cboSearchOperator, cboSearchMethod and the
        /// separator combos is what the index and item mappings in the constructor and btnOK_Click
        /// rely on, so reordering items changes how settings are read and saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurVariableDictionaryTextFile));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitreVariable = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.txtInputFormat = new System.Windows.Forms.TextBox();
            this.lblInputFormat = new System.Windows.Forms.Label();
            this.cboCultureInputFormat = new System.Windows.Forms.ComboBox();
            this.lblCultureInputFormat = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cboEncoding = new System.Windows.Forms.ComboBox();
            this.dtsEncodings = new System.Data.DataSet();
            this.dttEncoding = new System.Data.DataTable();
            this.dtcPageCode = new System.Data.DataColumn();
            this.dtcLibelle = new System.Data.DataColumn();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.lblTextFileName = new System.Windows.Forms.Label();
            this.ttContextualHelp = new System.Windows.Forms.ToolTip(this.components);
            this.txtTextFileName = new System.Windows.Forms.TextBox();
            this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cboKeyValueSeparator = new System.Windows.Forms.ComboBox();
            this.cboKeyValuePairsSeparator = new System.Windows.Forms.ComboBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.cboSearchOperator = new System.Windows.Forms.ComboBox();
            this.cboSearchMethod = new System.Windows.Forms.ComboBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.lblResultsSeparator = new System.Windows.Forms.Label();
            this.cboResultsSeparator = new System.Windows.Forms.ComboBox();
            this.btnTextFileName = new System.Windows.Forms.Button();
            this.lblKeyValueSeparator = new System.Windows.Forms.Label();
            this.lblKeyValuePairsSeparator = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.lblSearchOperator = new System.Windows.Forms.Label();
            this.lblSearchMethod = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            System.Windows.Forms.Button btnHelpInputFormat = new System.Windows.Forms.Button();
            System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox gpbSeparator = new System.Windows.Forms.GroupBox();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncoding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelpInputFormat
            // 
            btnHelpInputFormat.BackColor = System.Drawing.Color.Transparent;
            btnHelpInputFormat.FlatAppearance.BorderSize = 0;
            btnHelpInputFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHelpInputFormat.Image = global::CALRITRA.Belraren.TAI.Properties.Resources.Question16;
            btnHelpInputFormat.Location = new System.Drawing.Point(331, 172);
            btnHelpInputFormat.Name = "btnHelpInputFormat";
            btnHelpInputFormat.Size = new System.Drawing.Size(21, 23);
            btnHelpInputFormat.TabIndex = 9;
            btnHelpInputFormat.TabStop = false;
            btnHelpInputFormat.UseVisualStyleBackColor = false;
            btnHelpInputFormat.Click += new System.EventHandler(this.btnHelpInputFormat_Click);
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.BackColor = System.Drawing.Color.Transparent;
            lblName.Location = new System.Drawing.Point(12, 97);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(35, 13);
            lblName.TabIndex = 1;
            lblName.Text = "&Nom :";
            // 
            // gpbSeparator
            // 
            gpbSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gpbSeparator.Location = new System.Drawing.Point(0, 200);
            gpbSeparator.Name = "gpbSeparator";
            gpbSeparator.Size = new System.Drawing.Size(477, 2);
            gpbSeparator.TabIndex = 10;
            gpbSeparator.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(321, 445);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(68, 24);
            this.btnOk.TabIndex = 29;
            this.btnOk.Text = "Valider";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(395, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlBandeau
            // 
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitreVariable);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(475, 88);
            this.pnlBandeau.TabIndex = 0;
            // 
            // lblDescriptionEtape
            // 
            this.lblDescriptionEtape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 22);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(397, 63);
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = "Variable dont la valeur est le résultat de la recherche d\'une clé au sein d\'un dic" +
                "tionnaire de paires de clés/valeurs issues d\'un fichier texte.";
            // 
            // lblTitreVariable
            // 
            this.lblTitreVariable.AutoSize = true;
            this.lblTitreVariable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreVariable.Location = new System.Drawing.Point(12, 9);
            this.lblTitreVariable.Name = "lblTitreVariable";
            this.lblTitreVariable.Size = new System.Drawing.Size(197, 13);
            this.lblTitreVariable.TabIndex = 0;
            this.lblTitreVariable.Text = "Variable Fichier texte dictionnaire";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(415, 12);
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
            this.lblTrait.Size = new System.Drawing.Size(475, 1);
            this.lblTrait.TabIndex = 0;
            // 
            // txtInputFormat
            // 
            this.txtInputFormat.Location = new System.Drawing.Point(175, 174);
            this.txtInputFormat.Name = "txtInputFormat";
            this.txtInputFormat.Size = new System.Drawing.Size(150, 20);
            this.txtInputFormat.TabIndex = 8;
            this.ttContextualHelp.SetToolTip(this.txtInputFormat, "Le format de données, pour les valeurs de types numériques et date/heure, dans la" +
                    "quelle la valeur doit être interprétée.");
            // 
            // lblInputFormat
            // 
            this.lblInputFormat.AutoSize = true;
            this.lblInputFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblInputFormat.Location = new System.Drawing.Point(12, 177);
            this.lblInputFormat.Name = "lblInputFormat";
            this.lblInputFormat.Size = new System.Drawing.Size(45, 13);
            this.lblInputFormat.TabIndex = 7;
            this.lblInputFormat.Text = "Format :";
            // 
            // cboCultureInputFormat
            // 
            this.cboCultureInputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCultureInputFormat.FormattingEnabled = true;
            this.cboCultureInputFormat.Location = new System.Drawing.Point(175, 147);
            this.cboCultureInputFormat.Name = "cboCultureInputFormat";
            this.cboCultureInputFormat.Size = new System.Drawing.Size(177, 21);
            this.cboCultureInputFormat.Sorted = true;
            this.cboCultureInputFormat.TabIndex = 6;
            this.ttContextualHelp.SetToolTip(this.cboCultureInputFormat, "La culture dans laquelle la valeur résultat doit être interprétée.");
            // 
            // lblCultureInputFormat
            // 
            this.lblCultureInputFormat.AutoSize = true;
            this.lblCultureInputFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblCultureInputFormat.Location = new System.Drawing.Point(12, 150);
            this.lblCultureInputFormat.Name = "lblCultureInputFormat";
            this.lblCultureInputFormat.Size = new System.Drawing.Size(46, 13);
            this.lblCultureInputFormat.TabIndex = 5;
            this.lblCultureInputFormat.Text = "Culture :";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "Texte",
            "Numérique",
            "Date/Heure"});
            this.cboType.Location = new System.Drawing.Point(175, 120);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(177, 21);
            this.cboType.TabIndex = 4;
            this.ttContextualHelp.SetToolTip(this.cboType, "Type dans lequel la valeur résultat doit être interprétée.");
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Location = new System.Drawing.Point(12, 123);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(37, 13);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Type :";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(175, 94);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(288, 20);
            this.txtName.TabIndex = 2;
            // 
            // cboEncoding
            // 
            this.cboEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEncoding.DataSource = this.dttEncoding;
            this.cboEncoding.DisplayMember = "caption";
            this.cboEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEncoding.FormattingEnabled = true;
            this.cboEncoding.Location = new System.Drawing.Point(175, 234);
            this.cboEncoding.Name = "cboEncoding";
            this.cboEncoding.Size = new System.Drawing.Size(288, 21);
            this.cboEncoding.TabIndex = 15;
            this.ttContextualHelp.SetToolTip(this.cboEncoding, "Codage du contenu du fichier.");
            this.cboEncoding.ValueMember = "pageCode";
            // 
            // dtsEncodings
            // 
            this.dtsEncodings.DataSetName = "encoding";
            this.dtsEncodings.Tables.AddRange(new System.Data.DataTable[] {
            this.dttEncoding});
            // 
            // dttEncoding
            // 
            this.dttEncoding.Columns.AddRange(new System.Data.DataColumn[] {
            this.dtcPageCode,
            this.dtcLibelle});
            this.dttEncoding.TableName = "encoding";
            // 
            // dtcPageCode
            // 
            this.dtcPageCode.ColumnName = "pageCode";
            this.dtcPageCode.DataType = typeof(int);
            // 
            // dtcLibelle
            // 
            this.dtcLibelle.ColumnName = "caption";
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new System.Drawing.Point(12, 237);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(118, 13);
            this.lblEncoding.TabIndex = 14;
            this.lblEncoding.Text = "Codage de caractères :";
            // 
            // lblTextFileName
            // 
            this.lblTextFileName.AutoSize = true;
            this.lblTextFileName.Location = new System.Drawing.Point(12, 211);
            this.lblTextFileName.Name = "lblTextFileName";
            this.lblTextFileName.Size = new System.Drawing.Size(70, 13);
            this.lblTextFileName.TabIndex = 11;
            this.lblTextFileName.Text = "Fichier texte :";
            // 
            // txtTextFileName
            // 
            this.txtTextFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextFileName.ContextMenuStrip = this.cmsVariables;
            this.txtTextFileName.Location = new System.Drawing.Point(175, 208);
            this.txtTextFileName.Name = "txtTextFileName";
            this.txtTextFileName.Size = new System.Drawing.Size(257, 20);
            this.txtTextFileName.TabIndex = 12;
            this.ttContextualHelp.SetToolTip(this.txtTextFileName, "Chemin qualifié complet du fichier texte dictionnaire.");
            // 
            // cmsVariables
            // 
            this.cmsVariables.Name = "cmsVariables";
            this.cmsVariables.Size = new System.Drawing.Size(61, 4);
            this.cmsVariables.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsVariables_ItemClicked);
            // 
            // cboKeyValueSeparator
            // 
            this.cboKeyValueSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKeyValueSeparator.Items.AddRange(new object[] {
            "Tabulation"});
            this.cboKeyValueSeparator.Location = new System.Drawing.Point(175, 261);
            this.cboKeyValueSeparator.Name = "cboKeyValueSeparator";
            this.cboKeyValueSeparator.Size = new System.Drawing.Size(288, 21);
            this.cboKeyValueSeparator.TabIndex = 17;
            this.ttContextualHelp.SetToolTip(this.cboKeyValueSeparator, "Séparateur (caractères ou séquence de caractères) entre une clé et une valeur au " +
                    "sein du dictionnaire.");
            // 
            // cboKeyValuePairsSeparator
            // 
            this.cboKeyValuePairsSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboKeyValuePairsSeparator.Items.AddRange(new object[] {
            "Tabulation",
            "Retour à la ligne"});
            this.cboKeyValuePairsSeparator.Location = new System.Drawing.Point(175, 288);
            this.cboKeyValuePairsSeparator.Name = "cboKeyValuePairsSeparator";
            this.cboKeyValuePairsSeparator.Size = new System.Drawing.Size(288, 21);
            this.cboKeyValuePairsSeparator.TabIndex = 19;
            this.ttContextualHelp.SetToolTip(this.cboKeyValuePairsSeparator, "Séparateur (caractère ou séquence de caractères) des paires clés/valeurs au sein " +
                    "du dictionnaire.");
            // 
            // txtKey
            // 
            this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKey.ContextMenuStrip = this.cmsVariables;
            this.txtKey.Location = new System.Drawing.Point(175, 315);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(288, 20);
            this.txtKey.TabIndex = 21;
            this.ttContextualHelp.SetToolTip(this.txtKey, "Clé recherchée dans le dictionnaire.");
            // 
            // cboSearchOperator
            // 
            this.cboSearchOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSearchOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchOperator.FormattingEnabled = true;
            this.cboSearchOperator.Items.AddRange(new object[] {
            "Egal",
            "Contient",
            "Commence par",
            "Termine par"});
            this.cboSearchOperator.Location = new System.Drawing.Point(175, 341);
            this.cboSearchOperator.Name = "cboSearchOperator";
            this.cboSearchOperator.Size = new System.Drawing.Size(288, 21);
            this.cboSearchOperator.TabIndex = 23;
            this.ttContextualHelp.SetToolTip(this.cboSearchOperator, "Opérateur de comparaison pour la recherche de la clé dans le dictionnaire.");
            // 
            // cboSearchMethod
            // 
            this.cboSearchMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSearchMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchMethod.FormattingEnabled = true;
            this.cboSearchMethod.Items.AddRange(new object[] {
            "Toutes les clés qui correspondent à la clé recherchée",
            "La première clé qui correspond à la clé recherché",
            "La dernière clé qui correspond à la clé recherché"});
            this.cboSearchMethod.Location = new System.Drawing.Point(175, 391);
            this.cboSearchMethod.Name = "cboSearchMethod";
            this.cboSearchMethod.Size = new System.Drawing.Size(288, 21);
            this.cboSearchMethod.TabIndex = 26;
            this.ttContextualHelp.SetToolTip(this.cboSearchMethod, "Méthode de recherche de la clé dans le dictionnaire.");
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point(175, 368);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Size = new System.Drawing.Size(169, 17);
            this.chkIgnoreCase.TabIndex = 24;
            this.chkIgnoreCase.Text = "Ignorer la casse de caractères";
            this.ttContextualHelp.SetToolTip(this.chkIgnoreCase, "Ne pas tenir compte des majuscules/minuscules pour la recherche de la clé.");
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // lblResultsSeparator
            // 
            this.lblResultsSeparator.AutoSize = true;
            this.lblResultsSeparator.Location = new System.Drawing.Point(12, 421);
            this.lblResultsSeparator.Name = "lblResultsSeparator";
            this.lblResultsSeparator.Size = new System.Drawing.Size(127, 13);
            this.lblResultsSeparator.TabIndex = 27;
            this.lblResultsSeparator.Text = "Séparateur des résultats :";
            this.ttContextualHelp.SetToolTip(this.lblResultsSeparator, "Séparateur (caractère ou séquence de caractères) des valeurs trouvées dans le dic" +
                    "tionnaire qui correpondent à la clé recherchée.");
            // 
            // cboResultsSeparator
            // 
            this.cboResultsSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboResultsSeparator.Items.AddRange(new object[] {
            "Tabulation",
            "Retour à la ligne"});
            this.cboResultsSeparator.Location = new System.Drawing.Point(175, 418);
            this.cboResultsSeparator.Name = "cboResultsSeparator";
            this.cboResultsSeparator.Size = new System.Drawing.Size(288, 21);
            this.cboResultsSeparator.TabIndex = 28;
            this.ttContextualHelp.SetToolTip(this.cboResultsSeparator, "Séparateur (caractère ou séquence de caractères) des valeurs trouvées dans le dic" +
                    "tionnaire qui correspondent à la clé recherchée.");
            // 
            // btnTextFileName
            // 
            this.btnTextFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextFileName.Location = new System.Drawing.Point(438, 208);
            this.btnTextFileName.Name = "btnTextFileName";
            this.btnTextFileName.Size = new System.Drawing.Size(25, 20);
            this.btnTextFileName.TabIndex = 13;
            this.btnTextFileName.Text = "...";
            this.btnTextFileName.UseVisualStyleBackColor = true;
            this.btnTextFileName.Click += new System.EventHandler(this.btnTextFileName_Click);
            // 
            // lblKeyValueSeparator
            // 
            this.lblKeyValueSeparator.AutoSize = true;
            this.lblKeyValueSeparator.Location = new System.Drawing.Point(12, 264);
            this.lblKeyValueSeparator.Name = "lblKeyValueSeparator";
            this.lblKeyValueSeparator.Size = new System.Drawing.Size(116, 13);
            this.lblKeyValueSeparator.TabIndex = 16;
            this.lblKeyValueSeparator.Text = "Séparateur clé/valeur :";
            // 
            // lblKeyValuePairsSeparator
            // 
            this.lblKeyValuePairsSeparator.AutoSize = true;
            this.lblKeyValuePairsSeparator.Location = new System.Drawing.Point(12, 291);
            this.lblKeyValuePairsSeparator.Name = "lblKeyValuePairsSeparator";
            this.lblKeyValuePairsSeparator.Size = new System.Drawing.Size(157, 13);
            this.lblKeyValuePairsSeparator.TabIndex = 18;
            this.lblKeyValuePairsSeparator.Text = "Séparateur paires clés/valeurs :";
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(12, 318);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(28, 13);
            this.lblKey.TabIndex = 20;
            this.lblKey.Text = "Clé :";
            // 
            // lblSearchOperator
            // 
            this.lblSearchOperator.AutoSize = true;
            this.lblSearchOperator.Location = new System.Drawing.Point(12, 344);
            this.lblSearchOperator.Name = "lblSearchOperator";
            this.lblSearchOperator.Size = new System.Drawing.Size(60, 13);
            this.lblSearchOperator.TabIndex = 22;
            this.lblSearchOperator.Text = "Opérateur :";
            // 
            // lblSearchMethod
            // 
            this.lblSearchMethod.AutoSize = true;
            this.lblSearchMethod.Location = new System.Drawing.Point(12, 394);
            this.lblSearchMethod.Name = "lblSearchMethod";
            this.lblSearchMethod.Size = new System.Drawing.Size(55, 13);
            this.lblSearchMethod.TabIndex = 25;
            this.lblSearchMethod.Text = "Méthode :";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ofd
            // 
            this.ofd.Filter = "Tous les fichiers (*.*)|*.*";
            this.ofd.Title = "Ouvrir un fichier";
            // 
            // ConcepteurVariableDictionaryTextFile
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(475, 481);
            this.ControlBox = false;
            this.Controls.Add(this.lblResultsSeparator);
            this.Controls.Add(this.cboResultsSeparator);
            this.Controls.Add(this.chkIgnoreCase);
            this.Controls.Add(this.lblSearchMethod);
            this.Controls.Add(this.cboSearchMethod);
            this.Controls.Add(this.lblSearchOperator);
            this.Controls.Add(this.cboSearchOperator);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.lblKeyValuePairsSeparator);
            this.Controls.Add(this.lblKeyValueSeparator);
            this.Controls.Add(this.cboKeyValuePairsSeparator);
            this.Controls.Add(this.cboKeyValueSeparator);
            this.Controls.Add(this.btnTextFileName);
            this.Controls.Add(gpbSeparator);
            this.Controls.Add(this.txtTextFileName);
            this.Controls.Add(this.lblTextFileName);
            this.Controls.Add(this.cboEncoding);
            this.Controls.Add(this.lblEncoding);
            this.Controls.Add(btnHelpInputFormat);
            this.Controls.Add(this.txtInputFormat);
            this.Controls.Add(this.lblInputFormat);
            this.Controls.Add(this.cboCultureInputFormat);
            this.Controls.Add(this.lblCultureInputFormat);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.pnlBandeau);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Icon = global::CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            this.Name = "ConcepteurVariableDictionaryTextFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConcepteurVariable_FormClosing);
            this.Load += new System.EventHandler(this.ConcepteurVariable_Load);
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtsEncodings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttEncoding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
