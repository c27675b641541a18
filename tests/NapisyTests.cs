/*
 * Pins down Napisy's XML settings file through its public calls. It covers name rules and defaults
 * in ReadString, reading values back after Flush, sorting by a key attribute, deleting fields, and
 * building a header table in pixels or percentages. PlikXml wraps a fragment in a Settings root
 * and saves it to a fresh temporary file, so each test reads its own copy.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class NapisyTests
{
    public static string PlikXml(string tresc)
    {
        string plik = Path.GetTempFileName();
        File.WriteAllText(plik, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings>" + tresc + "</Settings>");
        return plik;
    }

    [Fact]
    public void ReadStringNameRulesAndDefaults()
    {
        // Commas in a name become underscores, and a name starting with a digit gets one in front:
        // "1,2" finds _1_2, but "a,b" finds a_b. An escaped \n in a value comes back as a newline.
        var napisy = new Napisy(PlikXml("<Okno><_1_2 value=\"jeden\" /><a_b value=\"linia\\nnowa\" /><bez inna=\"x\" /></Okno>"));

        Assert.Equal("jeden", napisy.ReadString("Okno", "1,2", "d"));
        Assert.Equal("linia\nnowa", napisy.ReadString("Okno", "a,b", "d"));
        // An element without a value attribute, a missing element, a missing section and an empty
        // section name all give the default.
        Assert.Equal("d", napisy.ReadString("Okno", "bez", "d"));
        Assert.Equal("d", napisy.ReadString("Okno", "brak", "d"));
        Assert.Equal("d", napisy.ReadString("Brak", "a_b", "d"));
        Assert.Equal("d", napisy.ReadString("", "a_b", "d"));
    }

    [Fact]
    public void WrittenValuesAreReadBackFromTheSavedFile()
    {
        string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        var napisy = new Napisy(plik);
        // The file does not exist yet, so the document starts with no sections.
        Assert.Empty(napisy.ReadAllSectionName(""));

        // Section paths nest on '/'. A second write replaces the value instead of adding an
        // element, which is why ReadeSection later lists Tytul once.
        napisy.WriteString("Okno/Panel", "Tytul", "pierwszy");
        napisy.WriteString("Okno/Panel", "Tytul", "drugi");
        napisy.WriteString("Okno/Panel", "1,2", "liczby");
        // The list becomes attributes value, value1 and value2 on one element, kept in order.
        napisy.WriteAllValues("Lista", "Kolory", new List<string> { "a", "b", "c" });
        napisy.Flush();

        // A second instance reads from disk, so it sees only what Flush saved.
        var ponownie = new Napisy(plik);
        Assert.Equal(new[] { "Okno", "Lista" }, ponownie.ReadAllSectionName(""));
        Assert.Equal(new[] { "Tytul", "_1_2" }, ponownie.ReadeSection("Okno/Panel"));
        Assert.Equal("drugi", ponownie.ReadString("Okno/Panel", "Tytul", ""));
        Assert.Equal("liczby", ponownie.ReadString("Okno/Panel", "1,2", ""));
        Assert.Equal(new[] { "value", "value1", "value2" }, ponownie.ReadeNameAllExternValues("Lista", "Kolory"));
        Assert.Equal(new[] { "a", "b", "c" }, ponownie.ReadAllValues("Lista", "Kolory"));
    }

    [Fact]
    public void SortKeysNumericOrTextAndNodesWithoutAKey()
    {
        var napisy = new Napisy(PlikXml(
            "<Kolejnosc><b klucz=\"2\" opis=\"B\" /><a klucz=\"1\" opis=\"A\" /><bez opis=\"X\" /></Kolejnosc>" +
            "<Slowa><x klucz=\"beta\" /><y klucz=\"alfa\" /></Slowa>"));

        // A klucz that is not numeric sorts as text, so alfa puts y before x.
        Assert.Equal(new[] { "y", "x" }, napisy.GetSortedListFromSection("klucz", "Slowa").Values);
        var wartosci = napisy.ReadSectionValues("klucz", new List<string> { "opis" }, "Kolejnosc", new List<string> { "b", "a", "bez" }, "");
        // Numeric keys come back as shorts in ascending order, and the node without klucz is
        // dropped. Each value starts with the node name, followed by the requested fields.
        Assert.Equal(new object[] { (short)1, (short)2 }, wartosci.Keys);
        Assert.Equal(new[] { "a", "A" }, wartosci.Values[0]);
    }

    [Fact]
    public void MissingSectionsAndFieldsAreLeftAlone()
    {
        var napisy = new Napisy(PlikXml("<Okno><a value=\"1\" /><b value=\"2\" /></Okno>"));

        Assert.Empty(napisy.ReadSectionValues("klucz", new List<string> { "opis" }, "Brak", new List<string> { "a" }, ""));
        Assert.Null(napisy.ZwrocNode("Brak"));
        // Deleting a field that does not exist changes nothing.
        napisy.DeletePoleWSekcji("Okno", "brak");
        napisy.DeletePoleWSekcji("Okno", "a");
        Assert.Equal(new[] { "b" }, napisy.ReadeSection("Okno"));
    }

    /// <summary>
    /// The header has four columns, one of them hidden, and two rows of cells.
    /// </summary>
    private const string Naglowek =
        "<Naglowek><Kolumny>" +
        "<Lp width=\"50\" percentwidth=\"10\" visible=\"true\" />" +
        "<Ukryta width=\"70\" percentwidth=\"20\" visible=\"false\" />" +
        "<Nazwa width=\"200\" percentwidth=\"40\" visible=\"true\" />" +
        "<Wynik width=\"100\" percentwidth=\"30\" visible=\"true\" />" +
        "</Kolumny><Wiersze>" +
        "<W1 height=\"20\"><Lp vspan=\"1\" hspan=\"2\" verticalheader=\"true\" fontsize=\"12\" /><Pomiar vspan=\"2\" /></W1>" +
        "<W2 height=\"0\"><Opis vspan=\"2\" /><Wynik vspan=\"1\" /></W2>" +
        "</Wiersze></Naglowek>";

    private static int[][] Szerokosci(TabelaNaglowek tabela)
    {
        return tabela.wiersze.Select(w => w.kolumny.Select(k => k.width).ToArray()).ToArray();
    }

    [Fact]
    public void HeaderTableInPixels()
    {
        var tabela = new Napisy(PlikXml(Naglowek)).StworzTabelaNaglowek("Naglowek");

        Assert.Equal(new[] { 50, 200, 100 }, tabela.szerokosci_kolumn);
        // vspan counts how many visible columns a cell covers, and the hidden column is skipped.
        // In W1, Lp takes 50 and Pomiar takes the next two, 200+100=300. In W2, Opis covers
        // 50+200=250 and Wynik takes 100.
        Assert.Equal(new[] { new[] { 50, 300 }, new[] { 250, 100 } }, Szerokosci(tabela));
        var lp = tabela.wiersze[0].kolumny[0];
        Assert.Equal("Lp", lp.name);
        Assert.True(lp.pionowo);
        Assert.Equal(2, lp.hspan);
        Assert.Equal(12f, lp.fontSize);
        Assert.Equal(new[] { 20, 0 }, tabela.wiersze.Select(w => w.Wysokosc_wiersza));
        // A missing section gives null.
        Assert.Null(new Napisy(PlikXml(Naglowek)).StworzTabelaNaglowek("Brak"));
    }

    [Fact]
    public void HeaderTableInPercentFillsTheWidthWithTheLastCell()
    {
        var tabela = new Napisy(PlikXml(Naglowek)).StworzTabelaNaglowek("Naglowek", true, 1366);

        // Each column's share is cut on its own. Opis gets 136 + 546 (40% of 1366 is 546.4) = 682,
        // and the last cell takes the rest, 1366 − 682 = 684. The visible percentages therefore
        // need not add up to 100.
        Assert.Equal(new[] { 10, 40, 30 }, tabela.szerokosci_kolumn);
        // 10% of 1366 is 136.6, cut to 136; what the cuts lose goes to the last cell of each row.
        Assert.Equal(new[] { new[] { 136, 1230 }, new[] { 682, 684 } }, Szerokosci(tabela));
    }
}
