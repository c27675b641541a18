/*
 * Checks that Lang fills control texts from one section by control name. Without recursion only
 * top-level controls change; with it, nested ones change too. A control absent from the file keeps
 * its text.
 */
using System.Windows.Forms;
using About;
using Xunit;

public class LangTests
{
    [Fact]
    public void SectionTextsGoToControlsByName()
    {
        var lang = new Lang(NapisyTests.PlikXml("<Okno><lTytul value=\"Tytuł\" /><panel value=\"Panel\" /></Okno>"));
        var tytul = new Label { Name = "lTytul", Text = "lTytul" };
        var inny = new Label { Name = "lInny", Text = "stary" };
        var panel = new Panel { Name = "panel" };
        panel.Controls.Add(tytul);
        panel.Controls.Add(inny);
        var okno = new Form();
        okno.Controls.Add(panel);

        lang.WczytajAutoDlaKontenera(okno.Controls, false, "Okno");
        Assert.Equal("Panel", panel.Text);
        // This call was not recursive, so the label inside the panel still shows its old text.
        Assert.Equal("lTytul", tytul.Text);

        lang.WczytajAutoDlaKontenera(okno.Controls, true, "Okno");
        Assert.Equal("Tytuł", tytul.Text);
        Assert.Equal("stary", inny.Text);
        Assert.Equal("Tytuł", lang.ReadString("Okno", "lTytul", ""));
    }
}
