/*
 * Collects contact details, a message type, a subject and a body, and sends them as a support
 * request through one HTTP GET. The constructor builds the controls, applies translations, fills
 * the type list from the language file, pre-fills the contact fields and stores the OS name. On
 * Send, StworzLink packs the program, version, OS and every field into escaped query parameters,
 * and gBWyslij requests that address and checks the reply. The window has no border, so dragging
 * the top strip or the top panel moves it through two shared grab-point fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Ascend.Windows.Forms;
using mRibbon;

namespace About
{
  public class FrmMail : Form
  {
    /// <summary>
    /// Container that the ImageList and the three ribbon panels are created with, so Dispose
    /// releases them together.
    /// </summary>
    private IContainer components;
    private Label lDanePersonalne;
    private TextBox tbDanePersonalne;
    private TextBox tbEmailZwrotny;
    private Label lEmailZwrotny;
    private TextBox tbTemat;
    private Label lTemat;
    private TextBox tbTresc;
    private Label lTresc;
    private TextBox tbTelefon;
    private Label lTelefon;
    private Label lPomocTechniczna;
    private ImageComboBox imageComboBox1;
    private ImageList iLTypMaila;
    private Panel panel1;
    private Label lTypMaila;
    private Label przesuwanie;
    private RibbonButton gBWyslij;
    private RibbonPanel rBTop;
    private PictureBox pictureBox1;
    private RibbonPanel rPBottom;
    private RibbonButton rBZamknij;
    private RibbonPanel ribbonPanel1;
    private RibbonLine ribbonLine1;
    /// <summary>
    /// Source of the translated control texts, the message-type list and the dialog messages.
    /// </summary>
    private Lang lang;
    private Image imagezamknijover;
    private int dxmouse;
    private int dymouse;
    /// <summary>
    /// Filled once by ZwrocOS in the constructor and written into every request body.
    /// </summary>
    private string OS;

    /// <summary>
    /// The container is released only when disposing is true; base.Dispose handles the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The top panel takes 102 pixels and the bottom panel 80, so the fill panel gets 356 of the
    /// 538-pixel client height (102 + 80 + 356). The subject box has TabIndex 0 and the body box
    /// TabIndex 1, so focus starts on the fields the user is least likely to have pre-filled.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (FrmMail));
      this.lDanePersonalne = new System.Windows.Forms.Label();
      this.tbDanePersonalne = new System.Windows.Forms.TextBox();
      this.tbEmailZwrotny = new System.Windows.Forms.TextBox();
      this.lEmailZwrotny = new System.Windows.Forms.Label();
      this.tbTemat = new System.Windows.Forms.TextBox();
      this.lTemat = new System.Windows.Forms.Label();
      this.tbTresc = new System.Windows.Forms.TextBox();
      this.lTresc = new System.Windows.Forms.Label();
      this.tbTelefon = new System.Windows.Forms.TextBox();
      this.lTelefon = new System.Windows.Forms.Label();
      this.lPomocTechniczna = new System.Windows.Forms.Label();
      this.iLTypMaila = new System.Windows.Forms.ImageList(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.imageComboBox1 = new Ascend.Windows.Forms.ImageComboBox();
      this.lTypMaila = new System.Windows.Forms.Label();
      this.przesuwanie = new System.Windows.Forms.Label();
      this.gBWyslij = new mRibbon.RibbonButton();
      this.rBTop = new mRibbon.RibbonPanel(this.components);
      this.rBZamknij = new mRibbon.RibbonButton();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.rPBottom = new mRibbon.RibbonPanel(this.components);
      this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
      this.ribbonLine1 = new mRibbon.RibbonLine();
      this.panel1.SuspendLayout();
      this.rBTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
      this.rPBottom.SuspendLayout();
      this.ribbonPanel1.SuspendLayout();
      this.SuspendLayout();
      this.lDanePersonalne.AutoSize = true;
      this.lDanePersonalne.BackColor = Color.Transparent;
      this.lDanePersonalne.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lDanePersonalne.Location = new Point(6, 11);
      this.lDanePersonalne.Name = "lDanePersonalne";
      this.lDanePersonalne.Size = new Size(103, 13);
      this.lDanePersonalne.TabIndex = 0;
      this.lDanePersonalne.Text = "lDanePersonalne";
      this.tbDanePersonalne.BorderStyle = BorderStyle.FixedSingle;
      this.tbDanePersonalne.Location = new Point(6, 27);
      this.tbDanePersonalne.Name = "tbDanePersonalne";
      this.tbDanePersonalne.Size = new Size(453, 20);
      this.tbDanePersonalne.TabIndex = 3;
      this.tbDanePersonalne.Text = "Osoba";
      this.tbEmailZwrotny.BorderStyle = BorderStyle.FixedSingle;
      this.tbEmailZwrotny.Location = new Point(6, 109);
      this.tbEmailZwrotny.Margin = new global::System.Windows.Forms.Padding(2);
      this.tbEmailZwrotny.Name = "tbEmailZwrotny";
      this.tbEmailZwrotny.Size = new Size(453, 20);
      this.tbEmailZwrotny.TabIndex = 5;
      this.tbEmailZwrotny.Text = "EmailZwrotny";
      this.lEmailZwrotny.AutoSize = true;
      this.lEmailZwrotny.BackColor = Color.Transparent;
      this.lEmailZwrotny.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lEmailZwrotny.Location = new Point(6, 93);
      this.lEmailZwrotny.Name = "lEmailZwrotny";
      this.lEmailZwrotny.Size = new Size(85, 13);
      this.lEmailZwrotny.TabIndex = 2;
      this.lEmailZwrotny.Text = "lEmailZwrotny";
      this.tbTemat.BorderStyle = BorderStyle.FixedSingle;
      this.tbTemat.Location = new Point(6, 218);
      this.tbTemat.Name = "tbTemat";
      this.tbTemat.Size = new Size(453, 20);
      this.tbTemat.TabIndex = 0;
      this.lTemat.AutoSize = true;
      this.lTemat.BackColor = Color.Transparent;
      this.lTemat.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lTemat.Location = new Point(6, 202);
      this.lTemat.Name = "lTemat";
      this.lTemat.Size = new Size(45, 13);
      this.lTemat.TabIndex = 4;
      this.lTemat.Text = "lTemat";
      this.tbTresc.BorderStyle = BorderStyle.FixedSingle;
      this.tbTresc.Location = new Point(6, 257);
      this.tbTresc.Multiline = true;
      this.tbTresc.Name = "tbTresc";
      this.tbTresc.Size = new Size(453, 92);
      this.tbTresc.TabIndex = 1;
      this.lTresc.AutoSize = true;
      this.lTresc.BackColor = Color.Transparent;
      this.lTresc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lTresc.Location = new Point(6, 241);
      this.lTresc.Name = "lTresc";
      this.lTresc.Size = new Size(42, 13);
      this.lTresc.TabIndex = 6;
      this.lTresc.Text = "lTresc";
      this.tbTelefon.BorderStyle = BorderStyle.FixedSingle;
      this.tbTelefon.Location = new Point(6, 66);
      this.tbTelefon.Name = "tbTelefon";
      this.tbTelefon.Size = new Size(453, 20);
      this.tbTelefon.TabIndex = 4;
      this.tbTelefon.Text = "Telefon";
      this.lTelefon.AutoSize = true;
      this.lTelefon.BackColor = Color.Transparent;
      this.lTelefon.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lTelefon.Location = new Point(6, 50);
      this.lTelefon.Name = "lTelefon";
      this.lTelefon.Size = new Size(53, 13);
      this.lTelefon.TabIndex = 8;
      this.lTelefon.Text = "lTelefon";
      this.lPomocTechniczna.AutoEllipsis = true;
      this.lPomocTechniczna.AutoSize = true;
      this.lPomocTechniczna.BackColor = Color.Transparent;
      this.lPomocTechniczna.Font = new Font("Arial Black", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lPomocTechniczna.ForeColor = Color.White;
      this.lPomocTechniczna.Location = new Point(152, 15);
      this.lPomocTechniczna.Name = "lPomocTechniczna";
      this.lPomocTechniczna.Size = new Size(179, 23);
      this.lPomocTechniczna.TabIndex = 10;
      this.lPomocTechniczna.Text = "lPomocTechniczna";
      this.iLTypMaila.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("iLTypMaila.ImageStream");
      this.iLTypMaila.TransparentColor = Color.Transparent;
      this.iLTypMaila.Images.SetKeyName(0, "Connect_32.png");
      this.iLTypMaila.Images.SetKeyName(1, "Uwaga_32.png");
      this.iLTypMaila.Images.SetKeyName(2, "Get Info.ico");
      this.iLTypMaila.Images.SetKeyName(3, "Network.ico");
      this.iLTypMaila.Images.SetKeyName(4, "Desktop_32.png");
      this.panel1.BorderStyle = BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.imageComboBox1);
      this.panel1.Location = new Point(6, 161);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(453, 38);
      this.panel1.TabIndex = 15;
      this.imageComboBox1.BackColor = Color.White;
      this.imageComboBox1.Dock = DockStyle.Fill;
      this.imageComboBox1.DrawMode = DrawMode.OwnerDrawVariable;
      this.imageComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
      this.imageComboBox1.FlatStyle = FlatStyle.Flat;
      this.imageComboBox1.ImageList = this.iLTypMaila;
      this.imageComboBox1.Indent = 20;
      this.imageComboBox1.IntegralHeight = false;
      this.imageComboBox1.ItemHeight = 32;
      this.imageComboBox1.Location = new Point(0, 0);
      this.imageComboBox1.Name = "imageComboBox1";
      this.imageComboBox1.Size = new Size(451, 38);
      this.imageComboBox1.TabIndex = 6;
      this.lTypMaila.AutoSize = true;
      this.lTypMaila.BackColor = Color.Transparent;
      this.lTypMaila.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.lTypMaila.Location = new Point(6, 144);
      this.lTypMaila.Name = "lTypMaila";
      this.lTypMaila.Size = new Size(61, 13);
      this.lTypMaila.TabIndex = 16;
      this.lTypMaila.Text = "lTypMaila";
      this.przesuwanie.BackColor = Color.Transparent;
      this.przesuwanie.ForeColor = Color.Black;
      this.przesuwanie.Location = new Point(-2, 1);
      this.przesuwanie.Name = "przesuwanie";
      this.przesuwanie.Size = new Size(482, 60);
      this.przesuwanie.TabIndex = 18;
      this.przesuwanie.MouseMove += new MouseEventHandler(this.przesuwanie_MouseMove);
      this.przesuwanie.MouseDown += new MouseEventHandler(this.przesuwanie_MouseDown);
      this.gBWyslij.IsFlat = false;
      this.gBWyslij.IsHover = false;
      this.gBWyslij.IsPressed = false;
      this.gBWyslij.Location = new Point(349, 8);
      this.gBWyslij.Margin = new global::System.Windows.Forms.Padding(1);
      this.gBWyslij.Name = "gBWyslij";
      this.gBWyslij.Padding = new global::System.Windows.Forms.Padding(2);
      this.gBWyslij.Size = new Size(119, 62);
      this.gBWyslij.TabIndex = 21;
      this.gBWyslij.Text = "ribbonButton1";
      this.gBWyslij.TextAlign = ContentAlignment.MiddleCenter;
      this.gBWyslij.Click += new EventHandler(this.gBWyslij_Click);
      this.rBTop.Controls.Add(this.lPomocTechniczna);
      this.rBTop.Controls.Add(this.rBZamknij);
      this.rBTop.Controls.Add(this.pictureBox1);
      this.rBTop.Dock = DockStyle.Top;
      this.rBTop.Location = new Point(0, 0);
      this.rBTop.Name = "rBTop";
      this.rBTop.Size = new Size(478, 102);
      this.rBTop.TabIndex = 22;
      this.rBTop.MouseMove += new MouseEventHandler(this.przesuwanie_MouseMove);
      this.rBTop.MouseDown += new MouseEventHandler(this.przesuwanie_MouseDown);
      this.rBZamknij.BackColor = Color.Transparent;
      this.rBZamknij.Image = (Image) componentResourceManager.GetObject("rBZamknij.Image");
      this.rBZamknij.IsFlat = true;
      this.rBZamknij.IsHover = false;
      this.rBZamknij.IsPressed = false;
      this.rBZamknij.Location = new Point(432, 10);
      this.rBZamknij.Margin = new global::System.Windows.Forms.Padding(1);
      this.rBZamknij.Name = "rBZamknij";
      this.rBZamknij.Padding = new global::System.Windows.Forms.Padding(2);
      this.rBZamknij.Size = new Size(36, 36);
      this.rBZamknij.TabIndex = 22;
      this.rBZamknij.TextAlign = ContentAlignment.MiddleCenter;
      this.rBZamknij.Click += new EventHandler(this.rBZamknij_Click);
      this.pictureBox1.BackColor = Color.Transparent;
      this.pictureBox1.Image = (Image) componentResourceManager.GetObject("pictureBox1.Image");
      this.pictureBox1.Location = new Point(-11, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(186, 99);
      this.pictureBox1.TabIndex = 21;
      this.pictureBox1.TabStop = false;
      this.rPBottom.Controls.Add(this.gBWyslij);
      this.rPBottom.Dock = DockStyle.Bottom;
      this.rPBottom.Location = new Point(0, 458);
      this.rPBottom.Name = "rPBottom";
      this.rPBottom.Size = new Size(478, 80);
      this.rPBottom.TabIndex = 23;
      this.ribbonPanel1.Controls.Add(this.ribbonLine1);
      this.ribbonPanel1.Controls.Add(this.lDanePersonalne);
      this.ribbonPanel1.Controls.Add(this.tbDanePersonalne);
      this.ribbonPanel1.Controls.Add(this.lEmailZwrotny);
      this.ribbonPanel1.Controls.Add(this.tbEmailZwrotny);
      this.ribbonPanel1.Controls.Add(this.lTypMaila);
      this.ribbonPanel1.Controls.Add(this.lTemat);
      this.ribbonPanel1.Controls.Add(this.panel1);
      this.ribbonPanel1.Controls.Add(this.tbTemat);
      this.ribbonPanel1.Controls.Add(this.tbTelefon);
      this.ribbonPanel1.Controls.Add(this.lTresc);
      this.ribbonPanel1.Controls.Add(this.lTelefon);
      this.ribbonPanel1.Controls.Add(this.tbTresc);
      this.ribbonPanel1.Dock = DockStyle.Fill;
      this.ribbonPanel1.Location = new Point(0, 102);
      this.ribbonPanel1.Name = "ribbonPanel1";
      this.ribbonPanel1.Size = new Size(478, 356);
      this.ribbonPanel1.TabIndex = 24;
      this.ribbonLine1.BackColor = Color.Transparent;
      this.ribbonLine1.Location = new Point(5, 131);
      this.ribbonLine1.Name = "ribbonLine1";
      this.ribbonLine1.Polozenie = LinearGradientMode.Horizontal;
      this.ribbonLine1.Size = new Size(469, 15);
      this.ribbonLine1.TabIndex = 17;
      this.ribbonLine1.Text = "ribbonLine1";
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Control;
      this.ClientSize = new Size(478, 538);
      this.Controls.Add(this.ribbonPanel1);
      this.Controls.Add(this.rPBottom);
      this.Controls.Add(this.rBTop);
      this.Controls.Add(this.przesuwanie);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmMail";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "FrmMail";
      this.panel1.ResumeLayout(false);
      this.rBTop.ResumeLayout(false);
      this.rBTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
      this.rPBottom.ResumeLayout(false);
      this.ribbonPanel1.ResumeLayout(false);
      this.ribbonPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Set from the constructor arguments and read only by StworzLink.
    /// </summary>
    private string program = "";
    private string wersja = "";

    public FrmMail(Lang _lang, string _program, string _wersja, string _zarejestrowano_na, string _telefon, string _mail)
    {
      this.InitializeComponent();
      this.lang = _lang;
      // This runs after InitializeComponent because the translations are applied by walking the
      // controls that it creates.
      this.lang.WczytajAutoDlaKontenera(this.Controls, true, "FrmMail");
      // Each value in the section becomes one item, and its position in the section is passed as
      // the first argument. For example, the third value gets 2.
      List<ImageComboBoxItem> typy = new List<ImageComboBoxItem>();
      int index = 0;
      foreach (string typ in this.lang.langfile.ReadeSectionValues("TypyWiadomosci"))
      {
        typy.Add(new ImageComboBoxItem(index, typ, new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0), 0));
        ++index;
      }
      this.imageComboBox1.Items.AddRange(typy.ToArray());
      // Setting SelectedIndex to 0 on an empty list would throw, so an empty "TypyWiadomosci"
      // section leaves the combo box with nothing selected.
      if (this.imageComboBox1.Items.Count > 0)
        this.imageComboBox1.SelectedIndex = 0;
      this.program = _program;
      this.wersja = _wersja;
      // These overwrite the placeholder texts set in InitializeComponent with the caller's
      // registration, phone and e-mail values.
      this.tbDanePersonalne.Text = _zarejestrowano_na;
      this.tbTelefon.Text = _telefon;
      this.tbEmailZwrotny.Text = _mail;
      this.OS = this.ZwrocOS();
      // The banner title takes its colour from the shared program style, replacing the white set
      // in InitializeComponent.
      this.lPomocTechniczna.ForeColor = ProgramVisualStyle.KolorSelectTlo;
    }

    /// <summary>
    /// Every value goes through Uri.EscapeDataString, so spaces, "&amp;" and newlines cannot split
    /// the query. For example, "a&amp;b" becomes "a%26b". The body lines follow the header text
    /// with no separator, so all of them belong to the Tresc parameter.
    /// </summary>
    private string StworzLink()
    {
      StringBuilder stringBuilder = new StringBuilder();
      // The subject is built as program, " - ", the selected message type, " : ", then the user's
      // subject. For example, "X - Pytanie : Login" for program "X", type "Pytanie" and subject
      // "Login". The body starts with the contact, program and OS lines, followed by a blank line.
      stringBuilder.Append("https://support-mail.example/sendmail_new.php?Temat=" + Uri.EscapeDataString(this.program + " - " + this.imageComboBox1.Text + " : " + this.tbTemat.Text) + "&Nadawca=" + Uri.EscapeDataString(this.tbEmailZwrotny.Text) + "&Tresc=" + Uri.EscapeDataString("Nadawca : " + this.tbDanePersonalne.Text + "\n" + "Telefon : " + this.tbTelefon.Text + "\n" + "Mail   : " + this.tbEmailZwrotny.Text + "\n" + "Program   : " + this.program + "\n" + "Versja : " + this.wersja + "\n" + "Windows : " + this.OS + "\n" + "\n"));
      // Each line of the message text is added with a "\n" after it, so the body always ends with
      // a newline.
      foreach (string linia in this.tbTresc.Lines)
        stringBuilder.Append(Uri.EscapeDataString(linia + "\n"));
      return stringBuilder.ToString();
    }

    private void label1_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sends the request and treats it as delivered only if the response body contains "TAK". On
    /// success the form closes. On any other reply it stays open with its fields intact, so the
    /// user can send again.
    /// </summary>
    private void gBWyslij_Click(object sender, EventArgs e)
    {
      // Only Cursor.Current is changed, and it is restored after the request whether or not the
      // request failed.
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
      WebClient webClient = new WebClient();
      webClient.Encoding = Encoding.UTF8;
      // This call blocks the UI thread until the endpoint answers, which is why the wait cursor is
      // set beforehand.
      string odpowiedz;
      // An unreachable endpoint or an HTTP error counts as a reply without "TAK".
      try { odpowiedz = webClient.DownloadString(this.StworzLink()); }
      catch (WebException) { odpowiedz = ""; }
      System.Windows.Forms.Cursor.Current = Cursors.Default;
      // Contains is a case-sensitive substring test, so a reply with "TAK" anywhere in it counts
      // as success.
      if (odpowiedz.Contains("TAK"))
      {
        // The dialog text comes from the language file, with "Tak" or "Nie" as fallbacks. The last
        // argument differs between the two outcomes.
        new FrmInfoDialog(this.Text, this.lang.ReadString(this.Name, "Komunikat_YES", "Tak"), this.lang.ReadString(this.Name, "OK", "OK"), true).ShowDialog();
        this.Close();
      }
      else
      {
        new FrmInfoDialog(this.Text, this.lang.ReadString(this.Name, "Komunikat_No", "Nie"), this.lang.ReadString(this.Name, "OK", "OK"), false).ShowDialog();
      }
    }

    /// <summary>
    /// Any platform or version not matched below keeps "nieznany". With major version 5, only minor
    /// 0 and minor 1 are named. Every NT version with major 6 is reported as "Windows Vista".
    /// </summary>
    private string ZwrocOS()
    {
      // For example, NT version 5.2 gives "nieznany", and NT 6.1 gives "Windows Vista".
      OperatingSystem osVersion = Environment.OSVersion;
      string nazwa = "nieznany";
      switch (osVersion.Platform)
      {
        case PlatformID.Win32Windows:
          // On the Win32Windows platform the minor number alone picks the name: 0, 10 or 90.
          switch (osVersion.Version.Minor)
          {
            case 0:
              nazwa = "Windows 95";
              break;
            case 10:
              nazwa = osVersion.Version.Revision.ToString() == "2222A" ? "Windows 98 Second Edition" : "Windows 98";
              break;
            case 90:
              nazwa = "Windows Me";
              break;
          }
          break;
        case PlatformID.Win32NT:
          switch (osVersion.Version.Major)
          {
            case 3:
              nazwa = "Windows NT 3.51";
              break;
            case 4:
              nazwa = "Windows NT 4.0";
              break;
            case 5:
              if (osVersion.Version.Minor == 0)
                nazwa = "Windows 2000";
              else if (osVersion.Version.Minor == 1)
                nazwa = "Windows XP";
              break;
            case 6:
              nazwa = "Windows Vista";
              break;
          }
          break;
      }
      return nazwa;
    }

    private void przesuwanie_MouseDown(object sender, MouseEventArgs e)
    {
      // Stores the grab point relative to the control. Both the drag strip and the top panel share
      // these fields.
      this.dxmouse = e.X;
      this.dymouse = e.Y;
    }

    private void przesuwanie_MouseMove(object sender, MouseEventArgs e)
    {
      // Moves without the left button held are ignored, so hovering never shifts the window.
      if (MouseButtons.Left != e.Button)
        return;
      // The control moves with the form, so e.X stays relative to the grab point and the delta
      // moves the window by exactly the mouse movement.
      this.Left = this.Left + e.X - this.dxmouse;
      this.Top = this.Top + e.Y - this.dymouse;
    }

    /// <summary>
    /// The cast requires the sender to be a Panel. Leaving the panel clears the image again.
    /// </summary>
    private void panel2_MouseEnter(object sender, EventArgs e)
    {
      ((Panel) sender).BackgroundImage = this.imagezamknijover;
    }

    private void panel2_MouseLeave(object sender, EventArgs e)
    {
      ((Panel) sender).BackgroundImage = null;
    }

    /// <summary>
    /// Closes the form without sending anything.
    /// </summary>
    private void rBZamknij_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
