/*
 * Reflection helpers that drive WinForms windows from tests. Fields and methods are reached by
 * name, public or not, and modal windows are answered by posting a check to the message loop that
 * retries until the window appears.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI.Tests
{
    /// <summary>Drives the program's windows as a user would: fields, buttons, modal answers.</summary>
    internal static class Ui
    {
        /// <summary>
        /// No Static flag is set, so only instance members are found.
        /// </summary>
        private const BindingFlags membres = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Champ<T>(object fenetre, string nom)
        {
            // GetField returns null for an unknown name, which then fails here with a
            // NullReferenceException.
            return (T)fenetre.GetType().GetField(nom, membres).GetValue(fenetre);
        }

        public static void Saisir(object fenetre, string nom, string texte)
        {
            Champ<Control>(fenetre, nom).Text = texte;
        }

        public static void Cliquer(object fenetre, string nom)
        {
            Champ<Button>(fenetre, nom).PerformClick();
            // Pumps pending messages so work queued by the click runs before the test continues.
            Application.DoEvents();
        }

        public static object Appeler(object fenetre, string methode, params object[] arguments)
        {
            return fenetre.GetType().GetMethod(methode, membres).Invoke(fenetre, arguments);
        }

        /// <summary>Answers the next modal window of type T (by its type name) when it opens.</summary>
        public static void Repondre(Control hote, string type, Action<Form> reponse, int essais = 20000)
        {
            // BeginInvoke posts to the host's thread, and a modal window's own loop still
            // dispatches it, so the check runs while the window is open. Each miss reposts with
            // one try fewer, from 20000 by default, and then throws on that thread.
            hote.BeginInvoke(new MethodInvoker(() =>
            {
                Form fenetre = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible);
                if (fenetre == null && essais > 0)
                {
                    Repondre(hote, type, reponse, essais - 1);
                }
                else if (fenetre == null)
                {
                    throw new InvalidOperationException(type + " ne s'est pas ouverte.");
                }
                else
                {
                    reponse(fenetre);
                }
            }));
        }

        /// <summary>Clicks the button with that text in the next message box.</summary>
        public static void RepondreMessage(Control hote, string bouton)
        {
            // Ampersand mnemonic markers are removed, so "&Oui" matches "Oui"; First throws if no
            // button has that text.
            Repondre(hote, "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == bouton).PerformClick());
        }
    }
}
