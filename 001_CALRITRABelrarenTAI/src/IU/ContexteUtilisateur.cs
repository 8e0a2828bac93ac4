/*
 * Keeps named string values for one key in a UTF-8 text file under the user's application data
 * folder. The constructor loads the file once into a dictionary, and each save rewrites the whole
 * file. A window's geometry is stored as one value, "x,y,width,height,state", under the form's
 * name. A grid's column widths are stored one value per column under "grid.column". The restore
 * methods ignore a missing or malformed value and leave the control as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace CALRITRA.IU
{
    /// <summary>
    /// L'état de l'interface (fenêtres, grilles, séparateurs, zoom) d'un utilisateur, gardé sous
    /// une clé dans le fichier &lt;clé&gt;.txt du dossier ValvavikTAI de ses données
    /// d'application, une ligne « nom=valeur » chacune.
    /// </summary>
    public class ContexteUtilisateur
    {
        private readonly string fichier;
        private readonly Dictionary<string, string> valeurs = new Dictionary<string, string>();

        public ContexteUtilisateur(string cle)
        {
            fichier = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValvavikTAI"), cle + ".txt");
            if (File.Exists(fichier))
            {
                foreach (string ligne in File.ReadAllLines(fichier, Encoding.UTF8))
                {
                    // egal > 0 skips lines with no '=' and lines starting with '=', which would
                    // give an empty name; the value keeps everything after the first '=', so
                    // "a=b=c" stores "b=c" under "a", and a later duplicate name replaces the
                    // earlier one.
                    int egal = ligne.IndexOf('=');
                    if (egal > 0)
                    {
                        valeurs[ligne.Substring(0, egal)] = ligne.Substring(egal + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Names must hold no '=' and values no line break, or the constructor splits them
        /// differently when the file is read back.
        /// </summary>
        private void ecrire()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            List<string> lignes = new List<string>();
            foreach (KeyValuePair<string, string> valeur in valeurs)
            {
                lignes.Add(valeur.Key + "=" + valeur.Value);
            }
            File.WriteAllLines(fichier, lignes.ToArray(), Encoding.UTF8);
        }

        /// <summary>La valeur gardée sous ce nom, null sans valeur.</summary>
        public string Restaurer(string nom, bool parUtilisateur)
        {
            string valeur;
            return valeurs.TryGetValue(nom, out valeur) ? valeur : null;
        }

        public void Sauver(string valeur, string nom, bool parUtilisateur)
        {
            valeurs[nom] = valeur;
            ecrire();
        }

        /// <summary>Remet la fenêtre à sa place et à sa taille.</summary>
        public void Restaurer(Form form)
        {
            // A missing value becomes "", whose split gives one part, so the length check fails
            // and the form keeps its own placement.
            string[] geometrie = (Restaurer(form.Name, true) ?? "").Split(',');
            int x, y, largeur, hauteur;
            // For "10,20,800,600,Maximized", the form is placed at (10,20) with size 800x600, then
            // maximized.
            if (geometrie.Length == 5 && int.TryParse(geometrie[0], out x) && int.TryParse(geometrie[1], out y)
                && int.TryParse(geometrie[2], out largeur) && int.TryParse(geometrie[3], out hauteur))
            {
                // Manual is needed so that the form's start position setting does not move it away
                // from the restored location when it is shown.
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(x, y, largeur, hauteur);
                if (geometrie[4] == FormWindowState.Maximized.ToString())
                {
                    form.WindowState = FormWindowState.Maximized;
                }
            }
        }

        public void Sauver(Form form)
        {
            // When the form is maximized or minimized, RestoreBounds gives its normal-state
            // rectangle, so restoring sizes it correctly before maximizing.
            Rectangle place = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            Sauver(place.X + "," + place.Y + "," + place.Width + "," + place.Height + "," + form.WindowState, form.Name, true);
        }

        /// <summary>Remet les largeurs des colonnes de la grille.</summary>
        public void Restaurer(GridEX grille, bool parUtilisateur)
        {
            foreach (GridEXColumn colonne in grille.RootTable.Columns)
            {
                int largeur;
                // TryParse fails on a missing (null) or non-numeric value, so that column keeps
                // its current width.
                if (int.TryParse(Restaurer(grille.Name + "." + colonne.Key, parUtilisateur), out largeur))
                {
                    colonne.Width = largeur;
                }
            }
        }

        public void Sauver(GridEX grille, bool parUtilisateur)
        {
            foreach (GridEXColumn colonne in grille.RootTable.Columns)
            {
                // All widths are stored first, so the file is rewritten once rather than once per
                // column.
                valeurs[grille.Name + "." + colonne.Key] = colonne.Width.ToString();
            }
            ecrire();
        }
    }
}
