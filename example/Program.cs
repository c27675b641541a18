/*
 * Runs one dialog or report step, chosen by the first argument, with texts from the Polish
 * language file beside the program. "update" builds FrmUpdate, prints whether a connection was
 * found, runs the form and then prints the choices it holds after closing. "mail" opens FrmMail
 * with the product name and version. "toc" feeds each line of a file into Util's table of contents
 * and prints every entry with its page number.
 */
using System;
using System.IO;
using System.Windows.Forms;
using About;

/// <summary>
/// Start programu przykładowego: update &lt;WyborProgramu&gt; &lt;wersja&gt; | mail &lt;zarejestrowano_na&gt; &lt;telefon&gt; &lt;mail&gt; | toc &lt;plik&gt;.
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Lang lang = new Lang(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", "Polski.xml"));

        // An unknown command matches no case, so nothing runs.
        switch (args[0])
        {
            case "update":
                Boolean czy_jest_net;
                FrmUpdate frmUpdate = new FrmUpdate(lang, (WyborProgramu)Enum.Parse(typeof(WyborProgramu), args[1]), args[2], out czy_jest_net);
                Console.WriteLine("czy_jest_net: " + czy_jest_net);
                Application.Run(frmUpdate);
                Console.WriteLine("CzyZamknac: " + frmUpdate.CzyZamknac);
                Console.WriteLine("CzyPowiadamiacNastepnymRazem: " + frmUpdate.CzyPowiadamiacNastepnymRazem);
                break;

            case "mail":
                Application.Run(new FrmMail(lang, Application.ProductName, Application.ProductVersion, args[1], args[2], args[3]));
                break;

            // Silnik raportu: każda linia pliku to nazwa;opis;strona, przebieg zaczyna się od POCZATEK.
            case "toc":
                Util util = new Util();
                foreach (String linia in File.ReadAllLines(args[1]))
                {
                    String[] pola = linia.Split(';');
                    util.SaveTOC(pola[0], pola[1], pola[2]);
                }
                // GetData must follow all SaveTOC calls, because before it GetNumer gives "-" for
                // every entry.
                util.GetData();
                for (int i = 0; i < util.tab.Count; i++)
                    Console.WriteLine(util.tab[i].nazwa_elementu + ";" + util.tab[i].opis + ";" + util.GetNumer(i));
                break;
        }
    }
}
