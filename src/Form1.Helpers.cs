/*
 * Helpers for the main form: reset and copy actions, numeric text parsing and clamping, byte and
 * colour conversions, building the waveform preview, and focus-leave handlers for the offset and
 * time boxes. Most of them work on the shared channel array chan at index CurChan. Edits check
 * their new value against the channel and call Save_Undo when it differs, then call UpdateForm.
 * UpdateLines turns totaldata into the point list linjer, and Panel1Refresh then repaints it on
 * the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;

namespace DalvaVel
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs only if AskSaveChanges returns true and the user answers Yes; answering No leaves
		/// the project as it is.
		/// </summary>
		void btnReset_Click(object sender, EventArgs e)
		{
			// Unsaved changes are offered for saving first; Cancel keeps the project.
			if (!AskSaveChanges())
				return;
			if (MessageBox.Show("Everything will be reset. Continue?","DalvaVel",MessageBoxButtons.YesNo) == DialogResult.Yes) {
			Reset();
			cmbQuality.SelectedIndex = defaultQuality;
			UpdateQuality();
			ditherType = defaultDither;
			oversamplingType = defaultOversampling;
			
			trimLeadingSilenceToolStripMenuItem.Checked = defaultTrimLeadingSilence;
			trimTrailingSilenceToolStripMenuItem.Checked = defaultTrimTrailingSilence;
			
			UpdateForm();
			// Runs the same handler as the channel 1 button, so the form ends up showing that
			// channel after the reset.
			btnChannel1_Click(sender, e);
			filename = "";
			this.Text = "Untitled - DalvaVel";
			// An empty buffer makes UpdateLines take its short branch and add no points, so the
			// preview is cleared.
			totaldata = new int[0];
			UpdateLines();
			panEnvelope.Refresh();
			}
		}
		
		void btnCopy_Click(object sender, EventArgs e) {
			UpdateValues();
			
			if(CurChan != cmbCopy.SelectedIndex) {
				// The copy dialog takes 1-based channel numbers, while CurChan and the combo index
				// are 0-based.
				copyform.chantoread = CurChan+1;
				copyform.chantowrite = cmbCopy.SelectedIndex+1;
				copyform.ShowDialog();
			} else {
				MessageBox.Show("Select a different channel","DalvaVel");
			}
		}
		
		/// <summary>
		/// Zero-pads a positive number to the given width: for 5 with 3 digits, j=1 and j=2 each
		/// add a "0", giving "005"; 1234 with 3 digits adds nothing and is not cut. For zero the
		/// number itself is repeated once per digit, so 0 with 3 digits gives "000".
		/// </summary>
		string AddZero(int input, int digits) {
			string output = "";
			
			for(int j=0; j<digits; j++) {
				if(input > 0) { //Only for Negative and Positive numbers. NOT FOR FLOATS ("Doubles"/"Decimals")
					if(input < Math.Pow(10,j)) {
						output += "0";
					}
				} else {
					output += input.ToString();
				}
			}
			if(input > 0) {
				output += input.ToString();
			}
			
			return output;
		}
		
		/// <summary>
		/// On a little-endian machine Byte1 ends up as the top byte, so (0x01,0x02,0x03) gives
		/// 0x010203 = 66051; the fourth byte is 0, so the result is never negative.
		/// </summary>
		public static int BytesToInt(byte Byte1, byte Byte2, byte Byte3)
		{
			byte[] ByteArray = new byte[] {Byte3,Byte2,Byte1,0};

			return BitConverter.ToInt32(ByteArray, 0);
			//Gør om til int.
		}
		/// <summary>
		/// In high-fidelity form X is the low 7 bits of Byte1 plus the top 6 bits of Byte2 (0 to
		/// 8191), and Y is the low 2 bits of Byte2 plus Byte3 (0 to 1023). Bytes (0x00,0x05,0x07)
		/// give X 1 and Y 263. Otherwise the same bytes give X = 0x0005*10 = 50 and Y = 7*10 = 70.
		/// </summary>
		public static Point BytesToEnvelopePoint(byte Byte1, byte Byte2, byte Byte3, bool highFidelity)
		{
			if (highFidelity) {
				int pointX = (BytesToInt(0x00, Byte1, Byte2) & 0x7FFC) >> 2;
				int pointY = (BytesToInt(0x00, Byte2, Byte3)) & 0x3FF;
				return new Point(pointX, pointY);
			} else {
				return new Point((BytesToInt(0x00, Byte1, Byte2)) * 10, (BytesToInt(0x00, 0x00, Byte3)) * 10);
				//Laver type til punkt med to integers.
			}
		}
		
		/// <summary>
		/// Both flips change the current channel first, then return focus to the envelope panel and
		/// call Save_Undo with that channel.
		/// </summary>
		void EnvelopeFlipHorizontal() {
			chan[CurChan].FlipEnvelopeH();
			panEnvelope.Focus();
			Save_Undo(CurChan);
			UpdateForm();
		}
		void EnvelopeFlipVertical() {
			chan[CurChan].FlipEnvelopeV();
			panEnvelope.Focus();
			Save_Undo(CurChan);
			UpdateForm();
		}
		
		/// <summary>
		/// The current channel is the source and the channel picked in cmbCopy is the target. Each
		/// flag is passed on unchanged to CopyChannel, and undo is saved for the target.
		/// </summary>
		public void CopyChan(bool length, bool delay, bool Mfreq, bool Mvol, bool Mwave, bool Moffs, bool Fvol, bool Ffreq, bool Fwave, bool Foffs, bool Vvol, bool Vfreq, bool Vwave, bool Voffs, bool Envvol, bool Envpitch, bool FAMenv, bool FFMenv, bool VAMenv, bool VFMenv) {
			chan[cmbCopy.SelectedIndex].CopyChannel(chan[CurChan],length,delay,Mfreq,Mvol,Mwave,Moffs,Fvol,Ffreq,Fwave,Foffs,Vvol,Vfreq,Vwave,Voffs,Envvol,Envpitch,FAMenv,FFMenv,VAMenv,VFMenv);
			Save_Undo(cmbCopy.SelectedIndex);
			UpdateForm();
		}
		
		void LenDelUpdate() { //Parses numbers, as well as calculates seconds.
			txtLength.Text = NumberParse(txtLength.Text,0x1000000);
			txtDelay.Text = NumberParse(txtDelay.Text,0x1000000);
			
			// Seconds are samples / 22050, rounded to a whole number of DecimalValue steps. With
			// DecimalValue 0.01, 44100 samples gives 44100/220.5 = 200 steps, shown as 2.
			txtLensec.SolidText = ((Convert.ToInt32(Convert.ToInt32(txtLength.Text) / (22050f*txtLensec.DecimalValue))) * txtLensec.DecimalValue).ToString();
			txtDelsec.SolidText = ((Convert.ToInt32(Convert.ToInt32(txtDelay.Text) / (22050f*txtDelsec.DecimalValue))) * txtDelsec.DecimalValue).ToString();
		}
		
		/// <summary>
		/// Only the shortcut text shown in the menu changes here. Any ctrlS value other than the
		/// two named ones puts the label on plain Save.
		/// </summary>
		void CtrlSUpdate() {
			saveToolStripMenuItem.ShortcutKeyDisplayString = "";
			saveAsToolStripMenuItem.ShortcutKeyDisplayString = "";
			saveExportToolStripMenuItem.ShortcutKeyDisplayString = "";
			if(ctrlS == "save as") {
				saveAsToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			} else if(ctrlS == "save and export") {
				saveExportToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			} else {
				saveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			}
		}

		/// <summary>
		/// Keeps only the digits 0-9 and drops leading zeros. Empty input becomes "0", and values
		/// over max, however many digits they have, are clamped to max.
		/// </summary>
		public static string NumberParse(string input, int max) { //Positive integers.
			int i=0;
			while(i<input.Length) {
				// Compares code points with '0' to '9', so only ASCII digits survive. After a
				// removal i is not advanced, because the next character has moved into slot i.
				if(char.ConvertToUtf32(input[i].ToString(),0) < 0x30 || char.ConvertToUtf32(input[i].ToString(),0) > 0x39) {
					input = input.Remove(i,1); //Erstatter med ingenting
				} else {
					i++;
				}
			}
			input = input.TrimStart('0');
			if(input == "") {
				input = "0";
			}
			// The length test comes first so that a long digit run such as twenty 9s is clamped
			// without reaching Convert.ToInt64, which would overflow.
			if(input.Length > max.ToString().Length || Convert.ToInt64(input) > max) {
				input = max.ToString();
			}
			return input;
		}
		
		/// <summary>
		/// Output uses a comma if the first mark found was a comma, else the culture's separator.
		/// Fraction digits are truncated, not rounded, and only the first mark counts. "1a2.345"
		/// with 2 decimals gives "12.34", "1.2.3" gives "1.23", and empty input gives "0.00". "1.5"
		/// stays "1.5", because fractions are padded only when no mark is present.
		/// </summary>
		public static string DecimalParse(string input, int max, int decimals) { //Decimals
			if(decimals == 0) {
				return NumberParse(input,max);
			}
			int numIndex = 0;
			int decIndex = -1;
			string decimalmark = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			int k=0;
			while(k<input.Length) {
				if(char.ConvertToUtf32(input[k].ToString(),0) < 0x30 || char.ConvertToUtf32(input[k].ToString(),0) > 0x39) {
					if(char.ConvertToUtf32(input[k].ToString(),0) != 0x2E && char.ConvertToUtf32(input[k].ToString(),0) != 0x2C) { //0x2C: ,
						input = input.Remove(k,1);
					} else {
						k++;
					}
				} else {
					k++;
				}
			}
			for(int i=0;i<input.Length;i++) {
				if(char.ConvertToUtf32(input[i].ToString(),0) == 0x2E || char.ConvertToUtf32(input[i].ToString(),0) == 0x2C) { //0x2E: .
					decIndex = i;
					if(char.ConvertToUtf32(input[i].ToString(),0) == 0x2C) {
						decimalmark = ",";
					}
					break;
				}
			}
			
			if(decIndex == 0) {  //Decimal mark is first character.
				input = input.Insert(0,"0"); //Indsættere 0 før dec-mark.
				decIndex = 1;
			}
			if(decIndex == input.Length-1) { //Decimal mark is last character.
				input = input + "0";
			}
			
			numIndex = 0;
			// Removes every mark as well. decIndex still records where the first mark stood among
			// the digits, so the rest works on an integer digit string.
			while(numIndex < input.Length) {
				if(char.ConvertToUtf32(input[numIndex].ToString(),0) < 0x30 || char.ConvertToUtf32(input[numIndex].ToString(),0) > 0x39) { //0x2E is "."
					input = input.Remove(numIndex,1); //Erstatter med ingenting
				} else {
					numIndex++;
				}
			}
			if(input == "") {
				input = "0";
			}
			if(decIndex == -1) { //Default value, if period is missing.
				decIndex = input.Length;
				for(int i=0;i<decimals;i++) {
					input = input + "0";
				}
			}
			// Keeps at most decimals digits after the mark; with digits "12345", decIndex 2 and 2
			// decimals, the string becomes "1234".
			if(decIndex < input.Length - decimals) {
				input = input.Remove(decIndex + decimals);
			}
			// The clamped digits are max times 10^decimals, so the mark goes back before the
			// decimals: max 360 with 2 decimals gives "36000", shown as "360.00".
			if(Convert.ToDouble(input) > max*Math.Pow(10,decimals)) {
				input = (max*Math.Pow(10,decimals)).ToString();
				decIndex = input.Length - decimals;
			}
			if(Convert.ToDouble(input) > max*Math.Pow(10,decimals)) {
				input = max.ToString()+decimalmark;
			}
			input = input.Substring(0,decIndex) + decimalmark + input.Substring(decIndex);
			return input;
		}
		
		public static string ColorToHex(Color color)
		{
			string hexColor = "";

			hexColor += color.R.ToString("X2");//First set of hexadecimals
			hexColor += color.G.ToString("X2");//Second set
			hexColor += color.B.ToString("X2");//Third set

			return hexColor;
		}
		
		/// <summary>
		/// Reverses ColorToHex for opaque colours: "FF8000" gives R 255, G 128, B 0 with alpha 255.
		/// A leading '#' makes the length 7, so it throws.
		/// </summary>
		public static Color ColorFromHex(string colorString)
		{
			ArgumentException argEx = new ArgumentException("Input string must be a valid hex color code value");//ArgumentException breaks the process if a colorcode is wrong.
			if (colorString.Length != 6)
			{//000000, format: https://msdn.microsoft.com/en-us/library/aa358835%28v=vs.85%29.aspx
				throw argEx;
			}

			string validChars = "0123456789ABCDEFabcdef";//Only A-F hexadecimals allowed.
			for (int i = 0; i < colorString.Length; i++)
			{
				for (int j = 0; j < validChars.Length; j++)
				{
					if (colorString[i] == validChars[j]) break;
					// Reaching the last valid character without a match means the character is not
					// hex.
					if (j == validChars.Length - 1) throw argEx;//Breaks if the string contains a none-valid char.
				}
			}

			int red, green, blue;
			red = Convert.ToInt32(colorString.Substring(0, 2), 16);//Converts two characters to integers.
			green = Convert.ToInt32(colorString.Substring(2, 2), 16);
			blue = Convert.ToInt32(colorString.Substring(4, 2), 16);

			return Color.FromArgb(red, green, blue);//Returns a color, based on fetched and converted value
		}

		/// <summary>
		/// percent is not clamped: 0 gives point1, 1 gives point2, and other values extrapolate.
		/// (0,0) to (10,20) at 0.25 gives (2.5,5).
		/// </summary>
		public static PointF LinearInterpolation(PointF point1, PointF point2, float percent)
		{
			return new PointF((point2.X - point1.X) * percent + point1.X, (point2.Y - point1.Y) * percent + point1.Y);//Returns a point, using the formula v1 + (v2-v1)*x where theese point(f)s are v and x is percent.
		}
		
		/// <summary>
		/// Over 2000 samples, each of 2000 columns covers Length/2000 samples. With 10000 samples
		/// each column spans 5 and adds its minimum and maximum in the order they occur, so the
		/// line follows the wave. With 3000 the span 1.5 truncates to 1, so one sample is used per
		/// column. Shorter buffers spread their samples over x 0 to 2000.
		/// </summary>
		void UpdateLines() {
			linjer = new List<Point>();
			
			if(totaldata.Length>2000) {
				for(int i = 0; i < 2000; i++) {
					double thepos = (i/2000f)*(totaldata.Length);
					double nextpos = ((i+1)/2000f)*(totaldata.Length);
					
					if((int)(nextpos-thepos) >= 2) {
						int posmax = -128; int posmin = 128; //Slightly smaller than max/min. Inverted by default
						int posmaxat = 0; int posminat = 0;
						for(int n = 0; n < ((int)(nextpos-thepos));n++) {
							int yy = totaldata[((int)thepos+n)];
							// At this multiplier values above 32767 are read as signed 16-bit, so
							// 40000 becomes -25536 before dividing.
							if(bitmulti == 256 && yy > 32767) {
								yy = yy-65536;
							}
							if((yy/bitmulti) > posmax) {
								posmax = (yy/bitmulti);
								posmaxat = (int)thepos+n;
							}
							if((yy/bitmulti) < posmin) {
								posmin = (yy/bitmulti);
								posminat = (int)thepos+n;
							}
						}
						if (posmin == posmax) {
							linjer.Add(new Point(i,posmin));
						} else if (posmaxat > posminat) {
							linjer.Add(new Point(i,posmin));
							linjer.Add(new Point(i,posmax));
						} else {
							linjer.Add(new Point(i,posmax));
							linjer.Add(new Point(i,posmin));
						}
					} else {
						int yyy = totaldata[(int)thepos];
						if(bitmulti == 256 && yyy > 32767) {
							yyy = yyy-65536;
						}
						linjer.Add(new Point(i,yyy/bitmulti));
					}
				}
				
				for(int i = 0; i < linjer.Count; i++) {
					// Maps roughly -128..127 to 216..1 with larger values higher up: -128 gives
					// 216, 0 gives 108, 127 gives about 1.
					linjer[i] = new Point(linjer[i].X, Convert.ToInt16(((108d-((linjer[i].Y+128)/256d)*108d))*2));
					
				}
			} else {
				for(int i = 0; i < totaldata.Length; i++) {
					int posX = (int)(((float)i/(float)(totaldata.Length-1))*2000);
					int posY = totaldata[i]/bitmulti;
					linjer.Add(new Point(posX,posY));
				}
				
				for(int i = 0; i < linjer.Count; i++) {
					linjer[i] = new Point(linjer[i].X, Convert.ToInt16(((108d-((linjer[i].Y+128)/256d)*108d))*2));
					
				}
			}
			Panel1Refresh();
		}
		
		void Panel1Refresh() {
			//Paints the graph of sample data, as well as the playback offset lines.
			if (this.panel1.InvokeRequired) {
				// From another thread the method calls itself again through Invoke on the form's
				// thread, which blocks the caller until the repaint has run.
				Panel1RefreshCallback c = new Panel1RefreshCallback(Panel1Refresh);
				this.Invoke(c, new object[] {  });
			}
			else {
				panel1.Refresh(); //This is event based, that's why the code is threaded.
			}
		}


		void Panel1Update() {
			if (this.panel1.InvokeRequired) {
				Panel1UpdateCallback c = new Panel1UpdateCallback(Panel1Update);
				this.Invoke(c, new object[] {  }); //Calls a function
			}
			else {
				// Control.Update only paints regions already invalidated; unlike Refresh in
				// Panel1Refresh, it invalidates nothing.
				panel1.Update(); //This is event based, that's why the code is threaded.
			}
		}
		
		private void ResetTheCursor(Cursor setToCursor) {
			if (this.InvokeRequired) {
				ResetTheCursorCallback c = new ResetTheCursorCallback(ResetTheCursor);
				this.Invoke(c, new object[] { setToCursor });
			}
			else {
				this.Cursor = setToCursor;
			}
		}
		
		/// <summary>
		/// Every call resets all nine envelope buttons to regular and then bolds the given one,
		/// creating new Font objects each time.
		/// </summary>
		void BoldEnvButtons(Button thebutton) { //Bolds the font of the buttons
			btnVolumeenv.Font = new Font(btnVolumeenv.Font, FontStyle.Regular);
			btnPitchenv.Font = new Font(btnPitchenv.Font, FontStyle.Regular);
			btnWaveenv.Font = new Font(btnWaveenv.Font, FontStyle.Regular);
			btnFreqWave.Font = new Font(btnFreqWave.Font, FontStyle.Regular);
			btnVolWave.Font = new Font(btnVolWave.Font, FontStyle.Regular);
			btnFreqAmpEnv.Font = new Font(btnFreqAmpEnv.Font, FontStyle.Regular);
			btnFreqFreqEnv.Font = new Font(btnFreqFreqEnv.Font, FontStyle.Regular);
			btnVolAmpEnv.Font = new Font(btnVolAmpEnv.Font, FontStyle.Regular);
			btnVolFreqEnv.Font = new Font(btnVolFreqEnv.Font, FontStyle.Regular);
			thebutton.Font = new Font(thebutton.Font, FontStyle.Bold);
		}
		
		
		void txtOffs_Leave(object sender, System.EventArgs e) {
			// Setting a TrackBar Value outside its Minimum and Maximum throws. Undo is saved only
			// when the value differs from the channel's stored one.
			trkOffset.Value = txtOffs.GetPureValue();
			if (chan[CurChan].Moffset != trkOffset.Value) {
				Save_Undo(CurChan);
			}
			UpdateForm();
		}

		void txtPitchOff_Leave(object sender, System.EventArgs e) {
			trkPitchoff.Value = txtPitchOff.GetPureValue();
			if (chan[CurChan].Poffset != trkPitchoff.Value) {
				Save_Undo(CurChan);
			}
			UpdateForm();
		}
		void txtVoloff_Leave(object sender, System.EventArgs e) {
			trkVoloff.Value = txtVoloff.GetPureValue();
			if(chan[CurChan].Voffset != trkVoloff.Value) {
				Save_Undo(CurChan);
			}
			UpdateForm();
		}
		void txtLensec_Leave(object sender, EventArgs e) { //Length in seconds
			// Tag holds the value read on Enter, so leaving without a change does nothing.
			if (txtLensec.GetPureValue() != (int)txtLensec.Tag) {
				// Converts seconds to samples, truncating: 1.5 s gives 33075. The 760.871 s cap is
				// about 16,777,205 samples, just under the 0x1000000 limit LenDelUpdate applies.
				if(Convert.ToSingle(txtLensec.SolidText) <= 760.871) {
				txtLength.Text = ((int)(Convert.ToSingle(txtLensec.SolidText)*22050)).ToString();
				} else {
					txtLength.Text = ((int)(Convert.ToSingle(760.871)*22050)).ToString();
				}
				if (chan[CurChan].lengthvalue != Convert.ToInt32(txtLength.Text)) {
					Save_Undo(CurChan);
				}
				UpdateForm();
			}
		}
		void txtLensec_Enter(object sender, EventArgs e) {
			txtLensec.Tag = txtLensec.GetPureValue();
		}
		void txtDelsec_Leave(object sender, EventArgs e) { //Delay in seconds
			if (txtDelsec.GetPureValue() != (int)txtDelsec.Tag) {
				if(Convert.ToSingle(txtDelsec.SolidText) <= 760.871) {
				txtDelay.Text = ((int)(Convert.ToSingle(txtDelsec.SolidText)*22050)).ToString();
				} else {
					txtDelay.Text = ((int)(Convert.ToSingle(760.871)*22050)).ToString();
				}
				if (chan[CurChan].delayvalue != Convert.ToInt32(txtDelay.Text)) {
					Save_Undo(CurChan);
				}
				UpdateForm();
			}
		}
		void txtDelsec_Enter(object sender, EventArgs e) {
			txtDelsec.Tag = txtDelsec.GetPureValue();
		}

		void Form1_KeyDown(object sender, KeyEventArgs e) {
			// While the tab control has focus, Left, Right, Home and End are left to it for
			// switching tabs. Other keys go to HandleKeyDown and are marked handled so the tab
			// control does not act on them too. With focus elsewhere e.Handled is not set here.
			if (tabControl1.Focused)
			{
				if (e.KeyCode != System.Windows.Forms.Keys.Left && e.KeyCode != System.Windows.Forms.Keys.Home && e.KeyCode != System.Windows.Forms.Keys.Right && e.KeyCode != System.Windows.Forms.Keys.End)
				{
					HandleKeyDown(sender, e);
					e.Handled = true;
				}
			} else
			{
				HandleKeyDown(sender, e);
			}
		}
	}
}
