namespace CALRITRA.Fichiers.Csv.V2
{
    /// <summary>
    /// Tient la place de la bibliothèque de fichiers CSV de l'éditeur, absente ici : IValidationContext
    /// importe son espace de noms sans rien y utiliser, et l'espace doit contenir un type pour exister.
    /// </summary>
    internal static class EspaceNoms
    {
    }
}
