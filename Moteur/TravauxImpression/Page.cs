namespace CALRITRA.Belraren.TAI.TravauxImpression
{
    /// <summary>Une page d'un travail d'impression : un métafichier EMF complet.</summary>
    public class Page
    {
        public Page(byte[] donnees)
        {
            Donnees = donnees;
        }

        public byte[] Donnees { get; private set; }
    }

    /// <summary>Le format des données d'un travail ; Emf et BYTE_METAFILE sont une même valeur.</summary>
    public enum FormatTravailImpression
    {
        Emf = 0,
        BYTE_METAFILE = 0
    }
}
