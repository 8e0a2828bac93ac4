using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Un client FTP minimal sur une connexion de contrôle TCP : FTP simple ou FTPS explicite
    /// (AUTH TLS), mode passif ou actif, transferts binaires (TYPE I), proxy FTP optionnel,
    /// nouvelles tentatives et journal des échanges.
    /// </summary>
    /// <remarks>
    /// <para>Usage : <c>Open()</c>, puis les commandes (<c>Transferer</c>, <c>Telecharger</c>,
    /// <c>SupprimerFichier</c>, <c>Renommer</c>, <c>CreerDossier</c>, <c>SupprimerDossier</c>), puis
    /// <c>Close()</c>. Une commande appelée sans connexion ouverte (ou après une connexion perdue)
    /// ouvre d'abord la connexion.</para>
    /// <para>Tentatives : <c>Open</c> et chaque commande sont tentés jusqu'à <c>tentatives</c> fois,
    /// avec une pause d'une seconde, tant que l'échec est transitoire (erreur réseau, délai dépassé,
    /// réponse 4xx). Une réponse 5xx (mot de passe refusé, fichier absent...) n'est pas retentée.</para>
    /// <para>Proxy : quand <c>serveurProxy</c> n'est pas vide, la connexion de contrôle va au proxy
    /// (<c>serveurProxy:portProxy</c>), selon la convention courante « USER utilisateur@serveur » :
    /// si <c>utilisateurProxy</c> n'est pas vide, le client s'identifie d'abord auprès du proxy
    /// (<c>USER utilisateurProxy</c> / <c>PASS motPasseProxy</c>), puis envoie
    /// <c>USER utilisateur@serveur</c> (<c>utilisateur@serveur:port</c> si le port n'est pas 21) et
    /// <c>PASS motPasse</c>. Avec TLS, AUTH TLS est alors négocié avec le proxy.</para>
    /// <para>Les noms de fichiers passent en UTF-8 sur la connexion de contrôle.</para>
    /// </remarks>
    public class FTPClient : IDisposable
    {
        private const int TailleTampon = 81920;
        private const int PauseEntreTentatives = 1000;

        private static readonly Encoding encodage = new UTF8Encoding(false);
        private static readonly object verrouJournal = new object();
        private static int derniereSession;

        private readonly string serveur;
        private readonly int port;
        private readonly bool tlsExplicite;
        private readonly string utilisateur;
        private readonly string motPasse;
        private readonly bool modePassif;
        private readonly int delai;
        private readonly int tentatives;
        private readonly string cheminJournal;
        private readonly string serveurProxy;
        private readonly int portProxy;
        private readonly string utilisateurProxy;
        private readonly string motPasseProxy;
        private readonly int session;

        private TcpClient controle;
        private Stream fluxControle;
        private StreamReader lecteur;
        private StreamWriter ecrivain;
        private string hoteControle;

        /// <summary>Une réponse du serveur : son code à trois chiffres et son texte complet.</summary>
        private sealed class Reponse
        {
            public string Commande;
            public int Code;
            public string Texte;
        }

        /// <summary>Prépare un client FTP ; aucune connexion n'est ouverte avant <see cref="Open"/>.</summary>
        /// <param name="serveur">Adresse du serveur FTP (adresse IP ou nom de machine).</param>
        /// <param name="port">Port du serveur FTP (21 en général).</param>
        /// <param name="tlsExplicite">FTPS explicite : AUTH TLS, puis PBSZ 0 et PROT P (données chiffrées).</param>
        /// <param name="utilisateur">Compte utilisateur ; vide : « anonymous ».</param>
        /// <param name="motPasse">Mot de passe du compte utilisateur.</param>
        /// <param name="modePassif">Mode passif (PASV, ou EPSV en IPv6) ; sinon mode actif (PORT ou EPRT).</param>
        /// <param name="timeOutSecondes">Délai d'attente des sockets en secondes ; -1 (ou 0) : sans limite.</param>
        /// <param name="tentatives">Nombre de tentatives d'une opération en cas d'échec transitoire (au moins 1).</param>
        /// <param name="cheminJournal">Fichier journal où ajouter les échanges ; vide : pas de journal.</param>
        /// <param name="serveurProxy">Adresse du proxy FTP ; vide : connexion directe.</param>
        /// <param name="portProxy">Port du proxy FTP.</param>
        /// <param name="utilisateurProxy">Compte d'authentification auprès du proxy ; vide : aucun.</param>
        /// <param name="motPasseProxy">Mot de passe du compte du proxy.</param>
        public FTPClient(string serveur, int port, bool tlsExplicite, string utilisateur, string motPasse, bool modePassif, int timeOutSecondes, short tentatives, string cheminJournal, string serveurProxy, int portProxy, string utilisateurProxy, string motPasseProxy)
        {
            this.serveur = (serveur ?? "").Trim();
            this.port = port;
            this.tlsExplicite = tlsExplicite;
            this.utilisateur = string.IsNullOrEmpty(utilisateur) ? "anonymous" : utilisateur;
            this.motPasse = motPasse ?? "";
            this.modePassif = modePassif;
            this.delai = timeOutSecondes > 0 ? timeOutSecondes * 1000 : Timeout.Infinite;
            this.tentatives = Math.Max(1, (int)tentatives);
            this.cheminJournal = cheminJournal ?? "";
            this.serveurProxy = (serveurProxy ?? "").Trim();
            this.portProxy = portProxy;
            this.utilisateurProxy = utilisateurProxy ?? "";
            this.motPasseProxy = motPasseProxy ?? "";
            this.session = Interlocked.Increment(ref derniereSession);
        }

        /// <summary>Vrai quand la connexion de contrôle est ouverte et identifiée.</summary>
        public bool EstOuvert
        {
            get { return controle != null; }
        }

        #region Commandes publiques

        /// <summary>
        /// Ouvre la connexion et s'identifie (en <c>tentatives</c> essais au plus). Lève une exception
        /// (<see cref="ExceptionFTP"/> pour une réponse refusée, sinon erreur réseau ou TLS) en cas
        /// d'échec. Sans effet si la connexion est déjà ouverte.
        /// </summary>
        public void Open()
        {
            executer("Open", null);
        }

        /// <summary>Envoie QUIT et ferme la connexion. Sans effet si elle n'est pas ouverte ; ne lève pas d'exception.</summary>
        public void Close()
        {
            if (controle == null)
            {
                return;
            }
            try
            {
                envoyer("QUIT");
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                journaliser("! QUIT : " + ex.Message);
            }
            abandonnerConnexion();
            journaliser("Déconnexion.");
        }

        /// <summary>Ferme la connexion (voir <see cref="Close"/>).</summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>Transfère (STOR) le fichier local vers le fichier distant, remplacé s'il existe.</summary>
        /// <param name="local">Chemin du fichier local à envoyer.</param>
        /// <param name="distant">Chemin du fichier distant à créer.</param>
        public void Transferer(string local, string distant)
        {
            verifierChemin(distant, nameof(distant));
            // Le fichier local est ouvert avant toute tentative : une erreur locale n'est pas retentée.
            using (FileStream source = new FileStream(local, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                executer("STOR " + distant, () =>
                {
                    source.Position = 0;
                    transfert("STOR " + distant, flux => source.CopyTo(flux, TailleTampon));
                });
            }
        }

        /// <summary>
        /// Télécharge (RETR) le fichier distant vers le fichier local. Le fichier est d'abord reçu dans
        /// un fichier temporaire du même dossier (« &lt;nom&gt;.telechargement »), qui ne remplace le
        /// fichier local qu'une fois le transfert réussi.
        /// </summary>
        /// <param name="distant">Chemin du fichier distant.</param>
        /// <param name="local">Chemin du fichier local à créer.</param>
        /// <param name="remplacer">Si le fichier local existe déjà, doit-il être remplacé ; sinon une IOException est levée.</param>
        public void Telecharger(string distant, string local, bool remplacer)
        {
            verifierChemin(distant, nameof(distant));
            local = Path.GetFullPath(local);
            if (!remplacer && File.Exists(local))
            {
                throw new IOException("Le fichier local « " + local + " » existe déjà.");
            }
            string temporaire = local + ".telechargement";
            bool reussi = false;
            try
            {
                using (FileStream cible = new FileStream(temporaire, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    executer("RETR " + distant, () =>
                    {
                        cible.SetLength(0);
                        transfert("RETR " + distant, flux => flux.CopyTo(cible, TailleTampon));
                    });
                }
                if (remplacer && File.Exists(local))
                {
                    File.Delete(local);
                }
                File.Move(temporaire, local);
                reussi = true;
            }
            finally
            {
                if (!reussi)
                {
                    try
                    {
                        File.Delete(temporaire);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                    }
                }
            }
        }

        /// <summary>Supprime (DELE) le fichier distant.</summary>
        public void SupprimerFichier(string distant)
        {
            verifierChemin(distant, nameof(distant));
            executer("DELE " + distant, () => commande("DELE " + distant));
        }

        /// <summary>
        /// Renomme (RNFR puis RNTO) le fichier distant. Si <paramref name="nouveauNom"/> ne contient pas
        /// de « / », il est pris dans le dossier du fichier distant ; sinon c'est un chemin complet.
        /// </summary>
        public void Renommer(string distant, string nouveauNom)
        {
            verifierChemin(distant, nameof(distant));
            verifierChemin(nouveauNom, nameof(nouveauNom));
            string cible = nouveauNom;
            int separateur = distant.LastIndexOf('/');
            if (nouveauNom.IndexOf('/') < 0 && separateur >= 0)
            {
                cible = distant.Substring(0, separateur + 1) + nouveauNom;
            }
            executer("RNFR " + distant, () =>
            {
                exiger(envoyer("RNFR " + distant), 350);
                commande("RNTO " + cible);
            });
        }

        /// <summary>Crée (MKD) le dossier distant ; son dossier parent doit exister.</summary>
        public void CreerDossier(string distant)
        {
            verifierChemin(distant, nameof(distant));
            executer("MKD " + distant, () => commande("MKD " + distant));
        }

        /// <summary>Supprime (RMD) le dossier distant, qui doit être vide.</summary>
        public void SupprimerDossier(string distant)
        {
            verifierChemin(distant, nameof(distant));
            executer("RMD " + distant, () => commande("RMD " + distant));
        }

        #endregion

        #region Connexion et tentatives

        /// <summary>
        /// Ouvre la connexion si besoin puis exécute l'action, en <c>tentatives</c> essais au plus tant que
        /// l'échec est transitoire. Après une erreur autre qu'une réponse du serveur, l'état de la connexion
        /// est inconnu : elle est abandonnée, et rouverte par l'essai suivant.
        /// </summary>
        private void executer(string operation, Action action)
        {
            for (int tentative = 1; ; tentative++)
            {
                try
                {
                    if (controle == null)
                    {
                        ouvrirConnexion();
                    }
                    action?.Invoke();
                    return;
                }
                catch (Exception ex) when (!(ex is OutOfMemoryException))
                {
                    journaliser("! " + operation + " (tentative " + tentative + "/" + tentatives + ") : " + ex.Message);
                    if (!(ex is ExceptionFTP))
                    {
                        abandonnerConnexion();
                    }
                    if (tentative >= tentatives || !estTransitoire(ex))
                    {
                        throw;
                    }
                    Thread.Sleep(PauseEntreTentatives);
                }
            }
        }

        private static bool estTransitoire(Exception ex)
        {
            ExceptionFTP erreurFTP = ex as ExceptionFTP;
            if (erreurFTP != null)
            {
                return erreurFTP.Code < 500;
            }
            return ex is IOException || ex is SocketException || ex is TimeoutException;
        }

        private void ouvrirConnexion()
        {
            bool parProxy = serveurProxy != "";
            hoteControle = parProxy ? serveurProxy : serveur;
            int portControle = parProxy ? portProxy : port;
            journaliser("Connexion à " + hoteControle + ":" + portControle + (parProxy ? " (proxy)" : "") + (tlsExplicite ? ", TLS explicite" : "") + (modePassif ? ", mode passif" : ", mode actif"));
            try
            {
                controle = connecter(hoteControle, portControle);
                fluxControle = controle.GetStream();
                creerLecteurEcrivain();
                Reponse accueil = lireReponse("(connexion)");
                while (accueil.Code == 120)
                {
                    accueil = lireReponse("(connexion)");
                }
                exiger(accueil, 220);
                if (tlsExplicite)
                {
                    exiger(envoyer("AUTH TLS"), 234);
                    fluxControle = securiser(fluxControle);
                    creerLecteurEcrivain();
                }
                if (parProxy && utilisateurProxy != "")
                {
                    identifier(utilisateurProxy, motPasseProxy);
                }
                identifier(parProxy ? utilisateur + "@" + serveur + (port != 21 ? ":" + port.ToString(CultureInfo.InvariantCulture) : "") : utilisateur, motPasse);
                if (tlsExplicite)
                {
                    commande("PBSZ 0");
                    commande("PROT P");
                }
                commande("TYPE I");
            }
            catch
            {
                abandonnerConnexion();
                throw;
            }
        }

        private void identifier(string compte, string secret)
        {
            Reponse reponse = envoyer("USER " + compte);
            if (reponse.Code == 331)
            {
                reponse = envoyer("PASS " + secret, "PASS ****");
            }
            exiger(reponse, 230, 202);
        }

        /// <summary>Ferme les flux et la socket de contrôle sans rien envoyer ; ne lève pas d'exception.</summary>
        private void abandonnerConnexion()
        {
            try
            {
                fluxControle?.Close();
                controle?.Close();
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
            }
            fluxControle = null;
            controle = null;
            lecteur = null;
            ecrivain = null;
        }

        /// <summary>Connexion TCP à la première adresse de l'hôte qui répond, dans le délai d'attente.</summary>
        private TcpClient connecter(string hote, int portHote)
        {
            Exception derniereErreur = null;
            foreach (IPAddress adresse in Dns.GetHostAddresses(hote))
            {
                try
                {
                    return connecter(new IPEndPoint(adresse, portHote));
                }
                catch (Exception ex) when (ex is SocketException || ex is TimeoutException)
                {
                    derniereErreur = ex;
                }
            }
            throw derniereErreur ?? new SocketException((int)SocketError.HostNotFound);
        }

        private TcpClient connecter(IPEndPoint point)
        {
            TcpClient client = new TcpClient(point.AddressFamily);
            try
            {
                IAsyncResult attente = client.BeginConnect(point.Address, point.Port, null, null);
                if (!attente.AsyncWaitHandle.WaitOne(delai))
                {
                    throw new TimeoutException("Délai dépassé pour la connexion à " + point + ".");
                }
                client.EndConnect(attente);
                regler(client);
                return client;
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        private void regler(TcpClient client)
        {
            int delaiSocket = delai == Timeout.Infinite ? 0 : delai;
            client.ReceiveTimeout = delaiSocket;
            client.SendTimeout = delaiSocket;
        }

        /// <summary>
        /// Négocie TLS sur le flux. Aucun certificat n'est vérifié : tout certificat est accepté (auto-signé,
        /// expiré, autre nom) ; le chiffrement protège des écoutes, pas d'un serveur usurpé.
        /// </summary>
        private Stream securiser(Stream flux)
        {
            SslStream ssl = new SslStream(flux, false, (expediteur, certificat, chaine, erreurs) => true);
            ssl.AuthenticateAsClient(hoteControle, null, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
            return ssl;
        }

        #endregion

        #region Connexion de contrôle

        private void creerLecteurEcrivain()
        {
            lecteur = new StreamReader(fluxControle, encodage, false);
            ecrivain = new StreamWriter(fluxControle, encodage);
        }

        /// <summary>Envoie une commande et lit la réponse ; <paramref name="commandeJournal"/> masque un mot de passe.</summary>
        private Reponse envoyer(string texte, string commandeJournal = null)
        {
            commandeJournal = commandeJournal ?? texte;
            journaliser("> " + commandeJournal);
            ecrivain.Write(texte + "\r\n");
            ecrivain.Flush();
            return lireReponse(commandeJournal);
        }

        /// <summary>Envoie une commande qui doit réussir (réponse 2xx).</summary>
        private Reponse commande(string texte)
        {
            Reponse reponse = envoyer(texte);
            if (reponse.Code / 100 != 2)
            {
                throw new ExceptionFTP(reponse.Commande, reponse.Code, reponse.Texte);
            }
            return reponse;
        }

        /// <summary>Lève une <see cref="ExceptionFTP"/> si le code de la réponse n'est pas l'un des codes attendus.</summary>
        private static Reponse exiger(Reponse reponse, params int[] codes)
        {
            if (Array.IndexOf(codes, reponse.Code) < 0)
            {
                throw new ExceptionFTP(reponse.Commande, reponse.Code, reponse.Texte);
            }
            return reponse;
        }

        /// <summary>Lit une réponse, sur une ligne (« 226 texte ») ou plusieurs (« 211-... » jusqu'à « 211 ... »).</summary>
        private Reponse lireReponse(string commande)
        {
            string ligne = lireLigne();
            int code;
            if (ligne.Length < 3 || !int.TryParse(ligne.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out code))
            {
                throw new IOException("Réponse FTP invalide : " + ligne);
            }
            StringBuilder texte = new StringBuilder(ligne);
            if (ligne.Length > 3 && ligne[3] == '-')
            {
                string fin = ligne.Substring(0, 3);
                do
                {
                    ligne = lireLigne();
                    texte.Append(Environment.NewLine).Append(ligne);
                }
                while (!(ligne.StartsWith(fin, StringComparison.Ordinal) && (ligne.Length == 3 || ligne[3] == ' ')));
            }
            return new Reponse { Commande = commande, Code = code, Texte = texte.ToString() };
        }

        private string lireLigne()
        {
            string ligne;
            try
            {
                ligne = lecteur.ReadLine();
            }
            catch (IOException ex) when (ex.InnerException is SocketException erreur && (erreur.SocketErrorCode == SocketError.TimedOut || erreur.SocketErrorCode == SocketError.WouldBlock))
            {
                throw new TimeoutException("Délai dépassé en attente de la réponse du serveur FTP.", ex);
            }
            if (ligne == null)
            {
                throw new IOException("La connexion de contrôle a été fermée par le serveur.");
            }
            journaliser("< " + ligne);
            return ligne;
        }

        private static void verifierChemin(string chemin, string nom)
        {
            if (string.IsNullOrEmpty(chemin))
            {
                throw new ArgumentException("Le chemin distant est obligatoire.", nom);
            }
            if (chemin.IndexOf('\r') >= 0 || chemin.IndexOf('\n') >= 0)
            {
                throw new ArgumentException("Le chemin distant ne peut contenir de fin de ligne.", nom);
            }
        }

        #endregion

        #region Connexion de données

        /// <summary>
        /// Exécute une commande de transfert (STOR, RETR) : ouvre la connexion de données (passive ou
        /// active), envoie la commande, attend 125/150, chiffre les données si PROT P, passe le flux au
        /// traitement, le ferme, puis attend 226/250.
        /// </summary>
        private void transfert(string texte, Action<Stream> traitement)
        {
            TcpListener ecoute = null;
            TcpClient donnees = null;
            Stream flux = null;
            try
            {
                if (modePassif)
                {
                    donnees = connecter(pointPassif());
                }
                else
                {
                    ecoute = ecouterActif();
                }
                exiger(envoyer(texte), 125, 150);
                if (ecoute != null)
                {
                    donnees = accepter(ecoute);
                }
                flux = donnees.GetStream();
                if (tlsExplicite)
                {
                    flux = securiser(flux);
                }
                traitement(flux);
            }
            finally
            {
                flux?.Close();
                donnees?.Close();
                ecoute?.Stop();
            }
            exiger(lireReponse(texte), 226, 250);
        }

        /// <summary>
        /// PASV (EPSV en IPv6). L'adresse annoncée par le serveur est ignorée, comme le fait curl : la
        /// connexion de données va à l'adresse de la connexion de contrôle (serveurs derrière un NAT).
        /// </summary>
        private IPEndPoint pointPassif()
        {
            IPEndPoint distant = (IPEndPoint)controle.Client.RemoteEndPoint;
            Reponse reponse;
            Match valeurs;
            int portDonnees;
            if (distant.AddressFamily == AddressFamily.InterNetworkV6)
            {
                reponse = exiger(envoyer("EPSV"), 229);
                valeurs = Regex.Match(reponse.Texte, @"\((.)\1\1(\d+)\1\)");
                portDonnees = valeurs.Success ? int.Parse(valeurs.Groups[2].Value, CultureInfo.InvariantCulture) : -1;
            }
            else
            {
                reponse = exiger(envoyer("PASV"), 227);
                valeurs = Regex.Match(reponse.Texte, @"\d+,\d+,\d+,\d+,(\d+),(\d+)");
                portDonnees = valeurs.Success ? int.Parse(valeurs.Groups[1].Value, CultureInfo.InvariantCulture) * 256 + int.Parse(valeurs.Groups[2].Value, CultureInfo.InvariantCulture) : -1;
            }
            if (portDonnees < IPEndPoint.MinPort || portDonnees > IPEndPoint.MaxPort)
            {
                throw new IOException("Réponse du mode passif illisible : " + reponse.Texte);
            }
            return new IPEndPoint(distant.Address, portDonnees);
        }

        /// <summary>Mode actif : écoute sur l'adresse locale de la connexion de contrôle et l'annonce par PORT (EPRT en IPv6).</summary>
        private TcpListener ecouterActif()
        {
            IPAddress adresse = ((IPEndPoint)controle.Client.LocalEndPoint).Address;
            TcpListener ecoute = new TcpListener(adresse, 0);
            ecoute.Start(1);
            try
            {
                int portLocal = ((IPEndPoint)ecoute.LocalEndpoint).Port;
                if (adresse.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    commande("EPRT |2|" + adresse + "|" + portLocal.ToString(CultureInfo.InvariantCulture) + "|");
                }
                else
                {
                    commande("PORT " + adresse.ToString().Replace('.', ',') + "," + (portLocal >> 8).ToString(CultureInfo.InvariantCulture) + "," + (portLocal & 255).ToString(CultureInfo.InvariantCulture));
                }
                return ecoute;
            }
            catch
            {
                ecoute.Stop();
                throw;
            }
        }

        private TcpClient accepter(TcpListener ecoute)
        {
            IAsyncResult attente = ecoute.BeginAcceptTcpClient(null, null);
            if (!attente.AsyncWaitHandle.WaitOne(delai))
            {
                throw new TimeoutException("Le serveur ne s'est pas connecté au port de données (mode actif).");
            }
            TcpClient client = ecoute.EndAcceptTcpClient(attente);
            regler(client);
            return client;
        }

        #endregion

        #region Journal

        /// <summary>
        /// Ajoute une ligne horodatée au journal (« &gt; » commande envoyée, « &lt; » réponse, « ! » erreur).
        /// Une erreur d'écriture du journal est ignorée : elle ne doit pas faire échouer l'échange.
        /// </summary>
        private void journaliser(string texte)
        {
            if (cheminJournal == "")
            {
                return;
            }
            string ligne = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " #" + session.ToString(CultureInfo.InvariantCulture) + " " + serveur + ":" + port.ToString(CultureInfo.InvariantCulture) + " " + texte + Environment.NewLine;
            lock (verrouJournal)
            {
                try
                {
                    File.AppendAllText(cheminJournal, ligne, encodage);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException)
                {
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Une réponse d'erreur (4xx, 5xx, ou inattendue) d'un serveur FTP. Le message contient la commande
    /// envoyée (mot de passe masqué) et la réponse du serveur.
    /// </summary>
    public class ExceptionFTP : IOException
    {
        public ExceptionFTP(string commande, int code, string reponse)
            : base(commande + " : " + reponse)
        {
            Commande = commande;
            Code = code;
            Reponse = reponse;
        }

        /// <summary>La commande envoyée (« PASS **** » pour un mot de passe).</summary>
        public string Commande { get; private set; }

        /// <summary>Le code à trois chiffres de la réponse.</summary>
        public int Code { get; private set; }

        /// <summary>Le texte complet de la réponse du serveur.</summary>
        public string Reponse { get; private set; }
    }
}
