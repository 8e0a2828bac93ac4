namespace CALRITRA.Belraren.TAI
{
    /// <summary>
    /// Les textes partagés par les concepteurs : titres des modes, messages de contrôle de saisie,
    /// questions et avertissements.
    /// </summary>
    public static class ConstantStrings
    {
        /// <summary>Titre d'un concepteur qui modifie un élément existant.</summary>
        public const string ModificationMode = "Modification";

        /// <summary>Titre d'un concepteur qui crée un nouvel élément.</summary>
        public const string CreationMode = "Création";

        public const string VariableNameShouldBeDefine = "Le nom de la variable est obligatoire.";

        public const string VariableNameAlreadyExists = "Une variable de ce même nom existe déjà au sein de la procédure de traitement.";

        public const string QualifiedFileNameShouldBeDefine = "Le chemin qualifié complet du fichier texte est obligatoire.";

        public const string EncodingShouldBeDefine = "Le codage de caractères est obligatoire.";

        public const string KeyValueSeparatorShouldBeDefine = "Le séparateur entre la clé et la valeur est obligatoire.";

        public const string KeyValuePairsSeparatorShouldBeDefine = "Le séparateur des paires clé/valeur est obligatoire.";

        public const string KeyShouldBeDefine = "La clé à rechercher est obligatoire.";

        /// <summary>
        /// L'entrée des listes d'imprimantes qui demande l'imprimante à l'utilisateur à l'exécution ;
        /// elle ne peut être le nom d'une imprimante et n'a pas la forme {Variable}.
        /// </summary>
        public const string DummyVariablePromptUser = "<Demander à l'utilisateur>";

        public const string DoYouConfirmCreateLogTable = "La table du journal des envois n'existe pas dans la source de données. Confirmez-vous sa création ?";

        public const string DataBaseTypeNotSupportedForLogMaileva = "Ce type de base de données n'est pas pris en charge pour le journal des envois Maileva.";

        public const string CrystalReportsNotInstalled = "Crystal Reports n'est pas installé sur ce poste : cette étape ne peut pas y être conçue.";
    }
}
