/*
 * Event handlers for a Windows Forms dialog that edits a Maileva action. The dialog lets the user
 * pick a log data source, offering to create the log table if it is missing. It also builds the
 * list of documents, trims entries as each control is validated, and links the C6 address-page
 * choice to three print options. On Validate, the form runs CheckControl first and then copies
 * every control into the `action` field. It creates that action through `procedure` only when none
 * is being edited, so an existing action is updated in place.
 */
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
	public partial class ConcepteurActionMaileva : Form
	{
		/// <summary>
		/// The chosen name goes into the text box before the log-table check. A general failure
		/// clears it again, but an unsupported database type only shows a notice and keeps the
		/// name.
		/// </summary>
		private void btnParcourirSourceDonnees_Click(object sender, EventArgs e)
		{
			// The using block disposes the picker after the explicit Close below, whichever button
			// ended it.
			using (SourcesDonnees sourcesDonnees = new SourcesDonnees(true))
			{
				if (sourcesDonnees.ShowDialog() == DialogResult.OK)
				{
					try
					{
						txtNomBaseJournal.Text = sourcesDonnees.NomSourceDonnees;
						// The confirmation is shown only when the table is missing, because of
						// short-circuit evaluation. Its default button is No, so pressing Enter
						// does not create the table.
						if (!ActionMaileva.LogTableExist(Moteur.SourcesDonnees[txtNomBaseJournal.Text]) && MessageBox.Show(ConstantStrings.DoYouConfirmCreateLogTable, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// The data source is looked up again by name in the engine's
							// collection, the same lookup the existence check used.
							ActionMaileva.CreateLogTable(Moteur.SourcesDonnees[txtNomBaseJournal.Text]);
						}
					}
					catch (InvalidDataException)
					{
						MessageBox.Show(ConstantStrings.DataBaseTypeNotSupportedForLogMaileva, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					catch (Exception ex)
					{
						CALRITRA.Belraren.Partagees.MessageErreur.Afficher(ex);
						txtNomBaseJournal.Text = "";
					}
				}
				sourcesDonnees.Close();
			}
		}

		private void btnParcourirDocument_Click(object sender, EventArgs e)
		{
			// Choosing a file only fills the text box; the user still has to press Add to put the
			// path in the list.
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtDocument.Text = ofd.FileName;
			}
		}

		private void btnAjouterDocument_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only entries are ignored, and duplicates are not checked. Add
			// returns the new item's index, so the item just added becomes the selection.
			if (txtDocument.Text.Trim() != "")
			{
				lstDocuments.SelectedIndex = lstDocuments.Items.Add(txtDocument.Text.Trim());
				txtDocument.Text = "";
				txtDocument.Focus();
			}
		}

		private void btnSupprimerDocument_Click(object sender, EventArgs e)
		{
			// The prompt defaults to No. After a removal the selection jumps to the first item
			// rather than a neighbour, and an emptied list is left with no selection.
			if (lstDocuments.SelectedItem != null && MessageBox.Show("Confirmez-vous la suppression de <" + lstDocuments.SelectedItem + "> ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				lstDocuments.Items.RemoveAt(lstDocuments.SelectedIndex);
				if (lstDocuments.Items.Count > 0)
				{
					lstDocuments.SelectedIndex = 0;
				}
				txtDocument.Focus();
			}
		}

		/// <summary>
		/// One Validating handler serves both text boxes and combo boxes, and it never cancels the
		/// event. A combo box is trimmed only when it holds free text matching no item and no
		/// value, so the text of a selected item is never rewritten.
		/// </summary>
		private void ControlUserEntry_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox textBox = (TextBox)sender;
				if (textBox.Text != "")
				{
					textBox.Text = textBox.Text.Trim();
				}
			}
			else if (sender is ComboBox)
			{
				ComboBox comboBox = (ComboBox)sender;
				if (comboBox.SelectedItem == null && comboBox.SelectedValue == null && comboBox.Text != "")
				{
					comboBox.Text = comboBox.Text.Trim();
				}
			}
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			// A value that does not parse as a short leaves 0. Both durations are parsed before
			// CheckControl because it receives them, and they are stored on the action unchanged
			// below.
			short.TryParse(Toolbox.GetSelectedValueAsString(cboDureeArchivageCD), out var dureeArchivageCD);
			short.TryParse(Toolbox.GetSelectedValueAsString(cboDureeConsultationArchives), out var dureeConsultationArchives);
			// If validation fails, the method returns before any property is touched, so the
			// action keeps its previous state and the form stays open.
			if (!CheckControl(dureeArchivageCD, dureeConsultationArchives))
			{
				Console.Beep();
				return;
			}
			// A new action comes from the procedure only on first creation; when editing, the same
			// instance is overwritten field by field.
			if (action == null)
			{
				action = (ActionMaileva)procedure.CreerAction(NatureAction.Maileva);
			}
			action.NomServeurFTP = txtNomServeurFTP.Text;
			action.CodeClient = txtCodeClient.Text;
			action.MotPasseClient = txtMotPasseClient.Text;
			action.NomOperation = txtNomOperation.Text;
			// Index 0 is paper and index 1 Digiposte, the mapping used when loading the action.
			action.Media = ((cboMedia.SelectedIndex == 0) ? ActionMaileva.MediaType.Papier : ActionMaileva.MediaType.Digiposte);
			action.ReferenceDemande = txtReferenceDemande.Text;
			action.TypeCompteRendu = Toolbox.GetSelectedValueAsString(cboTypeCompteRendu);
			action.DestinataireComptesRendus = txtDestinataireComptesRendus.Text;
			action.DestinataireNPAI = txtDestinataireNPAI.Text;
			action.PreuvesDepotLR = Toolbox.GetSelectedValueAsString(cboPreuvesDepotLR);
			action.DestinatairePreuvesDepotLR = txtDestinatairePreuvesDepotLR.Text;
			// Unchecking the log option stores an empty base name, while the text box keeps its
			// text for the next time the box is checked.
			action.NomBaseJournal = (chkJournal.Checked ? txtNomBaseJournal.Text : "");
			action.ControlerUniciteDemande = chkControleUniciteDemande.Checked;
			action.ExpediteurAdresse1 = txtExpediteurAdresse1.Text;
			action.ExpediteurAdresse2 = txtExpediteurAdresse2.Text;
			action.ExpediteurAdresse3 = txtExpediteurAdresse3.Text;
			action.ExpediteurAdresse4 = txtExpediteurAdresse4.Text;
			action.ExpediteurAdresse5 = txtExpediteurAdresse5.Text;
			action.ExpediteurAdresse6 = txtExpediteurAdresse6.Text;
			action.ExpediteurAdresse7 = txtExpediteurAdresse7.Text;
			action.ExpediteurCodePays = txtExpediteurCodePays.Text;
			action.ReferenceDestinataire = txtReferenceDestinataire.Text;
			action.DestinataireAdresse1 = txtDestinataireAdresse1.Text;
			action.DestinataireAdresse2 = txtDestinataireAdresse2.Text;
			action.DestinataireAdresse3 = txtDestinataireAdresse3.Text;
			action.DestinataireAdresse4 = txtDestinataireAdresse4.Text;
			action.DestinataireAdresse5 = txtDestinataireAdresse5.Text;
			action.DestinataireAdresse6 = txtDestinataireAdresse6.Text;
			action.DestinataireAdresse7 = txtDestinataireAdresse7.Text;
			action.DestinataireCodePays = txtDestinataireCodePays.Text;
			action.IdDestinataireDigiposte = txtIdDestinataireDigiposte.Text;
			action.PrenomDestinataireDigiposte = txtPrenomDestinataireDigiposte.Text;
			action.NomDestinataireDigiposte = txtNomDestinataireDigiposte.Text;
			// Free text that matches no item (a value put back by the load, or typed) is kept as it is.
			action.TypeDepotDigiposte = (cboTypeDepotDigiposte.SelectedIndex > -1 && cboTypeDepotDigiposte.Text == cboTypeDepotDigiposte.GetItemText(cboTypeDepotDigiposte.SelectedItem)) ? Toolbox.GetSelectedValueAsString(cboTypeDepotDigiposte) : cboTypeDepotDigiposte.Text;
			action.TitreDepotDigiposte = txtTitreDepotDigiposte.Text;
			action.DescriptionDepotDigiposte = txtDescriptionDepotDigiposte.Text;
			// A duration that is not a number (no item selected) keeps the action's current value.
			action.DureeArchivageDigiposte = int.TryParse(cboDureeArchivageDigiposte.Text, out var dureeArchivageDigiposte) ? dureeArchivageDigiposte : action.DureeArchivageDigiposte;
			action.FormatEnveloppe = Toolbox.GetSelectedValueAsString(cboFormatEnveloppe);
			action.MultiPlis = chkMultiPlis.Checked;
			action.ReferenceLogo = txtReferenceLogo.Text;
			action.TypeEnveloppeC6 = Toolbox.GetSelectedValueAsString(cboTypeEnveloppeC6);
			action.Affranchissement = Toolbox.GetSelectedValueAsString(cboAffranchissement);
			action.ImpressionLogo = Toolbox.GetSelectedValueAsString(cboImpressionLogo);
			action.ImpressionAdresseExpediteur = Toolbox.GetSelectedValueAsString(cboImpressionAdresseExpediteur);
			action.ImpressionRectoVerso = Toolbox.GetSelectedValueAsString(cboImpressionRectoVerso);
			action.ImpressionCouleur = Toolbox.GetSelectedValueAsString(cboImpressionCouleur);
			action.PagePorteAdresseC6 = Toolbox.GetSelectedValueAsString(cboPagePorteAdresseC6);
			action.TraitementNPAI = Toolbox.GetSelectedValueAsString(cboTraitementNPAI);
			action.ImpressionReferenceDestinataire = Toolbox.GetSelectedValueAsString(cboImpressionReferenceDestinataire);
			action.GestionElectroniqueAR = Toolbox.GetSelectedValueAsString(cboGestionElectroniqueAR);
			action.InsertionEnveloppeRetour = Toolbox.GetSelectedValueAsString(cboInsertionEnveloppeRetour);
			action.AutoriserSupressionEnveloppeRetour = Toolbox.GetSelectedValueAsString(cboAutoriseSuppressionEnveloppeRetour);
			action.ReferenceEnveloppeRetour = txtReferenceEnveloppeRetour.Text;
			action.AjustementAffranchissement = Toolbox.GetSelectedValueAsString(cboAjustementAffranchissement);
			action.ReduireImpression = Toolbox.GetSelectedValueAsString(cboReduireImpression);
			action.Archivage = Toolbox.GetSelectedValueAsString(cboArchivage);
			action.DureeConsultationArchives = dureeConsultationArchives;
			action.DureeArchivageCD = dureeArchivageCD;
			action.RestitutionEnvoi = Toolbox.GetSelectedValueAsString(cboRestitutionEnvoi);
			action.DateProduction = txtDateProduction.Text;
			action.AdresseFactureIdentifiant = txtAdrFacIdDestinataire.Text;
			action.AdresseFactureEmail = txtAdrFacEmailDestinataire.Text;
			action.AdresseFactureNumeroFacture = txtAdrFacNumeroFacture.Text;
			action.AdresseFactureModeEnvoi = Toolbox.GetSelectedValueAsString(cboAdrFacModeEnvoi);
			action.AdresseFactureMontantHorsTaxe = txtAdrFacMontantHT.Text;
			action.AdresseFactureMontantTotal = txtAdrFacMontantTTC.Text;
			action.AdresseFactureMontantNetAPayer = txtAdrFacMontantNet.Text;
			action.AdresseFactureCodeServiceExecutant = txtAdrFacCodeServiceExe.Text;
			action.AdresseFactureNumeroEngagementJuridique = txtAdrFacNumeroEngagementJuridique.Text;
			action.AdresseFactureNumeroFactureReference = txtAdrFacNumeroReferenceAvoir.Text;
			action.AdresseFactureRaisonSocialeDestinataire = txtAdrFacRSocialeDestinataire.Text;
			action.AdresseFactureSiretDestinataire = txtAdrFacSiretDestinataire.Text;
			action.AdresseFactureDateFacture = txtAdrFacDateFacture.Text;
			action.AdresseFactureTypeFacture = Toolbox.GetSelectedValueAsString(cboAdrFacTypeFacture);
			action.AdresseFactureTypeMarche = Toolbox.GetSelectedValueAsString(cboAdrFacTypeMarche);
			action.AdresseFactureSiretValidateur = txtAdrFacSiretValidateur.Text;
			action.AdresseFactureRaisonSocialeValidateur = txtAdrFacRSocialeValidateur.Text;
			action.AdresseFactureCodePaysValidateur = txtAdrFacCPaysValidateur.Text;
			action.AdresseFactureSiretAffactureur = txtAdrFacSiretAffactureur.Text;
			action.AdresseFactureRaisonSocialeAffactureur = txtAdrFacRSocialeAffactureur.Text;
			action.AdresseFactureCodePaysAffactureur = txtAdrFacCPaysAffactureur.Text;
			action.OptionFactureIntituleEmailEmetteur = txtOptFacEmailFrom.Text;
			action.OptionFactureEmailRetour = txtOptFacEmailRetour.Text;
			action.OptionFacturePiedPageFactures = txtOptFacPiedPageFacture.Text;
			action.OptionFactureObjetEmail = txtOptFacObjetEmail.Text;
			action.OptionFactureNumeroTVA = txtOptFacNumeroTVA.Text;
			action.OptionFactureSiretEmetteur = txtOptFacSiretEmetteur.Text;
			action.OptionFactureRaisonSocialeEmetteur = txtOptFacRSocialeEmetteur.Text;
			action.OptionFactureCodePaysEmetteur = txtOptFacCPaysEmetteur.Text;
			action.OptionFactureTypePaiementEmetteur = Toolbox.GetSelectedValueAsString(cboOptFacTypePaiementEmetteur);
			// The list is joined with CRLF and no trailing separator. For example, items "a.pdf"
			// and "b.pdf" give "a.pdf\r\nb.pdf", and an empty list gives "".
			action.Documents = "";
			int index = 0;
			foreach (string item in lstDocuments.Items)
			{
				action.Documents += ((index > 0) ? "\r\n" : "");
				action.Documents += item;
				index++;
			}
			action.Description = txtDescription.Text;
			// Conditions are read from the grid only here, after all other fields, just before the
			// dialog closes.
			action.Conditions = grilleConditions.ObtenirConditions();
			// The combo's position is used directly as the enum's underlying value, so the item
			// order must follow the enum's declaration order.
			action.HandlingError = (HandlingActionError)Enum.ToObject(typeof(HandlingActionError), cboHandlingError.SelectedIndex);
			// Setting DialogResult closes the modal form with OK. This is reached only after
			// CheckControl has passed and every field has been written.
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The handler does nothing while canHandleEvents is false. The SelectValue calls below can
		/// raise this event again for the combos they change, but the nested call changes nothing.
		/// For example, forcing the C6 page to OUI re-enters with the page combo holding OUI, which
		/// matches no branch.
		/// </summary>
		private void RelationPagePorteAdresseC6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (canHandleEvents)
			{
				ComboBox comboBox = (ComboBox)sender;
				if (comboBox == cboPagePorteAdresseC6)
				{
					// Choosing NON for the address-carrying C6 page forces sender-address,
					// recipient-reference and logo printing to NON. Choosing OUI for any other
					// combo wired here forces the address page back to OUI.
					if (cboPagePorteAdresseC6.Text.Equals("NON", StringComparison.OrdinalIgnoreCase))
					{
						Toolbox.SelectValue(cboImpressionAdresseExpediteur, "NON");
						Toolbox.SelectValue(cboImpressionReferenceDestinataire, "NON");
						Toolbox.SelectValue(cboImpressionLogo, "NON");
					}
				}
				else if (comboBox.Text.Equals("OUI", StringComparison.OrdinalIgnoreCase))
				{
					Toolbox.SelectValue(cboPagePorteAdresseC6, "OUI");
				}
			}
		}

		/// <summary>
		/// Designer components are released only on explicit disposal, not from a finalizer. The
		/// base call must always run so the form's own handles are freed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
