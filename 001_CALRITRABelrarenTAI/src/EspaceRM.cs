namespace CALRITRA.Belraren.TAI.RM
{
    /// <summary>
    /// ConcepteurActionEMail importe cet espace de noms sans rien y utiliser ; l'espace doit
    /// contenir un type pour exister.
    /// </summary>
    internal static class EspaceNoms
    {
    }
}
