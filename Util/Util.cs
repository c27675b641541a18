/*
 * Gathers table-of-contents entries in one static TOC shared by all Util instances and reads page
 * numbers back by position. GetNumer returns "-" until GetData has stored the trimmed list in tab.
 */
using System;
using System.Collections.Generic;

public class Util
{
   public static TOC toc = new TOC();

   public List<TOC_element> tab;

    public String GetData() {
        // tab refers to the TOC's own list, so later SaveTOC calls appear in it.
        tab=toc.DajListe();
        return "";
    }

    public String SaveTOC(String nazwa, String opis, String page) {
        if (opis != null)
            toc.DodajElement(new TOC_element(nazwa, opis, page));
        return " ";
    }

    public String Wyczysc() {
        toc.Wyczysc();
        return "";
    }
    
   public Util()
   {
   }

    /// <summary>
    /// For i = 2 the list needs at least three entries, else "-".
    /// </summary>
    public String GetNumer(int i) {
        if (tab != null)
            if(tab.Count>=i+1)
                return tab[i].numer_strony.ToString();
        return "-";
    }
}

public class TOC {
    private List<TOC_element> lista = new List<TOC_element>();

    public void DodajElement(TOC_element element) {
        lista.Add(element);
    }

    public void Wyczysc() {
        lista.Clear();
    }
    
    public List<TOC_element> DajListe() {
        UsunPodwojne();
        return lista;
    }

    /// <summary>
    /// Keeps the last "POCZATEK" entry and everything after it; without one nothing is removed.
    /// </summary>
    private void UsunPodwojne() {
        int i = WyznaczPodzial();
        lista.RemoveRange(0, i);
    }

    private int WyznaczPodzial() {
        for (int i = lista.Count - 1; i >= 0; i--){
            if (lista[i].nazwa_elementu == "POCZATEK") {
                return i;
            }
        }
        return 0;
    }
}

public class TOC_element
{
    public string nazwa_elementu;
    public string opis;
    public int numer_strony;

    public TOC_element(string _nazwa_elementu, string _opis, string _numer_strony)
    {
        int _strona;
        // An unparsable page string leaves numer_strony at 0.
        int.TryParse(_numer_strony, out _strona);
        nazwa_elementu = _nazwa_elementu;
        opis = _opis;
        numer_strony = _strona;
    }
}
