// Stand-in for the Ascend.Windows.Forms control library, which no package registry serves.
// It holds only the controls and members that the About dialogs call, built on Windows Forms.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    /// <summary>A panel painted with a vertical gradient from white to its BackColor.</summary>
    public class GradientPanel : Panel
    {
        public WrapMode WatermarkDisplayStyle { get; set; }
        public ContentAlignment WatermarkImageAlign { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
                return;
            using (var brush = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    public class GradientNavigationButton : Button
    {
    }

    /// <summary>One entry of an ImageComboBox: the image index in its ImageList, the text, the font and the indent level.</summary>
    public class ImageComboBoxItem
    {
        internal readonly int ImageIndex;
        internal readonly string Text;
        internal readonly Font Font;
        internal readonly int IndentLevel;

        public ImageComboBoxItem(int imageIndex, string text, Font font, int indentLevel)
        {
            ImageIndex = imageIndex;
            Text = text;
            Font = font;
            IndentLevel = indentLevel;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>A combo box that draws each item's image from ImageList, then its text, indented by Indent pixels a level.</summary>
    public class ImageComboBox : ComboBox
    {
        public ImageList ImageList { get; set; }
        public int Indent { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                var entry = item as ImageComboBoxItem;
                Font font = e.Font;
                int x = e.Bounds.Left;
                if (entry != null)
                {
                    x += entry.IndentLevel * Indent;
                    // The edit portion is only as tall as the box's own font, so the item's font is kept for the list.
                    if (entry.Font != null && (e.State & DrawItemState.ComboBoxEdit) == 0)
                        font = entry.Font;
                    if (ImageList != null && entry.ImageIndex >= 0 && entry.ImageIndex < ImageList.Images.Count)
                    {
                        ImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - ImageList.ImageSize.Height) / 2, entry.ImageIndex);
                        x += ImageList.ImageSize.Width + 4;
                    }
                }
                var textBounds = new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), font, textBounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
