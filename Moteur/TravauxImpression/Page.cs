using System;
using System.Collections.Generic;
using System.Text;

namespace CALRITRA.Belraren.TAI.TravauxImpression
{
    /// <summary>
    /// Une page d'un travail d'impression : un métafichier EMF complet, et les sorties de texte
    /// de ses enregistrements EMR_EXTTEXTOUTW et EMR_EXTTEXTOUTA, dans leur ordre.
    /// </summary>
    public class Page
    {
        private const int EMR_EXTTEXTOUTA = 83;
        private const int EMR_EXTTEXTOUTW = 84;

        public Page(byte[] donnees, bool avecDonnees = true)
        {
            SortiesTextes = new List<SortieTexte>();
            for (int debut = 0; debut + 8 <= donnees.Length;)
            {
                int type = BitConverter.ToInt32(donnees, debut);
                int taille = BitConverter.ToInt32(donnees, debut + 4);
                if (taille < 8 || debut + taille > donnees.Length)
                {
                    break;
                }
                if ((type == EMR_EXTTEXTOUTW || type == EMR_EXTTEXTOUTA) && taille >= 76)
                {
                    // EMRTEXT follows the bounds, the graphics mode and the two scales (offset 36).
                    int nombre = BitConverter.ToInt32(donnees, debut + 44);
                    int decalage = BitConverter.ToInt32(donnees, debut + 48);
                    int octets = type == EMR_EXTTEXTOUTW ? nombre * 2 : nombre;
                    if (decalage + octets <= taille)
                    {
                        string texte = type == EMR_EXTTEXTOUTW
                            ? Encoding.Unicode.GetString(donnees, debut + decalage, octets)
                            : Encoding.Default.GetString(donnees, debut + decalage, octets);
                        SortiesTextes.Add(new SortieTexte(BitConverter.ToInt32(donnees, debut + 36), BitConverter.ToInt32(donnees, debut + 40), texte));
                    }
                }
                debut += taille;
            }
            Donnees = avecDonnees ? donnees : null;
        }

        /// <summary>Le métafichier de la page ; null s'il n'a pas été demandé.</summary>
        public byte[] Donnees { get; private set; }
        public List<SortieTexte> SortiesTextes { get; private set; }
    }

    /// <summary>Une sortie de texte d'une page, à sa position de référence.</summary>
    public class SortieTexte
    {
        public SortieTexte(int x, int y, string texte)
        {
            X = x;
            Y = y;
            Texte = texte;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public string Texte { get; private set; }
    }

    /// <summary>Le format des données d'un travail ; Emf et BYTE_METAFILE sont une même valeur.</summary>
    public enum FormatTravailImpression
    {
        Emf = 0,
        BYTE_METAFILE = 0
    }
}
