/*
 * Holds a settings or text table as an XmlDocument whose document element is named rootName
 * ("Settings" unless given), loaded from a file or a stream, and offers readers and writers over
 * it. Each section argument is appended to "/" + rootName + "/" and used as XPath, so a section
 * can name a nested path. Fields are child elements of a section, and their data sits in
 * attributes, by default one named "value". Most readers and writers rewrite the field name the
 * same way (commas become underscores, a leading digit gets an underscore prefix), so a name
 * written by one is found by the other. Writers change only the in-memory document until Flush or
 * Save writes it to fileName. StworzTabelaNaglowek turns a section that describes columns and rows
 * into a TabelaNaglowek with computed cell widths.
 */
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.IO;
using System;
using mRibbon;

public class Napisy
{
    public string _NazwaProgramu;
    public string _RozszerzeniePliku;
    public string _Filtr;
    public string _CzyZamknacPlikiZapisacZmiany;
    public string _CurrentDirectory;

    /// <summary>
    /// The in-memory document that every reader and writer works on; edits stay here until Flush or
    /// Save.
    /// </summary>
    private XmlDocument doc;
    /// <summary>
    /// Target path for Flush; only the file constructor assigns it.
    /// </summary>
    private string fileName;
    /// <summary>
    /// Name of the document element; every section path is built as "/" + rootName + "/" + section.
    /// </summary>
    private string rootName;

    /// <summary>
    ///  zwraca strumién pamieciowy do zapisu lub odczytu wartości.
    ///  uzyte do przy wykorzystaniu zapisu i statusu w binary. 
    /// </summary>
    /// <returns></returns>
    public MemoryStream dajStrumien()
    {
        // XmlDocument.Save leaves the stream positioned after the written data, so a caller that
        // wants to read it back must rewind to position 0 first.
        MemoryStream Stream = new MemoryStream();
        doc.Save(Stream);
        return Stream;
    }

    #region XML



    /// <summary>
    /// A missing file yields a fresh document that holds only the declaration and an empty root
    /// element. Any other load failure is logged, and doc stays empty with no document element.
    /// </summary>
    public Napisy(string fileName, string rootName)
    {
        this.fileName = fileName;
        this.rootName = rootName;
        doc = new XmlDocument();

        try
        {

            doc.Load(fileName);
        }
        catch (FileNotFoundException)
        {
            // this file should exist before calling the standard constructor
            // otherwise we call an empty constructor
            CreateSettingsDocument();
        }
        catch (Exception generalException)
        {
            KlasaLog.ZapiszERROR("Problem z utworzeniem Napisów\n" + generalException.Message);
        }
    }

    /// <summary>
    /// A null stream leaves doc empty, with no document element and no declaration. Load failures
    /// other than FileNotFoundException are not caught here and propagate to the caller.
    /// </summary>
    public Napisy(Stream stream, string rootName)
    {
        this.rootName = rootName;
        doc = new XmlDocument();
        if (stream == null)
            return;
        try
        {
            doc.Load(stream);
        }
        catch (FileNotFoundException)
        {
            // this file should exist before calling the standard constructor
            // otherwise we call an empty constructor
            CreateSettingsDocument();
        }
    }

    /// <summary>
    /// Uses "Settings" as the root element name.
    /// </summary>
    public Napisy(string fileName)
        : this(fileName, "Settings")
    { }
    public Napisy(Stream stream)
        : this(stream, "Settings")
    { }

    /// <summary>
    /// pause
    /// </summary>
    /// <param name="tekst"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string BezFormatowania(string tekst, string separator)
    {
        // Maps real newlines, tabs and the /w/, /k/ and /m/ markers all to one separator, for
        // example "a/w/b\nc" with " | " gives "a | b | c"; a null tekst throws.
        tekst = tekst.Replace("\n", separator);
        tekst = tekst.Replace("\t", separator);

        tekst = tekst.Replace("/w/", separator);
        tekst = tekst.Replace("/k/", separator);
        tekst = tekst.Replace("/m/", separator);

        return tekst;
    }
    /// <summary>
    /// usuwanie nowej lini oraz formatowania (na pauzy)
    /// </summary>
    public static string BezFormatowania(string tekst)
    {

        // Same markers as the two-argument overload, but they are removed outright, so "a/k/b\tc"
        // becomes "abc".
        tekst = tekst.Replace("\n", "");
        tekst = tekst.Replace("\t", "");

        tekst = tekst.Replace("/w/", "");
        tekst = tekst.Replace("/k/", "");
        tekst = tekst.Replace("/m/", "");

        return tekst;

    }

    /// <summary>
    /// do laduwania fornataow
    /// </summary>
    /// <param name="tekst"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
    {
        // Newlines get their own separator, while the tab and the /w/, /k/ and /m/ markers share
        // the second one. The "/n/" token is turned into a single "/" only after those
        // replacements, so "x/n/y" gives "x/y".
        tekst = tekst.Replace("\n", separator_dla_nowejlini);
        tekst = tekst.Replace("\t", separator_dla_pozostalych);

        tekst = tekst.Replace("/w/", separator_dla_pozostalych);
        tekst = tekst.Replace("/k/", separator_dla_pozostalych);
        tekst = tekst.Replace("/m/", separator_dla_pozostalych);

        tekst = tekst.Replace("/n/", "/");

        return tekst;
    }

    /// <summary>
    /// mozna nie uzywac
    /// </summary>
    /// <param name="tekst"></param>
    /// <returns></returns>
    public static bool CzyZawieraFormatowanie(string tekst)
    {
        // Reports only the three markers /w/, /k/ and /m/; tabs, newlines and "/n/" do not count
        // as formatting here.
        bool zawiera = false;

        if (tekst.Contains("/w/"))
        {
            zawiera = true;
            return zawiera;

        }
        if (tekst.Contains("/k/"))
        {
            zawiera = true;
            return zawiera;

        }
        if (tekst.Contains("/m/"))
        {
            zawiera = true;
            return zawiera;

        }

        return zawiera;

    }
    public void ClearSection(string section)
    {
        // XmlNode.RemoveAll drops every child and every attribute of the section, but the section
        // element itself stays in the document.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return;
        s.RemoveAll();
    }

    public void DeletePoleWSekcji(string section, string pole)
    {
        // Unlike ReadString, pole is used exactly as given with no comma or leading-digit
        // rewriting, so pass the already-normalized element name.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return;
        XmlNode n = s.SelectSingleNode(pole);
        if (n == null) return;
        s.RemoveChild(n);

    }
    //start the settings document content
    protected void CreateSettingsDocument()
    {
        // Must run only on an empty document, because XmlDocument accepts a single document
        // element and a second AppendChild of a root would throw.
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
        doc.AppendChild(doc.CreateElement(rootName));
    }
    //flush the file content
    public void Flush()
    {
        // Save failures are written to the log and not rethrown, so the caller gets no signal that
        // the write failed.
        try { doc.Save(fileName); }
        catch (Exception generalException)
        {
            KlasaLog.ZapiszERROR("Can not save xml file. Exception is: " + generalException.Message);
        }
    }
    public void RemoveSection(string section)
    {
        // root.RemoveChild throws when the section is nested deeper than one level below root; the
        // catch then removes the node from its real parent.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s != null)
        {
            try { root.RemoveChild(s); }
            catch { s.ParentNode.RemoveChild(s); }
        }
    }
    public void Save()
    {
        // Plain alias for Flush.
        Flush();
    }
    public string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
    {
        // Reads an attribute of the section element itself, not of a child field. The same escape
        // handling as ReadString applies.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return defaultValue;
        if (nazwaOpcji.Length == 0) return defaultValue;
        XmlAttributeCollection atts = s.Attributes;
        foreach (XmlAttribute att in atts)
        {
            if (att.Name == nazwaOpcji)
                return att.Value.Replace("\\n", "\n").Replace("\\t", "        ");
        }
        return defaultValue;
    }
    public string ReadString(string section, string name, string defaultValue)
    {

        // Normalizes the field name the same way the writers do, so that it forms a usable element
        // name and XPath step; for example "1,5" becomes "_1_5".
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;



        XmlNode root = doc.DocumentElement;

        // An empty section returns the default here, before any XPath is built; no other reader
        // makes this check.
        if (section == "") { return defaultValue; }

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return defaultValue;
        if (name.Length == 0) return defaultValue;
        // Relative XPath from the section, so the first child element with this name wins when
        // names repeat.
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
            return defaultValue;



        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            // Stored text is unescaped on the way out: a literal backslash-n becomes a newline and
            // a literal backslash-t becomes eight spaces, for example "A\tB" stored as text reads
            // back as "A        B".
            if (att.Name == "value")
                return att.Value.Replace("\\n", "\n").Replace("\\t", "        ");
        }
        return defaultValue;
    }

    /// <summary>
    /// Zwraca wszystkie wartości w czwórkach Red Green Blue W kodzie szestnasto
    /// </summary>
    public int[] ReadRGB(string section, string name)
    {
        // Starts as {0,0,0}; each of the attributes R, G and B fills its own slot only when it
        // parses as a decimal Int32. A missing or unparsable component stays 0, and no 0–255 range
        // check is made.
        int[] RGBValue = new int[3];

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return RGBValue;
        if (name.Length == 0) return RGBValue;
        XmlNode n = s.SelectSingleNode(name);
        if (n == null) return RGBValue;
        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            if (att.Name == "R")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    RGBValue[0] = k;
            }
            if (att.Name == "G")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    RGBValue[1] = k;
            }
            if (att.Name == "B")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    RGBValue[2] = k;
            }
        }

        return RGBValue;
    }
    /// <summary>
    /// Zwraca wszystkie wartości w czwórkach Red Green Blue W kodzie szestnasto, oraz domyslna kolor.
    /// </summary>
    public Color ReadRGB(string section, string name, Color defaultValue)
    {


        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return defaultValue;
        if (name.Length == 0) return defaultValue;
        XmlNode n = s.SelectSingleNode(name);
        if (n == null) return defaultValue;
        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            // The channels restart from the current defaultValue on every attribute, and
            // defaultValue is rebuilt after each one, so the color accumulates channel by channel.
            // For example, default (10,20,30) with R="200" G="x" gives (200,20,30).
            // Color.FromArgb(R,G,B) sets alpha to 255 and throws ArgumentException when a channel
            // lies outside 0–255.
            int R = defaultValue.R, G = defaultValue.G, B = defaultValue.B;

            if (att.Name == "R")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    R = k;
            }
            if (att.Name == "G")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    G = k;
            }
            if (att.Name == "B")
            {
                int k = 0;
                if (Int32.TryParse(att.Value.Replace("\\n", "\n").Replace("\\t", "        "), out k))
                    B = k;
            }

            defaultValue = Color.FromArgb(R, G, B);
        }

        return defaultValue;
    }

    /// <summary>
    /// Zwraca okreslona wartość opcji w parametrze  which_value. 
    /// </summary>
    public string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
    {

        // Same lookup as ReadString, but the attribute to return is named by which_value instead
        // of being fixed to "value".
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;



        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return defaultValue;
        if (name.Length == 0) return defaultValue;
        XmlNode n = s.SelectSingleNode(name);
        if (n == null) return defaultValue;
        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            if (att.Name == which_value)
                return att.Value.Replace("\\n", "\n").Replace("\\t", "        ");
        }
        return defaultValue;
    }

    /// <summary>
    /// Zwraca okreslona wartość opcji w parametrze  which_value. 
    /// </summary>
    public string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
    {

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;



        XmlNode root = doc.DocumentElement;

        // The node path has two levels, section/subsection, and the field is then looked up under
        // that node.
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        if (s == null) return defaultValue;
        if (name.Length == 0) return defaultValue;
        XmlNode n = s.SelectSingleNode(name);
        if (n == null) return defaultValue;
        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            if (att.Name == which_value)
                return att.Value.Replace("\\n", "\n").Replace("\\t", "        ");
        }
        return defaultValue;
    }

    /// <summary>
    /// Zwroci wszytkie wartosci z przywolanego wezla(Pole).
    /// </summary>
    public List<string> ReadAllValues(string section, string name)
    {


        // Field names are normalized as in ReadString.
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        // Returns every attribute value in document order, raw (without the escape handling of
        // ReadString), with the attribute names dropped. It is the reading side of WriteAllValues.
        List<string> lista = new List<string>();

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return lista;
        if (name.Length == 0) return lista;
        XmlNode n = s.SelectSingleNode(name);
        if (n == null) return lista;
        XmlAttributeCollection atts = n.Attributes;
        foreach (XmlAttribute att in atts)
        {
            lista.Add(att.Value);

        }
        return lista;
    }



    /// <summary>
    /// Metoda posortuje po kluczu, zwraca słownik w którym sa poukladane nody, a wszystkie wymienione
    /// atrybuty zostaja umiesszczone w liscie stringow pod kluczem w postaci Nazwa atrybutu. Wartość atrybutu.
    /// </summary>
    /// <param name="sortKey"></param>
    /// <param name="attributList"></param>
    /// <param name="section"></param>
    /// <param name="nods"></param>
    /// <returns></returns>
    public SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
    {
        // Keys are Int16 values taken from each node's sortKey attribute, so the result comes back
        // in ascending key order.
        SortedList<object, List<string>> tablica = new SortedList<object, List<string>>();


        XmlNode root_ = doc.DocumentElement;

        XmlNode s = root_.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return tablica;

        // Every found node gets a list whose first item is the node name, followed by the values
        // of the attributes named in attributList.
        foreach (string node in nods)
        {
            List<string> atributList = new List<string>();
            XmlNode n = s.SelectSingleNode(node); // /form/eigenhapitalQuality/qualityDial
            //  n doda z pierszego attrubitu nazwe noda, pozostale dane to te dane atawiaone w settings  
            if (n != null)
            {
                atributList.Add(node);


                XmlAttributeCollection atts = n.Attributes;
                object klucz = null;

                foreach (XmlAttribute att in atts)
                {
                    // The sortKey check sits inside the loop over attributList, so with an empty
                    // attributList no key is ever found and nothing is added. If a name appears
                    // twice in attributList, its value is also added twice.
                    foreach (string atrb in attributList)
                    {
                        if (att.Name == atrb)
                        {
                            atributList.Add(att.Value);
                        }
                        else if (att.Name == sortKey)
                        {
                            klucz = att.Value;
                        }

                    }
                }
                // Nodes without a key, or whose key text equals notThis, are skipped.
                // Convert.ToInt16 throws on non-numeric or out-of-range keys, and SortedList.Add
                // throws on a duplicate key; neither is caught here.
                if (klucz != null && klucz.ToString() != notThis)
                {
                    tablica.Add(Convert.ToInt16(klucz), atributList);
                }
            }




        }

        return tablica;
    }

    public SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
    {
        // Unlike most readers, this one returns null rather than an empty list when the section is
        // missing.
        SortedList<Object, string> tablica = new SortedList<object, string>();

        XmlNode root_ = doc.DocumentElement;

        XmlNode s = root_.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null)
            return null;

        foreach (XmlNode node in s.ChildNodes)
        {
            XmlAttributeCollection atts = node.Attributes;
            object klucz = null;
            // If several attributes could match, the last one named sortKey supplies the key.
            foreach (XmlAttribute att in atts)
            {
                if (att.Name == sortKey)
                {
                    klucz = att.Value;
                }
            }
            try
            {
                if (klucz != null)
                    if (!tablica.Keys.Contains(Int32.TryParse(klucz.ToString(), out int kluczLiczbowy) ? (object)kluczLiczbowy : klucz))

                    {
                        int intval = 0;
                        if (Int32.TryParse(klucz.ToString(), out intval))
                        {
                            tablica.Add(Convert.ToInt32(klucz), node.Name);
                        }
                        else
                        {
                            tablica.Add(Convert.ToString(klucz), node.Name);
                        }
                    }
            }
            catch (Exception e)
            { }
        }
        return tablica;
    }


    // /form/costNH [section]
    public List<string> ReadeSectionAndValues(string section)
    {

        // Builds "name=value" strings for each child of the section; a child without a value
        // attribute gives "name=".
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> pola = new List<string>();

        if (s == null)
            return pola;

        foreach (XmlNode node in s.ChildNodes)
        {

            XmlAttributeCollection atts = node.Attributes;

            string value_ = "";
            foreach (XmlAttribute att in atts)
            {
                if (att.Name == "value")
                {
                    value_ = att.Value;
                }
            }


            pola.Add(node.Name + "=" + value_);
        }
        return pola;
    }

    /// <summary>
    /// Metoda sprawdza istniejenie sekcji Zwraca (true/false).
    /// </summary>
    public bool ExistsSection(string section)
    {
        // True when the XPath "/" + rootName + "/" + section matches any node.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return false;
        else
            return true;
    }

    /// <summary>
    ///  /form/ub3-Record/Deleted1 
    ///  /form/ReportsTree/ReportItems2
    /// </summary>
    /// <param name="section"></param>
    /// <returns></returns>
    public List<string> ReadeSection(string section)
    {
        // Lists child names in document order; non-element children such as comments appear under
        // their node names, for example "#comment".
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> pola = new List<string>();

        if (s == null)
            return pola;

        foreach (XmlNode node in s.ChildNodes)
        {
            pola.Add(node.Name);
        }
        return pola;
    }



    /// <summary>
    /// Metoda czyta nazwy zagniezdzonych sekcji.
    /// /form/sekcja/podsekcja(np dane odczytao kolumny z naglówka)
    /// </summary>
    /// <param name="section"></param>
    /// <returns></returns>
    public List<string> ReadSubSection(string section, string subsection)
    {
        // Like ReadeSection, but for the children of section/subsection.
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        List<string> pola = new List<string>();

        if (s == null)
            return pola;

        foreach (XmlNode node in s.ChildNodes)
        {
            pola.Add(node.Name);
        }
        return pola;
    }

    public int ReacSectionItemsCount(string section)
    {
        // A missing section makes s null, and the resulting exception is caught and reported as a
        // count of 0.
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            return s.ChildNodes.Count;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Zwraca atrybuty.
    /// </summary>
    public List<string> ReadeNameAllExternValues(string section, string pole)
    {
        // Returns the attribute names of section/pole, not their values, and returns null (not an
        // empty list) when the node is missing or the lookup throws.
        XmlNode root = doc.DocumentElement;

        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null) return null;
            List<string> lista = new List<string>();
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                lista.Add(s.Attributes[i].Name);
            }
            return lista;
        }
        catch
        {
            return null;
        }

    }


    internal XmlNode GetXmlNode(string section, object pole)
    {
        // pole is turned into text by string concatenation. The live node is returned, so edits to
        // it change doc directly, unlike ZwrocNode.
        XmlNode root = doc.DocumentElement;

        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null) return null;
            return s;
        }
        catch
        {
            return null;
        }

    }


    /// <summary>
    /// Zwraca liste wszystkich wartosci w nazwach Settings/. pod okreslonym argumentem 'section'. 
    /// </summary>
    public List<string> ReadeSectionValues(string section)
    {
        // Adds one entry per child, using "" when the value attribute is absent, so the positions
        // line up with the names from ReadeSection.
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> pola = new List<string>();

        if (s == null)
            return pola;

        foreach (XmlNode node in s.ChildNodes)
        {


            XmlAttributeCollection atts = node.Attributes;

            string value_ = "";

            foreach (XmlAttribute att in atts)
            {
                if (att.Name == "value")
                {
                    value_ = att.Value;
                }
            }

            pola.Add(value_);
        }
        return pola;
    }


    /// <summary>
    /// Zwraca liste wszystkich wartosci w nazwach Settings/. pod okreslonym argumentem 'section'. 
    /// </summary>
    public List<string> ReadeSectionValues(string section, string valueName)
    {
        // A null or empty valueName falls back to "value", which makes this overload behave like
        // the one-argument version.
        if (string.IsNullOrEmpty(valueName))
        {
            valueName = "value";
        }

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> pola = new List<string>();

        if (s == null)
            return pola;

        foreach (XmlNode node in s.ChildNodes)
        {


            XmlAttributeCollection atts = node.Attributes;

            string value_ = "";

            foreach (XmlAttribute att in atts)
            {
                if (att.Name == valueName)
                {
                    value_ = att.Value;
                }
            }

            pola.Add(value_);
        }
        return pola;
    }

    /// <summary>
    /// Zwraca liste wszystkich wartosci w nazwach Settings/. pod okreslonym argumentem 'section'. 
    /// </summary>
    public List<string> ReadAllSectionName(string _sekcja)
    {
        // A null or empty _sekcja lists the children of the root element itself. Any exception is
        // swallowed, and the names gathered so far are returned.
        List<string> pola_ = new List<string>();

        XmlNode root = doc.DocumentElement;
        string fPath = "/" + rootName;
        if ((_sekcja != null) && (_sekcja.Length > 0))
            fPath += "/" + _sekcja;
        try
        {
            XmlNode cNode = root.SelectSingleNode(fPath);
            if (cNode != null)
            {
                for (int i = 0; i < cNode.ChildNodes.Count; i++)
                {
                    pola_.Add(cNode.ChildNodes[i].Name);
                }
            }
        }
        catch
        {
        }

        return pola_;
    }


    /// <summary>
    /// /form/costNH [section]
    /// Wszystkie atrubuty od pierszego do ostatnego
    /// </summary>
    public List<List<string>> ReadeSectionNamesAndAllValues(string section)
    {

        // Each inner list holds one child's attribute values in document order; node names and
        // attribute names are not included.
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        // tu sa nody
        List<List<string>> NODY = new List<List<string>>();

        if (s == null)
            return NODY;

        foreach (XmlNode child in s.ChildNodes)
        {

            XmlAttributeCollection atts = child.Attributes;

            List<string> ATRIBUTY = new List<string>();
            foreach (XmlAttribute att in atts)
            {
                ATRIBUTY.Add(att.Value);
            }
            NODY.Add(ATRIBUTY);
        }
        return NODY;
    }




    /// <summary>
    /// Metoda przyjmuje jako argumenty tylko nazwy pol z wybranej sekcji w textowej wersji Dialog-TEXT.xml.
    /// </summary>
    /// <returns></returns>
    public TabelaNaglowek StworzTabelaNaglowek(string section)
    {
        // Uses absolute widths; in that mode max_szerokosc is not read while computing cell
        // widths.
        return StworzTabelaNaglowek(section, false, 1);
    }

    /// <summary>
    /// Wyciaga cala tabele naglowka z pliku Naglowek i zwraca ja w formie 2 list powiazanych 
    /// pod jednym poolem. Szerokosc kolumny oraz tytul.
    /// </summary>
    public TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
    {

        // Expects the section's first child to list the columns (width or percentwidth, plus
        // visible) and its second child to list the rows (height, with cells carrying hspan,
        // vspan, verticalheader and fontsize).
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null)
        {
            return null;
        }

        if (!s.HasChildNodes)
        {
            return null;
        }

        XmlNode listaKolumn = s.ChildNodes[0];
        List<int> szerokosci_kolumn = new List<int>();
        for (int i = 0; i < listaKolumn.ChildNodes.Count; i++)
        {
            XmlNode kolumna = listaKolumn.ChildNodes.Item(i);
            XmlAttributeCollection atts = kolumna.Attributes;
            int szerokosc = 0;
            // visible defaults to false, so a column without visible="true" is dropped. The
            // indices in szerokosci_kolumn therefore count visible columns only.
            bool visible = false;
            foreach (XmlAttribute att in atts)
            {
                // Percent mode reads only percentwidth and absolute mode reads only width; the
                // other attribute is ignored.
                if (procentowo)
                {
                    if (att.Name == "percentwidth")
                    {
                        int k = 0;
                        if (int.TryParse(att.Value, out k))
                            szerokosc = k;
                    }

                }
                else
                    if (att.Name == "width")
                    {
                        int k = 0;
                        if (int.TryParse(att.Value, out k))
                            szerokosc = k;
                    }
                if (att.Name == "visible")
                {
                    bool k = false;
                    if (bool.TryParse(att.Value, out k))
                        visible = k;
                }
            }
            if (visible)
                szerokosci_kolumn.Add(szerokosc);
        }

        TabelaNaglowek t = new TabelaNaglowek();

        t.szerokosci_kolumn = szerokosci_kolumn;

        XmlNode listaWierszy = s.ChildNodes[1];

        List<TabelaNaglowek.Wiersz> wiersze = new List<TabelaNaglowek.Wiersz>();

        for (int i = 0; i < listaWierszy.ChildNodes.Count; i++)
        {
            var wiersz = new TabelaNaglowek.Wiersz();

            XmlNode rowNode = listaWierszy.ChildNodes.Item(i);

            XmlAttributeCollection atts = rowNode.Attributes;

            foreach (XmlAttribute att in atts)
            {
                if (att.Name == "height")
                {
                    int k = 0;
                    if (int.TryParse(att.Value, out k))
                    {
                        // Only a positive parsed height replaces the row's Wysokosc_wiersza; zero,
                        // negative or unparsable heights leave it as the Wiersz type sets it.
                        if (k > 0)
                            wiersz.Wysokosc_wiersza = k;
                    }
                }
            }

            var kolumny = new List<TabelaNaglowek.Wiersz.Kolumna>();

            int licznik_komorek = 0;

            for (int j = 0; j < rowNode.ChildNodes.Count; j++)
            {
                var kolumna = new TabelaNaglowek.Wiersz.Kolumna();
                XmlNode komorka = rowNode.ChildNodes.Item(j);
                kolumna.name = komorka.Name;
                kolumna.pionowo = false;

                XmlAttributeCollection cellAtts = komorka.Attributes;

                foreach (XmlAttribute att in cellAtts)
                {
                    // TryParse yields 0 on failure and the result is still assigned, so an
                    // unparsable hspan, vspan or fontsize becomes 0.
                    if (att.Name == "hspan")
                    {
                        int k = 0;
                        int.TryParse(att.Value, out k);
                        kolumna.hspan = k;
                    }
                    if (att.Name == "vspan")
                    {
                        int k = 0;
                        int.TryParse(att.Value, out k);
                        kolumna.vspan = k;
                    }
                    if (att.Name == "verticalheader")
                    {
                        bool k = false;
                        bool.TryParse(att.Value, out k);
                        kolumna.pionowo = k;
                    }
                    if (att.Name == "fontsize")
                    {
                        float k = 0;
                        float.TryParse(att.Value, out k);
                        kolumna.fontSize = k;
                    }
                }
                // A cell's width is the sum of the next vspan visible column widths, and the
                // counter then moves past them so the cells tile the columns from left to right.
                // For example, widths [50,30,20] with vspans 2 then 1 give 80 and 20. Rows whose
                // vspans add up to more than the visible columns make the list index throw
                // ArgumentOutOfRangeException.
                int wklad_kolumny = 0;
                for (int k = licznik_komorek; k < licznik_komorek + kolumna.vspan; k++)
                {
                    if (procentowo)
                        wklad_kolumny += PrzeliczZProcentow(t.szerokosci_kolumn[k], max_szerokosc);
                    else
                        wklad_kolumny += t.szerokosci_kolumn[k];
                }
                licznik_komorek += kolumna.vspan;

                kolumna.width = wklad_kolumny;

                kolumny.Add(kolumna);


            }



            wiersz.kolumny = kolumny;
            wiersze.Add(wiersz);
        }





        // Adds the difference between max_szerokosc and each row's Szerokosc_wiersza to the last
        // cell of that row, which absorbs the remainder lost when PrzeliczZProcentow truncates
        // each column. A row without cells makes the index Count - 1 equal -1 and throw.
        if (procentowo)
        {
            foreach (var wiersz in wiersze)
            {
                int wklad_kolumny_total = max_szerokosc - wiersz.Szerokosc_wiersza;

                wiersz.kolumny[wiersz.kolumny.Count - 1].width += wklad_kolumny_total;
            }
        }


        t.wiersze = wiersze;
        return t;
    }
    /// <summary>
    /// Metoda zwraca procentowa czesc liczby. Przyjmuje jako argumenty, procent do przeliczenia oraz liczbe z której sie przelicza.
    /// Jeżeli parametr konwesja procentowo ustawiony na true, wartości zostaja przekonwetowane na szerokosc ekranu i procenty. Parametrem
    /// szerokosc_max jest szerkosc w pikselach.
    /// </summary>

    public static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
    {
        // The decimal cast avoids integer division: 33 and 1001 give 0.33 * 1001 = 330.33,
        // truncated to 330, while plain int math would give 0.
        return (int)((decimal)procentowo / 100 * szerokosc_max);
    }

    public XmlNode ZwrocNode(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode node = root.SelectSingleNode("/" + rootName + "/" + section);
        if (node == null) return null;
        // XmlNode.Clone copies the node deeply, so the caller can modify the result without
        // touching doc.
        return node.Clone();
    }

    /// <summary>
    /// Metoda zapisuje opcje w wybranej sekcji. Domyslnie zapisuje w wezle value. Parametrami wejsciowymi sa (pod jaka sekcja, jaki wezel nazwac, pod jaki wezel zapisywac, wartosc.
    /// </summary>
    public void WriteString( string section, string name, string value)
    {
        // Normalizes the name as ReadString does, so a value written here is found again by
        // ReadString.
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        try
        {
            XmlNode xml = doc.DocumentElement;
            XmlNode root_form = xml.SelectSingleNode("/" + rootName);
            // Walks the trimmed section one segment at a time, creating each missing element, so
            // "form/grid" ends at /Settings/form/grid. Every exception in this method is caught
            // and ignored, so a failed write is silent.
            section = section.Trim();
            foreach (string name_ in section.Split('/'))
            {
                if (root_form.SelectSingleNode(name_) != null)
                {
                    root_form = root_form.SelectSingleNode(name_);
                }
                else
                {
                    root_form = root_form.AppendChild(doc.CreateElement(name_));
                }

            }
            XmlNode field = null;
            try
            {
                // Reuses the first child with this name if one exists, and otherwise appends a new
                // element.
                field = root_form.SelectSingleNode(name);
            }
            catch
            {
                field = root_form.AppendChild(doc.CreateElement(name));
            }

            if (field == null) { field = root_form.AppendChild(doc.CreateElement(name)); }
            // sprawdza section ancestor, jeżeli istnieje ok, jak nie to go tworzy, to samo do podwezla sygnal; jeżeli istnieje argument


            XmlAttribute att = ((XmlElement)field).SetAttributeNode("value", "");
            // SetAttributeNode returns the existing "value" attribute or creates it, so a repeated
            // write overwrites the value. The text is stored raw, and ReadString turns literal
            // backslash-n and backslash-t into a newline and spaces on read.
            att.Value = value;

        }

        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// Same path walk as WriteString, but it writes the attribute named valueName. The section is
    /// not trimmed, and exceptions are not caught, so they reach the caller.
    /// </summary>
    public void WriteExString(string section, string name, string valueName, string value)
    {
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;
        XmlNode root_form = root.SelectSingleNode("/" + rootName);

        foreach (string name_ in section.Split('/'))
        {
            if (root_form.SelectSingleNode(name_) != null)
                root_form = root_form.SelectSingleNode(name_);
            else
                root_form = root_form.AppendChild(doc.CreateElement(name_));

        }

        XmlNode field = null;
        try
        {
            field = root_form.SelectSingleNode(name);
        }
        catch
        {
            field = root_form.AppendChild(doc.CreateElement(name));
        }



        if (field == null) { field = root_form.AppendChild(doc.CreateElement(name)); }
        // sprawdza section ancestor, jeżeli istnieje ok, jak nie to go tworzy, to samo do podwezla sygnal; jeżeli istnieje argument


        XmlAttribute att = ((XmlElement)field).SetAttributeNode(valueName, "");
        att.Value = value;
    }



    /// <summary>
    /// Metoda bierze list wszystkie elementy i gotowe do uzycia w ukaldzie;
    /// node
    /// |-------------------------|
    /// value1 value2 ... value_n
    /// 
    /// </summary>
    /// <param name="section"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>

    public void WriteAllValues(string section, string name, List<string> lista)
    {
        // Field names are normalized as in ReadString.
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && Char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;


        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null)
        {
            // CreateXMLSection builds any missing path under the root, and the section is then
            // looked up again; if it is still absent the problem is logged and nothing is written.
            CreateXMLSection(section);
            s = root.SelectSingleNode("/" + rootName + "/" + section);
        }

        if (s == null)
        {
            KlasaLog.ZapiszERROR("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
            return;
        }

        XmlNode n = s.SelectSingleNode(name);
        if (n == null) n = s.AppendChild(doc.CreateElement(name));


        // The first item goes to "value" and later items to "value1", "value2" and so on, for
        // example ["a","b","c"] gives value="a" value1="b" value2="c". Attributes are only set,
        // never removed, so leftovers from a longer earlier list remain and ReadAllValues returns
        // them too.
        int index = 0;
        foreach (string item in lista)
        {

            if (index == 0)
            {
                XmlAttribute att = ((XmlElement)n).SetAttributeNode("value", "");
                att.Value = item;
            }
            else
            {
                XmlAttribute att = ((XmlElement)n).SetAttributeNode("value" + index, "");
                att.Value = item;
            }




            index++;

        }

    }
    /// <summary>
    /// Metoda tworzy plik xml. Bo jakiej konstrukcji z poprzesdzającym node.
    /// </summary>
    /// <param name="section">argument np. /RolnXpVersion2/roln/roln_temp1 lub roln_temp1 
    ///         UWAGA uzycie 'roln_tmp1/sygnal/' spowoduje wywolanie błędu.
    ///                        zapis ten można jednakże zapisac w formie '/roln_tmp1/sygnal'</param>
    public int CreateXMLSection(string section)
    {
        // za drugi parametr podawac element root

        return CreateXMLSection("/" + rootName, section);

    }



    /// <summary>
    /// Returns -2 when nothing is left after trimming slashes, -1 when the lookup throws (the error
    /// is logged), and 0 otherwise. Each call handles one path segment and recurses for the rest.
    /// </summary>
    public int CreateXMLSection(string rootSection, string section)
    {
        // za drugi parametr podawac element root

        XmlNode newNode = null;
        XmlNode parrentNode = null;
        section = section.Trim('/');
        string[] path = section.Split('/');


        if (path[0] == null || path[0] == "")
            return -2; // niema nic do pracy :)

        // A missing rootSection leaves parrentNode null; the lookup below then throws, and the
        // method reports -1.
        parrentNode = doc.SelectSingleNode(rootSection);
        try
        {
            // The expression starts with "/", so it resolves from the document root whatever the
            // context node is, and it finds the first element on that path.
            newNode = parrentNode.SelectSingleNode(rootSection + "/" + path[0]);
        }
        catch (Exception e)
        {
            KlasaLog.ZapiszERROR("CreateXMLSection failed: SelectSingleNode(" + '/' + rootName + '/' + path[0] + "\n" + e.ToString()); // jeżeli niema pliku (lub doc nie nadany )to generuje wyjatek
            return -1;
        }
        if (newNode == null)
        {
            newNode = parrentNode.AppendChild(doc.CreateElement(path[0]));

        }

        if (path.Length > 1)
        {
            string newNodePath = rootSection + "/" + path[0];
            // Passes on the rest of the path after the first segment and its slash, for example
            // "a/b/c" continues as "b/c" under rootSection + "/a". The recursive call's return
            // code is not checked, so this call returns 0 even if a deeper level failed.
            string section_ = section.Substring(path[0].Length + 1);
            // metoda wstawia powtarzajace sie nody !!!!
            CreateXMLSection(newNodePath, section_);
        }
        return 0;
    }




    #endregion


}
