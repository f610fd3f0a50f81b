using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class Form1 : Form {
		RandomForm randomForm;

		void btnMutate_Click(object sender, EventArgs e) {
			mutateForm.Show(this);
			mutateForm.Activate();
		}

		void btnRandomizer_Click(object sender, EventArgs e) {
			if (randomForm == null) {
				randomForm = new RandomForm(this);
				// Disposed with the main window, rows and all.
				components.Add(randomForm);
			}
			randomForm.Show(this);
			randomForm.Activate();
		}

		public void DropMutateRestorePoint() {
			mutateNoDriftRestorePoint.Clear();
		}

		/// <summary>
		/// Moves the frequency, volume and offset values of the chosen channels' three waves by at
		/// most the mutator's percentage of each control's range, and mutates their envelopes.
		/// With dontDrift every call starts again from the channels of the first one.
		/// </summary>
		public void Mutate(bool play, bool dontDrift) {
			HandlePendingUndos();
			UpdateValues();
			if (!dontDrift) {
				mutateNoDriftRestorePoint.Clear();
			} else if (mutateNoDriftRestorePoint.Count == 0) {
				for (int i = 0; i < chan.Count; i++) {
					mutateNoDriftRestorePoint.Add(new Channel());
					mutateNoDriftRestorePoint[i].CopyChannel(chan[i], true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
				}
			} else {
				for (int i = 0; i < chan.Count; i++)
					chan[i].CopyChannel(mutateNoDriftRestorePoint[i], true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);
			}

			float percent = mutateForm.Percentage / 100f;
			List<int> mutated = new List<int>();
			for (int i = 0; i < chan.Count; i++) {
				if (mutateForm.CurrentChannelOnly ? i != CurChan : !chan[i].Enabled)
					continue;
				Channel c = chan[i];
				c.Mfreqvalue = MutateRaw(c.Mfreqvalue, ctrMFreq, percent);
				c.Mvolvalue = MutateRaw(c.Mvolvalue, ctrMVol, percent);
				c.Moffset = MutateValue(c.Moffset, trkOffset.Minimum, trkOffset.Maximum, percent);
				c.Pfreqvalue = MutateRaw(c.Pfreqvalue, ctrFmFreq, percent);
				c.Pvolvalue = MutateRaw(c.Pvolvalue, ctrFmAmp, percent);
				c.Poffset = MutateValue(c.Poffset, trkPitchoff.Minimum, trkPitchoff.Maximum, percent);
				c.Vfreqvalue = MutateRaw(c.Vfreqvalue, ctrAmFreq, percent);
				c.Vvolvalue = MutateRaw(c.Vvolvalue, ctrAmAmp, percent);
				c.Voffset = MutateValue(c.Voffset, trkVoloff.Minimum, trkVoloff.Maximum, percent);
				foreach (Envelope env in new Envelope[] { c.volumeEnvelope, c.pitchEnvelope, c.waveEnvelope, c.pitchWaveEnvelope, c.volumeWaveEnvelope, c.freqAmpModEnvelope, c.freqFreqModEnvelope, c.volumeAmpModEnvelope, c.volumeFreqModEnvelope })
					env.Mutate(percent);
				mutated.Add(i);
			}

			// The controls are loaded first, as Save_Undo reads the current channel from them.
			UpdateForm();
			foreach (int i in mutated)
				Save_Undo(i);
			panEnvelope.Refresh();
			if (play)
				Update_WAV(null, null, true);
		}

		int MutateRaw(int value, ConvenientTrackbar range, float percent) {
			decimal multiplier = (decimal)Math.Pow(10, range.DecimalPlaces);
			return MutateValue(value, (int)(range.MinValue * multiplier), (int)(range.MaxValue * multiplier), percent);
		}

		int MutateValue(int value, int min, int max, float percent) {
			value += (int)Math.Round((rand.NextDouble() * 2 - 1) * (max - min) * percent);
			return Math.Max(min, Math.Min(max, value));
		}
	}
}
