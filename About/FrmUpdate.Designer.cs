namespace About
{
    partial class FrmUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                wbClient.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.tBZmiany = new System.Windows.Forms.TextBox();
            this.lWersjaText = new System.Windows.Forms.Label();
            this.lNajnowszaWersjaText = new System.Windows.Forms.Label();
            this.lWersja = new System.Windows.Forms.Label();
            this.lNajnowszaWersja = new System.Windows.Forms.Label();
            this.cBPowiadamiajNastepnymRazem = new System.Windows.Forms.CheckBox();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.GlassButtonZamknij = new mRibbon.RibbonButton();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.GlassButtonPobierz = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBZmiany
            // 
            this.tBZmiany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tBZmiany.BackColor = System.Drawing.Color.White;
            this.tBZmiany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBZmiany.Location = new System.Drawing.Point(4, 76);
            this.tBZmiany.Multiline = true;
            this.tBZmiany.Name = "tBZmiany";
            this.tBZmiany.ReadOnly = true;
            this.tBZmiany.Size = new System.Drawing.Size(577, 233);
            this.tBZmiany.TabIndex = 0;
            // 
            // lWersjaText
            // 
            this.lWersjaText.AutoSize = true;
            this.lWersjaText.BackColor = System.Drawing.Color.Transparent;
            this.lWersjaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWersjaText.Location = new System.Drawing.Point(12, 24);
            this.lWersjaText.Name = "lWersjaText";
            this.lWersjaText.Size = new System.Drawing.Size(41, 13);
            this.lWersjaText.TabIndex = 5;
            this.lWersjaText.Text = "label2";
            // 
            // lNajnowszaWersjaText
            // 
            this.lNajnowszaWersjaText.AutoSize = true;
            this.lNajnowszaWersjaText.BackColor = System.Drawing.Color.Transparent;
            this.lNajnowszaWersjaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNajnowszaWersjaText.Location = new System.Drawing.Point(12, 9);
            this.lNajnowszaWersjaText.Name = "lNajnowszaWersjaText";
            this.lNajnowszaWersjaText.Size = new System.Drawing.Size(41, 13);
            this.lNajnowszaWersjaText.TabIndex = 4;
            this.lNajnowszaWersjaText.Text = "label1";
            this.lNajnowszaWersjaText.Click += new System.EventHandler(this.lNajnowszaWersjaText_Click);
            // 
            // lWersja
            // 
            this.lWersja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lWersja.BackColor = System.Drawing.Color.Transparent;
            this.lWersja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWersja.Location = new System.Drawing.Point(223, 23);
            this.lWersja.Name = "lWersja";
            this.lWersja.Size = new System.Drawing.Size(136, 15);
            this.lWersja.TabIndex = 3;
            this.lWersja.Text = "label2";
            this.lWersja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lNajnowszaWersja
            // 
            this.lNajnowszaWersja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lNajnowszaWersja.BackColor = System.Drawing.Color.Transparent;
            this.lNajnowszaWersja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNajnowszaWersja.ForeColor = System.Drawing.Color.DarkOrange;
            this.lNajnowszaWersja.Location = new System.Drawing.Point(220, 8);
            this.lNajnowszaWersja.Name = "lNajnowszaWersja";
            this.lNajnowszaWersja.Size = new System.Drawing.Size(139, 15);
            this.lNajnowszaWersja.TabIndex = 2;
            this.lNajnowszaWersja.Text = "label1";
            this.lNajnowszaWersja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cBPowiadamiajNastepnymRazem
            // 
            this.cBPowiadamiajNastepnymRazem.AutoSize = true;
            this.cBPowiadamiajNastepnymRazem.BackColor = System.Drawing.Color.Transparent;
            this.cBPowiadamiajNastepnymRazem.Location = new System.Drawing.Point(12, 16);
            this.cBPowiadamiajNastepnymRazem.Name = "cBPowiadamiajNastepnymRazem";
            this.cBPowiadamiajNastepnymRazem.Size = new System.Drawing.Size(80, 17);
            this.cBPowiadamiajNastepnymRazem.TabIndex = 6;
            this.cBPowiadamiajNastepnymRazem.Text = "checkBox1";
            this.cBPowiadamiajNastepnymRazem.UseVisualStyleBackColor = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.cBPowiadamiajNastepnymRazem);
            this.ribbonPanel1.Controls.Add(this.GlassButtonZamknij);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 315);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(584, 56);
            this.ribbonPanel1.TabIndex = 2;
            // 
            // GlassButtonZamknij
            // 
            this.GlassButtonZamknij.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonZamknij.IsFlat = true;
            this.GlassButtonZamknij.IsHover = false;
            this.GlassButtonZamknij.IsPressed = false;
            this.GlassButtonZamknij.Location = new System.Drawing.Point(457, 1);
            this.GlassButtonZamknij.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonZamknij.Name = "GlassButtonZamknij";
            this.GlassButtonZamknij.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonZamknij.Size = new System.Drawing.Size(127, 54);
            this.GlassButtonZamknij.TabIndex = 0;
            this.GlassButtonZamknij.Text = "ribbonButton1";
            this.GlassButtonZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonZamknij.Click += new System.EventHandler(this.GlassButtonZamknij_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.GlassButtonPobierz);
            this.ribbonPanel2.Controls.Add(this.lWersjaText);
            this.ribbonPanel2.Controls.Add(this.tBZmiany);
            this.ribbonPanel2.Controls.Add(this.lNajnowszaWersjaText);
            this.ribbonPanel2.Controls.Add(this.lWersja);
            this.ribbonPanel2.Controls.Add(this.lNajnowszaWersja);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(584, 315);
            this.ribbonPanel2.TabIndex = 3;
            // 
            // GlassButtonPobierz
            // 
            this.GlassButtonPobierz.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonPobierz.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonPobierz.Image")));
            this.GlassButtonPobierz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GlassButtonPobierz.IsFlat = true;
            this.GlassButtonPobierz.IsHover = false;
            this.GlassButtonPobierz.IsPressed = false;
            this.GlassButtonPobierz.Location = new System.Drawing.Point(367, 3);
            this.GlassButtonPobierz.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonPobierz.Name = "GlassButtonPobierz";
            this.GlassButtonPobierz.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonPobierz.Size = new System.Drawing.Size(207, 69);
            this.GlassButtonPobierz.TabIndex = 6;
            this.GlassButtonPobierz.Text = "ribbonButton1";
            this.GlassButtonPobierz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonPobierz.Click += new System.EventHandler(this.Pobierz_Click);
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 371);
            this.Controls.Add(this.ribbonPanel2);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdate";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.Shown += new System.EventHandler(this.FrmUpdate_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUpdate_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lWersjaText;
        private System.Windows.Forms.Label lNajnowszaWersjaText;
        private System.Windows.Forms.Label lWersja;
        private System.Windows.Forms.Label lNajnowszaWersja;
        private System.Windows.Forms.TextBox tBZmiany;
        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonButton GlassButtonZamknij;
        private mRibbon.RibbonPanel ribbonPanel2;
        private mRibbon.RibbonButton GlassButtonPobierz;
        private System.Windows.Forms.CheckBox cBPowiadamiajNastepnymRazem;
    }
}
