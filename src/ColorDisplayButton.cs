/*
 * A flat button that fills itself with its background colour and draws its own sunken border in
 * place of the standard button look, plus a focus rectangle while it has focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalvaVel
{
    class ColorDisplayButton : Button
    {
        public ColorDisplayButton()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // The inner shade is 85% of each colour channel, so 200 becomes 170; the pen is
            // disposed once its line is drawn.
            Pen darkerPen = new Pen(
                Color.FromArgb((int)(BackColor.R * 0.85),
                               (int)(BackColor.G * 0.85),
                               (int)(BackColor.B * 0.85)));

            e.Graphics.DrawLines(SystemPens.ControlDark,
                new Point[] { new Point(0, Height),
                    new Point(0, 0),
                    new Point(Width, 0)});
            e.Graphics.DrawLines(darkerPen,
                new Point[] { new Point(1, Height - 1),
                    new Point(1, 1),
                    new Point(Width - 1, 1)});
            darkerPen.Dispose();
            // Light bottom and right edges against dark top and left edges make the button look
            // pressed in.
            e.Graphics.DrawLines(SystemPens.ControlLightLight,
                new Point[] { new Point(0, Height - 1),
                    new Point(Width - 1, Height - 1),
                    new Point(Width - 1, 0)});

            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics,
                        new Rectangle(2, 2, Width - 4, Height - 4),
                        ForeColor,
                        BackColor);
            }
        }
    }
}
