/*
 * Panel that, after its normal painting, draws a one-pixel BorderColor line along the single edge
 * named by BorderType; Fill and None draw no line. The constructor adds the panel to the given
 * container, so a null container throws.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 在BorderType一边画BorderColor线的面板
    /// </summary>
    public class PanelLine : Panel
    {
        public PanelLine(IContainer container)
        {
            container.Add(this);
        }

        public Color BorderColor { get; set; }

        public DockStyle BorderType { get; set; }

        public Color GotColor { get; set; }

        public Color LostColor { get; set; }

        public int Grp { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the line is drawn over the background.
            base.OnPaint(e);
            // Pixel coordinates end one below the size. On a 200×40 panel the bottom line runs at
            // y=39 from x=0 to x=199.
            int right = Width - 1;
            int bottom = Height - 1;
            using (Pen pen = new Pen(BorderColor))
            {
                switch (BorderType)
                {
                    case DockStyle.Top:
                        e.Graphics.DrawLine(pen, 0, 0, right, 0);
                        break;
                    case DockStyle.Bottom:
                        e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
                        break;
                    case DockStyle.Left:
                        e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
                        break;
                    case DockStyle.Right:
                        e.Graphics.DrawLine(pen, right, 0, right, bottom);
                        break;
                }
            }
        }
    }
}
