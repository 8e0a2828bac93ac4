using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using CALRITRA.Belraren.TAI.TravauxImpression;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Le document sur lequel les étapes s'exécutent : la procédure, le travail, ses pages, et
    /// l'étape en cours, qui y remplace les variables et y rend compte de son avancement.
    /// </summary>
    public class DocumentEnCours
    {
        private static readonly Regex jeton = new Regex(@"\{([^{}^]+)(?:\^([^{}]*))?\}");

        internal DocumentEnCours(ProcedureTraitement procedure, TravailImpression travail, int pageDe, int pageA)
        {
            Procedure = procedure;
            Travail = travail;
            PageDe = pageDe;
            PageA = pageA;
        }

        public ProcedureTraitement Procedure { get; private set; }
        public TravailImpression Travail { get; private set; }
        public int PageDe { get; private set; }
        public int PageA { get; private set; }
        internal Action Action { get; set; }

        /// <summary>Signale l'avancement de l'étape (ActionInProgress).</summary>
        public void Informer(string message)
        {
            Procedure.InformerAction(Travail, PageDe, PageA, Action, message);
        }

        /// <summary>
        /// Remplace les {Nom} par la valeur de la variable (ou de la constante) et les
        /// {Nom^format} par la date de la variable au format .NET ; un jeton inconnu reste tel quel.
        /// </summary>
        public string Remplacer(string texte)
        {
            return RemplacerVariables(Procedure, texte);
        }

        public static string RemplacerVariables(ProcedureTraitement procedure, string texte)
        {
            if (String.IsNullOrEmpty(texte))
            {
                return texte ?? "";
            }
            return jeton.Replace(texte, correspondance =>
            {
                string nom = correspondance.Groups[1].Value;
                Variable variable;
                string constante;
                if (procedure.Variables.TryGetValue(nom, out variable))
                {
                    if (correspondance.Groups[2].Success && variable.Valeur is DateTime)
                    {
                        return ((DateTime)variable.Valeur).ToString(correspondance.Groups[2].Value, CultureInfo.CurrentCulture);
                    }
                    return Convert.ToString(variable.Valeur, CultureInfo.CurrentCulture);
                }
                if (Moteur.Constantes.TryGetValue(nom, out constante))
                {
                    return constante;
                }
                return correspondance.Value;
            });
        }

        /// <summary>Les pages du document, lues dans le travail.</summary>
        public List<Page> Pages()
        {
            List<Page> pages = new List<Page>();
            Travail.AllerAuDebut();
            Page page;
            for (int numero = 1; numero <= PageA && (page = Travail.LirePage()) != null; numero++)
            {
                if (numero >= PageDe)
                {
                    pages.Add(page);
                }
            }
            return pages;
        }
    }
}
