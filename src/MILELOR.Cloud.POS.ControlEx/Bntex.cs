/*
 * Owner-drawn rounded button. OnPaint clears the control to its parent's colour and fills a
 * rounded rectangle in ButtonGotColor while the pointer is over the button, or ButtonLostColor
 * otherwise. It then centres ButtonText in ForeFont, or in Font when ForeFont is null. The
 * inherited Text is never drawn, so setting only Text leaves the button blank. The enter and leave
 * handlers set mouseIn and call Invalidate, so each change repaints the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 圆角按钮：鼠标移入时为ButtonGotColor，移出时为ButtonLostColor
    /// </summary>
    public class Bntex : Button, ISupportInitialize
    {
        public enum ButtonStyle
        {
            Style5
        }

        /// <summary>
        /// True from OnMouseEnter until OnMouseLeave, and chooses the fill colour.
        /// </summary>
        private bool mouseIn = false;

        public Color BorderColor { get; set; }

        public DockStyle BorderType { get; set; }

        public ButtonStyle BtnStyle { get; set; }

        public Color ButtonGotColor { get; set; }

        public Color ButtonLostColor { get; set; }

        public string ButtonText { get; set; }

        public int CornerRadius { get; set; }

        public Color EnterColor { get; set; }

        public Font ForeFont { get; set; }

        public int Grp { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseIn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseIn = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Clearing to the parent's colour makes the area outside the corner arcs blend in; a
            // button without a parent uses its own BackColor.
            g.Clear(Parent == null ? BackColor : Parent.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Arc diameter is twice CornerRadius, capped one below the shorter side so opposite
            // arcs fit, and never below 1. Example: a 100×30 button with CornerRadius 20 gives
            // min(40, 29) = 29.
            int d = Math.Max(1, Math.Min(CornerRadius * 2, Math.Min(Width, Height) - 1));
            using (GraphicsPath path = new GraphicsPath())
            using (SolidBrush brush = new SolidBrush(mouseIn ? ButtonGotColor : ButtonLostColor))
            {
                // Corners go clockwise from top-left. The -1 offsets keep the right and bottom
                // arcs inside the Width×Height area.
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(Width - d - 1, Height - d - 1, d, d, 0, 90);
                path.AddArc(0, Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                g.FillPath(brush, path);
            }
            TextRenderer.DrawText(g, ButtonText, ForeFont ?? Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
