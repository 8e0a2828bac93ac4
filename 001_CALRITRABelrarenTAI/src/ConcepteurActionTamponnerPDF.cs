/*
 * A dialog that creates or edits a PDF stamping action of a ProcedureTraitement. The constructor
 * loads an existing action (when numero is not -1) into the fields and a grid of stamps, while the
 * private list tampons holds working copies that the grid mirrors row for row. The add, delete,
 * edit and move buttons change the list and the grid together, keeping the grid sorted by its
 * 1-based number column so that row index equals list index. Only btnValider_Click writes these
 * values back into the action, creating it first if needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALRITRA.Belraren.TAI.ProceduresTraitement;

using CALRITRA.IU;

namespace CALRITRA.Belraren.TAI
{
	public partial class ConcepteurActionTamponnerPDF : Form
	{
		ProcedureTraitement procedure;
		ActionTamponnerPDF	action;
		/// <summary>
		/// Working copies of the stamps; the action's own list is rewritten from this only on
		/// validation, so cancelling leaves it unchanged.
		/// </summary>
		List<Tampon>		tampons = new List<Tampon>();

		public ConcepteurActionTamponnerPDF(ProcedureTraitement procedure, int numero)
		{
			InitializeComponent();

			this.procedure = procedure;

			if (numero > -1)
			{
				// Edit mode: clones are kept so that editing in the dialog does not touch the
				// stored stamps before validation.
				action = (ActionTamponnerPDF)this.procedure.Actions[numero];
				foreach (Tampon t in action.Tampons)
				{
					tampons.Add((Tampon)t.Clone());
				}

				// The grid is still empty here, so each call to afficherTampon with numbers 1, 2,
				// … appends a row.
				int i = 1;

				foreach (Tampon t in action.Tampons)
				{
					afficherTampon(i++, t);
				}

				txtSource.Text				= action.Source;
				txtDestination.Text			= action.Destination;
				chkSilentlyFail.Checked		= action.SilentlyFail;
				txtDescription.Text			= action.Description;
				grilleConditions.Procedure	= action.ProcedureTraitement;
				grilleConditions.Conditions	= action.Conditions;

				this.Text = "Modification";
			}
			else
			{
				grilleConditions.Procedure	= this.procedure;

				this.Text = "Création";
			}

			// Sorting by number makes row index equal number minus one, which the move and delete
			// handlers rely on.
			dgvTampons.Sort(colNumeroTampon, ListSortDirection.Ascending);
			colNumeroTampon.HeaderCell.SortGlyphDirection = SortOrder.Ascending;

			ActionSelectorForm.InitializeVariablesMenu(cmsVariables, this.procedure);
			ActionSelectorForm.ActiverMenuVariables(this, cmsVariables);
		}

		private void ConcepteurAction_Load(object sender, EventArgs e)
		{
			new ContexteUtilisateur(this.Name).Restaurer(this);
		}

		private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
		{
			new ContexteUtilisateur(this.Name).Sauver(this);
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			bool valid = true;

			txtSource.Text		= txtSource.Text.Trim();
			txtDestination.Text = txtDestination.Text.Trim();

			// The single & does not short-circuit, so every check runs and every invalid control
			// is flagged at once, not just the first.
			if (!(
					valid & CheckControl	(txtSource,			!string.IsNullOrEmpty(txtSource.Text),		"Le chemin du document source doit être renseigné.")	& 
					CheckControl			(txtDestination,	!string.IsNullOrEmpty(txtDestination.Text), "Le chemin du document destination doit être renseigné.") &
					CheckControl			(dgvTampons,		dgvTampons.Rows.Count > 0,					"Un moins un tampon doit être intégré.")
				)
				)
			{
				Console.Beep();
				return;
			}

			if (action == null)
			{
				// Creation mode: the action is only created once the input is valid.
				action = (ActionTamponnerPDF)procedure.CreerAction(NatureAction.TamponnerPDF);
			}

			action.Source		= txtSource.Text;
			action.Destination	= txtDestination.Text;
			action.SilentlyFail	= chkSilentlyFail.Checked;

			// The action's stamps are replaced wholesale by the working list, in its current
			// order.
			action.Tampons.Clear();
			foreach (Tampon t in tampons)
			{
				action.Tampons.Add(t);
			}

			action.Description		= txtDescription.Text;
			action.Conditions		= grilleConditions.ObtenirConditions();
			
			// Setting DialogResult closes the modal form; callers then read the Action property.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Null when the dialog was opened for creation and not validated.
		/// </summary>
		public ActionTamponnerPDF Action
		{
			get
			{
				return action;
			}
		}

		/// <summary>
		/// Builds the description from the non-empty parts, e.g. text "X" and image "y.png" give
		/// "Texte : X, Image : y.png", image only gives "Image : y.png". A number not above
		/// RowCount is used directly as the row index to update; a larger one appends a new row
		/// with that number.
		/// </summary>
		void afficherTampon(int numeroTampon, Tampon tampon)
		{
			string descriptionTampon = (tampon.Texte != "" ? "Texte : " + tampon.Texte : "");
			descriptionTampon += (tampon.Image != "" ? (descriptionTampon == "" ? "" : ", ") + "Image : " + tampon.Image : "");

			if (numeroTampon <= dgvTampons.RowCount)
			{
				dgvTampons.Rows[numeroTampon].Cells[colDescriptionTampon.Index].Value = descriptionTampon;
			}
			else
			{
				dgvTampons.Rows.Add(new object[] { numeroTampon, descriptionTampon });
			}
		}

		private void btnAjouterTampon_Click(object sender, EventArgs e)
		{
			ConcepteurTampon ct = new ConcepteurTampon(procedure, null);
			if (ct.ShowDialog() == DialogResult.OK)
			{
				Tampon tampon = ct.Tampon;
				afficherTampon(dgvTampons.RowCount + 1, tampon);
				tampons.Add(tampon);
			}

			ct.Close();
			ct.Dispose();
		}

		private void btnSupprimerTampon_Click(object sender, EventArgs e)
		{
			if (dgvTampons.RowCount != 0)
			{
				// The number column is 1-based; after the decrement it indexes both the list and
				// the grid row.
				int i = (int)dgvTampons.SelectedRows[0].Cells[colNumeroTampon.Index].Value;

				if (MessageBox.Show("Confirmez-vous la suppression du tampon n° " + i + " ?",
					Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					--i;

					tampons.RemoveAt(i);
					dgvTampons.Rows.RemoveAt(i);

					// Renumbers the remaining rows 1..n so numbers stay contiguous after the
					// removal.
					i = 1;
					foreach (DataGridViewRow ddr in dgvTampons.Rows)
					{
						ddr.Cells[colNumeroTampon.Index].Value = i++;
					}
				}
			}
		}

		private void btnModifierTampon_Click(object sender, EventArgs e)
		{
			if (dgvTampons.RowCount != 0)
			{
				int i = (int)dgvTampons.SelectedRows[0].Cells[colNumeroTampon.Index].Value - 1;

				if (tampons.Count > i)
				{
					ConcepteurTampon cd = new ConcepteurTampon(procedure, tampons[i]);
					if (cd.ShowDialog() == DialogResult.OK)
					{
						// The dialog works on tampons[i] itself, so only the grid text is
						// refreshed here.
						afficherTampon(i, tampons[i]);
					}

					cd.Close();
					cd.Dispose();
				}
			}
		}

		private void btnMonterTampon_Click(object sender, EventArgs e)
		{
			if (dgvTampons.RowCount != 0)
			{
				int i = (int)dgvTampons.SelectedRows[0].Cells[colNumeroTampon.Index].Value - 1;

				if (i > 0)
				{
					// Example: selected number 3 gives i = 2; list entries 1 and 2 swap, rows 1
					// and 2 get numbers 3 and 2, and the sort restores row order to match.
					tampons.Reverse(i - 1, 2);
					dgvTampons.Rows[i - 1].Cells[colNumeroTampon.Index].Value = i + 1;
					dgvTampons.Rows[i    ].Cells[colNumeroTampon.Index].Value = i;
					dgvTampons.Sort(colNumeroTampon, ListSortDirection.Ascending);
				}
			}
		}

		private void btnDescendreTampon_Click(object sender, EventArgs e)
		{
			if (dgvTampons.RowCount != 0)
			{
				int i = (int)dgvTampons.SelectedRows[0].Cells[colNumeroTampon.Index].Value - 1;

				// The last row cannot move down; for number 2 (i = 1) entries 1 and 2 swap.
				if (i < dgvTampons.RowCount - 1)
				{
					tampons.Reverse(i, 2);
					dgvTampons.Rows[i    ].Cells[colNumeroTampon.Index].Value = i + 2;
					dgvTampons.Rows[i + 1].Cells[colNumeroTampon.Index].Value = i + 1;
					dgvTampons.Sort(colNumeroTampon, ListSortDirection.Ascending);
				}
			}
		}

		private void dgvTampons_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			btnModifierTampon_Click(null, null);
		}

		private void btnParcourirSource_Click(object sender, EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtSource.Text = ofd.FileName;
			}
		}

		private void btnParcourir_Click(object sender, EventArgs e)
		{
			if (fbd.ShowDialog() == DialogResult.OK)
			{
				txtDestination.Text = fbd.SelectedPath;
			}
		}

		/// <summary>
		/// Marks a failing control in red with the message as its error tooltip and moves focus to
		/// it; returns the check result.
		/// </summary>
		private bool CheckControl(Control control, bool validationCheck, string errorMessage)
		{
			if (!validationCheck)
			{
				control.ForeColor = Color.Red;
				ttpErreur.SetToolTip(control, errorMessage);
				control.Select();
				return false;
			}
			return true;
		}
	}
}
