using System.Windows.Forms;

namespace About
{
    /// <summary>
    /// Tłumaczenia programu z pliku językowego (Napisy): sekcja na okno, element na kontrolkę.
    /// </summary>
    public class Lang
    {
        public Napisy langfile;

        public Lang(string plik)
        {
            langfile = new Napisy(plik);
        }

        public string ReadString(string section, string name, string defaultValue)
        {
            return langfile.ReadString(section, name, defaultValue);
        }

        /// <summary>
        /// Ustawia Text każdej kontrolki z sekcji według jej Name; gdy plik go nie ma, Text zostaje.
        /// Z podrzedne == true wchodzi też w kontrolki potomne (panele).
        /// </summary>
        public void WczytajAutoDlaKontenera(Control.ControlCollection kontrolki, bool podrzedne, string section)
        {
            foreach (Control kontrolka in kontrolki)
            {
                kontrolka.Text = langfile.ReadString(section, kontrolka.Name, kontrolka.Text);
                if (podrzedne)
                    WczytajAutoDlaKontenera(kontrolka.Controls, true, section);
            }
        }
    }
}
