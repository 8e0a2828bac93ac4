using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CALRITRA.Belraren.TAI.TravauxImpression;

namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Un travail d'impression capturé : les fichiers d'un même nom de base dans un dossier,
    /// &lt;base&gt;.inf (ses informations, une ligne « clé=valeur » chacune), &lt;base&gt;.emf
    /// (ses pages, un métafichier EMF complet après l'autre) et, dans le dossier des erreurs,
    /// &lt;base&gt;.err (l'enregistrement de l'erreur).
    /// </summary>
    public class TravailImpression : IDisposable
    {
        private const string formatDate = "yyyy-MM-dd HH:mm:ss";

        private readonly string dossier;
        private readonly string nomBase;
        private FileStream donnees;

        /// <summary>Ouvre le travail nomBase du dossier ; lève une exception s'il n'est pas lisible.</summary>
        public TravailImpression(string dossier, string nomBase)
        {
            this.dossier = dossier;
            this.nomBase = nomBase;
            Nom = nomBase;
            Utilisateur = "";
            Signature = "";
            Format = FormatTravailImpression.Emf;
            ProceduresCibles = new List<string>();

            foreach (string ligne in File.ReadAllLines(chemin(dossier, ".inf"), Encoding.UTF8))
            {
                int egal = ligne.IndexOf('=');
                if (egal <= 0)
                {
                    continue;
                }
                string valeur = ligne.Substring(egal + 1).Trim();
                switch (ligne.Substring(0, egal).Trim())
                {
                    case "Nom": Nom = valeur; break;
                    case "DateHeure": DateHeure = DateTime.ParseExact(valeur, formatDate, CultureInfo.InvariantCulture); break;
                    case "Utilisateur": Utilisateur = valeur; break;
                    case "Signature": Signature = valeur; break;
                    case "Format": Format = (FormatTravailImpression)Enum.Parse(typeof(FormatTravailImpression), valeur, true); break;
                    case "PagesCiblesDe": PagesCiblesDe = int.Parse(valeur, CultureInfo.InvariantCulture); break;
                    case "PagesCiblesA": PagesCiblesA = int.Parse(valeur, CultureInfo.InvariantCulture); break;
                    case "ProceduresCibles":
                        ProceduresCibles.AddRange(valeur.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                        break;
                }
            }

            if (File.Exists(chemin(dossier, Moteur.ExtensionFichierErreur)))
            {
                Erreur = Definition.Charger<ErreurTravailImpression>(chemin(dossier, Moteur.ExtensionFichierErreur));
            }
        }

        private string chemin(string dossierTravail, string extension)
        {
            return Path.Combine(dossierTravail, nomBase + extension);
        }

        /// <summary>Le nom du document imprimé.</summary>
        public string Nom { get; private set; }
        public DateTime DateHeure { get; private set; }
        public string Utilisateur { get; private set; }
        /// <summary>La signature du travail, "" sans signature.</summary>
        public string Signature { get; private set; }
        public FormatTravailImpression Format { get; private set; }
        /// <summary>L'erreur enregistrée du travail, null sans enregistrement.</summary>
        public ErreurTravailImpression Erreur { get; private set; }
        /// <summary>Les pages à traiter (0 : tout le travail) lors d'une nouvelle soumission.</summary>
        public int PagesCiblesDe { get; set; }
        public int PagesCiblesA { get; set; }
        /// <summary>Les procédures à exécuter lors d'une nouvelle soumission ; vide : toutes.</summary>
        public List<string> ProceduresCibles { get; private set; }

        /// <summary>Lit la page suivante (la première au premier appel) ; null après la dernière.</summary>
        public Page LirePage()
        {
            return LirePage(true);
        }

        /// <summary>
        /// Lit la page suivante ; avecDonnees dit si la page garde son métafichier (Donnees), ses
        /// sorties de texte étant toujours lues.
        /// </summary>
        public Page LirePage(bool avecDonnees)
        {
            if (donnees == null)
            {
                donnees = new FileStream(chemin(dossier, ".emf"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            }
            // Each page is a complete EMF: its header record gives the size of the whole
            // metafile (nBytes, at offset 48).
            byte[] entete = new byte[52];
            if (lire(entete, 0, entete.Length) < entete.Length || BitConverter.ToInt32(entete, 0) != 1)
            {
                return null;
            }
            int taille = BitConverter.ToInt32(entete, 48);
            byte[] page = new byte[taille];
            Array.Copy(entete, page, entete.Length);
            if (lire(page, entete.Length, taille - entete.Length) < taille - entete.Length)
            {
                return null;
            }
            return new Page(page, avecDonnees);
        }

        /// <summary>Revient au début : la lecture suivante rend la première page.</summary>
        public void AllerAuDebut()
        {
            Dispose();
        }

        private int lire(byte[] tampon, int debut, int nombre)
        {
            int lus = 0;
            int n;
            while (lus < nombre && (n = donnees.Read(tampon, debut + lus, nombre - lus)) > 0)
            {
                lus += n;
            }
            return lus;
        }

        /// <summary>Réécrit le fichier d'informations du travail dans ce dossier.</summary>
        public void SauverInformations(string dossierCible)
        {
            StringBuilder texte = new StringBuilder();
            texte.AppendLine("Nom=" + Nom);
            texte.AppendLine("DateHeure=" + DateHeure.ToString(formatDate, CultureInfo.InvariantCulture));
            texte.AppendLine("Utilisateur=" + Utilisateur);
            texte.AppendLine("Signature=" + Signature);
            texte.AppendLine("Format=" + Format);
            texte.AppendLine("PagesCiblesDe=" + PagesCiblesDe.ToString(CultureInfo.InvariantCulture));
            texte.AppendLine("PagesCiblesA=" + PagesCiblesA.ToString(CultureInfo.InvariantCulture));
            texte.AppendLine("ProceduresCibles=" + String.Join(";", ProceduresCibles));
            File.WriteAllText(chemin(dossierCible, ".inf"), texte.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Déplace tous les fichiers du travail, sous les mêmes noms, dans un autre dossier.</summary>
        public void Deplacer(string dossierCible)
        {
            Dispose();
            DeplacerFichiers(dossier, nomBase, dossierCible);
        }

        internal static void DeplacerFichiers(string dossier, string nomBase, string dossierCible)
        {
            foreach (string fichier in Directory.GetFiles(dossier, nomBase + ".*", SearchOption.TopDirectoryOnly))
            {
                string cible = Path.Combine(dossierCible, Path.GetFileName(fichier));
                if (File.Exists(cible))
                {
                    File.Delete(cible);
                }
                File.Move(fichier, cible);
            }
        }

        public void Dispose()
        {
            if (donnees != null)
            {
                donnees.Dispose();
                donnees = null;
            }
        }
    }

    /// <summary>L'erreur enregistrée d'un travail en échec (fichier &lt;base&gt;.err).</summary>
    public class ErreurTravailImpression
    {
        public string NomProcedure = "";
        public string MessageErreur = "";
        public string DetailErreur = "";
        /// <summary>Les pages du document en échec ; 0 : le travail entier.</summary>
        public int PageDe;
        public int PageA;
    }
}
