using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

/// <summary>
/// stubs/server.py on a free port with a temporary folder, set as the default proxy of WebClient,
/// whose mail endpoint certificate is trusted.
/// </summary>
public sealed class SerwerTestowy : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly Process proces;

    public SerwerTestowy()
    {
        Directory.CreateDirectory(Folder);
        var wolny = new TcpListener(IPAddress.Loopback, 0);
        wolny.Start();
        int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
        wolny.Stop();

        string skrypt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.py");
        proces = Process.Start(new ProcessStartInfo("python3", "\"" + skrypt + "\" " + port + " \"" + Folder + "\"") { UseShellExecute = false });
        for (int proba = 0; ; proba++)
        {
            try { using (new TcpClient("127.0.0.1", port)) break; }
            catch (SocketException) when (proba < 50) { Thread.Sleep(100); }
        }
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        // The mail endpoint's certificate is the one the stand-in made, trusted here alone.
        string odcisk = new X509Certificate2(Path.Combine(Folder, "support-mail.crt")).GetCertHashString();
        ServicePointManager.ServerCertificateValidationCallback = (nadawca, certyfikat, lancuch, bledy) => certyfikat.GetCertHashString() == odcisk;
    }

    public void Plik(string nazwa, string tresc)
    {
        File.WriteAllText(Path.Combine(Folder, nazwa), tresc);
    }

    public void Dispose()
    {
        proces.Kill();
        proces.WaitForExit();
        Directory.Delete(Folder, true);
    }

    /// <summary>A private control of a form, by its field name.</summary>
    public static T Pole<T>(object okno, string nazwa)
    {
        return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
    }
}
