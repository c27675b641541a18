/*
 * Shows update information for one chosen program. The constructor checks name resolution with a
 * DNS lookup and loads per-program notification settings from the current user's registry. It then
 * downloads a small text file whose first line is the newest version and whose second line is a
 * download file name. Load downloads a change list into the text box. The download button opens a
 * browser at the built link and closes the form, and closing writes the checkbox state and the
 * check setting back to the registry. One WebClient serves both downloads and is disposed with the
 * form.
 */
using System;
using System.Windows.Forms;
using System.Text;

using System.Net;
using Microsoft.Win32;
using Ascend.Windows.Forms;

namespace About
{
    public partial class FrmUpdate : Form
    {
        Lang lang;
        WyborProgramu program;

        /// <summary>
        /// The newest version stays null when the download throws, because the constructor swallows
        /// the exception; it is an empty string when the file is empty or too short.
        /// </summary>
        public String wersja;
        public String najnowszawersja;


        /// <summary>
        /// Set true only in Pobierz_Click just before Close; nothing in this class reads it.
        /// </summary>
        public Boolean CzyZamknac;

        /// <summary>
        /// Shared by the version and change-list downloads, so an Encoding set in PobierzZmiany
        /// stays on it afterwards.
        /// </summary>
        private WebClient wbClient = new WebClient();

        /// <summary>
        /// Both fields default to true and keep that value when the registry has no entry for the
        /// program; otherwise WczytajZRejestru overwrites them.
        /// </summary>
        public Boolean CzyPowiadamiacNastepnymRazem = true;
        public Boolean CzySprawdzac = true;


        /// <summary>
        /// czy_jest_net reports only whether the DNS lookup succeeded; the version check below runs
        /// either way, and its failure is swallowed.
        /// </summary>
        public FrmUpdate(Lang _lang, WyborProgramu _program,String _wersja, out Boolean czy_jest_net)
        {
            czy_jest_net = true;

            // The wait cursor covers the blocking network calls here and in Load; FrmUpdate_Shown
            // restores the default.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // GetHostEntry throws when name resolution fails, and the catch turns that into
                // czy_jest_net = false.
                System.Net.Dns.GetHostEntry("www.google.com");
             }
            catch // Brak internetu :)
            {
                czy_jest_net = false;
            }

            InitializeComponent();
            ProgramVisualStyle.SetStyleWindows(this);

            lang = _lang;
            // Runs after InitializeComponent so the controls it walks already exist.
            lang.WczytajAutoDlaKontenera(this.Controls, true, "FrmUpdate");

            program = _program;
            wersja = _wersja;

            // Must come after program is set, because the registry value names are chosen by it.
            WczytajZRejestru(); 

            try
            {
                // Any download exception leaves najnowszawersja null and ilink empty.
                najnowszawersja = SprawdzNajnowszaWersje(program);
            }
            catch { }
        }
         
        //Sprawdzam najnowsza wersje
        private String SprawdzNajnowszaWersje(WyborProgramu program)
        {
            String plik = "";
            // A program without a case leaves plik empty, so nothing is downloaded and the method
            // returns an empty string.
            switch (program)
            {
                case WyborProgramu.Foton: plik = "http://www.jalvorio.example/download/v_foton.txt"; break;
                case WyborProgramu.PAT_Manager: plik = "http://www.jalvorio.example/download/v_pat.txt"; break;
                case WyborProgramu.Telbetor_Reports: plik = "http://www.jalvorio.example/download/v_sreports.txt"; break;
                case WyborProgramu.TelbetorPE4: plik = "http://www.jalvorio.example/download/v_sonelpe4.txt"; break;
            }



            String dane = ""; 
            
            //Pobieram wersje
            if (plik.Length > 0)
            {
                dane = this.wbClient.DownloadString(plik);
            }

            
            if (dane.Length > 0)
            {
                // Empty entries are dropped, so blank lines are not counted. Example: "X\r\nY\r\n"
                // gives {"X","Y"}, which returns "X" and sets ilink to "Y". A one-line file
                // returns "" and leaves ilink unchanged.
                String[] lines = dane.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                if(lines.Length >= 2)
                {
                this.ilink = lines[1];
                return lines[0];
                }

                return "";
            }
            else 
            {
              return "";
            }
           
        }

        /// <summary>
        /// File name from the version file's second line; Pobierz_Click appends it to the download
        /// base address.
        /// </summary>
        String ilink = "";
        

        //Załadowanie form
        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the registry values and both versions are
            // already read.
            cBPowiadamiajNastepnymRazem.Checked = CzyPowiadamiacNastepnymRazem; 
            
            lWersja.Text = wersja;
            lNajnowszaWersja.Text = najnowszawersja;
                      
            try
            {
                // A failed download leaves the text box empty instead of stopping the form from
                // opening.
                tBZmiany.Lines = PobierzZmiany(program);
            }
            catch { }
          }
           
        //Pobieram zmiany
        private String[] PobierzZmiany(WyborProgramu program)
        {
            String plik = "";

            switch (program)
            {
                case WyborProgramu.Foton: plik = "http://www.jalvorio.example/download/z_foton_pl.txt"; break;
                case WyborProgramu.PAT_Manager: plik = "http://www.jalvorio.example/download/z_pat.txt"; break;
                case WyborProgramu.Telbetor_Reports: 
                    plik = "http://www.jalvorio.example/download/z_sreports.txt";
                    // Set only for this program; the other change files are read with the client's
                    // encoding as it stands.
                    wbClient.Encoding = Encoding.UTF8;
                    break;
                case WyborProgramu.TelbetorPE4: plik = "http://www.jalvorio.example/download/z_sonelpe4.txt"; break;

                default: plik = ""; break;
            }

            String dane = "";

            //Pobieram zmiany
            if (plik.Length > 0)
            {
                dane = this.wbClient.DownloadString(plik);
            }

            // Unlike the version file, empty entries are kept so blank lines in the change list
            // survive; an empty dane gives a single empty line.
            String[] lines = dane.Split(new String[] { "\r\n" }, StringSplitOptions.None);
            return lines;
        }

       //Klikam w pobierz :)
        private void Pobierz_Click(object sender, EventArgs e)
        {
            String link = "";
            // Without a file name from the version file, or for a program with no case, the
            // browser opens the site's home address.
            if (this.ilink.Length > 0)
            {
                switch (program)
                {
                    case WyborProgramu.Foton: link = "http://www.jalvorio.example/download/" + this.ilink; break;
                    case WyborProgramu.PAT_Manager: link = "http://www.jalvorio.example/download/" + this.ilink; break;
                    case WyborProgramu.Telbetor_Reports: link = "http://www.jalvorio.example/download/" + this.ilink; break;
                    case WyborProgramu.TelbetorPE4: link = "http://www.jalvorio.example/download/" + this.ilink; break;

                    default: link = "http://www.jalvorio.example"; break;
                }
            }
            else
            {
                link = "http://www.jalvorio.example";
            }

            Uri uri;
            // Falls back to the home address if the combined link is not a valid absolute URI.
            if (!Uri.TryCreate(link, UriKind.Absolute, out uri))
                uri = new Uri("http://www.jalvorio.example");
             
            // Starts Internet Explorer by its executable name, with the link as its argument.
            System.Diagnostics.Process.Start("IExplore", uri.AbsoluteUri); //Link
            CzyZamknac = true; //By się przypadkiem nie naszło, że by się nie wyłączył :)
            this.Close();
        }
          
        //Przy zamykaniu zapisuje do rejestru
        private void FrmUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The checkbox is read after closing, so the saved value is whatever the user left
            // checked; CzySprawdzac is written back unchanged from what was read.
            CzyPowiadamiacNastepnymRazem = cBPowiadamiajNastepnymRazem.Checked;

            ZapiszDoRejestru(); 
        }

        //Zapisuje do rejestru
        private void ZapiszDoRejestru()
        {
            RegistryKey rejestr = Registry.CurrentUser;

            // Opened writable; the key exists by now because WczytajZRejestru, called from the
            // constructor, creates it when missing.
            RegistryKey klucz = rejestr.OpenSubKey(@"SOFTWARE\JalvoRio\UpdateAutoCheck\", true);

            // Each program writes two values: its name holds the notification flag and name_OFF
            // holds CzySprawdzac. Unknown programs share the first program's names, matching
            // WczytajZRejestru.
            switch (program)
            {
                case WyborProgramu.Foton:
                    klucz.SetValue("Foton", CzyPowiadamiacNastepnymRazem);
                    klucz.SetValue("Foton_OFF", CzySprawdzac);
                    break;
                case WyborProgramu.PAT_Manager:
                    klucz.SetValue("PAT_Manager", CzyPowiadamiacNastepnymRazem);
                    klucz.SetValue("PAT_Manager_OFF", CzySprawdzac);
                    break;
                case WyborProgramu.Telbetor_Reports:
                    klucz.SetValue("TelbetorReports", CzyPowiadamiacNastepnymRazem);
                    klucz.SetValue("TelbetorReports_OFF", CzySprawdzac);
                    break;
                case WyborProgramu.TelbetorPE4:
                    klucz.SetValue("TelbetorPE4", CzyPowiadamiacNastepnymRazem);
                    klucz.SetValue("TelbetorPE4_OFF", CzySprawdzac);
                    break;
                default:
                    klucz.SetValue("Foton", CzyPowiadamiacNastepnymRazem);
                    klucz.SetValue("Foton_OFF", CzySprawdzac);
                    break;
            }

             klucz.Close();
        }

        //Wczytuje z rejestru
        private void WczytajZRejestru()
        {
            RegistryKey rejestr = Registry.CurrentUser;

            RegistryKey klucz = rejestr.OpenSubKey(@"SOFTWARE\JalvoRio\UpdateAutoCheck\");
            // On first run the key is created, then reopened so the lookups below run against an
            // empty key and find no values.
            if(klucz == null) {  
                //Utworze klucz
                rejestr.CreateSubKey(@"SOFTWARE\JalvoRio\UpdateAutoCheck\", RegistryKeyPermissionCheck.ReadWriteSubTree)?.Close();
                klucz = rejestr.OpenSubKey(@"SOFTWARE\JalvoRio\UpdateAutoCheck\");
            }

            Object czy_wlaczony_powiadomienie;
            Object czy_wlaczony_update; 

            // If the key still cannot be opened, both settings default to true.
            if (klucz == null)
            {
                czy_wlaczony_powiadomienie = true;
                czy_wlaczony_update = true; 
            }
            else {
                switch (program)
                {
                    case WyborProgramu.Foton:
                        czy_wlaczony_powiadomienie = klucz.GetValue("Foton");
                        czy_wlaczony_update = klucz.GetValue("Foton_OFF");
                        break;
                    case WyborProgramu.PAT_Manager:
                        czy_wlaczony_powiadomienie = klucz.GetValue("PAT_Manager");
                        czy_wlaczony_update = klucz.GetValue("PAT_Manager_OFF");
                        break;
                    case WyborProgramu.Telbetor_Reports:
                        czy_wlaczony_powiadomienie = klucz.GetValue("TelbetorReports");
                        czy_wlaczony_update = klucz.GetValue("TelbetorReports_OFF");
                        break;
                    case WyborProgramu.TelbetorPE4:
                        czy_wlaczony_powiadomienie = klucz.GetValue("TelbetorPE4");
                        czy_wlaczony_update = klucz.GetValue("TelbetorPE4_OFF");
                        break;
                    default:
                        czy_wlaczony_powiadomienie = klucz.GetValue("Foton");
                        czy_wlaczony_update = klucz.GetValue("Foton_OFF");
                        break;
                }
             }
                     // SetValue in ZapiszDoRejestru stores the bools as the strings "True" and
                     // "False", which TryParse reads back. Any other stored text parses as false;
                     // for example, a stored 1 yields false.
                     if (czy_wlaczony_powiadomienie != null)
                     {
                         Boolean ok;
                         Boolean.TryParse(czy_wlaczony_powiadomienie.ToString(), out ok);
                         CzyPowiadamiacNastepnymRazem = ok;
                     }
                     
                     if (czy_wlaczony_update != null)
                     {
                         Boolean ok2;
                         Boolean.TryParse(czy_wlaczony_update.ToString(), out ok2);
                         CzySprawdzac = ok2;
                     }
                              
             klucz.Close();
        }
         
        //Zamykam
        private void GlassButtonZamknij_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void lNajnowszaWersjaText_Click(object sender, EventArgs e)
        {

        }
         
        //Przesuwanie okna
        int dxmouse = 0, dymouse = 0;
        private void flowPanelMenu1_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers where inside the control the mouse was pressed.
            dxmouse = e.X;  dymouse = e.Y; 
        }

        private void flowPanelMenu1_MouseMove(object sender, MouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                // Moves the form by the pointer's offset from that grab point: pressed at (10,5)
                // and now at (30,8), the form shifts 20 right and 3 down.
                this.Left = this.Left + e.X - dxmouse;
                this.Top = this.Top + e.Y - dymouse; 
            }
        }

        private void FrmUpdate_Shown(object sender, EventArgs e)
        {
            // Restores the cursor set in the constructor once the form is first displayed.
            this.Cursor = Cursors.Default;
        }
    }
}
