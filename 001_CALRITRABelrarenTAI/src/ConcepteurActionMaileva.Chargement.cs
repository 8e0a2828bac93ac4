/*
 * Builds and validates the editor window for one mail-sending action of a processing procedure.
 * The constructor fills the choice lists, adds each procedure variable as a "{Nom}" entry to them,
 * and then either loads an existing action found by its index or applies defaults for a new one.
 * CheckControl runs every field rule through DefineError, which shares two ref flags: one records
 * overall success and the other makes only the first failing field switch tabs. The media, journal
 * and FTP browse handlers change which controls are enabled or filled. Load and FormClosing
 * restore and save user context under the form's Name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CALRITRA.IU;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
    public partial class ConcepteurActionMaileva : Form
    {
        /// <summary>
        /// A numero of -1 or below opens the form in creation mode; any other value must be a valid
        /// index into procedure.Actions whose entry is an ActionMaileva, or the cast below fails.
        /// The order is: build the lists, add variables, bind the lists, load values or defaults,
        /// then enable event handling.
        /// </summary>
        public ConcepteurActionMaileva(ProcedureTraitement procedure, int numero)
        {
            InitializeComponent();

            // Document types for the Digiposte deposit, each pairing the code stored in the action
            // with a French label for display. The first entry, with an empty code, gives a blank
            // choice at index 0.
            List<ComboBoxItem> typeDocument = new List<ComboBoxItem>
            {
                new ComboBoxItem( "", "", false ),
                new ComboBoxItem( "BANK_DETAILS", "Relevé d'identité bancaire" ),
                new ComboBoxItem( "BLOOD_GROUP_CARD", "Carte groupe sanguin" ),
                new ComboBoxItem( "BRIEFING_NOTE", "Note d'information" ),
                new ComboBoxItem( "CARTE_VITALE", "Carte vitale" ),
                new ComboBoxItem( "CHECK_IN_INVENTORY", "Etat des lieux d’entrée" ),
                new ComboBoxItem( "CHECK_OUT_INVENTORY", "Etat des lieux de sortie" ),
                new ComboBoxItem( "CIVIL_LIABILITY_CERTIFICATE", "Attestation de responsabilité civile" ),
                new ComboBoxItem( "COMPENSATION", "Indemnité" ),
                new ComboBoxItem( "CONSUMER_LOAN_AGREEMENT", "Contrat de prêt consommation" ),
                new ComboBoxItem( "CONSUMER_LOAN_SCHEDULE", "Echéancier de prêt consommation" ),
                new ComboBoxItem( "COVER_LETTER", "Lettre de motivation" ),
                new ComboBoxItem( "CV", "Curriculum vitae" ),
                new ComboBoxItem( "DEPARTMENT_OF_TERRITORIES", "Direction départementale territoires" ),
                new ComboBoxItem( "DIPLOMA", "Diplôme" ),
                new ComboBoxItem( "DIVORCE_AGREEMENT", "Convention de divorce" ),
                new ComboBoxItem( "EMPLOYER_CERTIFICATE", "Attestation employeur" ),
                new ComboBoxItem( "EMPLOYMENT_CONTRACT", "Contrat de travail" ),
                new ComboBoxItem( "ENERGY_INVOICE", "Facture d’énergie (gaz, électricité)" ),
                new ComboBoxItem( "FUNDRAISING", "Appel de fonds" ),
                new ComboBoxItem( "HOME_INSURANCE", "Attestation assurance habitation" ),
                new ComboBoxItem( "HOME_INSURANCE_RECEIPT", "Quittance d’assurance logement" ),
                new ComboBoxItem( "HOME_LOAN_SCHEDULE", "Echéancier de prêt immobilier" ),
                new ComboBoxItem( "INSURANCE_CERTIFICATE", "Certificat d’assurance" ),
                new ComboBoxItem( "INVOICE", "Facture" ),
                new ComboBoxItem( "LETTER", "Courrier" ),
                new ComboBoxItem( "MEDICAL_CERTIFICATE", "Certificat médical" ),
                new ComboBoxItem( "MONTHLY_HOURS_SUMMARY", "Récapitulatif heures mensuel" ),
                new ComboBoxItem( "MUTUAL_CARD", "Carte de mutuelle" ),
                new ComboBoxItem( "NOTARIZED_ACT", "Acte notarié" ),
                new ComboBoxItem( "NOTICE_OF_MATURITY", "Avis d’échéance" ),
                new ComboBoxItem( "PASSPORT", "Passeport" ),
                new ComboBoxItem( "PAYSLIP", "Bulletin de paie" ),
                new ComboBoxItem( "PHONE_INVOICE", "Facture de téléphone fixe et mobile" ),
                new ComboBoxItem( "POSTAL_IDENTIFICATION", "Relevé d’identité postale" ),
                new ComboBoxItem( "PROFIT_SHARING_SHEET", "Fiche Intéressement" ),
                new ComboBoxItem( "PROPERTY_TITLE", "Titre de propriété" ),
                new ComboBoxItem( "REAL_ESTATE_LOAN_AGREEMENT", "Contrat de prêt immobilier" ),
                new ComboBoxItem( "RENT_RECEIPT", "Quittance de loyer" ),
                new ComboBoxItem( "RENTAL_AGREEMENT", "Contrat de location" ),
                new ComboBoxItem( "RETIREMENT_POINTS_STATEMENT", "Relevé de points retraite" ),
                new ComboBoxItem( "SCHOOL_CERTIFICATE", "Certificat de scolarité" ),
                new ComboBoxItem( "STUDENT_CARD", "Carte d’étudiant" ),
                new ComboBoxItem( "TAX_FORM", "Fiche fiscale" ),
                new ComboBoxItem( "TAX_RECEIPT", "Reçu fiscal" ),
                new ComboBoxItem( "TAXATION_CERTIFICATE", "Certificat d’imposition ou de non-imposition" ),
                new ComboBoxItem( "TRAINING_PERSO_ACCOUNT_STATEMENT", "Relevé de compte personnel de formation" ),
                new ComboBoxItem( "TRAVEL_PASS", "Titre de transport (imagin’R, navigo, voyageur...)" ),
                new ComboBoxItem( "WATER_INVOICE", "Facture d’eau" ),
                new ComboBoxItem( "WEDDING_CONTRACT", "Contrat de mariage" ),
                new ComboBoxItem( "WILL", "Testament" ),
            };

            // Payment clauses for the invoice issuer. Like the other bound lists it starts with an
            // empty-code entry, which CheckControl treats the same as no selection.
            List<ComboBoxItem> clauses = new List<ComboBoxItem>
            {
                new ComboBoxItem( "", "", false ),
                new ComboBoxItem( "VAT_DEBIT", "TVA sur les débits" ),
                new ComboBoxItem( "VAT_CASHING", "TVA sur les encaissements" )
            };

            // Invoice sending modes. CheckControl compares the selected Value with "EMAIL" and
            // "CHORUS", so these codes drive which invoice fields are mandatory.
            List<ComboBoxItem> adrFacModeEnvoi = new List<ComboBoxItem>
            {
                new ComboBoxItem( "", "", false ),
                new ComboBoxItem( "PAPER", "Envoi courrier" ),
                new ComboBoxItem( "EMAIL", "Envoi électronique" ),
                new ComboBoxItem( "CHORUS", "Envoi sur le portail Chorus Pro" ),
            };

            // Invoice kinds. "INVOICE" and "CREDIT" are read by CheckControl to decide whether
            // validator fields or the referenced invoice number are required.
            List<ComboBoxItem> adrFacTypeFacture = new List<ComboBoxItem>
            {
                new ComboBoxItem( "", "", false ),
                new ComboBoxItem( "INVOICE", "Facture" ),
                new ComboBoxItem( "CREDIT", "Avoir" )
            };

            // Market types. Either non-empty code makes the validator fields mandatory for a
            // Chorus invoice.
            List<ComboBoxItem> adrFacTypeMarche = new List<ComboBoxItem>
            {
                new ComboBoxItem( "", "", false ),
                new ComboBoxItem( "CO_CONTRACTING", "Cotraitance" ),
                new ComboBoxItem( "SUBCONTRACTING", "Sous-traitance" )
            };

            // The procedure is stored first because the variables menu and the loop below both
            // read it through this.procedure.
            this.procedure = procedure;
            ActionSelectorForm.InitializeVariablesMenu(this.cmsVariables, this.procedure);
            ActionSelectorForm.ActiverMenuVariables(this, this.cmsVariables);
            // Each procedure variable becomes a "{Nom}" choice in every option list, so a setting
            // can take its value from a variable instead of a fixed code. For a variable named
            // Ville, each list gains "{Ville}".
            foreach (ProceduresTraitement.Variable v in this.procedure.Variables.Values)
            {
                String nom = "{" + v.Nom + "}";

                // These combos hold plain strings, so the braced name is both what is shown and
                // what Toolbox.SelectValue later has to match.
                this.cboTypeCompteRendu.Items.Add(nom);
                this.cboFormatEnveloppe.Items.Add(nom);
                this.cboTypeEnveloppeC6.Items.Add(nom);
                this.cboAffranchissement.Items.Add(nom);
                this.cboImpressionLogo.Items.Add(nom);
                this.cboImpressionAdresseExpediteur.Items.Add(nom);
                this.cboImpressionRectoVerso.Items.Add(nom);
                this.cboImpressionCouleur.Items.Add(nom);
                this.cboPagePorteAdresseC6.Items.Add(nom);
                this.cboTraitementNPAI.Items.Add(nom);
                this.cboImpressionReferenceDestinataire.Items.Add(nom);
                this.cboGestionElectroniqueAR.Items.Add(nom);
                this.cboInsertionEnveloppeRetour.Items.Add(nom);
                this.cboAutoriseSuppressionEnveloppeRetour.Items.Add(nom);
                this.cboAjustementAffranchissement.Items.Add(nom);
                this.cboReduireImpression.Items.Add(nom);
                this.cboArchivage.Items.Add(nom);
                this.cboRestitutionEnvoi.Items.Add(nom);

                // Variables are added to the lists before they are bound, because a WinForms
                // ComboBox does not allow its Items to be changed once DataSource is set. Here the
                // variable's braced name is both value and text.
                typeDocument.Add(new ComboBoxItem(nom, nom, false));
                clauses.Add(new ComboBoxItem(nom, nom, false));
                adrFacModeEnvoi.Add(new ComboBoxItem(nom, nom, false));
                adrFacTypeFacture.Add(new ComboBoxItem(nom, nom, false));
                adrFacTypeMarche.Add(new ComboBoxItem(nom, nom, false));
            }


            // Binding selects the first item by default, so SelectedIndex is then reset to -1.
            // Each combo therefore starts with nothing selected until a stored value or default is
            // chosen. The same four steps repeat for the other bound lists.
            this.cboTypeDepotDigiposte.DataSource = typeDocument;
            this.cboTypeDepotDigiposte.DisplayMember = "CombinedText";
            this.cboTypeDepotDigiposte.ValueMember = "Value";
            this.cboTypeDepotDigiposte.SelectedIndex = -1;

            this.cboOptFacTypePaiementEmetteur.DataSource = clauses;
            this.cboOptFacTypePaiementEmetteur.DisplayMember = "CombinedText";
            this.cboOptFacTypePaiementEmetteur.ValueMember = "Value";
            this.cboOptFacTypePaiementEmetteur.SelectedIndex = -1;

            this.cboAdrFacModeEnvoi.DataSource = adrFacModeEnvoi;
            this.cboAdrFacModeEnvoi.DisplayMember = "CombinedText";
            this.cboAdrFacModeEnvoi.ValueMember = "Value";
            this.cboAdrFacModeEnvoi.SelectedIndex = -1;

            this.cboAdrFacTypeFacture.DataSource = adrFacTypeFacture;
            this.cboAdrFacTypeFacture.DisplayMember = "CombinedText";
            this.cboAdrFacTypeFacture.ValueMember = "Value";
            this.cboAdrFacTypeFacture.SelectedIndex = -1;

            this.cboAdrFacTypeMarche.DataSource = adrFacTypeMarche;
            this.cboAdrFacTypeMarche.DisplayMember = "CombinedText";
            this.cboAdrFacTypeMarche.ValueMember = "Value";
            this.cboAdrFacTypeMarche.SelectedIndex = -1;

            // Edit mode: every field is copied from the stored action into its control.
            if (numero > -1)
            {
                // Cas d'une modification
                this.action = (ActionMaileva)this.procedure.Actions[numero];

                this.txtNomServeurFTP.Text = this.action.NomServeurFTP;
                this.txtCodeClient.Text = this.action.CodeClient;
                this.txtMotPasseClient.Text = this.action.MotPasseClient;
                this.txtNomOperation.Text = this.action.NomOperation;
                // Paper media maps to index 0 and any other media value to index 1. CheckControl
                // and cboMedia_SelectedIndexChanged rely on this pairing.
                this.cboMedia.SelectedIndex = (this.action.Media == ActionMaileva.MediaType.Papier ? 0 : 1);

                this.txtReferenceDemande.Text = this.action.ReferenceDemande;

                this.txtDestinataireComptesRendus.Text = this.action.DestinataireComptesRendus;
                this.txtDestinataireNPAI.Text = this.action.DestinataireNPAI;


                // Toolbox.SelectValue picks the entry matching the stored value. Here its result
                // is ignored, so a value that matches no item leaves the selection unchanged.
                Toolbox.SelectValue(this.cboPreuvesDepotLR, this.action.PreuvesDepotLR);
                this.txtDestinatairePreuvesDepotLR.Text = this.action.DestinatairePreuvesDepotLR;

                // A journal base name that is empty or only spaces means journaling is off.
                // Checking the box runs chkJournal_CheckedChanged, which enables the journal
                // group; the name is put in the text box afterwards.
                this.chkJournal.Checked = this.action.NomBaseJournal.Trim() != "";
                this.txtNomBaseJournal.Text = this.action.NomBaseJournal;
                this.gpbJournal.Enabled = this.action.NomBaseJournal.Trim() != "";
                this.chkControleUniciteDemande.Checked = this.action.ControlerUniciteDemande;
                // Selected after chkJournal, whose handler forces FTP_JA1, so the stored type wins.
                Toolbox.SelectValue(this.cboTypeCompteRendu, this.action.TypeCompteRendu);

                this.txtExpediteurAdresse1.Text = this.action.ExpediteurAdresse1;
                this.txtExpediteurAdresse2.Text = this.action.ExpediteurAdresse2;
                this.txtExpediteurAdresse3.Text = this.action.ExpediteurAdresse3;
                this.txtExpediteurAdresse4.Text = this.action.ExpediteurAdresse4;
                this.txtExpediteurAdresse5.Text = this.action.ExpediteurAdresse5;
                this.txtExpediteurAdresse6.Text = this.action.ExpediteurAdresse6;
                this.txtExpediteurAdresse7.Text = this.action.ExpediteurAdresse7;
                this.txtExpediteurCodePays.Text = this.action.ExpediteurCodePays;

                this.txtReferenceDestinataire.Text = this.action.ReferenceDestinataire;
                this.txtDestinataireAdresse1.Text = this.action.DestinataireAdresse1;
                this.txtDestinataireAdresse2.Text = this.action.DestinataireAdresse2;
                this.txtDestinataireAdresse3.Text = this.action.DestinataireAdresse3;
                this.txtDestinataireAdresse4.Text = this.action.DestinataireAdresse4;
                this.txtDestinataireAdresse5.Text = this.action.DestinataireAdresse5;
                this.txtDestinataireAdresse6.Text = this.action.DestinataireAdresse6;
                this.txtDestinataireAdresse7.Text = this.action.DestinataireAdresse7;
                this.txtDestinataireCodePays.Text = this.action.DestinataireCodePays;

                this.txtIdDestinataireDigiposte.Text = this.action.IdDestinataireDigiposte;
                this.txtPrenomDestinataireDigiposte.Text = this.action.PrenomDestinataireDigiposte;
                this.txtNomDestinataireDigiposte.Text = this.action.NomDestinataireDigiposte;
                // When SelectValue reports no match, the stored type is written as typed text
                // instead, so a value that is not in the list is still kept and shown.
                if (!Toolbox.SelectValue(this.cboTypeDepotDigiposte, this.action.TypeDepotDigiposte))
                {
                    this.cboTypeDepotDigiposte.Text = this.action.TypeDepotDigiposte;
                }
                this.txtTitreDepotDigiposte.Text = this.action.TitreDepotDigiposte;
                this.txtDescriptionDepotDigiposte.Text = this.action.DescriptionDepotDigiposte;
                // The archiving durations are stored as numbers but matched as strings against the
                // combo items.
                Toolbox.SelectValue(this.cboDureeArchivageDigiposte, this.action.DureeArchivageDigiposte.ToString());

                Toolbox.SelectValue(this.cboFormatEnveloppe, this.action.FormatEnveloppe);
                // The envelope and printing options below follow the same pattern: text boxes take
                // the stored string and combos select the stored code or "{variable}".
                this.chkMultiPlis.Checked = this.action.MultiPlis;
                this.txtReferenceLogo.Text = this.action.ReferenceLogo;
                Toolbox.SelectValue(this.cboTypeEnveloppeC6, this.action.TypeEnveloppeC6);
                Toolbox.SelectValue(this.cboAffranchissement, this.action.Affranchissement);
                Toolbox.SelectValue(this.cboImpressionLogo, this.action.ImpressionLogo);
                Toolbox.SelectValue(this.cboImpressionAdresseExpediteur, this.action.ImpressionAdresseExpediteur);
                Toolbox.SelectValue(this.cboImpressionRectoVerso, this.action.ImpressionRectoVerso);
                Toolbox.SelectValue(this.cboImpressionCouleur, this.action.ImpressionCouleur);
                Toolbox.SelectValue(this.cboPagePorteAdresseC6, this.action.PagePorteAdresseC6);
                Toolbox.SelectValue(this.cboTraitementNPAI, this.action.TraitementNPAI);
                Toolbox.SelectValue(this.cboImpressionReferenceDestinataire, this.action.ImpressionReferenceDestinataire);
                Toolbox.SelectValue(this.cboGestionElectroniqueAR, this.action.GestionElectroniqueAR);
                Toolbox.SelectValue(this.cboInsertionEnveloppeRetour, this.action.InsertionEnveloppeRetour);
                Toolbox.SelectValue(this.cboAutoriseSuppressionEnveloppeRetour, this.action.AutoriserSupressionEnveloppeRetour);
                Toolbox.SelectValue(this.cboAjustementAffranchissement, this.action.AjustementAffranchissement);
                this.txtReferenceEnveloppeRetour.Text = this.action.ReferenceEnveloppeRetour;
                Toolbox.SelectValue(this.cboReduireImpression, this.action.ReduireImpression);
                Toolbox.SelectValue(this.cboArchivage, this.action.Archivage);
                // The numbers are turned into text and trimmed before matching, so surrounding
                // spaces cannot stop the match with an item.
                Toolbox.SelectValue(this.cboDureeConsultationArchives, this.action.DureeConsultationArchives.ToString().Trim());
                Toolbox.SelectValue(this.cboDureeArchivageCD, this.action.DureeArchivageCD.ToString().Trim());
                Toolbox.SelectValue(this.cboRestitutionEnvoi, this.action.RestitutionEnvoi);

                this.txtDateProduction.Text = this.action.DateProduction;

                // The invoice address and amount fields are plain strings copied as they are; they
                // are only checked when the form is validated.
                this.txtAdrFacIdDestinataire.Text = this.action.AdresseFactureIdentifiant;
                this.txtAdrFacEmailDestinataire.Text = this.action.AdresseFactureEmail;
                this.txtAdrFacNumeroFacture.Text = this.action.AdresseFactureNumeroFacture;
                // Only the sending mode, invoice kind and market type use bound lists here, so
                // their stored codes must match an item's Value to be selected.
                Toolbox.SelectValue(this.cboAdrFacModeEnvoi, this.action.AdresseFactureModeEnvoi);
                this.txtAdrFacMontantHT.Text = this.action.AdresseFactureMontantHorsTaxe;
                this.txtAdrFacMontantTTC.Text = this.action.AdresseFactureMontantTotal;
                this.txtAdrFacMontantNet.Text = this.action.AdresseFactureMontantNetAPayer;
                this.txtAdrFacCodeServiceExe.Text = this.action.AdresseFactureCodeServiceExecutant;
                this.txtAdrFacNumeroEngagementJuridique.Text = this.action.AdresseFactureNumeroEngagementJuridique;
                this.txtAdrFacNumeroReferenceAvoir.Text = this.action.AdresseFactureNumeroFactureReference;
                this.txtAdrFacRSocialeDestinataire.Text = this.action.AdresseFactureRaisonSocialeDestinataire;
                this.txtAdrFacSiretDestinataire.Text = this.action.AdresseFactureSiretDestinataire;
                this.txtAdrFacDateFacture.Text = this.action.AdresseFactureDateFacture;
                Toolbox.SelectValue(this.cboAdrFacTypeFacture, this.action.AdresseFactureTypeFacture);
                Toolbox.SelectValue(this.cboAdrFacTypeMarche, this.action.AdresseFactureTypeMarche);
                this.txtAdrFacSiretValidateur.Text = this.action.AdresseFactureSiretValidateur;
                this.txtAdrFacRSocialeValidateur.Text = this.action.AdresseFactureRaisonSocialeValidateur;
                this.txtAdrFacCPaysValidateur.Text = this.action.AdresseFactureCodePaysValidateur;
                this.txtAdrFacSiretAffactureur.Text = this.action.AdresseFactureSiretAffactureur;
                this.txtAdrFacRSocialeAffactureur.Text = this.action.AdresseFactureRaisonSocialeAffactureur;
                this.txtAdrFacCPaysAffactureur.Text = this.action.AdresseFactureCodePaysAffactureur;

                // Invoice issuer options, which CheckControl requires for a Chorus sending.
                this.txtOptFacEmailFrom.Text = this.action.OptionFactureIntituleEmailEmetteur;
                this.txtOptFacEmailRetour.Text = this.action.OptionFactureEmailRetour;
                this.txtOptFacPiedPageFacture.Text = this.action.OptionFacturePiedPageFactures;
                this.txtOptFacObjetEmail.Text = this.action.OptionFactureObjetEmail;
                this.txtOptFacNumeroTVA.Text = this.action.OptionFactureNumeroTVA;
                this.txtOptFacSiretEmetteur.Text = this.action.OptionFactureSiretEmetteur;
                this.txtOptFacRSocialeEmetteur.Text = this.action.OptionFactureRaisonSocialeEmetteur;
                this.txtOptFacCPaysEmetteur.Text = this.action.OptionFactureCodePaysEmetteur;
                Toolbox.SelectValue(this.cboOptFacTypePaiementEmetteur, this.action.OptionFactureTypePaiementEmetteur);

                // The stored document list is split on each '\r' and each '\n' separately, so
                // every CRLF leaves an empty piece between the two characters. The whitespace test
                // drops those pieces: "a.pdf\r\nb.pdf" gives "a.pdf", "", "b.pdf" and adds two
                // entries.
                foreach (String d in this.action.Documents.Split("\r\n".ToCharArray()))
                {
                    if (!String.IsNullOrWhiteSpace(d))
                    {
                        this.lstDocuments.Items.Add(d);
                    }
                }

                // The first document is selected only when there is at least one, because setting
                // index 0 on an empty list throws.
                if (this.lstDocuments.Items.Count > 0)
                {
                    this.lstDocuments.SelectedIndex = 0;
                }

                this.txtDescription.Text = this.action.Description;
                // The conditions grid gets the procedure in both modes; only an edited action
                // passes existing conditions.
                this.grilleConditions.Procedure = this.procedure;
                this.grilleConditions.Conditions = this.action.Conditions;
                // HandlingError is formatted with "d" to get its numeric
                // value, which is used as the combo index; the items of cboHandlingError must
                // therefore stay in the same order as the enum values, or the wrong mode is shown.
                this.cboHandlingError.SelectedIndex = Int16.Parse(this.action.HandlingError.ToString("d"));
                // The window title tells the user which mode is open.
                this.Text = "Modification";
            }
            else
            {
                // Cas d'une création
                this.grilleConditions.Procedure = this.procedure;
                this.cboMedia.SelectedIndex = 0;
                // The Digiposte duration default is selected by its string "12", so it must match
                // an item of that combo.
                Toolbox.SelectValue(this.cboDureeArchivageDigiposte, "12");

                Toolbox.SelectValue(this.cboPreuvesDepotLR, "OUI");
                // The default report type starts with "MSG_J", so CheckControl requires an email
                // recipient for reports unless the user changes it.
                Toolbox.SelectValue(this.cboTypeCompteRendu, "MSG_JT1");
                Toolbox.SelectValue(this.cboFormatEnveloppe, "AUTO");
                Toolbox.SelectValue(this.cboTypeEnveloppeC6, "AUTO");
                Toolbox.SelectValue(this.cboAffranchissement, "STANDARD");
                Toolbox.SelectValue(this.cboImpressionLogo, "NON");
                Toolbox.SelectValue(this.cboImpressionAdresseExpediteur, "NON");
                Toolbox.SelectValue(this.cboImpressionRectoVerso, "NON");
                Toolbox.SelectValue(this.cboImpressionCouleur, "NON");
                Toolbox.SelectValue(this.cboPagePorteAdresseC6, "NON");
                Toolbox.SelectValue(this.cboTraitementNPAI, "NON");
                Toolbox.SelectValue(this.cboImpressionReferenceDestinataire, "NON");
                Toolbox.SelectValue(this.cboGestionElectroniqueAR, "NON");
                Toolbox.SelectValue(this.cboInsertionEnveloppeRetour, "NON");
                Toolbox.SelectValue(this.cboAutoriseSuppressionEnveloppeRetour, "NON");
                Toolbox.SelectValue(this.cboAjustementAffranchissement, "NON");
                Toolbox.SelectValue(this.cboReduireImpression, "OUI");
                Toolbox.SelectValue(this.cboArchivage, "NON");
                Toolbox.SelectValue(this.cboRestitutionEnvoi, "NON");

                // A new action stops on error by default; its numeric value gives the combo index,
                // following the same ordering rule as the edit branch.
                this.cboHandlingError.SelectedIndex = Int16.Parse(ProceduresTraitement.HandlingActionError.Stop.ToString("d"));
                this.Text = "Création";
            }
            // The address-page rule is switched on only now, so loading or defaulting the values
            // does not trigger it, in both modes.
            canHandleEvents = true;
        }


        /// <summary>
        /// Shows or clears one validation error. When defineError is true, success is set to false
        /// and is never set back to true, so one failure is enough. The first failure also selects
        /// its tab; tabSwitch is then set to false, so later failures show only their error icon.
        /// Example: if the client code and an invoice field are both empty, the identification tab
        /// is selected and the invoice tab is not. When defineError is false, the error text is set
        /// to "", which removes the icon, so every call also clears an error left from an earlier
        /// check.
        /// </summary>
        private void DefineError(Control control, String value,  TabPage targetPage, ref Boolean tabSwitch, ref Boolean success, Boolean defineError)
        {
            if (defineError)
            {
                success = false;
                this.errorProvider.SetError(control, value);
                if (tabSwitch && targetPage != null)
                {
                    tabSwitch = false;
                    tbc.SelectTab(targetPage);

                    // Invoice fields sit on tabs inside tbpFacture, so the inner tab holding the
                    // control is selected as well. This works only when the control's direct
                    // parent is that inner TabPage.
                    if (targetPage.Equals(tbpFacture) && control.Parent is TabPage)
                    {
                        tabControlFacture.SelectTab((TabPage)control.Parent);
                    }
                }
            }
            else
            {
                this.errorProvider.SetError(control, "");
            }

        }
        /// <summary>
        /// Returns true only when no rule fails. The calls run from the identification tab down to
        /// the invoice tab, and that order decides which tab the first error opens. Each call is
        /// made every time, so errors fixed since the last check are cleared. The two durations
        /// come from the caller.
        /// </summary>
        private Boolean CheckControl(Int16 dureeArchivageCD, Int16 dureeConsultationArchives)
        {
            // success starts true and can only be cleared by DefineError; tabPosition lets only
            // the first error switch tabs.
            Boolean success = true;
            Boolean tabPosition = true;

            DefineError(
                this.txtNomServeurFTP,
                "L'identification du serveur FTP est obligatoire",
                this.tbpIdentification, ref tabPosition, ref success,
                this.txtNomServeurFTP.Text == ""
            );

            DefineError(
                this.txtCodeClient,
                "Le code d'identification du client est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.txtCodeClient.Text == ""
            );

            DefineError(
                this.txtMotPasseClient,
                "Le mot de passe du client est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.txtMotPasseClient.Text == ""
            );


            // The report type is tested on its text, so a "{variable}" entry satisfies the rule.
            DefineError(
                this.cboTypeCompteRendu,
                "La définition du type de compte rendu est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.cboTypeCompteRendu.Text == ""
            );

            // Report types whose text starts with "MSG_J", in any case, need an email recipient.
            // The default "MSG_JT1" matches; "FTP_JA1", chosen when journaling is turned on, does
            // not.
            DefineError(
                this.txtDestinataireComptesRendus,
                "La définition du destinataire des comptes rendus par email est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.cboTypeCompteRendu.Text.StartsWith("MSG_J", StringComparison.OrdinalIgnoreCase) && this.txtDestinataireComptesRendus.Text == ""
            );

            // Proof-of-deposit recipients are required when the combo text starts with "Oui", in
            // any case, so the default "OUI" makes this field mandatory.
            DefineError(
                this.txtDestinatairePreuvesDepotLR,
                "La définition du destinataire des preuves de dépôt des LR est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.cboPreuvesDepotLR.Text.StartsWith("Oui", StringComparison.OrdinalIgnoreCase) && this.txtDestinatairePreuvesDepotLR.Text == ""
            );

            DefineError(
                this.txtNomBaseJournal,
                "La définition de la base de données de journalisation est obligatoire.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.chkJournal.Checked && this.txtNomBaseJournal.Text == ""
            );

            // The request reference is needed only when journaling and the uniqueness check are
            // both on.
            DefineError(
                this.txtReferenceDemande,
                "La définition d'une référence d'envoi est obligatoire pour le contrôle de l'unicité de la demande.",
                this.tbpIdentification, ref tabPosition, ref success,
                this.chkJournal.Checked && this.chkControleUniciteDemande.Checked && this.txtReferenceDemande.Text == ""
            );






            // The first line of each address is the only one required.
            DefineError(
                this.txtExpediteurAdresse1,
                "La définition de la première ligne d'adresse de l'expéditeur est obligatoire.",
                this.tbpExpediteur, ref tabPosition, ref success,
                this.txtExpediteurAdresse1.Text == ""
            );

            DefineError(
                this.txtDestinataireAdresse1,
                "La définition de la première ligne d'adresse du destinataire est obligatoire.",
                this.tbpDestinataire, ref tabPosition, ref success,
                this.txtDestinataireAdresse1.Text == ""
            );

            // The Digiposte identifier, first name and last name are required only for media index
            // 1, the case where cboMedia_SelectedIndexChanged shows their panel.
            DefineError(
                this.txtIdDestinataireDigiposte,
                "La définition de l'identifiant est obligatoire.",
                this.tbpDestinataire, ref tabPosition, ref success,
                this.cboMedia.SelectedIndex == 1 && this.txtIdDestinataireDigiposte.Text == ""
            );

            DefineError(
                this.txtPrenomDestinataireDigiposte,
                "La définition du prénom est obligatoire.",
                this.tbpDestinataire, ref tabPosition, ref success,
                this.cboMedia.SelectedIndex == 1 && this.txtPrenomDestinataireDigiposte.Text == ""
            );

            DefineError(
                this.txtNomDestinataireDigiposte,
                "La définition du nom est obligatoire.",
                this.tbpDestinataire, ref tabPosition, ref success,
                this.cboMedia.SelectedIndex == 1 && this.txtNomDestinataireDigiposte.Text == ""
            );








            // The rule tests the document list, but the error is placed on the document entry box
            // next to it.
            DefineError(
                this.txtDocument,
                "La définition d'au moins un document est obligatoire.",
                this.tbpDocuments, ref tabPosition, ref success,
                this.lstDocuments.Items.Count == 0
            );


            // Fails only when the consultation duration is strictly greater. For example, a
            // consultation of 24 with CD archiving of 12 fails, and 12 with 12 passes.
            DefineError(
                this.cboDureeConsultationArchives,
                "La durée de consultation des archives doit être inférieure à la durée d'archivage sur CD.",
                this.tbpOptions, ref tabPosition, ref success,
                dureeConsultationArchives > dureeArchivageCD
            );










            // Email sending of the invoice needs a recipient address, but only for paper media,
            // the only case where the invoice tabs are enabled.
            DefineError(
                this.txtAdrFacEmailDestinataire,
                "Ce champ est obligatoire pour un envoi électronique.",
                this.tbpFacture, ref tabPosition, ref success,
                this.cboMedia.SelectedIndex == 0 && this.txtAdrFacEmailDestinataire.Text == "" && Toolbox.GetSelectedValueAsString(this.cboAdrFacModeEnvoi) == "EMAIL"
            );

            // These flags read the Value of the bound items, not the displayed text, so variable
            // entries like "{Nom}" never count as CHORUS, INVOICE or a market type. The invoice is
            // only checked for paper (index 0), the only medium whose invoice tabs are enabled.
            Boolean isEnvoiChorus = this.cboMedia.SelectedIndex == 0 && Toolbox.GetSelectedValueAsString(this.cboAdrFacModeEnvoi) == "CHORUS";
            // Computed before typeMarche is reused for the message text, since the reassignment
            // below would otherwise change the codes being compared.
            Boolean isTypeFactureFacture = Toolbox.GetSelectedValueAsString(this.cboAdrFacTypeFacture) == "INVOICE";
            String typeMarche = Toolbox.GetSelectedValueAsString(this.cboAdrFacTypeMarche);
            Boolean isTypeMarcheConcerne = typeMarche == "CO_CONTRACTING" || typeMarche == "SUBCONTRACTING";
            // Shared message for the fields that are simply mandatory for Chorus.
            String txtMessageControle = "Ce champ est obligatoire pour un envoi vers Chorus Pro.";

            // typeMarche now holds display text: the selected market item's Text when an item is
            // selected and the sending-mode combo shows some text. Otherwise it holds a generic
            // wording for the message.
            typeMarche = this.cboAdrFacTypeMarche.SelectedItem != null && this.cboAdrFacModeEnvoi.Text != "" ? ((ComboBoxItem)this.cboAdrFacTypeMarche.SelectedItem).Text : "Cotraitance ou Sous-traitance";
            String txtMessageControleTypeMarche = "Ce champ est obligatoire pour l'envoi de facture vers Chorus Pro car il s'agit d'un marché en " + typeMarche;

            DefineError(
                this.txtAdrFacMontantHT,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtAdrFacMontantHT.Text == ""
            );

            DefineError(
                this.txtAdrFacMontantTTC,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtAdrFacMontantTTC.Text == ""
            );

            // A credit note sent to Chorus must give the number of the invoice it refers to.
            DefineError(
                this.txtAdrFacNumeroReferenceAvoir,
                "Ce champ est obligatoire pour l'envoi d'un avoir vers Chorus Pro.",
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && Toolbox.GetSelectedValueAsString(this.cboAdrFacTypeFacture) == "CREDIT" && this.txtAdrFacNumeroReferenceAvoir.Text == ""
            );

            DefineError(
                this.txtAdrFacRSocialeDestinataire,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtAdrFacRSocialeDestinataire.Text == ""
            );

            DefineError(
                this.txtAdrFacSiretDestinataire,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtAdrFacSiretDestinataire.Text == ""
            );

            // No selection and the leading blank item (Value "") both read as "", so either counts
            // as no choice made.
            DefineError(
                this.cboAdrFacTypeFacture,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && Toolbox.GetSelectedValueAsString(this.cboAdrFacTypeFacture) == ""
            );

            // Validator SIRET, company name and country code are required only for a Chorus
            // sending of an invoice, not a credit note, under co-contracting or subcontracting.
            DefineError(
                this.txtAdrFacSiretValidateur,
                txtMessageControleTypeMarche,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && isTypeMarcheConcerne && isTypeFactureFacture && this.txtAdrFacSiretValidateur.Text == ""
            );

            DefineError(
                this.txtAdrFacRSocialeValidateur,
                txtMessageControleTypeMarche,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && isTypeMarcheConcerne && isTypeFactureFacture && this.txtAdrFacRSocialeValidateur.Text == ""
            );

            DefineError(
                this.txtAdrFacCPaysValidateur,
                txtMessageControleTypeMarche,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && isTypeMarcheConcerne && isTypeFactureFacture && this.txtAdrFacCPaysValidateur.Text == ""
            );

            // The issuer's VAT number, SIRET, company name, country code and payment clause are
            // all required for any Chorus sending.
            DefineError(
                this.txtOptFacNumeroTVA,
                "Ce champ est obligatoire pour un envoi vers Chorus Pro.",
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtOptFacNumeroTVA.Text == ""
            );

            DefineError(
                this.txtOptFacSiretEmetteur,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtOptFacSiretEmetteur.Text == ""
            );

            DefineError(
                this.txtOptFacRSocialeEmetteur,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtOptFacRSocialeEmetteur.Text == ""
            );

            DefineError(
                this.txtOptFacCPaysEmetteur,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && this.txtOptFacCPaysEmetteur.Text == ""
            );

            // Like the invoice kind, an empty Value from either the blank item or no selection
            // counts as missing.
            DefineError(
                this.cboOptFacTypePaiementEmetteur,
                txtMessageControle,
                this.tbpFacture, ref tabPosition, ref success,
                isEnvoiChorus && Toolbox.GetSelectedValueAsString(this.cboOptFacTypePaiementEmetteur) == ""
            );

            return success;
        }

        /// <summary>
        /// Clearing SelectionLength removes the text highlight from the editable document-type
        /// combo. The context is then restored under the form's Name, the same key FormClosing
        /// saves under.
        /// </summary>
        private void ConcepteurAction_Load(object sender, EventArgs e)
        {
            this.cboTypeDepotDigiposte.SelectionLength = 0;
            ContexteUtilisateur ctx = new ContexteUtilisateur(this.Name);
            ctx.Restaurer(this);
        }

        /// <summary>
        /// Saves the form's context under its Name on each close, whether or not the action was
        /// accepted.
        /// </summary>
        private void ConcepteurAction_FormClosing(object sender, FormClosingEventArgs e)
        {
            ContexteUtilisateur ctx = new ContexteUtilisateur(this.Name);
            ctx.Sauver(this);
        }

        /// <summary>
        /// Index 0 (paper) hides the Digiposte recipient panel and enables the return-envelope,
        /// postage-adjustment and invoice controls. Any other index does the reverse. The
        /// validation rules follow the same split: Digiposte fields are checked only for index 1,
        /// invoice fields only for index 0.
        /// </summary>
        private void cboMedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboMedia.SelectedIndex == 0)
            {
                this.pnlDestinataireDigiposte.Visible = false;
                this.lblInsertionEnveloppeRetour.Enabled = true;
                this.cboInsertionEnveloppeRetour.Enabled = true;
                this.lblAutoriserSuppressionEnveloppeRetour.Enabled = true;
                this.cboAutoriseSuppressionEnveloppeRetour.Enabled = true;
                this.lblReferenceEnveloppeRetour.Enabled = true;
                this.txtReferenceEnveloppeRetour.Enabled = true;
                this.lblAjustementAffranchissement.Enabled = true;
                this.cboAjustementAffranchissement.Enabled = true;
                this.tabControlFacture.Enabled = true;
            }
            else
            {
                this.pnlDestinataireDigiposte.Visible = true;
                this.lblInsertionEnveloppeRetour.Enabled = false;
                this.cboInsertionEnveloppeRetour.Enabled = false;
                this.lblAutoriserSuppressionEnveloppeRetour.Enabled = false;
                this.cboAutoriseSuppressionEnveloppeRetour.Enabled = false;
                this.lblReferenceEnveloppeRetour.Enabled = false;
                this.txtReferenceEnveloppeRetour.Enabled = false;
                this.lblAjustementAffranchissement.Enabled = false;
                this.cboAjustementAffranchissement.Enabled = false;
                this.tabControlFacture.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the FTP server picker as a modal dialog and copies the chosen server name only
        /// when the user confirms with OK. The dialog is then closed and disposed, because a form
        /// shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btnParcourirServeurFTP_Click(object sender, EventArgs e)
        {
            ServeursFTP serveurFTP = new ServeursFTP(true);
            if (serveurFTP.ShowDialog() == DialogResult.OK)
            {
                this.txtNomServeurFTP.Text = serveurFTP.NomServeurFTP;
            }
            serveurFTP.Close();
            serveurFTP.Dispose();
        }

        /// <summary>
        /// Turning journaling on enables the journal group and switches the report type to
        /// "FTP_JA1". In edit mode the stored type is selected again afterwards. Turning it off
        /// disables the group and erases the base name, so the journal and uniqueness rules in
        /// CheckControl stop applying and the name is not kept.
        /// </summary>
        private void chkJournal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkJournal.Checked)
            {
                this.gpbJournal.Enabled = true;
                Toolbox.SelectValue(this.cboTypeCompteRendu, "FTP_JA1");
            }
            else
            {
                this.gpbJournal.Enabled = false;
                this.txtNomBaseJournal.Text = "";
            }
        }
    }
}
