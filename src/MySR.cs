/*
 * Draws tool strips in the system style with three changes. A strip whose Text is "menuStrip1"
 * gets no border, and items tagged "Bullet" show a dot instead of the check. Items other than four
 * named menu items have their text drawn 16 pixels further left.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalvaVel {
	public class MySR : ToolStripSystemRenderer {
		public MySR() { }

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) {
			if (e.ToolStrip.Text != "menuStrip1") {
				base.OnRenderToolStripBorder(e);
			}
		}

		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e) {
			if (e.Item.Tag != null && e.Item.Tag.ToString() == "Bullet") {
				// The dot uses the strip's fore color, or highlight text while the item is
				// selected.
				SolidBrush brush = new SolidBrush(e.ToolStrip.ForeColor);
				if (e.Item.Selected) {
					brush.Color = SystemColors.HighlightText;
				}
				e.Graphics.DrawString("●", e.Item.Font, brush, 6.0f, 2.0f);
				brush.Dispose();
			}
			else {
				base.OnRenderItemCheck(e);
			}
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e) {
			if (e.Item.Name != "fileToolStripMenuItem" && e.Item.Name != "editToolStripMenuItem" && e.Item.Name != "qualityToolStripMenuItem" && e.Item.Name != "helpToolStripMenuItem") {
				e.TextRectangle = new Rectangle(e.TextRectangle.X - 16,e.TextRectangle.Y,e.TextRectangle.Width,e.TextRectangle.Height);
			}

			base.OnRenderItemText(e);
    }
  }
}
