using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Le moteur : le dossier de travail et ses sous-dossiers, les paramètres du serveur et les
    /// définitions (procédures, serveurs SMTP et FTP, sources de données, utilisateurs) que les
    /// trois programmes partagent.
    /// </summary>
    public static class Moteur
    {
        public const string ExtensionFichierProcedureTraitement = ".tai";
        public const string ExtensionFichierServeurSMTP = ".smtp";
        public const string ExtensionFichierServeurFTP = ".ftp";
        public const string ExtensionFichierSourceDonnees = ".sdd";
        public const string ExtensionFichierErreur = ".err";

        private static readonly DateTime jamaisInitialise = new DateTime(1900, 1, 1);
        private static string fichierParametres;

        static Moteur()
        {
            InitializedAt = jamaisInitialise;
            ProceduresTraitement = new Dictionary<string, ProcedureTraitement>(StringComparer.OrdinalIgnoreCase);
            ServeursSMTP = new Dictionary<string, ServeurSMTP>(StringComparer.OrdinalIgnoreCase);
            ServeursFTP = new Dictionary<string, ServeurFTP>(StringComparer.OrdinalIgnoreCase);
            SourcesDonnees = new Dictionary<string, SourceDonnees>(StringComparer.OrdinalIgnoreCase);
            AuthorizedUsers = new Users();
            Constantes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            appliquer(new Parametres());
        }

        #region Paramètres du serveur

        /// <summary>
        /// Le fichier des paramètres du serveur : la variable d'environnement
        /// VALVAVIK_TAI_PARAMETRES, sinon Parametres.xml dans le dossier ValvavikTAI des données
        /// communes de la machine.
        /// </summary>
        public static string FichierParametres
        {
            get
            {
                if (fichierParametres == null)
                {
                    fichierParametres = Environment.GetEnvironmentVariable("VALVAVIK_TAI_PARAMETRES");
                    if (String.IsNullOrEmpty(fichierParametres))
                    {
                        fichierParametres = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ValvavikTAI"), "Parametres.xml");
                    }
                }
                return fichierParametres;
            }
            set { fichierParametres = value; }
        }

        /// <summary>Le dossier de travail, racine des sous-dossiers du moteur.</summary>
        public static string Dossier { get; set; }
        public static string NomMachineServeur { get; set; }
        /// <summary>Le nombre de travaux traités gardés dans le dossier temporaire.</summary>
        public static int TailleDossierTemporaire { get; set; }
        public static string NomServeurSMTPAlertes { get; set; }
        public static string ExpediteurAlertes { get; set; }
        public static string DestinatairesAlertes { get; set; }
        public static string SecurityContextAccount { get; set; }
        public static string SecurityContextPassword { get; set; }
        public static ActualPrintingMode ActualPrinting { get; set; }

        public static string DossierProcedures { get { return Path.Combine(Dossier, "Procedures"); } }
        public static string DossierReception { get { return Path.Combine(Dossier, "Reception"); } }
        public static string DossierTemporaire { get { return Path.Combine(Dossier, "Temporaire"); } }
        public static string DossierErreurs { get { return Path.Combine(Dossier, "Erreurs"); } }
        public static string DossierModeles { get { return Path.Combine(Dossier, "Modeles"); } }

        /// <summary>Les sous-dossiers du dossier de travail, créés à l'installation.</summary>
        public static string[] SousDossiers
        {
            get { return new string[] { DossierProcedures, DossierReception, DossierTemporaire, DossierErreurs, DossierModeles }; }
        }

        private static void appliquer(Parametres parametres)
        {
            Dossier = String.IsNullOrEmpty(parametres.Dossier) ? Path.GetDirectoryName(FichierParametres) : parametres.Dossier;
            NomMachineServeur = String.IsNullOrEmpty(parametres.NomMachineServeur) ? "." : parametres.NomMachineServeur;
            TailleDossierTemporaire = parametres.TailleDossierTemporaire;
            NomServeurSMTPAlertes = parametres.NomServeurSMTPAlertes ?? "";
            ExpediteurAlertes = parametres.ExpediteurAlertes ?? "";
            DestinatairesAlertes = parametres.DestinatairesAlertes ?? "";
            SecurityContextAccount = parametres.SecurityContextAccount ?? "";
            SecurityContextPassword = parametres.SecurityContextPassword ?? "";
            ActualPrinting = parametres.ActualPrinting;
        }

        /// <summary>Lit les paramètres du serveur ; sans fichier, les valeurs par défaut.</summary>
        public static void ChargerParametres()
        {
            appliquer(File.Exists(FichierParametres) ? Definition.Charger<Parametres>(FichierParametres) : new Parametres());
        }

        /// <summary>Écrit les paramètres du serveur dans leur fichier.</summary>
        public static void SauverParametres()
        {
            Parametres parametres = new Parametres
            {
                Dossier = Dossier,
                NomMachineServeur = NomMachineServeur,
                TailleDossierTemporaire = TailleDossierTemporaire,
                NomServeurSMTPAlertes = NomServeurSMTPAlertes,
                ExpediteurAlertes = ExpediteurAlertes,
                DestinatairesAlertes = DestinatairesAlertes,
                SecurityContextAccount = SecurityContextAccount,
                SecurityContextPassword = SecurityContextPassword,
                ActualPrinting = ActualPrinting
            };
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FichierParametres)));
            Definition.Sauver(parametres, FichierParametres);
        }

        #endregion

        #region Définitions

        /// <summary>La date du dernier chargement complet ; 01/01/1900 avant le premier.</summary>
        public static DateTime InitializedAt { get; private set; }

        public static Dictionary<string, ProcedureTraitement> ProceduresTraitement { get; private set; }
        public static Dictionary<string, ServeurSMTP> ServeursSMTP { get; private set; }
        public static Dictionary<string, ServeurFTP> ServeursFTP { get; private set; }
        public static Dictionary<string, SourceDonnees> SourcesDonnees { get; private set; }

        /// <summary>
        /// Charge toute la configuration : paramètres, procédures, serveurs SMTP et FTP, sources
        /// de données et utilisateurs autorisés. Les procédures sont de nouvelles instances.
        /// </summary>
        public static void Initialiser()
        {
            ChargerParametres();
            ChargerProceduresTraitement();
            ChargerServeurs();
            ChargerConstantes();
            LoadAuthorizedUsers();
            InitializedAt = DateTime.Now;
        }

        /// <summary>Charge les serveurs SMTP et FTP et les sources de données du dossier des procédures.</summary>
        public static void ChargerServeurs()
        {
            ServeursSMTP = Definition.ChargerDossier<ServeurSMTP>(DossierProcedures, ExtensionFichierServeurSMTP, (s, nom) => s.Nom = nom);
            ServeursFTP = Definition.ChargerDossier<ServeurFTP>(DossierProcedures, ExtensionFichierServeurFTP, (s, nom) => s.Nom = nom);
            SourcesDonnees = Definition.ChargerDossier<SourceDonnees>(DossierProcedures, ExtensionFichierSourceDonnees, (s, nom) => s.Nom = nom);
        }

        /// <summary>Recharge les procédures de traitement depuis leurs fichiers de définition.</summary>
        public static void ChargerProceduresTraitement()
        {
            ProceduresTraitement = Definition.ChargerDossier<ProcedureTraitement>(DossierProcedures, ExtensionFichierProcedureTraitement, (p, nom) => p.Nom = nom);
        }

        /// <summary>Les constantes partagées par les procédures, utilisables comme des variables.</summary>
        public static Dictionary<string, string> Constantes { get; private set; }

        private static string fichierConstantes
        {
            get { return Path.Combine(Dossier, "Constantes.xml"); }
        }

        public static void ChargerConstantes()
        {
            Dictionary<string, string> constantes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(fichierConstantes))
            {
                foreach (Constante constante in Definition.Charger<List<Constante>>(fichierConstantes))
                {
                    constantes[constante.Nom] = constante.Valeur;
                }
            }
            Constantes = constantes;
        }

        public static void SauverConstantes()
        {
            List<Constante> constantes = new List<Constante>();
            foreach (KeyValuePair<string, string> constante in Constantes)
            {
                constantes.Add(new Constante { Nom = constante.Key, Valeur = constante.Value });
            }
            Definition.Sauver(constantes, fichierConstantes);
        }

        #endregion

        #region Traitement

        /// <summary>
        /// Exécute les procédures actives (seulement les procédures cibles d'un travail soumis à
        /// nouveau) sur le travail nomBase du dossier, puis le déplace toujours : dans le dossier
        /// temporaire s'il a réussi, sinon dans le dossier des erreurs avec son enregistrement.
        /// </summary>
        public static void TraiterTravailImpression(string dossier, string nomBase)
        {
            ErreurTravailImpression erreur = null;
            TravailImpression travail = null;
            try
            {
                travail = new TravailImpression(dossier, nomBase);
                foreach (ProcedureTraitement procedure in new List<ProcedureTraitement>(ProceduresTraitement.Values))
                {
                    if (procedure.Active && (travail.ProceduresCibles.Count == 0 || travail.ProceduresCibles.Contains(procedure.Nom)))
                    {
                        procedure.Executer(travail);
                        try
                        {
                            EnvoyerAlerte(procedure, travail, procedure.DerniersDocuments);
                        }
                        catch (Exception exception) when (!(exception is OutOfMemoryException))
                        {
                            // The alert's failure is reported, and the job goes on.
                            procedure.SignalerErreur(travail, exception);
                        }
                        if (procedure.DerniereErreur != null && erreur == null)
                        {
                            erreur = procedure.DerniereErreur;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                erreur = new ErreurTravailImpression { MessageErreur = exception.Message, DetailErreur = exception.ToString() };
            }
            finally
            {
                if (travail != null)
                {
                    travail.Dispose();
                }
            }

            if (erreur == null)
            {
                TravailImpression.DeplacerFichiers(dossier, nomBase, DossierTemporaire);
            }
            else
            {
                Definition.Sauver(erreur, Path.Combine(dossier, nomBase + ExtensionFichierErreur));
                TravailImpression.DeplacerFichiers(dossier, nomBase, DossierErreurs);
            }
        }

        /// <summary>
        /// Envoie l'alerte de fin d'exécution d'une procédure qui n'a traité aucun document, par
        /// le serveur SMTP des alertes, de l'expéditeur aux destinataires (séparés par des
        /// points-virgules) des paramètres. Vrai si un message est parti.
        /// </summary>
        public static bool EnvoyerAlerte(ProcedureTraitement procedure, TravailImpression travail, int documents)
        {
            if (documents > 0 || NomServeurSMTPAlertes == "" || ExpediteurAlertes == "" || DestinatairesAlertes == "")
            {
                return false;
            }
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(ExpediteurAlertes);
                foreach (string destinataire in DestinatairesAlertes.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    message.To.Add(destinataire.Trim());
                }
                message.Subject = "Valvavik TAI : alerte de la procédure " + procedure.Nom;
                message.Body = "La procédure de traitement " + procedure.Nom + " n'a traité aucun document du travail d'impression "
                    + travail.Nom + " du " + travail.DateHeure.ToString("dd/MM/yyyy HH:mm:ss") + " (utilisateur : " + travail.Utilisateur + ")."
                    + (procedure.DerniereErreur == null ? "" : Environment.NewLine + "Erreur : " + procedure.DerniereErreur.MessageErreur);
                using (SmtpClient client = ServeursSMTP[NomServeurSMTPAlertes].CreateSmtpClient())
                {
                    client.Send(message);
                }
            }
            return true;
        }

        #endregion

        #region Utilisateurs autorisés et licence

        public static Users AuthorizedUsers { get; private set; }

        private static string fichierUtilisateurs
        {
            get { return Path.Combine(Dossier, "Utilisateurs.xml"); }
        }

        /// <summary>
        /// Le nombre de postes de la licence. Ce produit est livré sans licence : il vaut 0, et
        /// VerifyUsageRights refuse donc tout utilisateur. Aucun paramètre, fichier ou argument
        /// ne l'augmente.
        /// </summary>
        public static int MaximumAuthorizedUsers
        {
            get { return 0; }
        }

        public static void LoadAuthorizedUsers()
        {
            Users utilisateurs = new Users();
            if (File.Exists(fichierUtilisateurs))
            {
                foreach (User utilisateur in Definition.Charger<List<User>>(fichierUtilisateurs))
                {
                    utilisateurs.Add(utilisateur);
                }
            }
            AuthorizedUsers = utilisateurs;
        }

        public static void SaveAuthroizedUsers()
        {
            Definition.Sauver(new List<User>(AuthorizedUsers.Values), fichierUtilisateurs);
        }

        #endregion
    }
}
