/*
 * Shows the processing procedures in a grid bound to the "procedures" table of dtsProcedures.
 * Toolbar and context-menu commands reach the action methods through uicControleur_CommandClick.
 * Those actions change procedure files under Moteur.DossierProcedures and the in-memory
 * Moteur.ProceduresTraitement dictionary, then rebuild the grid with listerProcedures. After a
 * change, most actions call ActualiserServices on the MDI parent, so the form must be opened as an
 * MDI child of a ConfigurationServeur. The grid layout is restored on load and saved on closing
 * through ContexteUtilisateur, keyed by the parent form's name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CALRITRA.Belraren.Partagees;

using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;

namespace CALRITRA.Belraren.TAI
{
	public partial class Procedures : Form
	{
		/// <summary>
		/// Makes the first activation skip the reload; every later activation reloads the list.
		/// </summary>
		private bool premierFois = true;

		public Procedures()
		{
			InitializeComponent();
		}

		private void Procedures_Load(object sender, EventArgs e)
		{
			// Needs MdiParent to be set, since its Name selects the stored user context.
			IU.ContexteUtilisateur cu = new IU.ContexteUtilisateur(MdiParent.Name);

			cu.Restaurer(jgexProcedures, true);
		}
		private void Procedures_FormClosing(object sender, FormClosingEventArgs e)
		{
			IU.ContexteUtilisateur cu = new IU.ContexteUtilisateur(MdiParent.Name);

			cu.Sauver(jgexProcedures, true);
		}
		private void Procedures_Activated(Object sender, EventArgs e)
		{
			if (premierFois)
			{
				premierFois = false;
			}
			else
			{
				listerProcedures();
			}
		}

		#region Gestion des commandes utilisateur
		/// <summary>
		/// The toolbar, context menu and manager commands share the same keys, so one case handles
		/// every copy of a command; keys with no case, such as "Separator", are ignored.
		/// </summary>
		private void uicControleur_CommandClick(Object sender, CommandEventArgs e)
		{
			switch (e.Command.Key)
			{
				case "Creer":
					creerProcedure();
					break;
				case "Modifier":
					modifierProcedure();
					break;
				case "Copier":
					copierProcedure();
					break;
				case "Supprimer":
					supprimerProcedure();
					break;
				case "Active":
					activerDesactiverProcedure();
					break;
				case "ManageConstants":
					manageConstants();
					break;
				case "Actualiser":
					listerProcedures();
					break;
			}
		}
		#endregion

		private void jgexProcedures_SelectionChanged(Object sender, EventArgs e)
		{
			if (jgexProcedures.Row >= 0)
			{
				// Reads grid cell 1 as a Boolean, the same index that
				// jgexProcedures_CellValueChanged treats as the active flag.
				cmdActive.Checked = (Boolean)jgexProcedures.GetRow().Cells[1].Value ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
				cmdActive.Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
			else
			{
				cmdActive.Checked = Janus.Windows.UI.InheritableBoolean.False;
				cmdActive.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			}
		}
		private void jgexProcedures_DoubleClick(Object sender, EventArgs e)
		{
			if (jgexProcedures.Row >= 0)
			{
				modifierProcedure();
			}
		}

		/// <summary>
		/// Reloads the dictionary from Moteur, then clears and refills the table in the
		/// dictionary's enumeration order. This drops the current selection, so callers reselect a
		/// row afterwards.
		/// </summary>
		private void listerProcedures()
		{
			Cursor = Cursors.WaitCursor;

			Moteur.ChargerProceduresTraitement();

			dtsProcedures.Clear();

			foreach (ProcedureTraitement pt in Moteur.ProceduresTraitement.Values)
			{
				dtsProcedures.Tables[0].Rows.Add(new object[] { pt.Nom, pt.Description, pt.Active });
			}

			Cursor = Cursors.Default;
		}

		private void creerProcedure()
		{
			// An empty name opens the designer on a new procedure; after OK, the row whose name
			// equals the saved procedure's name is selected.
			ConcepteurProcedureTraitement pt = new ConcepteurProcedureTraitement("");

			if (pt.ShowDialog() == DialogResult.OK)
			{
				listerProcedures();

				((ConfigurationServeur)MdiParent).ActualiserServices();

				foreach (GridEXRow r in jgexProcedures.GetRows())
				{
					if (r.Cells[0].Value.ToString() == pt.Procedure.Nom)
					{
						jgexProcedures.Row = r.RowIndex;
					}
				}
			}

			pt.Close();
			pt.Dispose();
		}
		private void modifierProcedure()
		{
			if (jgexProcedures.Row >= 0)
			{
				// The index is kept because listerProcedures rebuilds the rows; the same position
				// is reselected, which holds a different procedure if the order changed.
				int i = jgexProcedures.Row;

				ConcepteurProcedureTraitement pt = new ConcepteurProcedureTraitement((String)jgexProcedures.GetRow().Cells[0].Value);

				if (pt.ShowDialog() == DialogResult.OK)
				{
					listerProcedures();

					((ConfigurationServeur)MdiParent).ActualiserServices();

					jgexProcedures.Row = i;
				}

				pt.Close();
				pt.Dispose();
			}
		}
		private void copierProcedure()
		{
			if (jgexProcedures.Row >= 0)
			{
				String nomP = (String)jgexProcedures.GetRow().Cells[0].Value;

				String nomC = "";
				int i = 0;

				// Finds the first free name, for example "A" gives "Copie de A", then "Copie (2)
				// de A", "Copie (3) de A", checked only against the in-memory dictionary.
				do
				{
					++i;

					nomC = "Copie " + (i == 1 ? "" : "(" + i.ToString() + ") ") + "de " + nomP;
				}
				while (Moteur.ProceduresTraitement.ContainsKey(nomC));

				try
				{
					// Copies the file, then loads it and registers it under the new name; on
					// failure the error is shown, and the list is still reloaded.
					File.Copy(Moteur.DossierProcedures + "\\" + nomP + Moteur.ExtensionFichierProcedureTraitement, Moteur.DossierProcedures + "\\" + nomC + Moteur.ExtensionFichierProcedureTraitement);

					ProcedureTraitement pt = new ProcedureTraitement();

					pt.ChargerDefinition(Moteur.DossierProcedures + "\\" + nomC + Moteur.ExtensionFichierProcedureTraitement);

					Moteur.ProceduresTraitement.Add(nomC, pt);
				}
				catch (Exception ex)
				{
					MessageErreur.Afficher(ex);
				}

				listerProcedures();

				foreach (GridEXRow r in jgexProcedures.GetRows())
				{
					if (r.Cells[0].Value.ToString() == nomC)
					{
						jgexProcedures.Row = r.RowIndex;
					}
				}
			}
		}
		private void supprimerProcedure()
		{
			if (jgexProcedures.SelectedItems.Count > 0)
			{
				// Each selected row is confirmed on its own, with No as the default; refusing
				// skips only that row.
				foreach (GridEXSelectedItem i in jgexProcedures.SelectedItems)
				{
					if (MessageBox.Show("Confirmez-vous la suppression de la procédure <" + (String)i.GetRow().Cells[0].Value + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						try
						{
							// The file is deleted before the dictionary entry is removed, so if
							// the delete throws, the entry stays.
							File.Delete(Moteur.DossierProcedures + "\\" + (String)i.GetRow().Cells[0].Value + Moteur.ExtensionFichierProcedureTraitement);

							Moteur.ProceduresTraitement.Remove((String)i.GetRow().Cells[0].Value);
						}
						catch (Exception ex)
						{
							MessageErreur.Afficher(ex);
						}
					}
				}

				listerProcedures();

				((ConfigurationServeur)MdiParent).ActualiserServices();
			}
		}
		private void activerDesactiverProcedure()
		{
			if (jgexProcedures.Row >= 0)
			{
				String nom = (String)jgexProcedures.GetRow().Cells[0].Value;

				if (Moteur.ProceduresTraitement.ContainsKey(nom))
				{
					ProcedureTraitement pt = Moteur.ProceduresTraitement[nom];

					pt.Active = !pt.Active;

					pt.SauverDefinition();

					// Updates the cell in place instead of reloading, so the selection is kept.
					jgexProcedures.GetRow().Cells[1].Value = pt.Active;

					cmdActive.Checked = pt.Active ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;

					((ConfigurationServeur)MdiParent).ActualiserServices();
				}
			}
		}

		private void jgexProcedures_CellValueChanged(Object sender, ColumnActionEventArgs e)
		{
			switch (e.Column.Index)
			{
				case 1:
					String nom = (String)jgexProcedures.GetRow().Cells[0].Value;

					if (Moteur.ProceduresTraitement.ContainsKey(nom))
					{
						ProcedureTraitement pt = Moteur.ProceduresTraitement[nom];

						// Flips the stored flag rather than reading the new cell value, so the
						// grid and the model match only if they matched before the edit.
						pt.Active = !pt.Active;

						pt.SauverDefinition();

						cmdActive.Checked = pt.Active ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;

						((ConfigurationServeur)MdiParent).ActualiserServices();
					}
					break;
			}
		}

		private void manageConstants()
		{
			ManageConstants gc = new ManageConstants();

			// Services are refreshed only when the dialog returns OK.
			if (gc.ShowDialog() == DialogResult.OK)
			{
				((ConfigurationServeur)MdiParent).ActualiserServices();
			}

			gc.Close();
			gc.Dispose();
		}
	}
}
