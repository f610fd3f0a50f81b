/*
 * Flanger effect panel that adds or subtracts, scaled by strength, a second copy of the sound read
 * from a moving point. That point starts at an offset and advances slightly faster or slower than
 * the write index. The controls are stored in a ten-byte save record and restored from it, and any
 * change to them calls SaveUndoMaybe.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalvaVel {
	public partial class EffectFlanger : EffectsPanel {
		public EffectFlanger() {
			InitializeComponent();
		}

		public override int[] ApplyEffect(int[] soundData, int hzmulti) {
			// Speed 10 gives 1.002, so the read point pulls 0.002 samples further ahead on each
			// step.
			double dSpeed = 1.0 + ((double)ctrSpeed.Value * 0.0002);
			double dStrength = (double)ctrStrength.Value * 0.01;
			int[] retVal = new int[soundData.Length];
			soundData.CopyTo(retVal, 0);
			// Offset 10 with hzmulti 2 starts reading at sample 200.
			double point = (double)ctrOffset.Value * 10 * hzmulti;
			if (chkInverted.Checked) {
				// The loop ends once the read point passes the end; the remaining samples keep
				// their copied values.
				for (int i = 0; i < soundData.Length && point < retVal.Length; i++) {
					retVal[i] = soundData[i] - (int)(GetValueAtFloatPoint(soundData, point) * dStrength);
					point += dSpeed;
				}
			} else {
				for (int i = 0; i < soundData.Length && point < retVal.Length; i++) {
					retVal[i] = soundData[i] + (int)(GetValueAtFloatPoint(soundData, point) * dStrength);
					point += dSpeed;
				}
			}
			return retVal;
		}

		private int GetValueAtFloatPoint(int[] soundData, double point) {
			// The last sample has no neighbour to interpolate with, so it is returned as is.
			if (soundData.Length <= ((int)point) + 1) {
				return soundData[(int)point];
			}
			int low = soundData[(int)point];
			int high = soundData[(int)point + 1];
			double p2 = point - (int)point;
			return (int)(low * (1 - p2) + high * p2 + 0.5);
		}

		public override byte[] GetSaveData() {
			byte[] retVal = new byte[10];
			base.GetSaveDataBasePopulate(ref retVal);
			// Adding 1000 keeps a negative speed non-negative in two bytes; the load subtracts it
			// again.
			int tmp = ctrSpeed.GetRawValue() + 1000;
			retVal[3] = (byte)((tmp / 256) % 256);
			retVal[4] = (byte)(tmp % 256);
			tmp = ctrOffset.GetRawValue();
			retVal[5] = (byte)((tmp / 256) % 256);
			retVal[6] = (byte)(tmp % 256);
			tmp = ctrStrength.GetRawValue();
			retVal[7] = (byte)((tmp / 256) % 256);
			retVal[8] = (byte)(tmp % 256);
			retVal[9] |= (byte)(chkInverted.Checked ? 1 : 0);
			return retVal;
		}

		public override void SetupFromSaveData(byte[] saveData, int version) {
			base.SetupFromSaveData(saveData, version);
			// Records from version 103 or earlier have no strength field and hold the flag in byte
			// 7.
			if (version <= 103) {
				int speed = ((saveData[3] * 256) + saveData[4]) - 1000;
				int offset = (saveData[5] * 256) + saveData[6];
				bool inverted = (saveData[7] & 0x01) == 0x01;
				ctrSpeed.SetRawValue(speed);
				ctrOffset.SetRawValue(offset);
				chkInverted.Checked = inverted;
			} else {
				int speed = ((saveData[3] * 256) + saveData[4]) - 1000;
				int offset = (saveData[5] * 256) + saveData[6];
				int strength = (saveData[7] * 256) + saveData[8];
				bool inverted = (saveData[9] & 0x01) == 0x01;
				ctrSpeed.SetRawValue(speed);
				ctrOffset.SetRawValue(offset);
				ctrStrength.SetRawValue(strength);
				chkInverted.Checked = inverted;
			}
		}

		private void ctrSpeed_UndoSuggested(object sender, EventArgs e) {
			SaveUndoMaybe();
		}

		private void chkInverted_Click(object sender, EventArgs e) {
			SaveUndoMaybe();
		}
	}
}
