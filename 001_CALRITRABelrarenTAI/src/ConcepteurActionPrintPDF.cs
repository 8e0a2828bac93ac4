/*
 * Edits the settings of a PDF printing action inside a procedure: the file pattern, password,
 * scaling and rotation, the target printer with its optional driver settings, the pages to print,
 * a list of stamps and the run conditions. The constructor fills the controls from an existing
 * action or prepares a new one, and works on a private list of stamp clones and a private copy of
 * the driver settings, so cancelling leaves the action untouched. Only the OK handler writes back,
 * creating the action through the procedure if needed, and the caller reads it through the Action
 * property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
	public partial class ConcepteurActionPrintPDF : Form
	{
		#region Imports

		// Method : DocumentProperties
		[DllImport( "winspool.drv", CharSet = CharSet.Unicode, SetLastError = true )]
		static extern int DocumentProperties( IntPtr hwnd, IntPtr hPrinter, [MarshalAs( UnmanagedType.LPWStr )] string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode );

		#endregion

		#region Declarations
		/// <summary>
		/// Shared by every handler: stamps holds the stamps edited by the grid buttons, while
		/// printerName and devmode record which printer the captured driver settings belong to.
		/// </summary>
		ProcedureTraitement procedure = null;
		ActionPrintPDF action     = null;
		List<Tampon> stamps       = new List<Tampon>();
		string printerName        = "";
		byte[] devmode            = null;

		/// <summary>
		/// Mode flags for the DocumentProperties call; only the DM_IN_* and DM_OUT_BUFFER values
		/// are combined below, and IDOK is the result that means the user confirmed the driver
		/// dialog.
		/// </summary>
		const int DM_MODIFY    = 0x00000008;
		const int DM_PROMPT    = 0x00000004;
		const int DM_COPY      = 0x00000002;
		const int DM_IN_BUFFER = 8;
		const int DM_IN_PROMPT = 4;
		const int DM_OUT_BUFFER = 2;
		const int IDOK         = 1;
		#endregion

		public ConcepteurActionPrintPDF( ProcedureTraitement procedure, int numero )
		{
			InitializeComponent();

			//Initialiser la liste des imprimantes installées
			foreach( string nom in PrinterSettings.InstalledPrinters )
			{
				cboPrinter.Items.Add( nom );
			}
			// The prompt entry comes after the installed printers and before the printer
			// variables, which are listed as {Name}.
			cboPrinter.Items.Add( ConstantStrings.DummyVariablePromptUser );

			//Initialiser les variables du type imprimante
			foreach( Variable variable in procedure.Variables.Values )
			{
				if( variable.Type == TypeVariable.Imprimante )
				{
					string texte = "{" + variable.Nom + "}";
					cboPrinter.Items.Add( texte );
				}
			}

			// Selects the second entry: with one installed printer that is the prompt entry, with
			// several it is the second printer.
			if( cboPrinter.Items.Count > 1 )
				cboPrinter.SelectedIndex = 1;

			this.procedure = procedure;
			if( numero > -1 )
			{
				//====================================
				// Edition d'une action existante
				//====================================

				action = (ActionPrintPDF) this.procedure.Actions[numero];

				// Copie des tampons vers un tampon privé
				foreach( Tampon stamp in action.Stamps )
					stamps.Add( (Tampon) stamp.Clone() );

				txtPDFFileName.Text  = action.PDFFileName;
				txtUserPassword.Text = action.UserPassword;
				// Turns the enum into its integer value to use as the combo index, so the enum
				// order must match the three combo items; the OK handler converts back with
				// Enum.ToObject.
				cboPageScaling.SelectedIndex = int.Parse( action.PageScaling.ToString( "d" ) );
				chkAutoRotate.Checked = action.AutoRotate;

				// An empty printer name is stored for the prompt entry, so it is mapped back to
				// that entry here.
				if( action.PrinterName == "" )
					cboPrinter.Text = ConstantStrings.DummyVariablePromptUser;
				else
					cboPrinter.Text = action.PrinterName;
				printerName = action.PrinterName;
				if( action.DevMode != null )
				{
					// Copied so that changes in the driver dialog do not alter the action's array
					// before OK.
					devmode = new byte[action.DevMode.Length];
					action.DevMode.CopyTo( devmode, 0 );
				}

				chkPrintFirstPage.Checked = action.PrintFirstPage;
				chkPrintOtherPages.Checked = action.PrintOtherPages;
				chkPrintLastPage.Checked = action.PrintLastPage;
				txtPrintRanges.Text = action.PrintRanges;

				int stampNumber = 1;
				foreach( Tampon stamp in action.Stamps )
					showStamp( stampNumber++, stamp );

				txtDescription.Text = action.Description;
				grilleConditions.Procedure = this.procedure;
				grilleConditions.Conditions = action.Conditions;
				Text = "Modification";
			}
			else
			{
				//===================
				// Nouvelle action
				//===================
				cboPageScaling.SelectedIndex = 0;
				grilleConditions.Procedure = this.procedure;
				Text = "Création";
			}

			// Sorting by number keeps row index equal to number minus one, which the delete,
			// change, up and down handlers rely on to find the matching entry in stamps.
			dgvStamps.Sort( colStampNumber, ListSortDirection.Ascending );
			colStampNumber.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
			ActionSelectorForm.InitializeVariablesMenu( cmsVariables, this.procedure );
			ActionSelectorForm.ActiverMenuVariables(this, cmsVariables);
		}


		private void ConcepteurAction_Load( object sender, EventArgs e )
		{
			new CALRITRA.IU.ContexteUtilisateur( Name ).Restaurer( this );
		}


		private void ConcepteurAction_FormClosing( object sender, FormClosingEventArgs e )
		{
			new CALRITRA.IU.ContexteUtilisateur( Name ).Sauver( this );
		}


		private void btnPrinterProperties_Click( object sender, EventArgs e )
		{
			//Recherche dans la définition des propriétés spécifiques
			int resultat;
			IntPtr unmanagedDevmode    = IntPtr.Zero;
			IntPtr unmanagedDevmodeNew = IntPtr.Zero;
			int nDevModeSize           = 0;

			// Driver settings cannot be edited without a selection or for a {variable} entry,
			// since no real printer name is known.
			if( cboPrinter.SelectedIndex == -1 || ( cboPrinter.Text.StartsWith("{") && cboPrinter.Text.EndsWith("}") ) )
				return;

			try
			{
				// Get the size of the devmode structure
				nDevModeSize = DocumentProperties(
					Handle,
					IntPtr.Zero,
					cboPrinter.Text,
					IntPtr.Zero,
					IntPtr.Zero,
					0 );
				// With a zero mode the call returns the buffer size needed for the settings of
				// this printer, so a result of zero or less is a failure.
				leverExceptionSysteme( nDevModeSize );

				unmanagedDevmodeNew = Marshal.AllocHGlobal( nDevModeSize );
				int fMode;
				// Earlier settings are fed to the dialog only when they were captured for this
				// same printer; otherwise the driver defaults are shown.
				if( printerName == cboPrinter.Text && devmode != null )
				{
					//Récupérer la structure existante sur une imprimante existante
					unmanagedDevmode = Marshal.AllocHGlobal( devmode.Length );
					Marshal.Copy( devmode, 0, unmanagedDevmode, devmode.Length );

					fMode = DM_IN_BUFFER | DM_IN_PROMPT | DM_OUT_BUFFER;
				}
				else
				{
					//Utiliser les propriétés par défaut
					fMode = DM_IN_PROMPT | DM_OUT_BUFFER;
				}

				resultat = DocumentProperties(
					Handle,
					IntPtr.Zero,
					cboPrinter.Text,
					unmanagedDevmodeNew,
					unmanagedDevmode,
					fMode );
				leverExceptionSysteme( resultat );

				// Any other positive result, such as cancelling the dialog, keeps the previous
				// settings and printer name.
				if( resultat == IDOK )
				{
					//Mémoriser la communication de la structure
					printerName = cboPrinter.Text;
					devmode = new byte[nDevModeSize];
					Marshal.Copy( unmanagedDevmodeNew, devmode, 0, nDevModeSize );
				}
			}
			catch( Exception ex )
			{
				MessageErreur.Afficher( ex );
			}
			finally
			{
				// Free the unmanaged memory we have allocated
				if( unmanagedDevmode != IntPtr.Zero )
					Marshal.FreeHGlobal( unmanagedDevmode );
				if( unmanagedDevmodeNew != IntPtr.Zero )
					Marshal.FreeHGlobal( unmanagedDevmodeNew );
			}
		}


		/// <summary>
		/// Throws when a DocumentProperties result is zero or negative, putting the last Win32
		/// error code in the message.
		/// </summary>
		private void leverExceptionSysteme( int resultat )
		{
			if( resultat <= 0 )
				throw new Exception( "Erreur système n ° : " + Marshal.GetLastWin32Error() );
		}


		private void btnOk_Click( object sender, EventArgs e )
		{
			bool isValid = true;

			// Trimmed before the checks, so a name or range made only of spaces counts as empty.
			txtPrintRanges.Text = txtPrintRanges.Text.Trim();
			txtPDFFileName.Text = txtPDFFileName.Text.Trim();

			if( txtPDFFileName.Text == "" )
			{
				lblPDFFileName.ForeColor = Color.Red;
				ttpErreur.SetToolTip( lblPDFFileName, "La définition du fichier pdf à imprimer est obligatoire" );
				tbpPDF.Select();
				isValid = false;
			}
			else
			{
				lblPDFFileName.ForeColor = SystemColors.ControlText;
				ttpErreur.SetToolTip( lblPDFFileName, "" );
			}

			// At least one page option or a range list is required; for example, all boxes
			// unchecked with ranges "1-3,7" passes.
			if( !chkPrintFirstPage.Checked && !chkPrintOtherPages.Checked && !chkPrintLastPage.Checked && txtPrintRanges.Text == "" )
			{
				lblPrintRanges.ForeColor = Color.Red;
				ttpErreur.SetToolTip( lblPrintRanges, "La définition d'au moins une page à imprimer est obligatoire" );
				tbpPrinter.Select();
				isValid = false;
			}
			else
			{
				lblPrintRanges.ForeColor = SystemColors.ControlText;
				ttpErreur.SetToolTip( lblPrintRanges, "" );
			}

			if( !isValid )
			{
				Console.Beep();
				return;
			}

			if( action == null )
				action = (ActionPrintPDF) procedure.CreerAction( NatureAction.ActionPrintPDF );

			// The edited clones replace the action's stamps, in the grid order.
			action.Stamps.Clear();
			foreach( Tampon stamp in stamps )
				action.Stamps.Add( stamp );

			action.PDFFileName  = txtPDFFileName.Text;
			action.UserPassword = txtUserPassword.Text;
			action.PageScaling  = (PrintPDFPageScaling) Enum.ToObject( typeof( PrintPDFPageScaling ), cboPageScaling.SelectedIndex );
			action.AutoRotate   = chkAutoRotate.Checked;

			action.PrinterName = cboPrinter.Text == ConstantStrings.DummyVariablePromptUser ? "" : cboPrinter.Text;
			// The settings are saved only if they were captured for the printer now selected and
			// that entry is not a {variable}; otherwise they are cleared so the driver defaults
			// apply.
			if( printerName == cboPrinter.Text && !( cboPrinter.Text.StartsWith("{") && cboPrinter.Text.EndsWith("}") ) )
				action.DevMode = devmode;
			else
				action.DevMode = null;

			action.PrintFirstPage  = chkPrintFirstPage.Checked;
			action.PrintOtherPages = chkPrintOtherPages.Checked;
			action.PrintLastPage   = chkPrintLastPage.Checked;
			action.PrintRanges     = txtPrintRanges.Text;

			action.Description = txtDescription.Text;
			action.Conditions = grilleConditions.ObtenirConditions();

			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Null until OK is pressed for a new action; for an edited action it is the procedure's
		/// own instance.
		/// </summary>
		public ActionPrintPDF Action
		{
			get { return action; }
		}


		private void showStamp( int stampNumber, Tampon stamp )
		{
			// Builds the description from the non-empty parts, for example "Texte : X, Image : Y",
			// or an empty string when both are empty.
			string description = stamp.Texte != "" ? "Texte : " + stamp.Texte : "";
			description += stamp.Image != "" ? ( description == "" ? "" : ", " ) + "Image : " + stamp.Image : "";

			if( stampNumber <= dgvStamps.RowCount )
				dgvStamps.Rows[stampNumber].Cells[colStampDescription.Index].Value = description;
			else
				dgvStamps.Rows.Add( stampNumber, description );
		}


		private void btnAddStamp_Click( object sender, EventArgs e )
		{
			ConcepteurTampon form = new ConcepteurTampon( procedure, null );
			if( form.ShowDialog() == DialogResult.OK )
			{
				Tampon stamp = form.Tampon;
				// The new stamp becomes number RowCount + 1, matching its position at the end of
				// stamps.
				showStamp( dgvStamps.RowCount + 1, stamp );
				stamps.Add( stamp );
			}
			form.Close();
			form.Dispose();
		}


		private void btnDeleteStamp_Click( object sender, EventArgs e )
		{
			if( dgvStamps.RowCount == 0 )
				return;

			// The grid allows no multi-selection, so the first selected row is the one to act on.
			int stampNumber = (int) dgvStamps.SelectedRows[0].Cells[colStampNumber.Index].Value;
			if( MessageBox.Show( "Confirmez-vous la suppression du tampon n° " + stampNumber + " ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
			{
				// Converts the number to an index, then renumbers every row from 1 so numbers stay
				// contiguous with the list.
				stampNumber--;
				stamps.RemoveAt( stampNumber );
				dgvStamps.Rows.RemoveAt( stampNumber );
				stampNumber = 1;
				foreach( DataGridViewRow row in dgvStamps.Rows )
					row.Cells[colStampNumber.Index].Value = stampNumber++;
			}
		}


		private void btnChangeStamp_Click( object sender, EventArgs e )
		{
			if( dgvStamps.RowCount == 0 )
				return;

			int stampNumber = (int) dgvStamps.SelectedRows[0].Cells[colStampNumber.Index].Value - 1;
			if( stamps.Count > stampNumber )
			{
				// The stamp object itself is handed to the editor, so its changes land in stamps
				// without reassignment.
				ConcepteurTampon form = new ConcepteurTampon( procedure, stamps[stampNumber] );
				if( form.ShowDialog() == DialogResult.OK )
				{
					showStamp( stampNumber, stamps[stampNumber] );
				}
				form.Close();
				form.Dispose();
			}
		}


		private void btnUpStamp_Click( object sender, EventArgs e )
		{
			if( dgvStamps.RowCount == 0 )
				return;

			int stampNumber = (int) dgvStamps.SelectedRows[0].Cells[colStampNumber.Index].Value - 1;
			if( stampNumber > 0 )
			{
				// Example: selected number 3 gives index 2; Reverse(1, 2) swaps list entries 1 and
				// 2, rows 1 and 2 get numbers 3 and 2, and sorting puts them back in number order.
				stamps.Reverse( stampNumber - 1, 2 );

				dgvStamps.Rows[stampNumber - 1].Cells[colStampNumber.Index].Value = stampNumber + 1;
				dgvStamps.Rows[stampNumber].Cells[colStampNumber.Index].Value = stampNumber;
				dgvStamps.Sort( colStampNumber, ListSortDirection.Ascending );
			}
		}

		private void btnDownStamp_Click( object sender, EventArgs e )
		{
			if( dgvStamps.RowCount == 0 )
				return;

			int stampNumber = (int) dgvStamps.SelectedRows[0].Cells[colStampNumber.Index].Value - 1;
			// The last row cannot move down. Example: selected number 2 gives index 1; Reverse(1,
			// 2) swaps entries 1 and 2 and the rows are renumbered 3 and 2 before sorting.
			if( stampNumber < dgvStamps.RowCount - 1 )
			{
				stamps.Reverse( stampNumber, 2 );

				dgvStamps.Rows[stampNumber].Cells[colStampNumber.Index].Value = stampNumber + 2;
				dgvStamps.Rows[stampNumber + 1].Cells[colStampNumber.Index].Value = stampNumber + 1;
				dgvStamps.Sort( colStampNumber, ListSortDirection.Ascending );
			}
		}


		private void dgvStamps_CellContentDoubleClick( object sender, DataGridViewCellEventArgs e )
		{
			// Double-clicking a cell behaves as the Modifier button on the selected row.
			btnChangeStamp_Click( null, null );
		}


		private void btnPDFFileName_Click( object sender, EventArgs e )
		{
			ofdPDF.FileName = txtPDFFileName.Text;

			// The designer turns off file existence and name checks on this dialog, so a path that
			// does not exist can be returned.
			if( ofdPDF.ShowDialog() == DialogResult.OK )
			{
				txtPDFFileName.Text = ofdPDF.FileName;
			}
		}

	}
}
