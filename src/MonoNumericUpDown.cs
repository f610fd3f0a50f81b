/*
 * Narrows a NumericUpDown's inner text box by 18 pixels and anchors it top-left. A click that
 * focuses the control keeps all its text selected: Enter selects everything and stamps the tick
 * count, and a mouse down within 17 ms of that stamp sets a flag. The matching mouse up then
 * reselects everything if the click left nothing selected. Key presses are filtered before base
 * handling.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DalvaVel {
	public class MonoNumericUpDown : NumericUpDown {
		protected override void InitLayout() {
			base.InitLayout();

			// Anchor seems to be ignored, quick-fix needed
			this.Controls[1].Anchor = AnchorStyles.Top | AnchorStyles.Left;

			// With the buttons on the left, the left edge moves right by 18 as the width drops by
			// 18, so the right edge stays put: Left 2, Width 100 becomes Left 20, Width 82.
			// Otherwise only the right edge moves in.
			if (this.UpDownAlign == LeftRightAlignment.Left) {
				this.Controls[1].SetBounds(this.Controls[1].Bounds.Left + 18, this.Controls[1].Bounds.Top, this.Controls[1].Bounds.Width - 18, this.Controls[1].Bounds.Height);
			}
			else {
				this.Controls[1].SetBounds(this.Controls[1].Bounds.Left, this.Controls[1].Bounds.Top, this.Controls[1].Bounds.Width - 18, this.Controls[1].Bounds.Height);
			}
		}

		/// <summary>
		/// The <c>TextBox</c> within this control
		/// </summary>
		private TextBox textBox;
		private bool mouseDownAllowsSelectAll = false;

		private int timeOfEnter = int.MinValue;

		public MonoNumericUpDown() : base() {
			this.Enter += this.MonoNumericUpDown_Enter;
			this.MouseDown += this.MonoNumericUpDown_MouseDown;
			this.MouseUp += this.MonoNumericUpDown_MouseUp;

			// Kept so the Enter and MouseUp handlers can select text in the inner edit box.
			this.textBox = this.Controls[1] as TextBox;
		}

		void MonoNumericUpDown_Enter(object sender, EventArgs e) {
			this.textBox.SelectAll();

			timeOfEnter = Environment.TickCount;
		}

		void MonoNumericUpDown_MouseDown(object sender, MouseEventArgs e) {
			if (Environment.TickCount - timeOfEnter >= 17) //on the 17 ms, the tick count can increment!!! // oops, 16.66 ms is for 60Hz...
			{
				//not appropriate
			}
			else {
				mouseDownAllowsSelectAll = true;
			}
		}

		void MonoNumericUpDown_MouseUp(object sender, MouseEventArgs e) {
			// Only a release outside the first child control's horizontal span can reselect and
			// clear the flag. A release inside that span leaves the flag set.
			if (e.X < this.Controls[0].Left || e.X >= this.Controls[0].Right) {
				if (textBox.SelectedText == "" && mouseDownAllowsSelectAll) {
					textBox.SelectAll();
				}
				mouseDownAllowsSelectAll = false;
			}
		}


		protected override void OnTextBoxKeyPress(object /*this is a TextBox*/ source, KeyPressEventArgs e) {
			// A point is replaced by the decimal separator of the current culture
			if (e.KeyChar == 'p') {
				// 'p' is swallowed and never reaches the text box; '.' is rewritten to the
				// culture's separator character first.
				e.Handled = true; return;
			} else if (e.KeyChar == '.') {
				e.KeyChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
				base.OnTextBoxKeyPress(source, e);
				return;
			} else if (e.KeyChar == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0]) {
				e.KeyChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
				base.OnTextBoxKeyPress(source, e);
				return;
			}
			base.OnTextBoxKeyPress(source, e);
		}
	}
}
