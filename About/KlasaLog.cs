using System;
using System.IO;

/// <summary>
/// Dziennik błędów: każdy wpis to jedna linia z datą, dopisana do pliku Log.txt obok programu.
/// </summary>
public static class KlasaLog
{
    private static readonly string plik = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");

    public static void ZapiszERROR(string tekst)
    {
        File.AppendAllText(plik, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ERROR: " + tekst + Environment.NewLine);
    }
}
