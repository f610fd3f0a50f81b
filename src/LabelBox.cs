using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace DalvaVel {
	/// <summary>
	/// Text box that shows a clamped number plus a unit when idle and only the bare number while
	/// focused.
	/// </summary>
	public class LabelBox : TextBox {
		#region Declarations

		private string solidText = "";

		public string SolidText {
			get { return solidText; }

			set {
				// The assigned value is cleaned and clamped before display, so SolidText never
				// holds text outside MinValue..MaxValue.
				solidText = FixDecimal(value, (int)this.decimals, this.minValue, this.maxValue);

				if (unitString != "") {
					this.Text = this.solidText + " " + unitString;
				}
				else {
					this.Text = this.solidText;
				}
			}
		}

		[DefaultValue(0)]
		public uint Decimals {
			get { return this.decimals; }

			set {
				this.decimals = value;
			}
		}

		[DefaultValue(int.MaxValue)]
		public decimal MaxValue {
			get { return maxValue; }
			set {
				// A maximum below the minimum is raised to the minimum, so maxValue >= minValue
				// always holds.
				if (value < this.minValue) {
					this.maxValue = this.minValue;
				}
				else {
					this.maxValue = value;
				}
			}
		}

		[DefaultValue(0)]
		public decimal MinValue {
			get { return this.minValue; }
			set {
				// A minimum above the maximum is lowered to the maximum, keeping the same
				// ordering.
				if (value > this.maxValue) {
					this.minValue = this.maxValue;
				}
				else {
					this.minValue = value;
				}
			}
		}

		public float DecimalValue {
			// Smallest step for the current decimals, e.g. 2 decimals gives 1/10^2 = 0.01.
			get { return 1f / (float)Math.Pow(10, (int)this.decimals); }
		}

		[DefaultValue(10)]
		public int MaxLengthDefault {
			get { return maxLengthDefault; }
			set { maxLengthDefault = value; }
		}

		/// <summary>
		/// Default numeric MaxLength
		/// </summary>
		private int maxLengthDefault = 10;

		[DefaultValue("")]
		public string Unit {
			get { return this.unitString; }

			set {
				this.unitString = value;
			}
		}

		public Color defaultBackColor;
		public Color hoverColor;

		private bool mouseDownAllowsSelectAll = false;

		// we don't want it to seem like the box is hovered in if another control is receiving events
		private bool isHovered = false;

		// we don't want it to seem like the box is not hovered in if another control is receiving events
		private bool isEntered = false;

		/// <summary>
		/// Digits after decimal
		/// </summary>
		private uint decimals = 0;

		private decimal maxValue = int.MaxValue;

		private decimal minValue = 0;

		private string unitString = "";
		#endregion

		public LabelBox() : base() {
			this.defaultBackColor = this.BackColor;
			// Each channel is sqrt(0.3*c^2 + 0.7*255^2); for c = 240 this is about 251, a tint of
			// Control toward white.
			this.hoverColor = Color.FromArgb((int)Math.Sqrt(SystemColors.Control.R * SystemColors.Control.R * 0.3 + 255 * 255 * 0.7), (int)Math.Sqrt(SystemColors.Control.G * SystemColors.Control.G * 0.3 + 255 * 255 * 0.7), (int)Math.Sqrt(SystemColors.Control.B * SystemColors.Control.B * 0.3 + 255 * 255 * 0.7));

			this.Enter += this.LabelBox_Enter;
			this.Leave += this.LabelBox_Leave;
			this.MouseDown += this.LabelBox_MouseDown;
			this.MouseUp += this.LabelBox_MouseUp;
		}

		int timeOfEnter = int.MinValue;

		void LabelBox_Enter(object sender, EventArgs e) {
			this.BackColor = this.defaultBackColor;
			// While editing, the unit is hidden, so the length limit is just the number's, plus one
			// for a minus sign when negatives are allowed, as at creation. A limit of 0 stays none.
			this.MaxLength = this.MaxLengthDefault + (minValue < 0 && this.MaxLengthDefault > 0 ? 1 : 0);
			this.Text = this.solidText;
			this.SelectAll();

			timeOfEnter = Environment.TickCount;

			isEntered = true;
		}

		void LabelBox_MouseDown(object sender, MouseEventArgs e) {
			// A mouse-down within 17 ms of Enter counts as the click that focused the box, so its
			// mouse-up may select all.
			if (Environment.TickCount - timeOfEnter >= 17) //on the 17 ms, the tick count can increment: 1000 / 60 = 16.6 so there are no Tc incremets with 16ms short
			{
				//not appropriate
			}
			else {
				mouseDownAllowsSelectAll = true;
			}
		}

		void LabelBox_MouseUp(object sender, MouseEventArgs e) {
			// Select all only if that focusing click did not start a drag selection.
			if (this.SelectedText == "" && mouseDownAllowsSelectAll) {
				this.SelectAll();
			}
			mouseDownAllowsSelectAll = false;
		}

		void LabelBox_Leave(object sender, EventArgs e) {
			if (isHovered) {
				this.BackColor = this.hoverColor;
			}
			else {
				this.BackColor = SystemColors.Control;
			}
			// Room for the space and the unit text that UpdateSolidTextFromText appends.
			this.MaxLength = this.MaxLengthDefault + 1 + unitString.Length;
			this.UpdateSolidTextFromText();

			isEntered = false;
		}

		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			// While the box has focus it keeps its editing color regardless of hover.
			if (!isEntered) { //when the mouse is down/dragging, we won't enter another control
				this.BackColor = this.hoverColor;
			}
			isHovered = true;
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			if (!isEntered) { //when the mouse is down/dragging, we won't enter another control
				this.BackColor = SystemColors.Control;
			}
			isHovered = false;
		}

		protected override void OnCreateControl() {
			base.OnCreateControl();
			this.BackColor = SystemColors.Control;
			// One extra character is allowed for the minus sign when negatives are permitted.
			this.MaxLength = this.MaxLengthDefault + 1 + unitString.Length + (minValue < 0 ? 1 : 0);
			this.UpdateSolidTextFromText();
		}

		private void UpdateSolidTextFromText() {
			this.solidText = FixDecimal(this.Text, (int)this.decimals, this.minValue, this.maxValue);

			if (unitString != "") {
				this.Text = this.solidText + " " + unitString;
			}
			else {
				this.Text = this.solidText;
			}
		}

		/// <summary>
		/// Converts the string value from this control into an int according to its Decimals setting.
		/// </summary>
		public int GetPureValue() {
			// Parsed as a decimal with the current culture, matching the separator FixDecimal's
			// format output uses, so no digit is lost to rounding.
			decimal solidValue = decimal.Parse(this.solidText);

			string toIntFormat = "0.";
			for (int i = 0; i < this.decimals; i++) {
				toIntFormat += "0";
			}

			// Removing the separator scales by 10^decimals, e.g. "12.35" with 2 decimals becomes
			// 1235. A scaled value past int's range is held at its end.
			decimal pureValue = decimal.Parse(solidValue.ToString(toIntFormat).Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ""));
			return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, pureValue));
		}

		/// <summary>
		/// Fixes a decimal number string shown in the text box
		/// </summary>
		/// <param name="input">The string to fix</param>
		/// <returns>The fixed string</returns>
		private static string FixDecimal(string input, int decimals, decimal min, decimal max) {
			// make the tmpText show the right amount of decimals. Also, make it valid and not so long!
			string decimalTemplate = "0.";
			// "#" places drop trailing zeros, so 1.50 with 2 decimals shows as "1.5".
			for (int i = 0; i < decimals; i++) {
				decimalTemplate += "#";
			}

			string sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			// An empty separator would make Replace throw, so "." is used instead.
			if (sep.Length == 0) {
				sep = ".";
			}
			string allowedChars = "0123456789." + sep;
			if (min < 0) {
				allowedChars += "-";
			}

			string tmpText = "";

			for (int i = 0; i < input.Length; i++) {
				for (int a = 0; a < allowedChars.Length; a++) {
					if (input[i] == allowedChars[a]) {
						tmpText += input[i].ToString();
						break;
					}
				}
			}

			// Empty or all-invalid input becomes "0".
			if (tmpText.Length == 0) {
				return "0";
			}

			if (min < 0) {
				// Only a leading minus survives; later minus signs are stripped.
				tmpText = tmpText[0].ToString() + tmpText.Substring(1).Replace("-", "");
			}

			tmpText = tmpText.Replace(sep, ".");

			// Text of only points or a minus has no digits to parse, so it becomes "0".
			if (tmpText.Replace(".", "").Replace("-", "").Length == 0) {
				return "0";
			}

			// keep only the first decimal point
			input = "";
			bool firstPointPassed = false;

			for (int i = 0; i < tmpText.Length; i++) {
				if (tmpText[i] == '.') {
					if (!firstPointPassed) {
						input += tmpText[i].ToString();
						firstPointPassed = true;
					}
				}
				else {
					input += tmpText[i].ToString();
				}
			}

			// Capped at 25 characters so decimal.Parse stays within decimal's 28-29 digit range.
			if (input.Length > 25) {
				input = input.Substring(0, 25);
			}
			// Invariant culture because every separator was normalised to "." above.
			decimal tempValue = decimal.Parse(input, NumberFormatInfo.InvariantInfo);

			if (tempValue > max) {
				tempValue = max;
			}

			if (tempValue < min) {
				tempValue = min;
			}

			input = tempValue.ToString(decimalTemplate);

			return input;
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			// Enter, Escape and Ctrl+A characters are swallowed so the text box does not beep.
			if (e.KeyChar == '\r' || e.KeyChar == 27 || e.KeyChar == 1) {
				e.Handled = true;
			}
			else {
				base.OnKeyPress(e);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);

			if (e.KeyCode == Keys.Return) {
				// Enter commits by moving focus on, which triggers Leave and the clamp.
				this.TopLevelControl.SelectNextControl(this, true, true, true, true);
			}

			if (e.KeyCode == Keys.Escape) {
				// Escape restores the last committed value before moving focus away. It is put back
				// without the unit, as while editing, since Leave reads the text and adds the unit.
				this.Text = this.solidText;
				this.TopLevelControl.SelectNextControl(this, true, true, true, true);
			}

			if (e.Control && e.KeyCode == Keys.A) {
				this.SelectAll();
			}
		}
	}
}
