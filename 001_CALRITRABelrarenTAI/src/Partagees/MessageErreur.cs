/*
 * Shows an exception in a modal error box: its message, a blank line, then its full ToString text,
 * under the application's product name.
 */
using System;
using System.Windows.Forms;

namespace CALRITRA.Belraren.Partagees
{
    /// <summary>Montre une erreur à l'utilisateur, avec son détail.</summary>
    public static class MessageErreur
    {
        public static void Afficher(Exception exception)
        {
            MessageBox.Show(exception.Message + Environment.NewLine + Environment.NewLine + exception.ToString(),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
