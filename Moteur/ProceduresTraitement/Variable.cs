using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CALRITRA.Belraren.TAI.TravauxImpression;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Les natures de variable.</summary>
    public enum NatureVariable
    {
        SortieTexte,
        DictionaryTextFile
    }

    /// <summary>Une variable d'une procédure ; Valeur est sa valeur pour le document en cours.</summary>
    public abstract class Variable
    {
        protected Variable()
        {
            Nom = "";
        }

        [XmlAttribute]
        public string Nom { get; set; }
        public TypeVariable Type { get; set; }
        /// <summary>L'ordre d'évaluation des variables.</summary>
        public int NumeroOrdre { get; set; }

        /// <summary>La valeur typée (string, decimal ou DateTime) pour le document en cours.</summary>
        [XmlIgnore]
        public object Valeur { get; set; }

        /// <summary>Interprète un texte selon le type de la variable.</summary>
        public virtual object Convertir(string texte)
        {
            switch (Type)
            {
                case TypeVariable.Numerique:
                    decimal nombre;
                    if (decimal.TryParse(texte, NumberStyles.Any, CultureInfo.CurrentCulture, out nombre)
                        || decimal.TryParse(texte, NumberStyles.Any, CultureInfo.InvariantCulture, out nombre))
                    {
                        return nombre;
                    }
                    throw new FormatException("La valeur « " + texte + " » de la variable " + Nom + " n'est pas numérique.");
                case TypeVariable.DateHeure:
                    return DateTime.Parse(texte, CultureInfo.CurrentCulture);
                default:
                    return texte;
            }
        }
    }

    /// <summary>
    /// Une variable dont la valeur est lue sur la page : une sortie de texte repérée par un
    /// critère (un texte, ou une ligne et une position), la valeur étant à une ligne et une
    /// position de ce critère. Lignes et positions sont numérotées comme ChercherSortieTexte le
    /// fait : une nouvelle ligne à chaque changement de Y, à partir de 1.
    /// </summary>
    public class VariableSortieTexte : Variable
    {
        public VariableSortieTexte()
        {
            CritereTexte = "";
            CriterePosition = -1;
            ValeurCaractere = 1;
            ValeurLongueur = -1;
        }

        public string CritereTexte { get; set; }
        /// <summary>La ligne du critère, 0 : pas de recherche de position.</summary>
        public short CritereLigne { get; set; }
        /// <summary>La position du critère sur sa ligne, -1 : pas de recherche.</summary>
        public short CriterePosition { get; set; }
        /// <summary>Le critère est repéré par son seul texte, où qu'il soit sur la page.</summary>
        public bool CritereIgnorerLigne { get; set; }
        /// <summary>La ligne de la valeur, relative à celle du critère.</summary>
        public short ValeurLigne { get; set; }
        /// <summary>La position de la valeur : relative sur la ligne du critère, absolue sinon.</summary>
        public short ValeurPosition { get; set; }
        /// <summary>Le premier caractère de la valeur dans sa sortie de texte, à partir de 1.</summary>
        public short ValeurCaractere { get; set; }
        /// <summary>La longueur de la valeur, -1 : jusqu'à la fin de la sortie de texte.</summary>
        public short ValeurLongueur { get; set; }

        /// <summary>Les sorties de texte de la page, par ligne.</summary>
        public static List<List<string>> Lignes(Page page)
        {
            List<List<string>> lignes = new List<List<string>>();
            int? lignePrecedente = null;
            foreach (SortieTexte sortie in page.SortiesTextes)
            {
                if (sortie.Y != lignePrecedente)
                {
                    lignes.Add(new List<string>());
                    lignePrecedente = sortie.Y;
                }
                lignes[lignes.Count - 1].Add(sortie.Texte);
            }
            return lignes;
        }

        /// <summary>La valeur lue sur la page, null si le critère ou la valeur n'y est pas.</summary>
        public string Lire(List<List<string>> lignes)
        {
            int ligneCritere = 0;
            int positionCritere = 0;
            for (int ligne = 1; ligne <= lignes.Count && ligneCritere == 0; ligne++)
            {
                if (CritereLigne != 0 && !CritereIgnorerLigne && ligne != CritereLigne)
                {
                    continue;
                }
                for (int position = 1; position <= lignes[ligne - 1].Count; position++)
                {
                    if ((CriterePosition == -1 || CritereLigne == 0 || CritereIgnorerLigne || position == CriterePosition)
                        && lignes[ligne - 1][position - 1].Contains(CritereTexte))
                    {
                        ligneCritere = ligne;
                        positionCritere = position;
                        break;
                    }
                }
            }
            if (ligneCritere == 0)
            {
                return null;
            }

            // The designer stores the value's place from the criterion's stored line and
            // position (line 0: an absolute line); a criterion found by its text alone anywhere
            // on the page is the base instead.
            int ligneValeur = (CritereIgnorerLigne ? ligneCritere : CritereLigne) + ValeurLigne;
            int positionValeur = ValeurLigne == 0 ? (CritereIgnorerLigne ? positionCritere : CriterePosition) + ValeurPosition : ValeurPosition;
            if (ligneValeur < 1 || ligneValeur > lignes.Count || positionValeur < 1 || positionValeur > lignes[ligneValeur - 1].Count)
            {
                return null;
            }
            string texte = lignes[ligneValeur - 1][positionValeur - 1];
            int debut = Math.Max(ValeurCaractere, (short)1) - 1;
            if (debut >= texte.Length)
            {
                return "";
            }
            return (ValeurLongueur < 0 ? texte.Substring(debut) : texte.Substring(debut, Math.Min(ValeurLongueur, texte.Length - debut))).Trim();
        }
    }

    /// <summary>
    /// Une variable dont la valeur est le résultat de la recherche d'une clé dans un dictionnaire
    /// de paires clé/valeur lues dans un fichier texte. Le fichier et la clé peuvent contenir des
    /// {Variable} évaluées avant elle.
    /// </summary>
    public class VariableDictionaryTextFile : Variable
    {
        public enum SearchOperators { Equal, Contains, StartsWith, EndsWith }
        public enum SearchMethods { FindAll, FindFirst, FindLast }

        public VariableDictionaryTextFile()
        {
            CultureInputFormat = CultureInfo.CurrentCulture;
            InputFormat = "";
            TextFileName = "";
            Encoding = 1252;
            KeyValueSeparator = "=";
            KeyValuePairsSeparator = Environment.NewLine;
            Key = "";
            ResultsSeparator = Environment.NewLine;
        }

        [XmlIgnore]
        public CultureInfo CultureInputFormat { get; set; }
        /// <summary>Le nom de la culture, tel qu'il est écrit dans la définition.</summary>
        [XmlElement("CultureInputFormat")]
        public string NomCultureInputFormat
        {
            get { return CultureInputFormat.Name; }
            set { CultureInputFormat = new CultureInfo(value); }
        }
        public string InputFormat { get; set; }
        public string TextFileName { get; set; }
        public int Encoding { get; set; }
        public string KeyValueSeparator { get; set; }
        public string KeyValuePairsSeparator { get; set; }
        public string Key { get; set; }
        public SearchOperators SearchOperator { get; set; }
        public bool IgnoreCase { get; set; }
        public SearchMethods SearchMethod { get; set; }
        public string ResultsSeparator { get; set; }

        /// <summary>Cherche la clé dans le fichier ; les valeurs trouvées, jointes.</summary>
        public string Chercher(string fichier, string cle)
        {
            StringComparison comparaison = IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            List<string> trouvees = new List<string>();
            string contenu = File.ReadAllText(fichier, System.Text.Encoding.GetEncoding(Encoding));
            foreach (string paire in contenu.Split(new string[] { KeyValuePairsSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separateur = paire.IndexOf(KeyValueSeparator, StringComparison.Ordinal);
                if (separateur < 0)
                {
                    continue;
                }
                string clePaire = paire.Substring(0, separateur);
                bool trouvee;
                switch (SearchOperator)
                {
                    case SearchOperators.Contains: trouvee = clePaire.IndexOf(cle, comparaison) >= 0; break;
                    case SearchOperators.StartsWith: trouvee = clePaire.StartsWith(cle, comparaison); break;
                    case SearchOperators.EndsWith: trouvee = clePaire.EndsWith(cle, comparaison); break;
                    default: trouvee = String.Equals(clePaire, cle, comparaison); break;
                }
                if (trouvee)
                {
                    trouvees.Add(paire.Substring(separateur + KeyValueSeparator.Length));
                }
            }
            if (trouvees.Count > 1 && SearchMethod != SearchMethods.FindAll)
            {
                trouvees = new List<string> { SearchMethod == SearchMethods.FindFirst ? trouvees[0] : trouvees[trouvees.Count - 1] };
            }
            return String.Join(ResultsSeparator, trouvees);
        }

        /// <summary>
        /// Interprète la valeur avec la culture et le format de saisie ; un format de date
        /// s'écrit « AAAAMMJJhhmmss », « AAAAMMJJ », « JJhhmmss », « JJ » ou en .NET.
        /// </summary>
        public override object Convertir(string texte)
        {
            switch (Type)
            {
                case TypeVariable.Numerique:
                    return decimal.Parse(texte.Trim(), NumberStyles.Any, CultureInputFormat);
                case TypeVariable.DateHeure:
                    if (InputFormat == "")
                    {
                        return DateTime.Parse(texte.Trim(), CultureInputFormat);
                    }
                    string format = InputFormat.Replace("AAAA", "yyyy").Replace("JJ", "dd").Replace("hh", "HH");
                    return DateTime.ParseExact(texte.Trim(), format, CultureInputFormat);
                default:
                    return texte;
            }
        }
    }
}
