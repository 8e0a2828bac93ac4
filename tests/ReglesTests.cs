/*
 * Tests the rules behind processing a print job: how text outputs of an EMF page are grouped into
 * lines and read into variables, how dictionary variables look up keys in a text file, how
 * conditions compare values by variable type, and how braced tokens are replaced. Pages are built
 * in memory by a helper that writes one text record per (y, text) pair, so each line and position
 * in the tests can be traced back to its arguments. Several tests also use the engine's static
 * state, such as Moteur.Constantes and its folders, which the test folder set up for each test
 * prepares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CALRITRA.Belraren.TAI.ProceduresTraitement;
using CALRITRA.Belraren.TAI.TravauxImpression;
using Xunit;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>The rules the processing rests on: text outputs, variables, conditions, tokens.</summary>
    public class ReglesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own test folder, and
        /// Dispose removes it after the test.
        /// </summary>
        private readonly DossierEssai essai = new DossierEssai();

        public void Dispose()
        {
            essai.Dispose();
        }

        /// <summary>An EMF page holding one EMR_EXTTEXTOUTW record per (y, text).</summary>
        private static Page page(params object[] sorties)
        {
            // Only the first 88 bytes of the empty EMF are kept as the page header, and the text
            // records are appended after them.
            List<byte> donnees = new List<byte>(ModeleTests.EmfVide().Take(88));
            // The arguments alternate: an int y, then the string drawn at that y.
            for (int i = 0; i < sorties.Length; i += 2)
            {
                // An odd number of UTF-16 characters gives a byte count of 2 mod 4, so one "\0" is
                // added to keep the record a multiple of 4 bytes. For example, "a" becomes 4 bytes
                // and the record becomes 80 bytes.
                byte[] texte = Encoding.Unicode.GetBytes((string)sorties[i + 1] + (((string)sorties[i + 1]).Length % 2 == 1 ? "\0" : ""));
                byte[] enregistrement = new byte[76 + texte.Length];
                // 84 is the EMF record type for EMR_EXTTEXTOUTW. The record size goes at offset 4.
                BitConverter.GetBytes(84).CopyTo(enregistrement, 0);
                BitConverter.GetBytes(enregistrement.Length).CopyTo(enregistrement, 4);
                // In this record the reference point of the text starts at offset 36, so its y is
                // at 40. The character count at 44 leaves out the padding, and the string offset
                // at 48 counts from the start of the record.
                BitConverter.GetBytes((int)sorties[i]).CopyTo(enregistrement, 40);
                BitConverter.GetBytes(((string)sorties[i + 1]).Length).CopyTo(enregistrement, 44);
                BitConverter.GetBytes(76).CopyTo(enregistrement, 48);
                texte.CopyTo(enregistrement, 76);
                donnees.AddRange(enregistrement);
            }
            return new Page(donnees.ToArray());
        }

        [Fact]
        public void UneNouvelleLigneCommenceAChaqueChangementDeY()
        {
            // The y values 10, 10, 25, 10 give three lines. A line ends whenever y differs from
            // the previous record, so going back to y 10 starts a new line instead of joining the
            // first one.
            List<List<string>> lignes = VariableSortieTexte.Lignes(page(10, "a", 10, "b", 25, "c", 10, "d"));

            Assert.Equal(new[] { "a", "b" }, lignes[0]);
            Assert.Equal(new[] { "c" }, lignes[1]);
            Assert.Equal(new[] { "d" }, lignes[2]);
        }

        [Fact]
        public void LaValeurEstRelativeSurLaLigneDuCritereEtAbsolueAilleurs()
        {
            List<List<string>> lignes = VariableSortieTexte.Lignes(page(10, "FACTURE", 20, "Client :", 20, "DURAND", 30, "N° F-2026-0042 du jour"));

            Assert.Equal("DURAND", new VariableSortieTexte { CritereTexte = "Client", CritereLigne = 2, CriterePosition = 1, ValeurPosition = 1 }.Lire(lignes));
            Assert.Equal("F-2026-0042", new VariableSortieTexte { CritereLigne = 2, CriterePosition = 2, ValeurLigne = 1, ValeurPosition = 1, ValeurCaractere = 4, ValeurLongueur = 11 }.Lire(lignes));
            Assert.Equal("FACTURE", new VariableSortieTexte { CritereTexte = "DURAND", CritereLigne = 5, CriterePosition = 1, CritereIgnorerLigne = true, ValeurLigne = -1, ValeurPosition = 1 }.Lire(lignes));
            Assert.Equal("FACTURE", new VariableSortieTexte { CritereTexte = "N°", ValeurLigne = 1, ValeurPosition = 1 }.Lire(lignes));
            // A criterion text that appears nowhere gives null, not an empty string.
            Assert.Null(new VariableSortieTexte { CritereTexte = "Montant", ValeurPosition = 1 }.Lire(lignes));
            Assert.Null(new VariableSortieTexte { CritereTexte = "Client", CritereLigne = 2, CriterePosition = 1, ValeurPosition = 5 }.Lire(lignes));
        }

        [Fact]
        public void LeDictionnaireCherchePremiereDerniereOuToutesLesValeurs()
        {
            string fichier = Path.Combine(essai.Racine, "clients.txt");
            // The lookup is on keys: "U" below matches keys, not values.
            File.WriteAllText(fichier, string.Join(Environment.NewLine, "DURAND=Paris", "Dupont=Lyon", "durand-fils=Nantes"), Encoding.GetEncoding(1252));
            VariableDictionaryTextFile variable = new VariableDictionaryTextFile();

            // The defaults match the key exactly and with case, and "durand" then gives an empty
            // string rather than null.
            Assert.Equal("Paris", variable.Chercher(fichier, "DURAND"));
            Assert.Equal("", variable.Chercher(fichier, "durand"));
            variable.IgnoreCase = true;
            variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.StartsWith;
            // Before SearchMethod is set, every matching entry is returned, joined by
            // Environment.NewLine in file order.
            Assert.Equal("Paris" + Environment.NewLine + "Nantes", variable.Chercher(fichier, "durand"));
            variable.SearchMethod = VariableDictionaryTextFile.SearchMethods.FindLast;
            Assert.Equal("Nantes", variable.Chercher(fichier, "durand"));
            variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.Contains;
            variable.SearchMethod = VariableDictionaryTextFile.SearchMethods.FindFirst;
            variable.ResultsSeparator = ";";
            // FindFirst returns only the first match, so the ";" separator never shows. Two keys
            // contain "u" once case is ignored.
            Assert.Equal("Paris", variable.Chercher(fichier, "U"));
            variable.SearchOperator = VariableDictionaryTextFile.SearchOperators.EndsWith;
            // EndsWith with case ignored matches "durand-fils" against "FILS".
            Assert.Equal("Nantes", variable.Chercher(fichier, "FILS"));
        }

        [Fact]
        public void UneVariableDictionnaireUtiliseLesVariablesEvalueesAvantElle()
        {
            File.WriteAllText(Path.Combine(essai.Racine, "villes.txt"), "DURAND=Paris" + Environment.NewLine + "MARTIN=Lyon");
            ProcedureTraitement procedure = new ProcedureTraitement { Nom = "Villes", ModeEvaluation = true };
            VariableSortieTexte client = (VariableSortieTexte)procedure.CreerVariable(NatureVariable.SortieTexte, "Client");
            client.CritereTexte = "Client :";
            client.ValeurLigne = 2;
            client.ValeurPosition = 2;
            VariableDictionaryTextFile ville = (VariableDictionaryTextFile)procedure.CreerVariable(NatureVariable.DictionaryTextFile, "Ville");
            // The file name holds the token {Fichier}, which is resolved from Moteur.Constantes
            // set below. The key {Client} is resolved from the variable created before it.
            ville.TextFileName = Path.Combine(essai.Racine, "{Fichier}");
            ville.Key = "{Client}";
            Moteur.Constantes["Fichier"] = "villes.txt";
            // A new document starts each time Client changes, so the sample job splits into two
            // documents.
            procedure.ConditionsNouveauDocument.Add(new Condition { OperandeGauche = "Client", Operateur = OperateurConditionnel.CHANGE });
            List<string> valeurs = new List<string>();
            // Each processed document adds one string listing its variables in order.
            procedure.DocumentProcessed += (p, t, de, a, variables) => valeurs.Add(string.Join(",", variables.Select(v => v.Key + "=" + v.Value)));
            TraitementTests.DeposerExemple();
            TravailImpression travail = new TravailImpression(Moteur.DossierReception, "Exemple");

            // The job is disposed after the run so that its files are released.
            procedure.Executer(travail);
            travail.Dispose();

            Assert.Equal(new[] { "Client=DURAND,Ville=Paris", "Client=MARTIN,Ville=Lyon" }, valeurs);
            // NumeroOrdre follows creation order, which is why Ville is evaluated after Client and
            // can use its value.
            Assert.Equal(new[] { 1, 2 }, procedure.VariablesOrdonnees.Select(v => v.NumeroOrdre));
        }

        [Fact]
        public void LesSeparateursFaitsDEspacesSeRelisentTelsQuels()
        {
            ProcedureTraitement procedure = new ProcedureTraitement { Nom = "Separateurs" };
            VariableDictionaryTextFile variable = (VariableDictionaryTextFile)procedure.CreerVariable(NatureVariable.DictionaryTextFile, "Ville");
            // Separators made only of whitespace must come back from the saved definition
            // unchanged, not trimmed or emptied.
            variable.KeyValueSeparator = "\t";
            variable.KeyValuePairsSeparator = "\r\n";
            // The definition is written to Moteur.DossierProcedures under Nom plus the procedure
            // extension, which is the path read back below.
            procedure.SauverDefinition();

            ProcedureTraitement relue = new ProcedureTraitement();
            relue.ChargerDefinition(Path.Combine(Moteur.DossierProcedures, "Separateurs" + Moteur.ExtensionFichierProcedureTraitement));

            Assert.Equal("\t", ((VariableDictionaryTextFile)relue.Variables["Ville"]).KeyValueSeparator);
            Assert.Equal("\r\n", ((VariableDictionaryTextFile)relue.Variables["Ville"]).KeyValuePairsSeparator);
        }

        [Fact]
        public void LesConditionsSuiventLeTypeDeLaVariable()
        {
            Variable texte = new VariableSortieTexte { Type = TypeVariable.Texte };
            Variable nombre = new VariableSortieTexte { Type = TypeVariable.Numerique };
            Variable date = new VariableSortieTexte { Type = TypeVariable.DateHeure };
            Func<OperateurConditionnel, object[], Condition> condition = (o, v) => new Condition { Operateur = o, OperandeDroite = v };

            // With several right operands, CONTIENT is true if any operand matches. Here "xyz"
            // fails and "RAN" is found.
            Assert.True(condition(OperateurConditionnel.CONTIENT, new object[] { "xyz", "RAN" }).Verifier(texte, "DURAND", null));
            Assert.False(condition(OperateurConditionnel.COMMENCE_PAR, new object[] { "RAN" }).Verifier(texte, "DURAND", null));
            // DIFFERENT is false because the value equals one of the listed operands.
            Assert.False(condition(OperateurConditionnel.DIFFERENT, new object[] { "MARTIN", "DURAND" }).Verifier(texte, "DURAND", null));
            // For a numeric variable the values are compared as numbers: 120.5 > 100 is true, and
            // 120.5 ≤ 100 is false.
            Assert.True(condition(OperateurConditionnel.SUPERIEUR, new object[] { 100m }).Verifier(nombre, 120.5m, null));
            Assert.False(condition(OperateurConditionnel.INFERIEUR_EGAL, new object[] { 100m }).Verifier(nombre, 120.5m, null));
            Assert.True(condition(OperateurConditionnel.INFERIEUR, new object[] { new DateTime(2027, 1, 1) }).Verifier(date, new DateTime(2026, 12, 14), null));
            // CHANGE compares the current value with the previous one passed as the third
            // argument. The right operand is not used.
            Assert.True(condition(OperateurConditionnel.CHANGE, new object[] { "" }).Verifier(texte, "MARTIN", "DURAND"));
            Assert.False(condition(OperateurConditionnel.CHANGE, new object[] { "" }).Verifier(texte, "DURAND", "DURAND"));
            // Turning an operator into its label and back gives the same operator.
            Assert.Equal(OperateurConditionnel.INFERIEUR_EGAL, Condition.OperateurIntitule(Condition.IntituleOperateur(OperateurConditionnel.INFERIEUR_EGAL)));
            Assert.Equal("change", Condition.IntituleOperateur(OperateurConditionnel.CHANGE));
            // A printer-type variable is still offered the "égal à" operator.
            Assert.Contains("égal à", Condition.IntitulesOperateurs(TypeVariable.Imprimante));
        }

        [Fact]
        public void LesJetonsDonnentLaValeurLaDateFormateeOuLaConstante()
        {
            ProcedureTraitement procedure = new ProcedureTraitement();
            procedure.CreerVariable(NatureVariable.SortieTexte, "Client").Valeur = "DURAND";
            procedure.CreerVariable(NatureVariable.SortieTexte, "Jour").Valeur = new DateTime(2026, 12, 14);
            Moteur.Constantes["Sorties"] = "/srv";

            // {Sorties} comes from the constants and {Client} from a variable value. The text
            // after ^ formats a date value, so {Jour^MM} gives "12". A token that matches nothing
            // stays as written.
            Assert.Equal("/srv/DURAND-2026-12.txt {Inconnue}", DocumentEnCours.RemplacerVariables(procedure, "{Sorties}/{Client}-{Jour^yyyy}-{Jour^MM}.txt {Inconnue}"));
        }
    }
}
