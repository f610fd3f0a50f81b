using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		SoundPlayer player;

		/// <summary>
		/// Renders the sound on a worker thread into totaldata, then saves it to forSavePath when
		/// generateForSave is set, or else plays it. currentlyGenerating is cleared at the end.
		/// </summary>
		public void Update_WAV(List<Channel> chans, List<EffectsPanel> effects, bool forReal) {
			if (forReal) {
				UpdateValues();
				chans = chan;
				effects = EffectsList;
			}
			currentlyGenerating = true;
			this.Cursor = Cursors.WaitCursor;
			bool applyToAll = chkApplyEffectsToAllChannels.Checked;
			bool trimLeading = trimLeadingSilenceToolStripMenuItem.Checked;
			bool trimTrailing = trimTrailingSilenceToolStripMenuItem.Checked;
			Thread worker = new Thread(() => GenerateSound(chans, effects, applyToAll, trimLeading, trimTrailing));
			worker.IsBackground = true;
			worker.Start();
		}

		void GenerateSound(List<Channel> chans, List<EffectsPanel> effects, bool applyToAll, bool trimLeading, bool trimTrailing) {
			try {
				// Each channel's data is the waveforms' 0..255 scale times 1000 around 128000, with
				// the amplitude times bitmulti; the effects work on signed 16-bit times 1000.
				int[][] channelData = new int[chans.Count][];
				int toSixteenBit = 256 / bitmulti;
				Parallel.For(0, chans.Count, i => {
					int[] data = new SoundGenerator(chans[i], hzmulti, bitmulti, oversamplingType).data;
					if (data == null)
						return;
					for (int j = 0; j < data.Length; j++)
						data[j] = (data[j] - 128000) * toSixteenBit;
					channelData[i] = data;
				});

				if (!applyToAll) {
					foreach (EffectsPanel effect in effects) {
						if (!effect.EffectEnabled)
							continue;
						for (int i = 0; i < channelData.Length; i++)
							if (channelData[i] != null && effect.IsChannelActive(i))
								channelData[i] = effect.ApplyEffect(channelData[i], hzmulti);
					}
				}

				// Each channel's data starts with its own delay, so the sum lines them up.
				int length = 0;
				foreach (int[] data in channelData)
					if (data != null && data.Length > length)
						length = data.Length;
				int[] sum = new int[length];
				foreach (int[] data in channelData)
					if (data != null)
						for (int j = 0; j < data.Length; j++)
							sum[j] += data[j];

				if (applyToAll && length > 0) {
					foreach (EffectsPanel effect in effects)
						if (effect.EffectEnabled)
							sum = effect.ApplyEffect(sum, hzmulti);
				}

				totaldata = Quantize(sum, trimLeading, trimTrailing);
				UpdateLines();

				if (generateForSave) {
					Save_WAV(forSavePath);
					generateForSave = false;
				} else {
					string path = Path.Combine(Path.GetTempPath(), "DalvaVel-preview.wav");
					StopPlaying();
					Save_WAV(path);
					player = new SoundPlayer(path);
					player.Play();
					EnableStopButtonForAWhile();
				}
			} catch (Exception ex) {
				generateForSave = false;
				MessageBox.Show("An error occured:\n" + ex.Message, "DalvaVel");
			}
			currentlyGenerating = false;
			ResetTheCursor(Cursors.Default);
		}

		/// <summary>
		/// Rounds the mix to the output depth (-128..127 or -32768..32767) with the chosen dither,
		/// then cuts silent samples from the start and end when trimming is on.
		/// </summary>
		int[] Quantize(int[] sum, bool trimLeading, bool trimTrailing) {
			double step = 1000d * (256 / bitmulti);
			int max = bitmulti == 256 ? 32767 : 127;
			int[] output = new int[sum.Length];
			double error = 0;
			for (int i = 0; i < sum.Length; i++) {
				double value = sum[i] / step;
				if (ditherType == (int)DitherType.FloydSteinbergDither)
					value += error;
				else if (ditherType == (int)DitherType.NoiseDither)
					value += rand.NextDouble() - 0.5;
				int rounded = (int)Math.Round(value);
				error = value - rounded;
				output[i] = Math.Max(-max - 1, Math.Min(max, rounded));
			}

			int start = 0;
			int end = output.Length;
			if (trimLeading)
				while (start < end && output[start] == 0)
					start++;
			if (trimTrailing)
				while (end > start && output[end - 1] == 0)
					end--;
			int[] trimmed = new int[end - start];
			Array.Copy(output, start, trimmed, 0, trimmed.Length);
			return trimmed;
		}

		void btnPlay_Click(object sender, EventArgs e) {
			Update_WAV(null, null, true);
		}

		void btnStop_Click(object sender, EventArgs e) {
			StopPlaying();
			tmrStop.Enabled = false;
			btnStop.Enabled = false;
		}

		void StopPlaying() {
			if (player != null)
				player.Stop();
		}

		/// <summary>
		/// The Stop button stays enabled as long as the preview sounds, padding included.
		/// </summary>
		void EnableStopButtonForAWhile() {
			if (this.InvokeRequired) {
				EnableStopButtonForAWhileCallback c = new EnableStopButtonForAWhileCallback(EnableStopButtonForAWhile);
				this.Invoke(c, new object[] { });
			}
			else {
				btnStop.Enabled = true;
				tmrStop.Enabled = false;
				tmrStop.Interval = (int)((totaldata.Length + 4410L * hzmulti) * 1000 / (22050 * hzmulti)) + 1;
				tmrStop.Enabled = true;
			}
		}

		void tmrStop_Tick(object sender, EventArgs e) {
			tmrStop.Enabled = false;
			btnStop.Enabled = false;
		}

		/// <summary>
		/// linjer spans x 0..2000 and y 0..216; the overview stretches it over the panel.
		/// </summary>
		void panel1_Paint(object sender, PaintEventArgs e) {
			List<Point> lines = linjer;
			int count = lines.Count;
			if (count < 2)
				return;
			Point[] scaled = new Point[count];
			for (int i = 0; i < count; i++)
				scaled[i] = new Point(lines[i].X * (panel1.Width - 1) / 2000, lines[i].Y * (panel1.Height - 1) / 216);
			e.Graphics.DrawLines(Pens.LimeGreen, scaled);
		}
	}
}
