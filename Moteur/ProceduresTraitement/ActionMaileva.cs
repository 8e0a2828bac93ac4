namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Envoie les documents par Maileva (nature 6) : courrier papier ou dépôt dans le coffre-fort
    /// Digiposte. La demande (les documents et le descripteur de ses options, de l'expéditeur et
    /// du destinataire) est déposée sur le serveur FTP de Maileva, et chaque envoi est inscrit au
    /// journal des envois de la source de données NomBaseJournal. Tous les textes acceptent les
    /// variables ({Nom}, {Nom^format}).
    /// </summary>
    public partial class ActionMaileva : Action
    {
        /// <summary>
        /// Le support, un par élément de la liste du concepteur : 0 papier, 1 Digiposte. API et
        /// FTP sont les noms qu'une autre version du concepteur donne à ces deux mêmes valeurs.
        /// </summary>
        public enum MediaType
        {
            Papier = 0,
            Digiposte = 1,
            API = Papier,
            FTP = Digiposte
        }

        public override NatureAction Nature { get { return NatureAction.Maileva; } }

        #region Identification

        /// <summary>Le serveur FTP de Maileva, l'un de Moteur.ServeursFTP.</summary>
        public string NomServeurFTP { get; set; } = "";
        public string CodeClient { get; set; } = "";
        public string MotPasseClient { get; set; } = "";
        public string NomOperation { get; set; } = "";
        public MediaType Media { get; set; }
        /// <summary>La référence de la demande, contrôlée par ControlerUniciteDemande.</summary>
        public string ReferenceDemande { get; set; } = "";

        #endregion

        #region Comptes rendus et preuves de dépôt

        /// <summary>MSG_J… : compte rendu envoyé par e-mail à DestinataireComptesRendus ; FTP_JA1 : laissé sur le serveur FTP.</summary>
        public string TypeCompteRendu { get; set; } = "";
        public string DestinataireComptesRendus { get; set; } = "";
        public string DestinataireNPAI { get; set; } = "";
        public string PreuvesDepotLR { get; set; } = "";
        public string DestinatairePreuvesDepotLR { get; set; } = "";

        #endregion

        #region Journal des envois

        /// <summary>La source de données du journal des envois ; vide : pas de journal.</summary>
        public string NomBaseJournal { get; set; } = "";
        /// <summary>Refuser une demande dont la référence est déjà au journal.</summary>
        public bool ControlerUniciteDemande { get; set; }

        #endregion

        #region Expéditeur et destinataire

        public string ExpediteurAdresse1 { get; set; } = "";
        public string ExpediteurAdresse2 { get; set; } = "";
        public string ExpediteurAdresse3 { get; set; } = "";
        public string ExpediteurAdresse4 { get; set; } = "";
        public string ExpediteurAdresse5 { get; set; } = "";
        public string ExpediteurAdresse6 { get; set; } = "";
        public string ExpediteurAdresse7 { get; set; } = "";
        public string ExpediteurCodePays { get; set; } = "";
        public string ReferenceDestinataire { get; set; } = "";
        public string DestinataireAdresse1 { get; set; } = "";
        public string DestinataireAdresse2 { get; set; } = "";
        public string DestinataireAdresse3 { get; set; } = "";
        public string DestinataireAdresse4 { get; set; } = "";
        public string DestinataireAdresse5 { get; set; } = "";
        public string DestinataireAdresse6 { get; set; } = "";
        public string DestinataireAdresse7 { get; set; } = "";
        public string DestinataireCodePays { get; set; } = "";

        #endregion

        #region Digiposte

        public string IdDestinataireDigiposte { get; set; } = "";
        public string PrenomDestinataireDigiposte { get; set; } = "";
        public string NomDestinataireDigiposte { get; set; } = "";
        /// <summary>Le code du type de document déposé (ou une variable).</summary>
        public string TypeDepotDigiposte { get; set; } = "";
        public string TitreDepotDigiposte { get; set; } = "";
        public string DescriptionDepotDigiposte { get; set; } = "";
        /// <summary>La durée d'archivage dans le coffre-fort, en mois.</summary>
        public int DureeArchivageDigiposte { get; set; } = 12;

        #endregion

        #region Options d'impression, d'enveloppe et d'archivage (codes OUI / NON...)

        public string FormatEnveloppe { get; set; } = "";
        public bool MultiPlis { get; set; }
        public string ReferenceLogo { get; set; } = "";
        public string TypeEnveloppeC6 { get; set; } = "";
        public string Affranchissement { get; set; } = "";
        public string ImpressionLogo { get; set; } = "";
        public string ImpressionAdresseExpediteur { get; set; } = "";
        public string ImpressionRectoVerso { get; set; } = "";
        public string ImpressionCouleur { get; set; } = "";
        public string PagePorteAdresseC6 { get; set; } = "";
        public string TraitementNPAI { get; set; } = "";
        public string ImpressionReferenceDestinataire { get; set; } = "";
        public string GestionElectroniqueAR { get; set; } = "";
        public string InsertionEnveloppeRetour { get; set; } = "";
        public string AutoriserSupressionEnveloppeRetour { get; set; } = "";
        public string ReferenceEnveloppeRetour { get; set; } = "";
        public string AjustementAffranchissement { get; set; } = "";
        public string ReduireImpression { get; set; } = "";
        public string Archivage { get; set; } = "";
        public short DureeConsultationArchives { get; set; }
        public short DureeArchivageCD { get; set; }
        public string RestitutionEnvoi { get; set; } = "";
        public string DateProduction { get; set; } = "";

        #endregion

        #region Facture (papier, e-mail ou Chorus Pro)

        public string AdresseFactureIdentifiant { get; set; } = "";
        public string AdresseFactureEmail { get; set; } = "";
        public string AdresseFactureNumeroFacture { get; set; } = "";
        /// <summary>PAPER, EMAIL ou CHORUS ; vide : pas de facture.</summary>
        public string AdresseFactureModeEnvoi { get; set; } = "";
        public string AdresseFactureMontantHorsTaxe { get; set; } = "";
        public string AdresseFactureMontantTotal { get; set; } = "";
        public string AdresseFactureMontantNetAPayer { get; set; } = "";
        public string AdresseFactureCodeServiceExecutant { get; set; } = "";
        public string AdresseFactureNumeroEngagementJuridique { get; set; } = "";
        public string AdresseFactureNumeroFactureReference { get; set; } = "";
        public string AdresseFactureRaisonSocialeDestinataire { get; set; } = "";
        public string AdresseFactureSiretDestinataire { get; set; } = "";
        public string AdresseFactureDateFacture { get; set; } = "";
        public string AdresseFactureTypeFacture { get; set; } = "";
        public string AdresseFactureTypeMarche { get; set; } = "";
        public string AdresseFactureSiretValidateur { get; set; } = "";
        public string AdresseFactureRaisonSocialeValidateur { get; set; } = "";
        public string AdresseFactureCodePaysValidateur { get; set; } = "";
        public string AdresseFactureSiretAffactureur { get; set; } = "";
        public string AdresseFactureRaisonSocialeAffactureur { get; set; } = "";
        public string AdresseFactureCodePaysAffactureur { get; set; } = "";
        public string OptionFactureIntituleEmailEmetteur { get; set; } = "";
        public string OptionFactureEmailRetour { get; set; } = "";
        public string OptionFacturePiedPageFactures { get; set; } = "";
        public string OptionFactureObjetEmail { get; set; } = "";
        public string OptionFactureNumeroTVA { get; set; } = "";
        public string OptionFactureSiretEmetteur { get; set; } = "";
        public string OptionFactureRaisonSocialeEmetteur { get; set; } = "";
        public string OptionFactureCodePaysEmetteur { get; set; } = "";
        public string OptionFactureTypePaiementEmetteur { get; set; } = "";

        #endregion

        /// <summary>Les chemins des documents à envoyer, un par ligne (séparés par CRLF), avec variables.</summary>
        public string Documents { get; set; } = "";
    }
}
