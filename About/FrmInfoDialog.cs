/*
 * Shows a fixed-size message dialog. The constructor fills in the caption, message and button
 * text, then picks the first or second image-list picture by the OK flag. Clicking the button
 * closes the form.
 */
using System;
using System.Windows.Forms;
using Ascend.Windows.Forms;

namespace About
{
    internal partial class FrmInfoDialog : Form
    {
        //Konstruktor
        public FrmInfoDialog(String Caption, String tekst, String tekst_OK, Boolean OK)
        {
            InitializeComponent();

            lTekst.Text = tekst;
            GlassButtonOK.Text = tekst_OK; 
            this.Text = Caption;

            ProgramVisualStyle.SetStyleWindows(this);
            PoprawWyglad();

            // Index 0 is keyed OK and index 1 CANCEL, replacing the designer's default picture.
            if (OK)
                pictureBox1.Image = ListaObrazkow.Images[0];
            else
                pictureBox1.Image = ListaObrazkow.Images[1];
         }

        //Poprawa Wyglądau
        private void PoprawWyglad()
        {
            GlassButtonOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
        }

        //Button OK
        private void GlassButtonOK_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

    }
}
