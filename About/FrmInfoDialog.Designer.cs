namespace About
{
    partial class FrmInfoDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfoDialog));
            this.GlassButtonOK = new Ascend.Windows.Forms.GradientNavigationButton();
            this.PanelMenu2 = new Ascend.Windows.Forms.GradientPanel();
            this.PanelMenu1 = new Ascend.Windows.Forms.GradientPanel();
            this.lTekst = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ListaObrazkow = new System.Windows.Forms.ImageList(this.components);
            this.PanelMenu2.SuspendLayout();
            this.PanelMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GlassButtonOK
            // 
            this.GlassButtonOK.Location = new System.Drawing.Point(323, 12);
            this.GlassButtonOK.Name = "GlassButtonOK";
            this.GlassButtonOK.Size = new System.Drawing.Size(84, 38);
            this.GlassButtonOK.TabIndex = 0;
            this.GlassButtonOK.Text = "gradientNavigationButton1";
            this.GlassButtonOK.Click += new System.EventHandler(this.GlassButtonOK_Click);
            // 
            // PanelMenu2
            // 
            this.PanelMenu2.Controls.Add(this.GlassButtonOK);
            this.PanelMenu2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelMenu2.Location = new System.Drawing.Point(0, 73);
            this.PanelMenu2.Name = "PanelMenu2";
            this.PanelMenu2.Size = new System.Drawing.Size(419, 62);
            this.PanelMenu2.TabIndex = 3;
            // 
            // PanelMenu1
            // 
            this.PanelMenu1.Controls.Add(this.pictureBox1);
            this.PanelMenu1.Controls.Add(this.lTekst);
            this.PanelMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMenu1.Location = new System.Drawing.Point(0, 0);
            this.PanelMenu1.Name = "PanelMenu1";
            this.PanelMenu1.Size = new System.Drawing.Size(419, 135);
            this.PanelMenu1.TabIndex = 2;
            this.PanelMenu1.WatermarkDisplayStyle = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.PanelMenu1.WatermarkImageAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lTekst
            // 
            this.lTekst.AutoEllipsis = true;
            this.lTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTekst.Location = new System.Drawing.Point(86, 5);
            this.lTekst.Name = "lTekst";
            this.lTekst.Size = new System.Drawing.Size(324, 61);
            this.lTekst.TabIndex = 0;
            this.lTekst.Text = " ";
            this.lTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ListaObrazkow
            // 
            this.ListaObrazkow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListaObrazkow.ImageStream")));
            this.ListaObrazkow.TransparentColor = System.Drawing.Color.Empty;
            this.ListaObrazkow.Images.SetKeyName(0, "OK");
            this.ListaObrazkow.Images.SetKeyName(1, "CANCEL");
            // 
            // FrmInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 135);
            this.Controls.Add(this.PanelMenu2);
            this.Controls.Add(this.PanelMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmInfoDialog";
            this.PanelMenu2.ResumeLayout(false);
            this.PanelMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private Ascend.Windows.Forms.GradientNavigationButton GlassButtonOK;
        private Ascend.Windows.Forms.GradientPanel PanelMenu2;
        private Ascend.Windows.Forms.GradientPanel PanelMenu1;
        private System.Windows.Forms.Label lTekst;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList ListaObrazkow;
    }
}
