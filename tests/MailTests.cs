/*
 * Drives FrmMail against a local test server. Otworz fills the form, and Wyslij sends it and
 * returns the text of the result dialog. One test checks the exact mailbox entry the server
 * records and that the window disposes itself. The other checks that a missing return address or
 * an unreachable endpoint shows the failure text and leaves the form and its fields as they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using About;
using Xunit;

public class MailTests
{
    private static FrmMail Otworz()
    {
        var lang = new Lang(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", "Polski.xml"));
        var okno = new FrmMail(lang, "Foton", "2.5", "Jan Kowalski", "600100200", "jan@example.pl");
        okno.Show();
        SerwerTestowy.Pole<ComboBox>(okno, "imageComboBox1").SelectedIndex = 2;
        SerwerTestowy.Pole<TextBox>(okno, "tbTemat").Text = "Logowanie";
        SerwerTestowy.Pole<TextBox>(okno, "tbTresc").Lines = new[] { "Nie mogę się zalogować.", "Proszę o pomoc." };
        return okno;
    }

    /// <summary>Presses Wyślij; the modal FrmInfoDialog it opens is read and closed from a timer. Returns its text.</summary>
    private static string Wyslij(FrmMail okno)
    {
        string komunikat = null;
        // A Windows Forms timer ticks on the UI thread, and the modal dialog's message loop keeps
        // it ticking while PerformClick is blocked.
        var zegar = new Timer { Interval = 200 };
        zegar.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FrmInfoDialog");
            // Ticks that come before the dialog appears simply wait for the next one.
            if (dialog == null)
                return;
            komunikat = SerwerTestowy.Pole<Label>(dialog, "lTekst").Text;
            dialog.Close();
        };
        zegar.Start();
        SerwerTestowy.Pole<Button>(okno, "gBWyslij").PerformClick();
        zegar.Dispose();
        return komunikat;
    }

    [Fact]
    public void SentMessageLandsInTheMailboxAndTheWindowCloses()
    {
        using (var serwer = new SerwerTestowy())
        {
            var okno = Otworz();
            Assert.Equal(5, SerwerTestowy.Pole<ComboBox>(okno, "imageComboBox1").Items.Count);
            // The & and # check that the subject reaches the server unchanged, as the expected
            // Temat line shows.
            SerwerTestowy.Pole<TextBox>(okno, "tbTemat").Text = "Logowanie & hasło #2";

            Assert.Equal("Wiadomość została wysłana.", Wyslij(okno));
            Assert.True(okno.IsDisposed);
            Assert.Equal(
                "Nadawca: jan@example.pl\nTemat: Foton - Pytanie : Logowanie & hasło #2\n\n" +
                "Nadawca : Jan Kowalski\nTelefon : 600100200\nMail   : jan@example.pl\nProgram   : Foton\nVersja : 2.5\nWindows : nieznany\n\n" +
                "Nie mogę się zalogować.\nProszę o pomoc.\n\n----\n",
                File.ReadAllText(Path.Combine(serwer.Folder, "mailbox.txt")));
        }
    }

    [Fact]
    public void WithoutAnEmailOrAnEndpointTheFailureIsShownAndTheWindowStaysOpen()
    {
        // The form opens before this server starts, and the second send happens after it is
        // disposed.
        var okno = Otworz();
        using (var serwer = new SerwerTestowy())
        {
            SerwerTestowy.Pole<TextBox>(okno, "tbEmailZwrotny").Text = "";

            Assert.Equal("Nie udało się wysłać wiadomości.", Wyslij(okno));
            Assert.True(okno.Visible);
            Assert.Equal("Logowanie", SerwerTestowy.Pole<TextBox>(okno, "tbTemat").Text);
            Assert.Equal("Jan Kowalski", SerwerTestowy.Pole<TextBox>(okno, "tbDanePersonalne").Text);
            // No mailbox file means that nothing reached the server.
            Assert.False(File.Exists(Path.Combine(serwer.Folder, "mailbox.txt")));
        }
        // With the endpoint unreachable the send fails the same way, without an unhandled exception.
        Assert.Equal("Nie udało się wysłać wiadomości.", Wyslij(okno));
        // Dispose killed the server, but WebClient's default proxy still points at its port, so
        // this send cannot connect.
        Assert.True(okno.Visible);
        okno.Close();
    }
}
