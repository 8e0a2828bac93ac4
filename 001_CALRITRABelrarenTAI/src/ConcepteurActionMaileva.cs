/*
 * Declares the state and controls of a Windows Forms dialog, a partial Form, built around an
 * ActionMaileva and a ProcedureTraitement. Most fields are input controls (text boxes, combo
 * boxes, check boxes and a list box) spread over a main TabControl, a second TabControl and
 * several tab pages, plus helper components such as a ToolTip, an ImageList, an OpenFileDialog, a
 * ContextMenuStrip and an ErrorProvider. The only member with logic here is the Action property,
 * which exposes the action field read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALRITRA.Belraren.Partagees;
using CALRITRA.Belraren.TAI.ProceduresTraitement;

namespace CALRITRA.Belraren.TAI
{
	public partial class ConcepteurActionMaileva : Form
	{
		private ProcedureTraitement procedure;
		/// <summary>
		/// Backing field for the Action property. The property has no setter, so only code inside
		/// this class can change which action the form works on.
		/// </summary>
		private ActionMaileva action;
		private bool canHandleEvents;
		private IContainer components;
		private Panel pnlBandeau;
		private Label lblDescriptionEtape;
		private Label lblTitreAction;
		private PictureBox picLogo;
		private Label lblTrait;
		private TabControl tbc;
		/// <summary>
		/// One ToolTip component can hold a different tip text for each control it is given, so a
		/// single field is enough for the context help of the whole form.
		/// </summary>
		private ToolTip ttpAideContextuelle;
		/// <summary>
		/// An ImageList hands out images by index or key, which is how a TabControl's pages pick
		/// their icons.
		/// </summary>
		private ImageList imgOnglet;
		private Button btnValider;
		private Button btnAnnuler;
		private TextBox txtCodeClient;
		private TextBox txtMotPasseClient;
		private TextBox txtExpediteurAdresse1;
		private TextBox txtDocument;
		private Button btnParcourirDocument;
		private Button btnSupprimerFichier;
		private Button btnAjouterFichier;
		private ListBox lstDocuments;
		private ContextMenuStrip cmsVariables;
		private TabPage tbpIdentification;
		private TextBox txtNomServeurFTP;
		private Button btnParcourirServeurFTP;
		/// <summary>
		/// An OpenFileDialog reports the chosen path through FileName only after ShowDialog returns
		/// DialogResult.OK. Read FileName only in that case.
		/// </summary>
		private OpenFileDialog ofd;
		private TextBox txtDescription;
		private Label lblDescription;
		private TabPage tbpExpediteur;
		private TextBox txtExpediteurAdresse2;
		private TextBox txtExpediteurAdresse3;
		private TextBox txtExpediteurAdresse4;
		private TextBox txtExpediteurAdresse5;
		private TextBox txtExpediteurAdresse6;
		private TextBox txtExpediteurAdresse7;
		private TextBox txtExpediteurCodePays;
		private TabPage tbpDestinataire;
		private TextBox txtDestinataireCodePays;
		private TextBox txtDestinataireAdresse7;
		private TextBox txtDestinataireAdresse6;
		private TextBox txtDestinataireAdresse5;
		private TextBox txtDestinataireAdresse4;
		private TextBox txtDestinataireAdresse3;
		private TextBox txtDestinataireAdresse2;
		private TextBox txtDestinataireAdresse1;
		private TextBox txtReferenceDemande;
		private ComboBox cboTypeCompteRendu;
		private TextBox txtDestinataireComptesRendus;
		private TextBox txtDestinataireNPAI;
		private TextBox txtDestinatairePreuvesDepotLR;
		private ComboBox cboFormatEnveloppe;
		private ComboBox cboTypeEnveloppeC6;
		private ComboBox cboAffranchissement;
		private ComboBox cboImpressionLogo;
		private TextBox txtReferenceLogo;
		private ComboBox cboImpressionAdresseExpediteur;
		private ComboBox cboPagePorteAdresseC6;
		private ComboBox cboImpressionCouleur;
		private ComboBox cboImpressionRectoVerso;
		private ComboBox cboTraitementNPAI;
		private ComboBox cboImpressionReferenceDestinataire;
		private ComboBox cboArchivage;
		private ComboBox cboDureeArchivageCD;
		/// <summary>
		/// Unused and hidden: the consultation length for archives is read and written through
		/// cboDureeConsultationArchives only.
		/// </summary>
		private NumericUpDown nudDureeConsultationArchives;
		private Label lblExpediteurCodePays;
		private Label lblExpediteurAdresse7;
		private Label lblExpediteurAdresse6;
		private Label lblExpediteurAdresse5;
		private Label lblExpediteurAdresse4;
		private Label lblExpediteurAdresse3;
		private Label lblExpediteurAdresse2;
		private Label lblExpediteurAdresse1;
		private Label lblDestinatairePreuvesDepotLR;
		private Label lblDestinataireNPAI;
		private Label lblDestinataireComptesRendus;
		private Label lblTypeCompteRendu;
		private Label lblReferenceDemande;
		private Label lblNomServeurFTP;
		private Label lblMotPasseClient;
		private Label lblCodeClient;
		private Label lblDestinataireCodePays;
		private Label lblDestinataireAdresse7;
		private Label lblDestinataireAdresse6;
		private Label lblDestinataireAdresse5;
		private Label lblDestinataireAdresse4;
		private Label lblDestinataireAdresse3;
		private Label lblDestinataireAdresse2;
		private Label lblDestinataireAdresse1;
		private Label lblDureeArchivageCD;
		private Label lblDureeConsultationArchives;
		private Label lblImpressionReferenceDestinataire;
		private Label lblTraitementNPAI;
		private Label lblPagePorteAdresseC6;
		private Label lblImpressionCouleur;
		private Label lblImpressionRectoVerso;
		private Label lblImpressionAdresseExpediteur;
		private Label lblReferenceLogo;
		private Label lblImpressionLogo;
		private Label lblAffranchissement;
		private Label lblTypeEnveloppeC6;
		private Label lblFormatEnveloppe;
		private Label lblDocument;
		private TabPage tbpDocuments;
		private ComboBox cboPreuvesDepotLR;
		private Label lblPreuvesDepotLR;
		private CheckBox chkMultiPlis;
		private Label lblReduireImpression;
		private ComboBox cboReduireImpression;
		private Label lblNomBaseJournal;
		/// <summary>
		/// The send log is optional. The log base name, its browse button and the uniqueness check
		/// are in gpbJournal; chkJournal lies over the group's caption as a sibling, not a child,
		/// so that disabling the group leaves it usable.
		/// </summary>
		private CheckBox chkJournal;
		private Button btnParcourirSourceDonnees;
		private TextBox txtNomBaseJournal;
		private GroupBox gpbJournal;
		private TextBox txtReferenceDestinataire;
		private Label lblReferenceDestinataire;
		private ComboBox cboDureeConsultationArchives;
		private TabPage tbpOptions;
		private ComboBox cboGestionElectroniqueAR;
		private Label lblGestionElectroniqueAR;
		private ComboBox cboInsertionEnveloppeRetour;
		private Label lblInsertionEnveloppeRetour;
		private ComboBox cboAutoriseSuppressionEnveloppeRetour;
		private TextBox txtReferenceEnveloppeRetour;
		private Label lblReferenceEnveloppeRetour;
		private Label lblAutoriserSuppressionEnveloppeRetour;
		private Label lblRestitutionEnvoi;
		private ComboBox cboRestitutionEnvoi;
		private Label lblDateProduction;
		private TextBox txtDateProduction;
		private ComboBox cboHandlingError;
		private Label lblHandlingError;
		private Label lblNomOperation;
		private TextBox txtNomOperation;
		private CheckBox chkControleUniciteDemande;
		private GrilleConditions grilleConditions;
		private Label lblMedia;
		private ComboBox cboMedia;
		private Panel pnlDestinataireDigiposte;
		private TextBox txtIdDestinataireDigiposte;
		private Label lblIdDestinataireDigiposte;
		private Label lblPrenomDestinataireDigiposte;
		private TextBox txtPrenomDestinataireDigiposte;
		private Label lblNomDestinataireDigiposte;
		private TextBox txtNomDestinataireDigiposte;
		private Panel pnlDestinatairePapier;
		private Label lblTypeDepotDigiposte;
		private Label lblTitreDepotDigiposte;
		private TextBox txtTitreDepotDigiposte;
		private Label lblDescriptionDepotDigiposte;
		private TextBox txtDescriptionDepotDigiposte;
		private ComboBox cboDureeArchivageDigiposte;
		private Label lblDureeArchivageDigiposte;
		private Label lblAjustementAffranchissement;
		private ComboBox cboAjustementAffranchissement;
		private ComboBox cboTypeDepotDigiposte;
		private TabPage tbpFacture;
		/// <summary>
		/// A second TabControl, separate from tbc, with its own two TabPage fields. Selecting pages
		/// in one does not change the selection in the other.
		/// </summary>
		private TabControl tabControlFacture;
		private TabPage tabPageOptionFacture;
		private TabPage tabPageAdresseFacture;
		private TextBox txtOptFacEmailFrom;
		private Label labelEmailFrom;
		private TextBox txtOptFacObjetEmail;
		private Label label3;
		private TextBox txtOptFacPiedPageFacture;
		private Label label2;
		private TextBox txtOptFacEmailRetour;
		private Label label1;
		private Label label8;
		private ComboBox cboOptFacTypePaiementEmetteur;
		private TextBox txtOptFacCPaysEmetteur;
		private Label label7;
		private TextBox txtOptFacRSocialeEmetteur;
		private Label label6;
		private TextBox txtOptFacSiretEmetteur;
		private Label label5;
		private TextBox txtOptFacNumeroTVA;
		private Label label4;
		private TextBox txtAdrFacCPaysAffactureur;
		private Label label29;
		private TextBox txtAdrFacRSocialeAffactureur;
		private Label label28;
		private TextBox txtAdrFacSiretAffactureur;
		private Label label27;
		private TextBox txtAdrFacCPaysValidateur;
		private Label label26;
		private TextBox txtAdrFacRSocialeValidateur;
		private Label label25;
		private TextBox txtAdrFacSiretValidateur;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label21;
		private TextBox txtAdrFacSiretDestinataire;
		private Label label20;
		private TextBox txtAdrFacRSocialeDestinataire;
		private Label label19;
		private TextBox txtAdrFacNumeroReferenceAvoir;
		private Label label18;
		private TextBox txtAdrFacNumeroEngagementJuridique;
		private Label label17;
		private TextBox txtAdrFacCodeServiceExe;
		private Label label16;
		private TextBox txtAdrFacMontantNet;
		private Label label15;
		private TextBox txtAdrFacMontantTTC;
		private Label label14;
		private TextBox txtAdrFacMontantHT;
		private Label label13;
		private Label label12;
		private TextBox txtAdrFacNumeroFacture;
		private Label label11;
		private TextBox txtAdrFacEmailDestinataire;
		private TextBox txtAdrFacIdDestinataire;
		private Label label10;
		private ComboBox cboAdrFacModeEnvoi;
		private Label label9;
		private ComboBox cboAdrFacTypeFacture;
		private ComboBox cboAdrFacTypeMarche;
		private TextBox txtAdrFacDateFacture;
		private Label label30;
		private ComboBox cboOptFacUseAdressBook;
		/// <summary>
		/// ErrorProvider shows a blinking icon beside a control once an error message is set for
		/// that control, and the message appears as the icon's tooltip. The icon stays until the
		/// message is cleared for that same control.
		/// </summary>
		private ErrorProvider errorProvider;

		/// <summary>
		/// Action sur laquelle le concepteur travaille.
		/// </summary>
		public ActionMaileva Action
		{
			// Returns whatever the action field holds when it is read. If the field was never
			// assigned, this is null.
			get { return action; }
		}
	}
}
