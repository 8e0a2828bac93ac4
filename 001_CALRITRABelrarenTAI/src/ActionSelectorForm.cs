/*
 * Lets the user pick one kind of action from a fixed list, then opens the matching designer dialog
 * to build it and hands the result back through Action. Load fills the grid with sixteen rows,
 * each with a hidden string key from "0" to "15". Validating, by button or double-click, reads
 * that key and opens the designer for it with the current procedure and -1. The designer's Action
 * is kept only when that dialog returns OK, and the form's own DialogResult then shows whether an
 * action was produced. Public static helpers build a context menu of the procedure's variables
 * that inserts "{name}" placeholders at the caret of the text box it was opened on; the date
 * sub-items depend on the text box remembered when the menu opened.
 */
using System;
using System.Windows.Forms;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Formulaire de sélection du concepteur d'action à ouvrir
    /// </summary>
    public partial class ActionSelectorForm : Form
    {
        /// <summary>
        /// Passed unchanged, with -1, to every designer this form opens.
        /// </summary>
        private readonly ProcedureTraitement procedure;
        /// <summary>
        /// Stays null until a designer closes with OK. Its null-ness alone decides the DialogResult
        /// set at the end of BtnValider_Click.
        /// </summary>
        private ProceduresTraitement.Action action;
        /// <summary>
        /// Static, so it is shared by every menu wired through InitializeVariablesMenu.
        /// VariablesMenu_Opened sets it and VariablesMenu_ItemClicked2 reads it, because that
        /// handler receives only the item and plain EventArgs.
        /// </summary>
        private static TextBoxBase variablesMenuSourceControl;

        public ActionSelectorForm(ProcedureTraitement procedure)
        {
            InitializeComponent();

            this.procedure = procedure;
        }

        /// <summary>
        /// Obtenir l'action saisie par l'utilisateur
        /// </summary>
        public ProceduresTraitement.Action Action
        {
            // Null unless the user finished a designer with OK before this form closed.
            get { return action; }
        }

        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            // Cell 0 is the key the switch in BtnValider_Click matches, cell 1 an icon taken by
            // index from imgNature, and cell 2 the label. A row added here needs a case with the
            // same string key, or it falls to the default message.
            dgvNature.Rows.Add("0", imgNature.Images[0], "Générer un document PDF");
            dgvNature.Rows.Add("1", imgNature.Images[1], "Envoyer un email");
            dgvNature.Rows.Add("2", imgNature.Images[2], "Exécuter une instruction SQL");
            dgvNature.Rows.Add("3", imgNature.Images[3], "Imprimer");
            dgvNature.Rows.Add("4", imgNature.Images[4], "Générer un fichier texte");
            dgvNature.Rows.Add("5", imgNature.Images[5], "Gérer un fichier");
            dgvNature.Rows.Add("6", imgNature.Images[6], "Maileva");
            dgvNature.Rows.Add("7", imgNature.Images[7], "Fusionner des documents PDF");
            dgvNature.Rows.Add("8", imgNature.Images[8], "Communiquer avec un serveur FTP");
            dgvNature.Rows.Add("9", imgNature.Images[9], "Imprimer/exporter un état Crystal Reports");
            dgvNature.Rows.Add("10", imgNature.Images[10], "Imprimer des documents PDF");
            dgvNature.Rows.Add("11", imgNature.Images[11], "LOGIDOC");
            dgvNature.Rows.Add("12", imgNature.Images[12], "Code .NET");
            dgvNature.Rows.Add("13", imgNature.Images[13], "TEDD");
            dgvNature.Rows.Add("14", imgNature.Images[14], "SharePoint Online / OneDrive");
            dgvNature.Rows.Add("15", imgNature.Images[15], "Tamponner PDF");
        }

        private void BtnValider_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and selection is by full row, so SelectedRows[0] is the one
            // chosen row; its hidden first column holds the key matched below. With no row
            // chosen (the user deselected it), the selector closes with Cancel.
            if (dgvNature.SelectedRows.Count == 0)
            {
                // Setting DialogResult on the modal form closes it, so returning here ends the
                // selection.
                DialogResult = DialogResult.Cancel;
                return;
            }
            string nature = dgvNature.SelectedRows[0].Cells[0].Value.ToString();

            // Every case except "9" has the same shape: open the designer, keep its Action only on
            // OK, and let using dispose the dialog once it has closed.
            switch (nature)
            {
                case "0":
                    using (ConcepteurActionPDF f = new ConcepteurActionPDF(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "1":
                    using (ConcepteurActionEMail f = new ConcepteurActionEMail(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "2":
                    using (ConcepteurActionSQL f = new ConcepteurActionSQL(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "3":
                    using (ConcepteurActionImprimer f = new ConcepteurActionImprimer(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "4":
                    using (ConcepteurActionFichierTexte f = new ConcepteurActionFichierTexte(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "5":
                    using (ConcepteurActionGererFichier f = new ConcepteurActionGererFichier(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "6":
                    using (ConcepteurActionMaileva f = new ConcepteurActionMaileva(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "7":
                    using (ConcepteurActionFusionPDF f = new ConcepteurActionFusionPDF(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "8":
                    using (ConcepteurActionFTP f = new ConcepteurActionFTP(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "9":
                    // Goes through a helper so that a FileNotFoundException raised inside it
                    // becomes a warning instead of leaving this handler.
                    CreerActionCrystalReports();
                    break;

                case "10":
                    using (ConcepteurActionPrintPDF f = new ConcepteurActionPrintPDF(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "11":
                    using (ConcepteurActionLOGIDOC f = new ConcepteurActionLOGIDOC(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "12":
                    using (ConcepteurActionDotNetCode f = new ConcepteurActionDotNetCode(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "13":
                    using (Concepteur.ConcepteurActionTEDD f = new Concepteur.ConcepteurActionTEDD(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "14":
                    using (ConcepteurActionSPO f = new ConcepteurActionSPO(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                case "15":
                    using (ConcepteurActionTamponnerPDF f = new ConcepteurActionTamponnerPDF(procedure, -1))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            action = f.Action;
                        }
                    }
                    break;

                // Reached only for a key with no case. Each row loaded in Load has a matching
                // case.
                default:
                    MessageBox.Show("Cette nature d'action n'est pas encore disponible !",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }

            // Example: the user picks key "1" and cancels the e-mail designer, so action stays
            // null and the selector itself closes with Cancel instead of letting the user pick
            // again.
            DialogResult = action == null ? DialogResult.Cancel : DialogResult.OK;
        }

        /// <summary>
        /// The try covers creating and showing the designer. When it catches FileNotFoundException,
        /// action is left untouched, so the caller's final check gives Cancel if no action was set
        /// before.
        /// </summary>
        private void CreerActionCrystalReports()
        {
            try
            {
                using (ConcepteurActionCrystalReports formAction = new ConcepteurActionCrystalReports(procedure, -1))
                {
                    if (formAction.ShowDialog() == DialogResult.OK)
                    {
                        action = formAction.Action;
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // The message text is the constant ConstantStrings.CrystalReportsNotInstalled; the
                // product name from Application is the caption.
                MessageBox.Show(ConstantStrings.CrystalReportsNotInstalled,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void DgvNature_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a cell reuses the validate path on the row's selection. The
            // arguments are ignored, so null is passed.
            BtnValider_Click(null, null);
        }

        /// <summary>
        /// Mono gives every text box a menu of its own (ContextMenu) that wins over its
        /// ContextMenuStrip: it is removed from the controls that carry the variables menu.
        /// </summary>
        public static void ActiverMenuVariables(Control parent, ContextMenuStrip menu)
        {
            // Recurses depth-first into every child, so text boxes nested in panels or group boxes
            // are reached too. The menu is matched by reference.
            foreach (Control control in parent.Controls)
            {
                if (control.ContextMenuStrip == menu)
                {
                    control.ContextMenu = null;
                }
                ActiverMenuVariables(control, menu);
            }
        }

        /// <summary>
        /// Adds both handlers and one item per variable on each call, so calling it twice on the
        /// same menu doubles the handlers and the items.
        /// </summary>
        public static void InitializeVariablesMenu(ContextMenuStrip menu, ProcedureTraitement procedure)
        {
            menu.ItemClicked += new ToolStripItemClickedEventHandler(VariablesMenu_ItemClicked);
            menu.Opened += new EventHandler(VariablesMenu_Opened);

            foreach (Variable var in procedure.Variables.Values)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)menu.Items.Add(var.Nom);
                // A Tag of true means a click inserts directly. Date variables switch it to false
                // so that clicking the parent only opens its sub-menu, and the sub-items do the
                // inserting.
                menuItem.Tag = true;

                if (var.Type == TypeVariable.Date)
                {
                    menuItem.Tag = false;

                    // Each sub-item's text is "label : name^format", and
                    // VariablesMenu_ItemClicked2 keeps what follows ": ". With a variable named
                    // Echeance, "Mois : Echeance^MM" inserts "{Echeance^MM}", and this first item
                    // inserts plain "{Echeance}". The parts after ^ are .NET custom date format
                    // specifiers.
                    menuItem.DropDownItems.Add("Par défaut : " + var.Nom).Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Année : " + var.Nom + "^yyyy").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Année sur 2 : " + var.Nom + "^yy").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Mois : " + var.Nom + "^MM").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Nom du mois : " + var.Nom + "^MMMM").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Nom du mois abrégé : " + var.Nom + "^MMM").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Jour : " + var.Nom + "^dd").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Nom du jour : " + var.Nom + "^dddd").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Nom du jour abrégé : " + var.Nom + "^ddd").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Heure (12H) : " + var.Nom + "^hh").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Heure (24H) : " + var.Nom + "^HH").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Minutes : " + var.Nom + "^mm").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Secondes : " + var.Nom + "^ss").Click += new EventHandler(VariablesMenu_ItemClicked2);
                    menuItem.DropDownItems.Add("Fractions de secondes : " + var.Nom + "^FFF").Click += new EventHandler(VariablesMenu_ItemClicked2);
                }
            }
        }

        private static void VariablesMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // SourceControl is the control the menu was opened on. Any control that is not a
            // TextBoxBase gives null here, and the click does nothing.
            TextBoxBase txtControl = ((ContextMenuStrip)sender).SourceControl as TextBoxBase;

            // Tag is unboxed straight to bool, so every item in a menu wired here must carry a
            // bool Tag.
            if (txtControl != null && (bool)e.ClickedItem.Tag)
            {
                // Assigning Text moves the caret, so its position is saved first and restored
                // after the insertion.
                int location = txtControl.SelectionStart;
                // Inserts at SelectionStart and leaves any selected text in place. Example: text
                // "Bonjour " with the caret at 8 and item "Client" becomes "Bonjour {Client}".
                txtControl.Text = txtControl.Text.Substring(0, txtControl.SelectionStart) + "{" + e.ClickedItem.Text + "}" + txtControl.Text.Substring(txtControl.SelectionStart);
                // Continuing the example, the caret goes to 8 + 6 + 2 = 16, just after the closing
                // brace, since the 2 counts the braces.
                txtControl.SelectionStart = location + e.ClickedItem.Text.Length + 2;
            }
        }

        private static void VariablesMenu_Opened(object sender, EventArgs e)
        {
            // Only text boxes are remembered. Opening the menu on another control keeps the
            // previous text box as the target.
            TextBoxBase txtControl = ((ContextMenuStrip)sender).SourceControl as TextBoxBase;

            if (txtControl != null)
            {
                variablesMenuSourceControl = txtControl;
            }
        }

        private static void VariablesMenu_ItemClicked2(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text, and IndexOf finds the first colon,
            // which belongs to the label. Adding 2 skips ": ", so "Jour : Echeance^dd" gives
            // "{Echeance^dd}".
            string insertion = "{" + sender.ToString().Substring(
                sender.ToString().IndexOf(":") + 2) + "}";

            // Uses the text box saved when the menu opened. As in the direct-insert handler, the
            // caret is saved before Text is replaced.
            int location = variablesMenuSourceControl.SelectionStart;
            variablesMenuSourceControl.Text = variablesMenuSourceControl.Text.Substring(
                0, variablesMenuSourceControl.SelectionStart) + insertion + variablesMenuSourceControl.Text.Substring(
                variablesMenuSourceControl.SelectionStart);
            // insertion.Length already includes both braces, so the caret lands right after the
            // closing one.
            variablesMenuSourceControl.SelectionStart = location + insertion.Length;
        }
    }
}
