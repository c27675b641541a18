/*
 * Runs FrmUpdate for Foton at version 1.0 against the local test server. With the version and
 * change files present, it shows both versions and the change list. A "notify next time" box
 * cleared before closing comes back cleared on the next opening, stored under the current user's
 * registry. With no version file, the newest version stays null, its label is empty, and the form
 * still opens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using About;
using Microsoft.Win32;
using Xunit;

public class UpdateTests
{
    private static FrmUpdate Otworz()
    {
        var lang = new Lang(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", "Polski.xml"));
        bool czy_jest_net;
        var okno = new FrmUpdate(lang, WyborProgramu.Foton, "1.0", out czy_jest_net);
        okno.Show();
        return okno;
    }

    [Fact]
    public void NewestVersionAndChangesAreShownAndTheChoiceIsKept()
    {
        using (var serwer = new SerwerTestowy())
        {
            // The first line of the version file is shown as the newest version.
            serwer.Plik("v_foton.txt", "2.5\r\nfoton_2.5.exe\r\n");
            serwer.Plik("z_foton_pl.txt", "Zmiana 1\r\nZmiana 2");
            // Removing any stored choice first makes the box start at its default, checked.
            using (var klucz = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\JalvoRio\UpdateAutoCheck"))
                klucz.DeleteValue("Foton", false);

            var okno = Otworz();
            Assert.Equal("1.0", SerwerTestowy.Pole<Label>(okno, "lWersja").Text);
            Assert.Equal("2.5", SerwerTestowy.Pole<Label>(okno, "lNajnowszaWersja").Text);
            Assert.Equal(new[] { "Zmiana 1", "Zmiana 2" }, SerwerTestowy.Pole<TextBox>(okno, "tBZmiany").Lines);
            Assert.Equal("Pobierz", SerwerTestowy.Pole<Control>(okno, "GlassButtonPobierz").Text);
            var powiadamiaj = SerwerTestowy.Pole<CheckBox>(okno, "cBPowiadamiajNastepnymRazem");
            Assert.True(powiadamiaj.Checked);
            powiadamiaj.Checked = false;
            okno.Close();

            // The second form reads the choice made in the first, both from the property and from
            // the box.
            var ponownie = Otworz();
            Assert.False(ponownie.CzyPowiadamiacNastepnymRazem);
            Assert.False(SerwerTestowy.Pole<CheckBox>(ponownie, "cBPowiadamiajNastepnymRazem").Checked);
            ponownie.Close();
        }
    }

    [Fact]
    public void NoVersionFileOnTheServerLeavesTheNewestVersionEmpty()
    {
        using (new SerwerTestowy())
        {
            var okno = Otworz();
            Assert.Null(okno.najnowszawersja);
            Assert.Equal("", SerwerTestowy.Pole<Label>(okno, "lNajnowszaWersja").Text);
            Assert.True(okno.Visible);
            okno.Close();
        }
    }
}
