using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace CALRITRA.Belraren.TAI.ProceduresTraitement
{
    /// <summary>
    /// Exécute une instruction SQL (nature 2) sur la source de données NomSourceDonnees
    /// (Moteur.SourcesDonnees). Chaque {Variable} ou {Constante} de l'instruction devient un
    /// paramètre de la commande, jamais du texte SQL : « ? » en ODBC (paramètres positionnels),
    /// « @p0 », « @p1 »... avec SQL Server ; entre apostrophes ('{Client}'), le jeton et ses
    /// apostrophes font un paramètre. Un jeton ne se mêle pas à un texte entre apostrophes
    /// ('N° {Numero}' s'écrit CONCAT('N° ', {Numero})). Un jeton qui n'est ni une variable ni une
    /// constante (une séquence d'échappement ODBC comme {fn NOW()}) reste dans l'instruction.
    /// </summary>
    public class ActionSQL : Action
    {
        private static readonly Regex jeton = new Regex(@"('?)\{([^{}^]+)(?:\^([^{}]*))?\}\1");

        public ActionSQL()
        {
            NomSourceDonnees = "";
            Instruction = "";
        }

        public override NatureAction Nature { get { return NatureAction.SQL; } }
        public string NomSourceDonnees { get; set; }
        public string Instruction { get; set; }

        /// <summary>Exécute l'instruction et rend compte du nombre de lignes affectées.</summary>
        public override void Executer(DocumentEnCours document)
        {
            SourceDonnees source;
            if (!Moteur.SourcesDonnees.TryGetValue(NomSourceDonnees, out source))
            {
                throw new KeyNotFoundException("La source de données « " + NomSourceDonnees + " » n'existe pas.");
            }
            using (DbConnection connexion = source.CreerConnexion())
            using (DbCommand commande = connexion.CreateCommand())
            {
                commande.CommandText = jeton.Replace(Instruction, correspondance =>
                {
                    object valeur;
                    if (!lireValeur(document, correspondance, out valeur))
                    {
                        return correspondance.Value;
                    }
                    DbParameter parametre = commande.CreateParameter();
                    parametre.ParameterName = "@p" + commande.Parameters.Count;
                    parametre.Value = valeur ?? DBNull.Value;
                    commande.Parameters.Add(parametre);
                    return source.TypeBase == TypeSourceDonnees.Odbc ? "?" : parametre.ParameterName;
                });
                connexion.Open();
                int lignes = commande.ExecuteNonQuery();
                document.Informer(lignes + " ligne(s) affectée(s) (" + source.Nom + ")");
            }
        }

        /// <summary>
        /// La valeur d'un jeton : celle de la variable (typée, ou son texte au format donné), ou
        /// celle de la constante ; faux si le jeton n'est ni l'une ni l'autre.
        /// </summary>
        private static bool lireValeur(DocumentEnCours document, Match correspondance, out object valeur)
        {
            string nom = correspondance.Groups[2].Value;
            Variable variable;
            string constante;
            if (document.Procedure.Variables.TryGetValue(nom, out variable))
            {
                int apostrophe = correspondance.Groups[1].Length;
                valeur = correspondance.Groups[3].Success
                    ? document.Remplacer(correspondance.Value.Substring(apostrophe, correspondance.Value.Length - 2 * apostrophe))
                    : variable.Valeur;
                return true;
            }
            valeur = Moteur.Constantes.TryGetValue(nom, out constante) ? constante : null;
            return valeur != null;
        }
    }
}
