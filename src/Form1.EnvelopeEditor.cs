/*
 * Handles the envelope editor on Form1. Mouse and key input is converted from panel pixels to an
 * envelope space of X 0..5000 and Y 0..1000, then passed to the current channel's envelope
 * methods, and the panel is repainted from that channel's current envelope. Edits that report a
 * change are recorded with Save_Undo. A mouse gesture records one undo step when the button is
 * released, using envelopeDragging and envelopeEdited across the down, move and up handlers. Copy
 * and paste exchange envelope bytes through the clipboard under the "LCHENV" format.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		/// <summary>
		/// Set by a left press and cleared on release; MouseMove moves the selected point only
		/// while this is true.
		/// </summary>
		bool envelopeDragging = false;
		/// <summary>
		/// Records whether a press or drag changed the envelope, so MouseUp saves one undo step for
		/// the whole gesture instead of one per move.
		/// </summary>
		bool envelopeEdited = false;

		void btnEnvelope_Click(object sender, EventArgs e) {
			// The clicked button's Tag holds the EnvelopeType it selects.
			Channel.CurEnv = (Channel.EnvelopeType)((Button)sender).Tag;
			UpdateValues();
			UpdateForm();
			panEnvelope.Refresh();
		}

		/// <summary>
		/// The envelope's X 0..5000 and Y 0..1000 (0 at the top) fill the panel.
		/// </summary>
		PointF EnvelopeToPanel(PointF p) {
			// Scaling by Width - 1 puts X 5000 on the last pixel column; on a 501-pixel-wide
			// panel, X 2500 lands at pixel 250.
			return new PointF(p.X * (panEnvelope.ClientSize.Width - 1) / 5000f, p.Y * (panEnvelope.ClientSize.Height - 1) / 1000f);
		}

		Point PanelToEnvelope(int x, int y) {
			// Math.Max(1, ...) prevents division by zero on a panel one pixel wide or collapsed.
			// Integer division truncates, so pixel 250 of a 501-wide panel gives 250*5000/500 =
			// 2500.
			int envX = x * 5000 / Math.Max(1, panEnvelope.ClientSize.Width - 1);
			int envY = y * 1000 / Math.Max(1, panEnvelope.ClientSize.Height - 1);
			// Clamping keeps drags that leave the panel on the envelope's edges.
			return new Point(Math.Max(0, Math.Min(5000, envX)), Math.Max(0, Math.Min(1000, envY)));
		}

		void panEnvelope_Paint(object sender, PaintEventArgs e) {
			Envelope env = chan[CurChan].GetCurrentEnvelope();
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Pen pen = new Pen(Color.RoyalBlue, 2);
			// A Bezier envelope is drawn from env.beziers, any other type as straight segments
			// between visualPoints. Point handles are drawn in both cases.
			if (env.lineType == Envelope.EnvType.Bezier) {
				foreach (Bezier b in env.beziers)
					g.DrawBezier(pen, EnvelopeToPanel(b.StartPoint), EnvelopeToPanel(b.GuidePoint1), EnvelopeToPanel(b.GuidePoint2), EnvelopeToPanel(b.EndPoint));
			} else {
				for (int i = 0; i < env.visualPoints.Count - 1; i++)
					g.DrawLine(pen, EnvelopeToPanel(env.visualPoints[i]), EnvelopeToPanel(env.visualPoints[i + 1]));
			}
			for (int i = 0; i < env.visualPoints.Count; i++) {
				PointF p = EnvelopeToPanel(env.visualPoints[i]);
				// Each handle is an 8-pixel square centred on its point.
				RectangleF r = new RectangleF(p.X - 4, p.Y - 4, 8, 8);
				if (i == env.selectedPoint)
					g.FillRectangle(Brushes.Red, r);
				else
					g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
			}
			pen.Dispose();
		}

		void panEnvelope_MouseDown(object sender, MouseEventArgs e) {
			// A click that arrives just after a file load may be the open dialog's own.
			if ((uint)(Environment.TickCount - laddatklartTime) < 300)
				return;
			panEnvelope.Focus();
			Point p = PanelToEnvelope(e.X, e.Y);
			if (e.Button == MouseButtons.Left) {
				// A left press near an existing point selects it; otherwise a new point is added
				// there. In both cases a drag begins.
				if (!chan[CurChan].SelectPointAtClosePosition(p.X, p.Y, true)) {
					chan[CurChan].AddEnvelopePointAtPos(p.X, p.Y);
					envelopeEdited = true;
				}
				envelopeDragging = true;
			} else if (e.Button == MouseButtons.Right) {
				// A right press selects by X alone.
				chan[CurChan].SelectClosestPoint(p.X);
			}
			panEnvelope.Refresh();
		}

		void panEnvelope_MouseMove(object sender, MouseEventArgs e) {
			if (envelopeDragging) {
				Point p = PanelToEnvelope(e.X, e.Y);
				chan[CurChan].setSelectedEnvelopePointPos(p.X, p.Y);
				envelopeEdited = true;
				panEnvelope.Refresh();
			}
		}

		void panEnvelope_MouseUp(object sender, MouseEventArgs e) {
			envelopeDragging = false;
			if (envelopeEdited) {
				envelopeEdited = false;
				// Nothing is saved when the press and drag left the envelope unchanged.
				Save_Undo(CurChan);
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// The arrow keys would otherwise move the focus away from the envelope panel.
			if (panEnvelope.Focused && EnvelopeKey(keyData))
				return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Arrows move the selected point one unit, ten with Ctrl; Shift+Left and Shift+Right
		/// select the previous and next point.
		/// </summary>
		bool EnvelopeKey(Keys keyData) {
			Keys key = keyData & Keys.KeyCode;
			int step = (keyData & Keys.Control) == Keys.Control ? 10 : 1;
			bool moved;
			// Shift+Left and Shift+Right are checked before the moves, so they change the
			// selection instead of moving the point.
			if ((keyData & Keys.Shift) == Keys.Shift && (key == Keys.Left || key == Keys.Right)) {
				chan[CurChan].selectNextOrPreviousPoint(key == Keys.Right);
				panEnvelope.Refresh();
				return true;
			}
			if (key == Keys.Left)
				moved = chan[CurChan].moveSelectedEnvelopePointPos(-step, 0);
			else if (key == Keys.Right)
				moved = chan[CurChan].moveSelectedEnvelopePointPos(step, 0);
			else if (key == Keys.Up)
				moved = chan[CurChan].moveSelectedEnvelopePointPos(0, -step);
			else if (key == Keys.Down)
				moved = chan[CurChan].moveSelectedEnvelopePointPos(0, step);
			else
				return false;
			// The key is consumed even when nothing moved, but an undo step is saved only after a
			// real move.
			if (moved)
				Save_Undo(CurChan);
			panEnvelope.Refresh();
			return true;
		}

		void btnAddPoint_Click(object sender, EventArgs e) {
			if (chan[CurChan].AddEnvelopePoint())
				Save_Undo(CurChan);
			panEnvelope.Refresh();
		}

		void btnRemovePoint_Click(object sender, EventArgs e) {
			if (chan[CurChan].RemoveEnvelopePoint())
				Save_Undo(CurChan);
			panEnvelope.Refresh();
		}

		void chkCurve_Click(object sender, EventArgs e) {
			if (chkCurve.Checked)
				chan[CurChan].ConvertLinesToBezier();
			else
				chan[CurChan].ConvertBezierToLines();
			Save_Undo(CurChan);
			panEnvelope.Refresh();
		}

		void chkEnvLink_Click(object sender, EventArgs e) {
			Envelope env = chan[CurChan].GetCurrentEnvelope();
			env.linkedFirstLastPoint = chkEnvLink.Checked;
			// The beziers are rebuilt so the curve reflects the new link setting.
			env.UpdateBeziers();
			Save_Undo(CurChan);
			panEnvelope.Refresh();
		}

		void flipHorizontallyToolStripMenuItem_Click(object sender, EventArgs e) {
			EnvelopeFlipHorizontal();
			panEnvelope.Refresh();
		}

		void flipVerticallyToolStripMenuItem_Click(object sender, EventArgs e) {
			EnvelopeFlipVertical();
			panEnvelope.Refresh();
		}

		void resetEnvelopeToolStripMenuItem_Click(object sender, EventArgs e) {
			// ResetCurrentEnvelope returns true when the envelope was already reset.
			if (!chan[CurChan].ResetCurrentEnvelope())
				Save_Undo(CurChan);
			panEnvelope.Refresh();
		}

		void copyEnvelopeToolStripMenuItem_Click(object sender, EventArgs e) {
			Clipboard.SetData("LCHENV", chan[CurChan].GenerateEnvelopeClipboardData());
		}

		/// <summary>
		/// Takes clipboard bytes that start with "LCHENV" and three version digits; anything else
		/// leaves the envelope alone.
		/// </summary>
		void pasteEnvelopeToolStripMenuItem_Click(object sender, EventArgs e) {
			byte[] data = Clipboard.GetData("LCHENV") as byte[];
			// Ten bytes is the minimum: six for the tag, three version digits and at least one
			// more byte.
			if (data == null || data.Length < 10 || Encoding.ASCII.GetString(data, 0, 6) != "LCHENV")
				return;
			// Checking the digits first means int.Parse always succeeds; for example, "012" gives
			// version 12.
			for (int i = 6; i < 9; i++)
				if (data[i] < '0' || data[i] > '9')
					return;
			chan[CurChan].SetFromClipboardData(data, int.Parse(Encoding.ASCII.GetString(data, 6, 3)));
			chan[CurChan].GetCurrentEnvelope().UpdateBeziers();
			Save_Undo(CurChan);
			// UpdateForm brings the form's controls in line with the pasted envelope.
			UpdateForm();
			panEnvelope.Refresh();
		}
	}
}
