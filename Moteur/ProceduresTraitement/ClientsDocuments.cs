using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Le transport HTTP des clients des services de documents (LOGIDOC, TEDD, SharePoint Online /
    /// OneDrive) : une requête à l'adresse du service, son corps, sa réponse JSON.
    /// </summary>
    public abstract class ClientServiceDocuments
    {
        protected ClientServiceDocuments(string service, string adresse)
        {
            Service = service;
            Adresse = (adresse ?? "").Trim().TrimEnd('/');
            if (!Uri.IsWellFormedUriString(Adresse, UriKind.Absolute))
            {
                throw new ArgumentException("L'adresse du service " + service + " « " + adresse + " » n'est pas une adresse HTTP valide.");
            }
        }

        /// <summary>Le nom du service, pour les messages.</summary>
        public string Service { get; private set; }
        /// <summary>L'adresse de base du service, sans « / » final.</summary>
        public string Adresse { get; private set; }
        /// <summary>Le délai d'attente d'une requête, en secondes.</summary>
        public int DelaiSecondes { get; set; } = 100;

        /// <summary>
        /// Envoie la requête à l'adresse du service suivie du chemin et rend le texte de la
        /// réponse ; une réponse d'erreur lève une WebException qui cite le service et sa réponse.
        /// </summary>
        protected string Envoyer(string methode, string chemin, string typeContenu, byte[] corps, string autorisation)
        {
            HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(Adresse + chemin);
            requete.Method = methode;
            requete.ContentType = typeContenu;
            requete.Timeout = DelaiSecondes * 1000;
            requete.ReadWriteTimeout = DelaiSecondes * 1000;
            if (autorisation != null)
            {
                requete.Headers[HttpRequestHeader.Authorization] = autorisation;
            }
            requete.ContentLength = corps.Length;
            using (Stream flux = requete.GetRequestStream())
            {
                flux.Write(corps, 0, corps.Length);
            }
            try
            {
                using (WebResponse reponse = requete.GetResponse())
                using (StreamReader lecteur = new StreamReader(reponse.GetResponseStream(), Encoding.UTF8))
                {
                    return lecteur.ReadToEnd();
                }
            }
            catch (WebException erreur) when (erreur.Response is HttpWebResponse)
            {
                HttpWebResponse reponse = (HttpWebResponse)erreur.Response;
                using (StreamReader lecteur = new StreamReader(reponse.GetResponseStream(), Encoding.UTF8))
                {
                    throw new WebException(Service + " a refusé la requête " + methode + " " + requete.RequestUri.AbsolutePath + " : " + (int)reponse.StatusCode + " "
                        + reponse.StatusDescription + " " + lecteur.ReadToEnd(), erreur, erreur.Status, reponse);
                }
            }
        }

        protected static string Basique(string utilisateur, string motPasse)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(utilisateur + ":" + motPasse));
        }

        /// <summary>Le texte de requête « ?nom=valeur&amp;... », valeurs encodées.</summary>
        protected static string Requete(IEnumerable<KeyValuePair<string, string>> champs)
        {
            return "?" + string.Join("&", champs.Select(c => Uri.EscapeDataString(c.Key) + "=" + Uri.EscapeDataString(c.Value)));
        }

        /// <summary>Le chemin encodé segment par segment (« / » gardés), précédé d'un « / ».</summary>
        protected static string Chemin(params string[] segments)
        {
            return string.Concat(segments.SelectMany(s => s.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries)).Select(s => "/" + Uri.EscapeDataString(s)));
        }

        /// <summary>La valeur texte d'un champ de la réponse JSON ; une réponse sans ce champ lève une exception.</summary>
        protected string Champ(string json, string nom)
        {
            Match valeur = Regex.Match(json, "\"" + nom + "\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
            if (!valeur.Success)
            {
                throw new InvalidDataException("Réponse inattendue de " + Service + " (pas de « " + nom + " ») : " + json);
            }
            return Regex.Unescape(valeur.Groups[1].Value);
        }

        /// <summary>Les lignes « Nom=Valeur » d'un texte, variables remplacées dans les valeurs ; les lignes vides sont ignorées.</summary>
        internal static List<KeyValuePair<string, string>> Paires(DocumentEnCours document, string texte)
        {
            return (texte ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.Trim() != "").Select(l =>
            {
                int egal = l.IndexOf('=');
                if (egal <= 0)
                {
                    throw new FormatException("La ligne « " + l + " » n'est pas de la forme Nom=Valeur.");
                }
                return new KeyValuePair<string, string>(l.Substring(0, egal).Trim(), document.Remplacer(l.Substring(egal + 1).Trim()));
            }).ToList();
        }
    }

    /// <summary>Le client de LOGIDOC : archive un document dans un classeur, avec ses index.</summary>
    public class ClientLOGIDOC : ClientServiceDocuments
    {
        private readonly string autorisation;

        public ClientLOGIDOC(string adresse, string utilisateur, string motPasse)
            : base("LOGIDOC", adresse)
        {
            autorisation = Basique(utilisateur, motPasse);
        }

        /// <summary>Archive le fichier dans le classeur ; rend l'identifiant du document archivé.</summary>
        public string Archiver(string classeur, string fichier, IEnumerable<KeyValuePair<string, string>> index)
        {
            string chemin = Chemin("classeurs", classeur, "documents") + Requete(new[] { new KeyValuePair<string, string>("nom", Path.GetFileName(fichier)) }.Concat(index));
            return Champ(Envoyer("POST", chemin, "application/octet-stream", File.ReadAllBytes(fichier), autorisation), "id");
        }
    }

    /// <summary>Le client de TEDD : dépose un document pour un destinataire.</summary>
    public class ClientTEDD : ClientServiceDocuments
    {
        private readonly string autorisation;

        public ClientTEDD(string adresse, string utilisateur, string motPasse)
            : base("TEDD", adresse)
        {
            autorisation = Basique(utilisateur, motPasse);
        }

        /// <summary>Dépose le fichier pour le destinataire ; rend l'identifiant de l'envoi.</summary>
        public string Deposer(string fichier, string destinataire, string typeDocument, string objet)
        {
            string chemin = "/envois" + Requete(new Dictionary<string, string>
            {
                { "nom", Path.GetFileName(fichier) }, { "destinataire", destinataire }, { "type", typeDocument }, { "objet", objet }
            });
            return Champ(Envoyer("POST", chemin, "application/octet-stream", File.ReadAllBytes(fichier), autorisation), "id");
        }
    }

    /// <summary>
    /// Le client de SharePoint Online / OneDrive : obtient un jeton d'accès pour l'application
    /// (identifiant et secret du client), puis dépose des fichiers dans une bibliothèque.
    /// </summary>
    public class ClientSPO : ClientServiceDocuments
    {
        private readonly string identifiantClient;
        private readonly string secretClient;
        private string jeton;

        public ClientSPO(string adresse, string identifiantClient, string secretClient)
            : base("SharePoint Online / OneDrive", adresse)
        {
            this.identifiantClient = identifiantClient;
            this.secretClient = secretClient;
        }

        /// <summary>Dépose le fichier à ce chemin du site (bibliothèque/dossiers/nom) ; rend le chemin déposé.</summary>
        public string Deposer(string fichier, string cheminDistant, bool remplacer)
        {
            if (jeton == null)
            {
                string formulaire = "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(identifiantClient) + "&client_secret=" + Uri.EscapeDataString(secretClient);
                jeton = Champ(Envoyer("POST", "/jeton", "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(formulaire), null), "access_token");
            }
            string chemin = Chemin(cheminDistant) + (remplacer ? "?remplacer=true" : "");
            return Champ(Envoyer("PUT", chemin, "application/octet-stream", File.ReadAllBytes(fichier), "Bearer " + jeton), "chemin");
        }
    }
}
