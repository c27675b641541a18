/*
 * Applies the program's shared colour scheme to a form: SetStyleWindows sets only its background
 * and text colours, while the highlight colour is public and is not applied here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace About
{
    /// <summary>
    /// Wygląd okien programu: kolory tła, tekstu i wyróżnienia.
    /// </summary>
    public static class ProgramVisualStyle
    {
        private static readonly Color KolorTlo = Color.FromArgb(232, 239, 248);
        private static readonly Color KolorTekst = Color.FromArgb(30, 57, 91);
        public static Color KolorSelectTlo = Color.FromArgb(230, 120, 20);

        public static void SetStyleWindows(Form okno)
        {
            okno.BackColor = KolorTlo;
            okno.ForeColor = KolorTekst;
        }
    }
}
