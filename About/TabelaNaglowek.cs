using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Tabela nagłówka zbudowana przez Napisy.StworzTabelaNaglowek: szerokości widocznych kolumn i wiersze komórek.
/// </summary>
public class TabelaNaglowek
{
    public List<int> szerokosci_kolumn;
    public List<Wiersz> wiersze;

    public class Wiersz
    {
        public int Wysokosc_wiersza;
        public List<Kolumna> kolumny;

        /// <summary>
        /// Suma szerokości komórek wiersza.
        /// </summary>
        public int Szerokosc_wiersza
        {
            get { return kolumny.Sum(k => k.width); }
        }

        public class Kolumna
        {
            public string name;
            public bool pionowo;
            public int hspan;
            public int vspan;
            public float fontSize;
            public int width;
        }
    }
}
