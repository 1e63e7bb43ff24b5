using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Migrate
{
    // Subclass  Label to get a string in path format to be truncated in
    // the middle to keep as much info as possible in the given space.
    internal class PathLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Color c = ForeColor;

            StringFormat sf = new StringFormat();
            // EllipsisPath drops characters from the middle, keeping the start of the path and the
            // file name visible.
            sf.Trimming = StringTrimming.EllipsisPath;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            using (Brush brush = new SolidBrush(c))
            {
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
            }
            sf.Dispose();
        }
    }
}
