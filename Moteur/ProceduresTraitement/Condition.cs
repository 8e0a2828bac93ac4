/*
 * Decides whether a variable's value meets a condition made of a variable name, an operator and
 * candidate values. Verifier handles CHANGE by plain equality with the previous page's value and
 * fails every other operator on a null value. DIFFERENT needs every candidate to differ, while the
 * other operators need only one candidate to match. Text operators work on current-culture
 * strings, and ordering and equality go through comparer, which converts both sides according to
 * the variable's type. The intitules table turns operators into their French labels and back, and
 * IntitulesOperateurs lists the labels a given variable type may use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>Les opérateurs des conditions.</summary>
    public enum OperateurConditionnel
    {
        EGAL,
        DIFFERENT,
        CONTIENT,
        COMMENCE_PAR,
        TERMINE_PAR,
        INFERIEUR,
        INFERIEUR_EGAL,
        SUPERIEUR,
        SUPERIEUR_EGAL,
        /// <summary>La valeur de la variable diffère de celle de la page précédente.</summary>
        CHANGE
    }

    /// <summary>
    /// Une condition : une variable (OperandeGauche, par son nom), un opérateur et une ou
    /// plusieurs valeurs ; elle est vérifiée si la variable répond à l'une d'elles (à toutes
    /// pour « différent de »).
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// IntituleOperateur and OperateurIntitule both read this table. An operator left out makes
        /// IntituleOperateur throw KeyNotFoundException, and two identical labels would make
        /// OperateurIntitule always return the first one.
        /// </summary>
        private static readonly Dictionary<OperateurConditionnel, string> intitules = new Dictionary<OperateurConditionnel, string>
        {
            { OperateurConditionnel.EGAL, "égal à" },
            { OperateurConditionnel.DIFFERENT, "différent de" },
            { OperateurConditionnel.CONTIENT, "contient" },
            { OperateurConditionnel.COMMENCE_PAR, "commence par" },
            { OperateurConditionnel.TERMINE_PAR, "se termine par" },
            { OperateurConditionnel.INFERIEUR, "inférieur à" },
            { OperateurConditionnel.INFERIEUR_EGAL, "inférieur ou égal à" },
            { OperateurConditionnel.SUPERIEUR, "supérieur à" },
            { OperateurConditionnel.SUPERIEUR_EGAL, "supérieur ou égal à" },
            { OperateurConditionnel.CHANGE, "change" }
        };

        public Condition()
        {
            OperandeGauche = "";
            // With no values, Any is false and All is true, so EGAL fails while DIFFERENT
            // succeeds.
            OperandeDroite = new object[0];
        }

        public Condition(ProcedureTraitement procedure) : this()
        {
        }

        public string OperandeGauche { get; set; }
        public OperateurConditionnel Operateur { get; set; }
        /// <summary>Les valeurs : string, decimal ou DateTime selon le type de la variable.</summary>
        public object[] OperandeDroite { get; set; }

        public static string IntituleOperateur(OperateurConditionnel operateur)
        {
            return intitules[operateur];
        }

        public static OperateurConditionnel OperateurIntitule(string intitule)
        {
            // First throws InvalidOperationException for a label that is not in the table.
            return intitules.First(i => i.Value == intitule).Key;
        }

        /// <summary>Les intitulés des opérateurs permis pour un type de variable.</summary>
        public static IEnumerable<string> IntitulesOperateurs(TypeVariable type)
        {
            List<OperateurConditionnel> operateurs = new List<OperateurConditionnel> { OperateurConditionnel.EGAL, OperateurConditionnel.DIFFERENT };
            // Numerique and DateHeure get the ordering operators; every other type gets the text
            // operators instead. The list always starts with EGAL and DIFFERENT and ends with
            // CHANGE.
            if (type == TypeVariable.Numerique || type == TypeVariable.DateHeure)
            {
                operateurs.AddRange(new[] { OperateurConditionnel.INFERIEUR, OperateurConditionnel.INFERIEUR_EGAL, OperateurConditionnel.SUPERIEUR, OperateurConditionnel.SUPERIEUR_EGAL });
            }
            else
            {
                operateurs.AddRange(new[] { OperateurConditionnel.CONTIENT, OperateurConditionnel.COMMENCE_PAR, OperateurConditionnel.TERMINE_PAR });
            }
            operateurs.Add(OperateurConditionnel.CHANGE);
            return operateurs.Select(o => intitules[o]).ToList();
        }

        /// <summary>
        /// Vérifie la condition pour la valeur de la variable ; CHANGE compare avec la valeur de la
        /// page précédente (precedente), les autres opérateurs avec les valeurs de la condition.
        /// </summary>
        public bool Verifier(Variable variable, object valeur, object precedente)
        {
            if (Operateur == OperateurConditionnel.CHANGE)
            {
                // object.Equals counts null against null as unchanged, and compares boxed values
                // by type as well as value.
                return !Equals(valeur, precedente);
            }
            // A null value fails every operator except CHANGE, DIFFERENT included.
            if (valeur == null)
            {
                return false;
            }
            if (Operateur == OperateurConditionnel.DIFFERENT)
            {
                // For value 3 with values {1, 3}, one comparison returns 0, so the condition
                // fails.
                return OperandeDroite.All(operande => comparer(variable, valeur, operande) != 0);
            }
            return OperandeDroite.Any(operande => verifier(variable, valeur, operande));
        }

        private bool verifier(Variable variable, object valeur, object operande)
        {
            // The text comes from the current culture, so with a comma decimal separator, 1.5
            // reads "1,5" and CONTIENT "1.5" fails.
            string texte = Convert.ToString(valeur, CultureInfo.CurrentCulture);
            string texteOperande = Convert.ToString(operande, CultureInfo.CurrentCulture);
            switch (Operateur)
            {
                case OperateurConditionnel.CONTIENT: return texte.Contains(texteOperande);
                case OperateurConditionnel.COMMENCE_PAR: return texte.StartsWith(texteOperande, StringComparison.Ordinal);
                case OperateurConditionnel.TERMINE_PAR: return texte.EndsWith(texteOperande, StringComparison.Ordinal);
                case OperateurConditionnel.INFERIEUR: return comparer(variable, valeur, operande) < 0;
                case OperateurConditionnel.INFERIEUR_EGAL: return comparer(variable, valeur, operande) <= 0;
                case OperateurConditionnel.SUPERIEUR: return comparer(variable, valeur, operande) > 0;
                case OperateurConditionnel.SUPERIEUR_EGAL: return comparer(variable, valeur, operande) >= 0;
                // Only EGAL reaches this branch, because Verifier handles CHANGE and DIFFERENT
                // before calling verifier.
                default: return comparer(variable, valeur, operande) == 0;
            }
        }

        private static int comparer(Variable variable, object valeur, object operande)
        {
            switch (variable.Type)
            {
                // Both sides are converted here, so a value that cannot convert throws out of
                // Verifier.
                case TypeVariable.Numerique: return Convert.ToDecimal(valeur).CompareTo(Convert.ToDecimal(operande));
                case TypeVariable.DateHeure: return Convert.ToDateTime(valeur).CompareTo(Convert.ToDateTime(operande));
                // The ordinal comparison is case-sensitive, so "B" sorts before "a".
                default: return String.CompareOrdinal(Convert.ToString(valeur), Convert.ToString(operande));
            }
        }
    }
}
