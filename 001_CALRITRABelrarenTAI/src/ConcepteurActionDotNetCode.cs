/*
 * Edits one .NET code action of a processing procedure. The constructor either loads an existing
 * action by its index in the procedure's Actions, or pre-fills a combined C# and VB template, and
 * then fills a context menu with the procedure's variable names; clicking one inserts an access
 * expression at the cursor. The compile button builds a separate ActionDotNetCode from the current
 * fields and reports its compiler output. OK checks that the source is not empty, and only then
 * copies the fields into the edited action or into a new one obtained from the procedure. On load
 * and on closing, the form is passed to ContexteUtilisateur under its Name, to Restaurer and
 * Sauver respectively.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

using CALRITRA.Belraren.Partagees;

using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
    public
    partial class ConcepteurActionDotNetCode
        : Form
    {
        /// <summary>
        /// numero is an index into procedure.Actions; -1 or any lower value means creation, and the
        /// cast below expects the action at that index to be an ActionDotNetCode.
        /// </summary>
        public ConcepteurActionDotNetCode( ProcedureTraitement procedure, int numero )
        {
            InitializeComponent();
            ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);
            this.procedure = procedure;
            if ( numero > -1 )
            {
                this.action = (ActionDotNetCode) this.procedure.Actions[ numero ];
                // Any code type other than CSharp maps to index 1, matching the item order "C#",
                // "VB" in cboTypeCode; btnCompile_Click and btnOk_Click map it back the same way.
                this.cboTypeCode.SelectedIndex = this.action.CodeType == DotNetCodeType.CSharp ? 0 : 1 ;
                this.txtSourceCode.Text = this.action.SourceCode;
                foreach ( String assembly in this.action.ReferencedAssemblies )
                {
                    // Blank entries are not shown, and since saving rebuilds ReferencedAssemblies
                    // from the list box, they are dropped from the action on OK.
                    if ( !String.IsNullOrWhiteSpace( assembly ) ) this.lstReferencedAssemblies.Items.Add( assembly );
                }
                if ( this.lstReferencedAssemblies.Items.Count > 0 )
                {
                    // Preselecting the first entry gives the remove button a target straight away.
                    this.lstReferencedAssemblies.SelectedIndex = 0;
                }
                this.txtDescription.Text = this.action.Description;
                this.grilleConditions.Procedure = this.procedure;
                this.grilleConditions.Conditions = this.action.Conditions;
                this.Text = "Modification";
            }
            else
            {
                this.cboTypeCode.SelectedIndex = 0;
                this.txtSourceCode.Text = "// C#" + Environment.NewLine + 
"using System;" + Environment.NewLine + 
"using System.Collections.Generic;" + Environment.NewLine + 
"using System.Linq;" + Environment.NewLine + 
"using System.Text;" + Environment.NewLine + Environment.NewLine + 
"namespace CALRITRA.Belraren.TAI.ProceduresTraitement" + Environment.NewLine + 
"{" + Environment.NewLine + 
"   public class SpecificCode : DotNetCode" + Environment.NewLine + 
"   {" + Environment.NewLine + 
"       public override void Run()" + Environment.NewLine + 
"       {" + Environment.NewLine + 
"           // Pour accéder à la procédure de traitement : this.Procedure ." + Environment.NewLine + 
"           // Pour accéder à une variable : this.Procedure.Variables[\"nom de la variable\"].Valeur.ToString() ." + Environment.NewLine + 
"           // Pour journaliser des événements, utilisez la méthode this.LogInformation(\"Le message\") ." + Environment.NewLine + 
"       }" + Environment.NewLine + 
"   }" + Environment.NewLine + 
"}" + Environment.NewLine + Environment.NewLine + 
"REM VB" + Environment.NewLine +
"Public Class SpecificCode" + Environment.NewLine + 
"   Inherits CALRITRA.Belraren.TAI.ProceduresTraitement.DotNetCode" + Environment.NewLine + Environment.NewLine + 
"   Public Overrides Sub Run()" + Environment.NewLine + 
"   End Sub" + Environment.NewLine + Environment.NewLine + 
"End Class";
                // Only the procedure is given to the grid here; Conditions is assigned only when
                // editing an existing action.
                this.grilleConditions.Procedure = this.procedure;
                this.Text = "Création";
            }
            this.cmsVariables.ItemClicked += new ToolStripItemClickedEventHandler( variablesMenu_ItemClicked );
            foreach (Variable variable in procedure.Variables.Values)
            {
                // One menu item per variable, labelled with its Nom; variablesMenu_ItemClicked
                // reads that label back as the variable key.
                ToolStripMenuItem nouveauMenu = (ToolStripMenuItem) this.cmsVariables.Items.Add( variable.Nom );
            }
        }

        private
        void variablesMenu_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            // SourceControl is the control the menu was opened on; only text boxes get an
            // insertion.
            if ( ((ContextMenuStrip) sender).SourceControl is TextBoxBase )
            {
                TextBoxBase source = (TextBoxBase) ((ContextMenuStrip) sender).SourceControl;
                // The caret is saved because assigning Text below resets the selection.
                int curseurAvant = source.SelectionStart;
                String insertion = "this.Procedure.Variables[\"" + e.ClickedItem.Text + "\"].Valeur";
                // Example: text "ab" with the caret at 1 and variable X clicked gives "a" +
                // this.Procedure.Variables["X"].Valeur + "b"; selected text is kept, not replaced,
                // and the caret then moves just past the insertion.
                source.Text = source.Text.Substring( 0, source.SelectionStart ) +
                    insertion + source.Text.Substring( source.SelectionStart );
                source.SelectionStart = curseurAvant + insertion.Length ;
            }
        }

        private
        void ConcepteurAction_Load( object sender, EventArgs e )
        {
            // The same key, the form's Name, is used here and in ConcepteurAction_FormClosing.
            new ContexteUtilisateur( this.Name ).Restaurer( this );
        }

        private
        void ConcepteurAction_FormClosing( object sender, FormClosingEventArgs e )
        {
            new ContexteUtilisateur( this.Name ).Sauver( this );
        }

        private
        void btnCompile_Click( object sender, EventArgs e )
        {
            // A separate action is compiled, so a test never changes the action being edited.
            ActionDotNetCode essai = new ActionDotNetCode();
            essai.CodeType = this.cboTypeCode.SelectedIndex == 0 ? DotNetCodeType.CSharp : DotNetCodeType.VB;
            essai.SourceCode = this.txtSourceCode.Text;
            essai.ReferencedAssemblies.Clear();
            foreach ( String assembly in this.lstReferencedAssemblies.Items )
            {
                essai.ReferencedAssemblies.Add( assembly );
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CompilerResults resultat = essai.Compile();
                // The cursor is reset before any message box; the finally block also covers the
                // exception path.
                Cursor.Current = Cursors.Default;
                if ( resultat.Errors.Count == 0 )
                {
                    MessageBox.Show( "Compilation réussie.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
                else
                {
                    // CompilerResults.Errors also holds warnings, so a warning alone lands in this
                    // branch and is listed the same way, one line per entry as "Ligne n : (number)
                    // text".
                    String messages = "";
                    foreach ( CompilerError error in resultat.Errors )
                    {
                        messages += "Ligne " + error.Line.ToString() + " : (" + error.ErrorNumber + ")  " + error.ErrorText + Environment.NewLine;
                    }
                    MessageBox.Show( "Echec de la compilation." + Environment.NewLine + messages, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
            catch ( Exception exception )
            {
                // Exceptions thrown by Compile are shown in full, stack trace included.
                MessageBox.Show( "Echec de la compilation." + Environment.NewLine + exception.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private
        void btnOk_Click( object sender, EventArgs e )
        {
            bool valide = true;
            // The trimmed text is written back, so the saved source never has leading or trailing
            // white space, and whitespace-only source counts as empty.
            this.txtSourceCode.Text = this.txtSourceCode.Text.Trim();
            if ( this.txtSourceCode.Text == "" )
            {
                // The label is marked in red, given an error tooltip and its tab is brought to the
                // front; the else branch clears both so a later valid attempt resets them.
                this.lblSourceCode.ForeColor = Color.Red;
                this.ttpErreur.SetToolTip( this.lblSourceCode, "La définition du code source est obligatoire." );
                this.tbc.SelectedTab = this.tbpCode;
                valide = false;
            }
            else
            {
                this.lblSourceCode.ForeColor = SystemColors.ControlText;
                this.ttpErreur.SetToolTip( this.lblSourceCode, "" );
            }
            if ( !valide )
            {
                System.Console.Beep();
            }
            else
            {
                // In creation mode the action exists only from the first valid OK on, created by
                // the procedure for NatureAction.DotNetCode.
                if ( this.action is null )
                {
                    this.action = (ActionDotNetCode) this.procedure.CreerAction( NatureAction.DotNetCode );
                }
                this.action.CodeType = this.cboTypeCode.SelectedIndex == 0 ? DotNetCodeType.CSharp : DotNetCodeType.VB;
                this.action.SourceCode = this.txtSourceCode.Text;
                // The list is rebuilt in list box order; duplicates are kept, as
                // btnAddAssembly_Click does not check for them.
                this.action.ReferencedAssemblies.Clear();
                foreach ( String assembly in this.lstReferencedAssemblies.Items )
                {
                    this.action.ReferencedAssemblies.Add( assembly );
                }
                this.action.Description = this.txtDescription.Text;
                this.action.Conditions = this.grilleConditions.ObtenirConditions();
                // Setting DialogResult closes the modal dialog; after invalid input it stays open
                // and only beeps.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stays null when a new action is cancelled before any valid OK.
        /// </summary>
        public
        ActionDotNetCode Action
        {
            get { return this.action; }
        }

        private
        void btnAssemblyFile_Click( object sender, EventArgs e )
        {
            if ( this.ofd.ShowDialog() == DialogResult.OK )
            {
                // Only fills the text box; the file is referenced once btnAddAssembly_Click is
                // used.
                txtAssemblyFile.Text = this.ofd.FileName ;
            }
        }

        private
        void btnAddAssembly_Click( object sender, EventArgs e )
        {
            if ( txtAssemblyFile.Text.Trim() != "" )
            {
                // Items.Add returns the new entry's index, which becomes the selection.
                this.lstReferencedAssemblies.SelectedIndex = this.lstReferencedAssemblies.Items.Add( this.txtAssemblyFile.Text.Trim() );
                this.txtAssemblyFile.Text = "";
                this.txtAssemblyFile.Focus();
            }
        }

        private
        void btnRemoveAssembly_Click(object sender, EventArgs e)
        {
            // The && stops before the question when nothing is selected; the default answer is No.
            if ( this.lstReferencedAssemblies.SelectedItem != null &&
                 MessageBox.Show( "Confirmez-vous la suppression de <" + (String) this.lstReferencedAssemblies.SelectedItem + "> ?",
                                  Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                  MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
            {
                this.lstReferencedAssemblies.Items.RemoveAt( this.lstReferencedAssemblies.SelectedIndex );
                if ( this.lstReferencedAssemblies.Items.Count > 0 )
                {
                    // The selection goes back to the first entry, not to the neighbour of the
                    // removed one.
                    this.lstReferencedAssemblies.SelectedIndex = 0;
                }
                this.txtAssemblyFile.Focus();
            }
        }
    }
}
