// Stand-in for the mRibbon control library, which no package registry serves.
// It holds only the controls and members that the About dialogs call, built on Windows Forms.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace mRibbon
{
    /// <summary>A panel with a light ribbon gradient, owned by the form's component container.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
                return;
            using (var brush = new LinearGradientBrush(ClientRectangle, Color.White, Color.FromArgb(218, 228, 242), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    /// <summary>A button that is drawn flat, with no border, when IsFlat is set.</summary>
    public class RibbonButton : Button
    {
        public bool IsHover { get; set; }
        public bool IsPressed { get; set; }

        public bool IsFlat
        {
            get { return FlatStyle == FlatStyle.Flat; }
            set
            {
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value ? 0 : 1;
            }
        }
    }

    /// <summary>A two-pixel line through the middle of the control, fading from ForeColor along Polozenie.</summary>
    public class RibbonLine : Control
    {
        public LinearGradientMode Polozenie { get; set; }

        public RibbonLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            ForeColor = Color.SteelBlue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle line = Polozenie == LinearGradientMode.Horizontal
                ? new Rectangle(0, Height / 2 - 1, Width, 2)
                : new Rectangle(Width / 2 - 1, 0, 2, Height);
            if (line.Width <= 0 || line.Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(line, ForeColor, Color.FromArgb(0, ForeColor), Polozenie))
                e.Graphics.FillRectangle(brush, line);
        }
    }
}
