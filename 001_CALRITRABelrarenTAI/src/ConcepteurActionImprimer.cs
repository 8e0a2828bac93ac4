/*
 * Edits one print action of a processing procedure in a modal dialog: the printer, the pages to
 * print, a printer-specific DEVMODE buffer, an ordered list of stamps, a summary and conditions.
 * The constructor copies the action's stamps and DEVMODE bytes into the form's own fields, so the
 * stamp buttons and the Properties dialog work only on those copies. Validating writes everything
 * back to the action and sets the dialog result to OK, creating the action through the procedure
 * when the form was opened for a new one. The stamp grid is kept sorted by its number column, so a
 * row's position and its list index both equal its number minus one.
 */
namespace CALRITRA.Belraren.TAI
{
    using CALRITRA.Belraren.TAI.ProceduresTraitement;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    public class ConcepteurActionImprimer : Form
    {
        /// <summary>
        /// Raw DEVMODE bytes as returned by DocumentProperties, valid only for the printer held in
        /// nomImprimante; null until loaded from the action or produced by the Properties dialog.
        /// </summary>
        private byte[] devmode;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Win32 DocumentProperties mode flags; the calls below pass their sums as literals, 6
        /// being DM_OUT_BUFFER plus DM_IN_PROMPT and 14 adding DM_IN_BUFFER.
        /// </summary>
        private const int DM_COPY = 2;
        private const int DM_IN_BUFFER = 8;
        private const int DM_IN_PROMPT = 4;
        private const int DM_MODIFY = 8;
        private const int DM_OUT_BUFFER = 2;
        private const int DM_PROMPT = 4;
        private CALRITRA.Belraren.TAI.ProceduresTraitement.ActionImprimer action;
        private System.Windows.Forms.Button btnAjouterTampon;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Button btnDescendreTampon;
        private System.Windows.Forms.Button btnModifierTampon;
        private System.Windows.Forms.Button btnMonterTampon;
        private System.Windows.Forms.Button btnProprietes;
        private System.Windows.Forms.Button btnSupprimerTampon;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.ComboBox cboImprimante;
        private System.Windows.Forms.ContextMenuStrip cmsVariables;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescriptionTampon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroTampon;
        private System.Windows.Forms.CheckBox chkAutresPages;
        private System.Windows.Forms.CheckBox chkDernierePage;
        private System.Windows.Forms.CheckBox chkPremierPage;
        /// <summary>
        /// Value DocumentProperties returns when the user closes its dialog with OK; only then is
        /// the output buffer kept.
        /// </summary>
        private const int IDOK = 1;
        private System.Windows.Forms.ImageList imgOnglet;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDescriptionEtape;
        private System.Windows.Forms.Label lblImprimante;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.Label lblTitreAction;
        private System.Windows.Forms.Label lblTrait;
        private GrilleConditions grilleConditions;
        /// <summary>
        /// Printer name the devmode bytes belong to; it is compared with the combo text to decide
        /// whether the stored bytes still apply.
        /// </summary>
        private string nomImprimante;
        private ProcedureTraitement procedure;
        private System.Windows.Forms.TabControl tbc;
        private System.Windows.Forms.TabPage tbpImprimante;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtPages;
        /// <summary>
        /// Working copy of the stamps in application order; list index i matches the grid row
        /// numbered i+1.
        /// </summary>
        private System.Collections.Generic.List<CALRITRA.Belraren.TAI.ProceduresTraitement.Tampon> tampons = new System.Collections.Generic.List<CALRITRA.Belraren.TAI.ProceduresTraitement.Tampon>();
        private System.Windows.Forms.ToolTip ttpAideContextuelle;
        private System.Windows.Forms.ToolTip ttpErreur;
        private System.Windows.Forms.DataGridView dgvTampons;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlBandeau;
        /// <summary>
        /// Called with fMode 0 and zero buffers, it returns the DEVMODE size in bytes; SetLastError
        /// lets leverExceptionSysteme report the Win32 error code on failure.
        /// </summary>
        [DllImport("winspool.drv", CallingConvention=CallingConvention.Winapi, CharSet=CharSet.Unicode, SetLastError=true)]
        private static extern int DocumentProperties(int hwnd, int hPrinter, string pDeviceName, System.IntPtr pDevModeOutput, System.IntPtr pDevModeInput, int fMode);
        /// <summary>
        /// numero is the action's index in procedure.Actions, or any negative value to build a new
        /// print action on validation.
        /// </summary>
        public ConcepteurActionImprimer(ProcedureTraitement procedure, int numero)
        {
            this.nomImprimante = "";
            this.InitializeComponent();
            foreach (string imprimante in PrinterSettings.InstalledPrinters)
            {
                this.cboImprimante.Items.Add(imprimante);
            }
            // The combo holds the installed printers, then the prompt-the-user entry, then one
            // "{Nom}" entry per string variable, so the printer can also come from a variable.
            this.cboImprimante.Items.Add(ConstantStrings.DummyVariablePromptUser);
            foreach (Variable variable in procedure.Variables.Values)
            {
                if (variable.Type == TypeVariable.Chaine)
                {
                    string item = "{" + variable.Nom + "}";
                    this.cboImprimante.Items.Add(item);
                }
            }
            // The first installed printer is preselected. Without one the list is left with no
            // selection.
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                this.cboImprimante.SelectedIndex = 0;
            }
            this.procedure = procedure;
            if (numero > -1)
            {
                // Edit mode: stamps are cloned so that changes made through the stamp designer
                // stay local until btnValider_Click copies the list back.
                this.action = (CALRITRA.Belraren.TAI.ProceduresTraitement.ActionImprimer) this.procedure.Actions[numero];
                foreach (Tampon tampon in this.action.Tampons)
                {
                    this.tampons.Add((Tampon) tampon.Clone());
                }
                // An empty printer name in the action is shown as the prompt-the-user entry;
                // btnValider_Click maps that entry back to "".
                if (this.action.NomImprimante == "")
                {
                    this.cboImprimante.Text = ConstantStrings.DummyVariablePromptUser;
                }
                else
                {
                    this.cboImprimante.Text = this.action.NomImprimante;
                }
                this.nomImprimante = this.action.NomImprimante;
                if (this.action.DevMode != null)
                {
                    // The DEVMODE array is copied, so a later Properties dialog replaces this
                    // form's bytes and not the action's.
                    this.devmode = new byte[this.action.DevMode.Length];
                    this.action.DevMode.CopyTo(this.devmode, 0);
                }
                this.chkPremierPage.Checked = this.action.PremierePage;
                this.chkAutresPages.Checked = this.action.AutresPages;
                this.chkDernierePage.Checked = this.action.DernierePage;
                this.txtPages.Text = this.action.Pages;
                // Grid numbers start at 1; the grid starts empty, so each call appends a row,
                // giving rows 1, 2, 3 in list order.
                int numeroTampon = 1;
                foreach (Tampon tampon in this.action.Tampons)
                {
                    this.afficherTampon(numeroTampon++, tampon);
                }
                this.txtDescription.Text = this.action.Description;
                this.grilleConditions.Procedure = this.procedure;
                this.grilleConditions.Conditions = this.action.Conditions;
                base.Text = "Modification";
            }
            else
            {
                this.grilleConditions.Procedure = this.procedure;
                base.Text = "Création";
            }
            // Only code sorts this column, since its SortMode is Programmatic; the glyph is set by
            // hand to show the ascending order.
            this.dgvTampons.Sort(this.colNumeroTampon, System.ComponentModel.ListSortDirection.Ascending);
            this.colNumeroTampon.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
            ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);
        }

        /// <summary>
        /// Builds "Texte : x, Image : y" from the non-empty parts, or an empty string if both are
        /// empty. When numeroTampon is at most RowCount it is used directly as a row index and only
        /// that row's description changes; otherwise a row with that number is appended, as the
        /// constructor and btnAjouterTampon_Click do.
        /// </summary>
        private void afficherTampon(int numeroTampon, Tampon tampon)
        {
            string description = "";
            if (tampon.Texte != "")
            {
                description = "Texte : " + tampon.Texte;
            }
            if (tampon.Image != "")
            {
                description = description + ((description == "") ? "" : ", ") + "Image : " + tampon.Image;
            }
            if (numeroTampon <= this.dgvTampons.RowCount)
            {
                this.dgvTampons.Rows[numeroTampon].Cells[this.colDescriptionTampon.Index].Value = description;
            }
            else
            {
                this.dgvTampons.Rows.Add(new object[] { numeroTampon, description });
            }
        }

        /// <summary>
        /// A null stamp opens the designer for a new one; on OK it is appended both to the grid,
        /// numbered RowCount+1, and to the working list, keeping the two aligned.
        /// </summary>
        private void btnAjouterTampon_Click(object sender, System.EventArgs e)
        {
            ConcepteurTampon concepteur = new ConcepteurTampon(this.procedure, null);
            if (concepteur.ShowDialog() == DialogResult.OK)
            {
                Tampon tampon = concepteur.Tampon;
                this.afficherTampon(this.dgvTampons.RowCount + 1, tampon);
                this.tampons.Add(tampon);
            }
            concepteur.Close();
            concepteur.Dispose();
        }

        /// <summary>
        /// Swaps the selected stamp with the next one in both the list and the grid. For example,
        /// selecting number 3 gives index 2: list items 2 and 3 swap, the rows get numbers 4 and 3,
        /// and the sort reorders them. The last row does not move.
        /// </summary>
        private void btnDescendreTampon_Click(object sender, System.EventArgs e)
        {
            if (this.dgvTampons.RowCount != 0)
            {
                int index = ((int) this.dgvTampons.SelectedRows[0].Cells[this.colNumeroTampon.Index].Value) - 1;
                if (index < (this.dgvTampons.RowCount - 1))
                {
                    this.tampons.Reverse(index, 2);
                    this.dgvTampons.Rows[index].Cells[this.colNumeroTampon.Index].Value = index + 2;
                    this.dgvTampons.Rows[index + 1].Cells[this.colNumeroTampon.Index].Value = index + 1;
                    this.dgvTampons.Sort(this.colNumeroTampon, System.ComponentModel.ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Same swap toward the top. The first row (index 0) does not move.
        /// </summary>
        private void btnMonterTampon_Click(object sender, System.EventArgs e)
        {
            if (this.dgvTampons.RowCount != 0)
            {
                int index = ((int) this.dgvTampons.SelectedRows[0].Cells[this.colNumeroTampon.Index].Value) - 1;
                if (index > 0)
                {
                    // Reverse over two items swaps list items index-1 and index; e.g. number 2
                    // gives index 1, rows 0 and 1 get numbers 2 and 1, and the sort then swaps
                    // their positions.
                    this.tampons.Reverse(index - 1, 2);
                    this.dgvTampons.Rows[index - 1].Cells[this.colNumeroTampon.Index].Value = index + 1;
                    this.dgvTampons.Rows[index].Cells[this.colNumeroTampon.Index].Value = index;
                    this.dgvTampons.Sort(this.colNumeroTampon, System.ComponentModel.ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// The selected number minus one indexes the working list and the designer receives that
        /// list's stamp object. On OK afficherTampon gets this zero-based index, which is below
        /// RowCount, so it rewrites the description of row index.
        /// </summary>
        private void btnModifierTampon_Click(object sender, System.EventArgs e)
        {
            if (this.dgvTampons.RowCount != 0)
            {
                int index = ((int) this.dgvTampons.SelectedRows[0].Cells[this.colNumeroTampon.Index].Value) - 1;
                if (this.tampons.Count > index)
                {
                    ConcepteurTampon concepteur = new ConcepteurTampon(this.procedure, this.tampons[index]);
                    if (concepteur.ShowDialog() == DialogResult.OK)
                    {
                        this.afficherTampon(index, this.tampons[index]);
                    }
                    concepteur.Close();
                    concepteur.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the driver's document properties dialog for the chosen printer and, on OK, keeps
        /// the resulting DEVMODE bytes together with that printer name. Braced variable entries and
        /// the prompt-the-user entry name no installed printer, so the button returns at once for
        /// them.
        /// </summary>
        private void btnProprietes_Click(object sender, System.EventArgs e)
        {
            int resultat;
            System.IntPtr pDevModeInput = System.IntPtr.Zero;
            System.IntPtr pDevModeOutput = System.IntPtr.Zero;
            try
            {
                int tailleDevMode = 0;
                if ((this.cboImprimante.SelectedIndex == -1) || ((this.cboImprimante.Text.StartsWith("{") && this.cboImprimante.Text.EndsWith("}")) || (this.cboImprimante.Text == ConstantStrings.DummyVariablePromptUser)))
                {
                    return;
                }
                // First call with fMode 0 only returns the buffer size; a result of zero or less
                // raises an exception that the catch block displays.
                tailleDevMode = DocumentProperties(base.Handle.ToInt32(), 0, this.cboImprimante.Text, System.IntPtr.Zero, System.IntPtr.Zero, 0);
                this.leverExceptionSysteme(tailleDevMode);
                pDevModeOutput = Marshal.AllocHGlobal(tailleDevMode);
                int fMode = 0;
                // The stored bytes are fed back as input only when they were produced for this
                // same printer; after switching printers fMode is 6 and the dialog opens without
                // them.
                if ((this.nomImprimante == this.cboImprimante.Text) && (this.devmode != null))
                {
                    pDevModeInput = Marshal.AllocHGlobal(this.devmode.Length);
                    for (int i = 0; i < this.devmode.Length; i++)
                    {
                        Marshal.WriteByte(pDevModeInput, i, this.devmode[i]);
                    }
                    // 14 = DM_IN_BUFFER (8) + DM_IN_PROMPT (4) + DM_OUT_BUFFER (2).
                    fMode = 14;
                }
                else
                {
                    fMode = 6;
                }
                // Cancel returns a positive value other than IDOK, so it passes
                // leverExceptionSysteme and leaves devmode and nomImprimante unchanged.
                resultat = DocumentProperties(base.Handle.ToInt32(), 0, this.cboImprimante.Text, pDevModeOutput, pDevModeInput, fMode);
                this.leverExceptionSysteme(resultat);
                if (resultat == IDOK)
                {
                    this.nomImprimante = this.cboImprimante.Text;
                    // The output is copied byte by byte into a managed array sized by the first
                    // call, so it outlives the unmanaged buffer freed in finally.
                    this.devmode = new byte[tailleDevMode];
                    for (int j = 0; j < tailleDevMode; j++)
                    {
                        this.devmode[j] = Marshal.ReadByte(pDevModeOutput, j);
                    }
                }
            }
            catch (System.Exception exception)
            {
                CALRITRA.Belraren.Partagees.MessageErreur.Afficher(exception);
            }
            finally
            {
                // Both unmanaged buffers are freed after success, cancel, exception or early
                // return; a buffer never allocated is still IntPtr.Zero and is skipped.
                if (pDevModeInput != System.IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pDevModeInput);
                }
                if (pDevModeOutput != System.IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pDevModeOutput);
                }
            }
        }

        /// <summary>
        /// The confirmation shows the selected row's number and defaults to No. On Yes the same
        /// zero-based position is removed from the list and from the grid, then rows are renumbered
        /// from 1 in grid order; e.g. deleting 2 of 4 leaves rows numbered 1, 2, 3.
        /// </summary>
        private void btnSupprimerTampon_Click(object sender, System.EventArgs e)
        {
            if (this.dgvTampons.RowCount != 0)
            {
                int index = (int) this.dgvTampons.SelectedRows[0].Cells[this.colNumeroTampon.Index].Value;
                if (System.Windows.Forms.MessageBox.Show("Confirmez-vous la suppression du tampon n° " + index.ToString() + " ?", Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    index--;
                    this.tampons.RemoveAt(index);
                    this.dgvTampons.Rows.RemoveAt(index);
                    index = 1;
                    foreach (DataGridViewRow row in this.dgvTampons.Rows)
                    {
                        row.Cells[this.colNumeroTampon.Index].Value = index++;
                    }
                }
            }
        }

        /// <summary>
        /// At least one page option is required: one of the three checkboxes, or a page list that
        /// is not blank after trimming. On failure the label turns red with an error tooltip, a
        /// beep sounds, and the dialog stays open because DialogResult is not set.
        /// </summary>
        private void btnValider_Click(object sender, System.EventArgs e)
        {
            bool validationOk = true;
            this.txtPages.Text = this.txtPages.Text.Trim();
            if ((!this.chkPremierPage.Checked && !this.chkAutresPages.Checked) && (!this.chkDernierePage.Checked && (this.txtPages.Text == "")))
            {
                this.lblPages.ForeColor = System.Drawing.Color.Red;
                this.ttpErreur.SetToolTip(this.lblPages, "La définition d'au moins une page à imprimer est obligatoire");
                this.tbpImprimante.Select();
                validationOk = false;
            }
            else
            {
                this.lblPages.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
                this.ttpErreur.SetToolTip(this.lblPages, "");
            }
            if (!validationOk)
            {
                System.Console.Beep();
            }
            else
            {
                // A new action is created only in creation mode; in edit mode the instance taken
                // from procedure.Actions is updated in place.
                if (this.action == null)
                {
                    this.action = (CALRITRA.Belraren.TAI.ProceduresTraitement.ActionImprimer) this.procedure.CreerAction(NatureAction.Imprimer);
                }
                // The action's stamp list is emptied and refilled from the working list, so it
                // ends with the same stamps in the grid's order.
                this.action.Tampons.Clear();
                foreach (Tampon tampon in this.tampons)
                {
                    this.action.Tampons.Add(tampon);
                }
                this.action.NomImprimante = (this.cboImprimante.Text == ConstantStrings.DummyVariablePromptUser) ? "" : this.cboImprimante.Text;
                // The stored DEVMODE is kept only if it was produced for the entry now selected
                // and that entry is neither a braced variable nor the prompt entry; otherwise the
                // action gets null.
                if ((this.nomImprimante == this.cboImprimante.Text) && (!this.cboImprimante.Text.StartsWith("{") || !this.cboImprimante.Text.EndsWith("}")) && (this.cboImprimante.Text != ConstantStrings.DummyVariablePromptUser))
                {
                    this.action.DevMode = this.devmode;
                }
                else
                {
                    this.action.DevMode = null;
                }
                this.action.PremierePage = this.chkPremierPage.Checked;
                this.action.AutresPages = this.chkAutresPages.Checked;
                this.action.DernierePage = this.chkDernierePage.Checked;
                this.action.Pages = this.txtPages.Text;
                this.action.Description = this.txtDescription.Text;
                this.action.Conditions = this.grilleConditions.ObtenirConditions();
                // Setting DialogResult closes the modal form; the caller then reads the result
                // through Action.
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Saves the form's user context keyed by its Name; the Load handler restores it with the
        /// same key.
        /// </summary>
        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            new CALRITRA.IU.ContexteUtilisateur(base.Name).Sauver(this);
        }

        private void ConcepteurAction_Load(object sender, System.EventArgs e)
        {
            new CALRITRA.IU.ContexteUtilisateur(base.Name).Restaurer(this);
        }

        /// <summary>
        /// A double-click on cell content behaves like the Modify button.
        /// </summary>
        private void dgvTampons_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.btnModifierTampon_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs (printer, stamps, other) whose icons come from imgOnglet by index. The
        /// stamp grid is read-only with single full-row selection, so SelectedRows[0] in the
        /// handlers is the one chosen row. Annuler carries DialogResult.Cancel and closes the form
        /// without touching the action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ConcepteurActionImprimer));
            System.Windows.Forms.TabPage tbpTampons = new System.Windows.Forms.TabPage();
            this.btnDescendreTampon = new Button();
            this.btnMonterTampon = new Button();
            this.dgvTampons = new System.Windows.Forms.DataGridView();
            this.colNumeroTampon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescriptionTampon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnModifierTampon = new Button();
            this.btnSupprimerTampon = new Button();
            this.btnAjouterTampon = new Button();
            System.Windows.Forms.TabPage tbpAutres = new System.Windows.Forms.TabPage();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.grilleConditions = new GrilleConditions();
            this.pnlBandeau = new System.Windows.Forms.Panel();
            this.lblDescriptionEtape = new System.Windows.Forms.Label();
            this.lblTitreAction = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrait = new System.Windows.Forms.Label();
            this.tbc = new System.Windows.Forms.TabControl();
            this.tbpImprimante = new System.Windows.Forms.TabPage();
            this.btnProprietes = new Button();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.lblPages = new System.Windows.Forms.Label();
            this.chkAutresPages = new System.Windows.Forms.CheckBox();
            this.chkDernierePage = new System.Windows.Forms.CheckBox();
            this.chkPremierPage = new System.Windows.Forms.CheckBox();
            this.cboImprimante = new System.Windows.Forms.ComboBox();
            this.lblImprimante = new System.Windows.Forms.Label();
            this.imgOnglet = new System.Windows.Forms.ImageList(this.components);
            this.btnValider = new Button();
            this.btnAnnuler = new Button();
            this.cmsVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttpAideContextuelle = new System.Windows.Forms.ToolTip(this.components);
            this.ttpErreur = new System.Windows.Forms.ToolTip(this.components);
            tbpTampons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.dgvTampons).BeginInit();
            tbpAutres.SuspendLayout();
            this.pnlBandeau.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.picLogo).BeginInit();
            this.tbc.SuspendLayout();
            this.tbpImprimante.SuspendLayout();
            base.SuspendLayout();
            tbpTampons.Controls.Add(this.btnDescendreTampon);
            tbpTampons.Controls.Add(this.btnMonterTampon);
            tbpTampons.Controls.Add(this.dgvTampons);
            tbpTampons.Controls.Add(this.btnModifierTampon);
            tbpTampons.Controls.Add(this.btnSupprimerTampon);
            tbpTampons.Controls.Add(this.btnAjouterTampon);
            tbpTampons.ImageIndex = 1;
            tbpTampons.Location = new System.Drawing.Point(4, 0x17);
            tbpTampons.Name = "tbpTampons";
            tbpTampons.Padding = new Padding(3);
            tbpTampons.Size = new System.Drawing.Size(0x1af, 0xc7);
            tbpTampons.TabIndex = 1;
            tbpTampons.Text = "Tampons";
            tbpTampons.UseVisualStyleBackColor = true;
            this.btnDescendreTampon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDescendreTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDescendreTampon.Image = (Image) resourceManager.GetObject("btnDescendreTampon.Image");
            this.btnDescendreTampon.ImageAlign = ContentAlignment.BottomLeft;
            this.btnDescendreTampon.ImeMode = ImeMode.NoControl;
            this.btnDescendreTampon.Location = new System.Drawing.Point(0x153, 0x7e);
            this.btnDescendreTampon.Name = "btnDescendreTampon";
            this.btnDescendreTampon.Size = new System.Drawing.Size(0x56, 0x18);
            this.btnDescendreTampon.TabIndex = 5;
            this.btnDescendreTampon.Text = "Descendre";
            this.btnDescendreTampon.TextAlign = ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnDescendreTampon, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le bas.");
            this.btnDescendreTampon.UseVisualStyleBackColor = true;
            this.btnDescendreTampon.Click += new System.EventHandler(this.btnDescendreTampon_Click);
            this.btnMonterTampon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMonterTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMonterTampon.Image = (Image) resourceManager.GetObject("btnMonterTampon.Image");
            this.btnMonterTampon.ImageAlign = ContentAlignment.BottomLeft;
            this.btnMonterTampon.ImeMode = ImeMode.NoControl;
            this.btnMonterTampon.Location = new System.Drawing.Point(0x153, 0x60);
            this.btnMonterTampon.Name = "btnMonterTampon";
            this.btnMonterTampon.Size = new System.Drawing.Size(0x56, 0x18);
            this.btnMonterTampon.TabIndex = 4;
            this.btnMonterTampon.Text = "Monter";
            this.btnMonterTampon.TextAlign = ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnMonterTampon, "Changer l'ordre d'application du tampon sélectionné en la déplaçant vers le haut.");
            this.btnMonterTampon.UseVisualStyleBackColor = true;
            this.btnMonterTampon.Click += new System.EventHandler(this.btnMonterTampon_Click);
            this.dgvTampons.AllowUserToAddRows = false;
            this.dgvTampons.AllowUserToDeleteRows = false;
            this.dgvTampons.AllowUserToResizeRows = false;
            this.dgvTampons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvTampons.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTampons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTampons.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvTampons.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] { this.colNumeroTampon, this.colDescriptionTampon };
            this.dgvTampons.Columns.AddRange(dataGridViewColumns);
            this.dgvTampons.EnableHeadersVisualStyles = false;
            this.dgvTampons.GridColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgvTampons.Location = new System.Drawing.Point(3, 6);
            this.dgvTampons.MultiSelect = false;
            this.dgvTampons.Name = "dgvTampons";
            this.dgvTampons.ReadOnly = true;
            this.dgvTampons.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvTampons.RowHeadersVisible = false;
            this.dgvTampons.ScrollBars = ScrollBars.Vertical;
            this.dgvTampons.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTampons.Size = new System.Drawing.Size(0x149, 187);
            this.dgvTampons.TabIndex = 0;
            this.dgvTampons.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dgvTampons_CellContentDoubleClick);
            this.colNumeroTampon.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colNumeroTampon.HeaderText = "N°";
            this.colNumeroTampon.Name = "colNumeroTampon";
            this.colNumeroTampon.ReadOnly = true;
            this.colNumeroTampon.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.colNumeroTampon.Width = 0x20;
            this.colDescriptionTampon.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescriptionTampon.HeaderText = "Description";
            this.colDescriptionTampon.Name = "colDescriptionTampon";
            this.colDescriptionTampon.ReadOnly = true;
            this.colDescriptionTampon.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.btnModifierTampon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnModifierTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnModifierTampon.Image = (Image) resourceManager.GetObject("btnModifierTampon.Image");
            this.btnModifierTampon.ImageAlign = ContentAlignment.BottomLeft;
            this.btnModifierTampon.ImeMode = ImeMode.NoControl;
            this.btnModifierTampon.Location = new System.Drawing.Point(0x153, 0x42);
            this.btnModifierTampon.Name = "btnModifierTampon";
            this.btnModifierTampon.Size = new System.Drawing.Size(0x56, 0x18);
            this.btnModifierTampon.TabIndex = 3;
            this.btnModifierTampon.Text = "Modifier";
            this.btnModifierTampon.TextAlign = ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnModifierTampon, "Modifier le tampon sélectionné.");
            this.btnModifierTampon.UseVisualStyleBackColor = true;
            this.btnModifierTampon.Click += new System.EventHandler(this.btnModifierTampon_Click);
            this.btnSupprimerTampon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSupprimerTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSupprimerTampon.Image = (Image) resourceManager.GetObject("btnSupprimerTampon.Image");
            this.btnSupprimerTampon.ImageAlign = ContentAlignment.BottomLeft;
            this.btnSupprimerTampon.ImeMode = ImeMode.NoControl;
            this.btnSupprimerTampon.Location = new System.Drawing.Point(0x153, 0x24);
            this.btnSupprimerTampon.Name = "btnSupprimerTampon";
            this.btnSupprimerTampon.Size = new System.Drawing.Size(0x56, 0x18);
            this.btnSupprimerTampon.TabIndex = 2;
            this.btnSupprimerTampon.Text = "Supprimer";
            this.btnSupprimerTampon.TextAlign = ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnSupprimerTampon, "Supprimer le tampon sélectionné.");
            this.btnSupprimerTampon.UseVisualStyleBackColor = true;
            this.btnSupprimerTampon.Click += new System.EventHandler(this.btnSupprimerTampon_Click);
            this.btnAjouterTampon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAjouterTampon.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAjouterTampon.Image = (Image) resourceManager.GetObject("btnAjouterTampon.Image");
            this.btnAjouterTampon.ImageAlign = ContentAlignment.BottomLeft;
            this.btnAjouterTampon.ImeMode = ImeMode.NoControl;
            this.btnAjouterTampon.Location = new System.Drawing.Point(0x153, 6);
            this.btnAjouterTampon.Name = "btnAjouterTampon";
            this.btnAjouterTampon.Size = new System.Drawing.Size(0x56, 0x18);
            this.btnAjouterTampon.TabIndex = 1;
            this.btnAjouterTampon.Text = "Ajouter";
            this.btnAjouterTampon.TextAlign = ContentAlignment.MiddleRight;
            this.ttpAideContextuelle.SetToolTip(this.btnAjouterTampon, "Ajouter un nouveau tampon.");
            this.btnAjouterTampon.UseVisualStyleBackColor = true;
            this.btnAjouterTampon.Click += new System.EventHandler(this.btnAjouterTampon_Click);
            tbpAutres.Controls.Add(this.txtDescription);
            tbpAutres.Controls.Add(this.lblDescription);
            tbpAutres.Controls.Add(this.grilleConditions);
            tbpAutres.ImageIndex = 2;
            tbpAutres.Location = new System.Drawing.Point(4, 0x17);
            tbpAutres.Name = "tbpAutres";
            tbpAutres.Padding = new Padding(3);
            tbpAutres.Size = new System.Drawing.Size(0x1af, 0xc7);
            tbpAutres.TabIndex = 2;
            tbpAutres.Text = "Autres";
            tbpAutres.UseVisualStyleBackColor = true;
            this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.Location = new System.Drawing.Point(0x3d, 6);
            this.txtDescription.Margin = new Padding(3, 3, 3, 6);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(0x16c, 0x30);
            this.txtDescription.TabIndex = 1;
            this.ttpAideContextuelle.SetToolTip(this.txtDescription, "Résumé des options de l'action : une courte description de ce que fait l'action compte tenu des options définies (résumé facultatif).");
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(0x34, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Résumé :";
            this.grilleConditions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grilleConditions.Location = new System.Drawing.Point(3, 60);
            this.grilleConditions.Name = "grilleConditions";
            this.grilleConditions.Size = new System.Drawing.Size(0x1a6, 0x85);
            this.grilleConditions.TabIndex = 2;
            this.pnlBandeau.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBandeau.Controls.Add(this.lblDescriptionEtape);
            this.pnlBandeau.Controls.Add(this.lblTitreAction);
            this.pnlBandeau.Controls.Add(this.picLogo);
            this.pnlBandeau.Controls.Add(this.lblTrait);
            this.pnlBandeau.Dock = DockStyle.Top;
            this.pnlBandeau.Location = new System.Drawing.Point(0, 0);
            this.pnlBandeau.Name = "pnlBandeau";
            this.pnlBandeau.Size = new System.Drawing.Size(0x1ba, 0x58);
            this.pnlBandeau.TabIndex = 0;
            this.lblDescriptionEtape.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDescriptionEtape.AutoEllipsis = true;
            this.lblDescriptionEtape.Location = new System.Drawing.Point(12, 0x16);
            this.lblDescriptionEtape.Name = "lblDescriptionEtape";
            this.lblDescriptionEtape.Padding = new Padding(6, 3, 0, 0);
            this.lblDescriptionEtape.Size = new System.Drawing.Size(0x16c, 0x3f);
            this.lblDescriptionEtape.TabIndex = 1;
            this.lblDescriptionEtape.Text = "Réalise une impression conditionnée. Définissez ces conditions, par exemple, les pages à imprimer, vers quelle imprimante, et avec quelles propriétés de l'imprimante, etc.";
            this.lblTitreAction.AutoSize = true;
            this.lblTitreAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
            this.lblTitreAction.Location = new System.Drawing.Point(12, 9);
            this.lblTitreAction.Name = "lblTitreAction";
            this.lblTitreAction.Size = new System.Drawing.Size(0x5e, 13);
            this.lblTitreAction.TabIndex = 0;
            this.lblTitreAction.Text = "Action Imprimer";
            this.picLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picLogo.Image = (Image) resourceManager.GetObject("picLogo.Image");
            this.picLogo.Location = new System.Drawing.Point(0x17e, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(0x30, 0x30);
            this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 8;
            this.picLogo.TabStop = false;
            this.lblTrait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTrait.Dock = DockStyle.Bottom;
            this.lblTrait.ImeMode = ImeMode.NoControl;
            this.lblTrait.Location = new System.Drawing.Point(0, 0x57);
            this.lblTrait.Name = "lblTrait";
            this.lblTrait.Size = new System.Drawing.Size(0x1ba, 1);
            this.lblTrait.TabIndex = 0;
            this.tbc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbc.Controls.Add(this.tbpImprimante);
            this.tbc.Controls.Add(tbpTampons);
            this.tbc.Controls.Add(tbpAutres);
            this.tbc.ImageList = this.imgOnglet;
            this.tbc.Location = new System.Drawing.Point(3, 0x5b);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(0x1b7, 0xe2);
            this.tbc.TabIndex = 1;
            this.tbpImprimante.Controls.Add(this.btnProprietes);
            this.tbpImprimante.Controls.Add(this.txtPages);
            this.tbpImprimante.Controls.Add(this.lblPages);
            this.tbpImprimante.Controls.Add(this.chkAutresPages);
            this.tbpImprimante.Controls.Add(this.chkDernierePage);
            this.tbpImprimante.Controls.Add(this.chkPremierPage);
            this.tbpImprimante.Controls.Add(this.cboImprimante);
            this.tbpImprimante.Controls.Add(this.lblImprimante);
            this.tbpImprimante.ImageIndex = 0;
            this.tbpImprimante.Location = new System.Drawing.Point(4, 0x17);
            this.tbpImprimante.Name = "tbpImprimante";
            this.tbpImprimante.Padding = new Padding(3);
            this.tbpImprimante.Size = new System.Drawing.Size(0x1af, 0xc7);
            this.tbpImprimante.TabIndex = 0;
            this.tbpImprimante.Text = "Imprimante";
            this.tbpImprimante.UseVisualStyleBackColor = true;
            this.btnProprietes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnProprietes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProprietes.Location = new System.Drawing.Point(0x169, 6);
            this.btnProprietes.Name = "btnProprietes";
            this.btnProprietes.Size = new System.Drawing.Size(0x40, 0x18);
            this.btnProprietes.TabIndex = 2;
            this.btnProprietes.Text = "&Propriétés";
            this.ttpAideContextuelle.SetToolTip(this.btnProprietes, "Accéder à la boîte de dialogue des propriétés d'impression de l'imprimante.");
            this.btnProprietes.UseVisualStyleBackColor = true;
            this.btnProprietes.Click += new System.EventHandler(this.btnProprietes_Click);
            this.txtPages.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPages.Location = new System.Drawing.Point(0x55, 0x66);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(340, 20);
            this.txtPages.TabIndex = 7;
            this.ttpAideContextuelle.SetToolTip(this.txtPages, "Numéros des pages ou plages de pages séparés par une virgule (ex. 2,5-9,1).");
            this.lblPages.AutoSize = true;
            this.lblPages.Location = new System.Drawing.Point(3, 0x69);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(0x4c, 13);
            this.lblPages.TabIndex = 6;
            this.lblPages.Text = "ou, les pages :";
            this.chkAutresPages.AutoSize = true;
            this.chkAutresPages.Location = new System.Drawing.Point(6, 0x38);
            this.chkAutresPages.Name = "chkAutresPages";
            this.chkAutresPages.Size = new System.Drawing.Size(0x91, 0x11);
            this.chkAutresPages.TabIndex = 4;
            this.chkAutresPages.Text = "Imprimer les autres pages";
            this.chkAutresPages.UseVisualStyleBackColor = true;
            this.chkDernierePage.AutoSize = true;
            this.chkDernierePage.Location = new System.Drawing.Point(6, 0x4f);
            this.chkDernierePage.Name = "chkDernierePage";
            this.chkDernierePage.Size = new System.Drawing.Size(0x90, 0x11);
            this.chkDernierePage.TabIndex = 5;
            this.chkDernierePage.Text = "Imprimer la dernière page";
            this.chkDernierePage.UseVisualStyleBackColor = true;
            this.chkPremierPage.AutoSize = true;
            this.chkPremierPage.Location = new System.Drawing.Point(6, 0x21);
            this.chkPremierPage.Name = "chkPremierPage";
            this.chkPremierPage.Size = new System.Drawing.Size(0x7f, 0x11);
            this.chkPremierPage.TabIndex = 3;
            this.chkPremierPage.Text = "Imprimer la 1ere page";
            this.chkPremierPage.UseVisualStyleBackColor = true;
            this.cboImprimante.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboImprimante.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboImprimante.Location = new System.Drawing.Point(0x55, 6);
            this.cboImprimante.Name = "cboImprimante";
            this.cboImprimante.Size = new System.Drawing.Size(270, 0x15);
            this.cboImprimante.TabIndex = 1;
            this.lblImprimante.AutoSize = true;
            this.lblImprimante.Location = new System.Drawing.Point(3, 9);
            this.lblImprimante.Name = "lblImprimante";
            this.lblImprimante.Size = new System.Drawing.Size(0x40, 13);
            this.lblImprimante.TabIndex = 0;
            this.lblImprimante.Text = "Imprimante :";
            this.imgOnglet.ImageStream = (System.Windows.Forms.ImageListStreamer) resourceManager.GetObject("imgOnglet.ImageStream");
            this.imgOnglet.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOnglet.Images.SetKeyName(0, "Imprimante.png");
            this.imgOnglet.Images.SetKeyName(1, "Tampon.png");
            this.imgOnglet.Images.SetKeyName(2, "Fenêtre Ajouter.png");
            this.btnValider.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnValider.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnValider.Image = (Image) resourceManager.GetObject("btnValider.Image");
            this.btnValider.ImageAlign = ContentAlignment.BottomLeft;
            this.btnValider.ImeMode = ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(0x120, 0x143);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(0x44, 0x18);
            this.btnValider.TabIndex = 4;
            this.btnValider.Text = "Valider";
            this.btnValider.TextAlign = ContentAlignment.MiddleRight;
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            this.btnAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAnnuler.DialogResult = DialogResult.Cancel;
            this.btnAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAnnuler.Image = (Image) resourceManager.GetObject("btnAnnuler.Image");
            this.btnAnnuler.ImageAlign = ContentAlignment.BottomLeft;
            this.btnAnnuler.ImeMode = ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(0x16a, 0x143);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(0x44, 0x18);
            this.btnAnnuler.TabIndex = 5;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.TextAlign = ContentAlignment.MiddleRight;
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.cmsVariables.Name = "cmsVariables";
            this.cmsVariables.Size = new System.Drawing.Size(0x3d, 4);
            this.ttpErreur.ToolTipIcon = ToolTipIcon.Warning;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1ba, 0x167);
            base.ControlBox = false;
            base.Controls.Add(this.btnValider);
            base.Controls.Add(this.tbc);
            base.Controls.Add(this.btnAnnuler);
            base.Controls.Add(this.pnlBandeau);
            base.Icon = CALRITRA.Belraren.TAI.Properties.Resources.ValvavikTAI;
            base.Name = "ConcepteurActionImprimer";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            base.FormClosing += new FormClosingEventHandler(this.ConcepteurAction_FormClosing);
            base.Load += new System.EventHandler(this.ConcepteurAction_Load);
            tbpTampons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.dgvTampons).EndInit();
            tbpAutres.ResumeLayout(false);
            tbpAutres.PerformLayout();
            this.pnlBandeau.ResumeLayout(false);
            this.pnlBandeau.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.picLogo).EndInit();
            this.tbc.ResumeLayout(false);
            this.tbpImprimante.ResumeLayout(false);
            this.tbpImprimante.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Turns a DocumentProperties result of zero or less into an exception carrying the last
        /// Win32 error code; positive results, cancel included, pass.
        /// </summary>
        private void leverExceptionSysteme(int resultat)
        {
            if (resultat <= 0)
            {
                throw new Exception("Erreur système n ° : " + Marshal.GetLastWin32Error().ToString());
            }
        }

        /// <summary>
        /// The edited or created action; in creation mode it stays null until btnValider_Click
        /// succeeds.
        /// </summary>
        public CALRITRA.Belraren.TAI.ProceduresTraitement.ActionImprimer Action
        {
            get
            {
                return this.action;
            }
        }
    }
}
