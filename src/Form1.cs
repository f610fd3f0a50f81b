/*
 * Keeps eight Channel objects in sync with the synth editor's controls, switches and enables
 * channels, and writes the whole project to a binary .lch file with optional WAV export. Only the
 * channel at index CurChan is mirrored in the controls: UpdateValues copies the controls into it,
 * and UpdateForm copies it back out and refreshes the envelope labels, channel buttons and menu
 * check marks. Switching channels must store the old channel, change CurChan and then load the new
 * one, with any pending undo saved first. Every save path ends in SaveLch, which builds the whole
 * file in memory before writing it and may then start WAV generation through Update_WAV.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalvaVel
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Copies every editor control into chan[CurChan], so it must run while CurChan still names
		/// the channel the controls show. The length and delay boxes go through Convert.ToInt32,
		/// which throws FormatException on text that is not a whole number.
		/// </summary>
		private void UpdateValues()
		{
			// LenDelUpdate runs before the length and delay boxes are read.
			LenDelUpdate();
			chan[CurChan].lengthvalue = Convert.ToInt32(txtLength.Text);
			chan[CurChan].delayvalue = Convert.ToInt32(txtDelay.Text);
			chan[CurChan].Mfreqvalue = ctrMFreq.GetRawValue();
			chan[CurChan].Mvolvalue = ctrMVol.GetRawValue();
			chan[CurChan].Mwavevalue = cmbWave.Text;
			chan[CurChan].Moffset = trkOffset.Value;
			chan[CurChan].Pfreqvalue = ctrFmFreq.GetRawValue();
			chan[CurChan].Pvolvalue = ctrFmAmp.GetRawValue();
			chan[CurChan].Pwavevalue = cmbFwave.Text;
			chan[CurChan].Poffset = trkPitchoff.Value;
			chan[CurChan].Vfreqvalue = ctrAmFreq.GetRawValue();
			chan[CurChan].Vvolvalue = ctrAmAmp.GetRawValue();
			chan[CurChan].Vwavevalue = cmbVwave.Text;
			chan[CurChan].Voffset = trkVoloff.Value;
		}

		// Form toiminnot

		private void UpdateForm()
		{
			// OKtoundo stays false while the controls are filled in and is set back to true only
			// at the end of this method.
			OKtoundo = false;

			// Reverses UpdateValues for the current channel, filling each control from the stored
			// Channel fields.
			txtLength.Text = chan[CurChan].lengthvalue.ToString();
			txtDelay.Text = chan[CurChan].delayvalue.ToString();
			// The seconds boxes are worked out from the lengths just loaded.
			LenDelUpdate();
			ctrMFreq.SetRawValue(chan[CurChan].Mfreqvalue);
			ctrMVol.SetRawValue(chan[CurChan].Mvolvalue);
			cmbWave.Text = chan[CurChan].Mwavevalue;
			trkOffset.Value = chan[CurChan].Moffset;
			ctrFmFreq.SetRawValue(chan[CurChan].Pfreqvalue);
			ctrFmAmp.SetRawValue(chan[CurChan].Pvolvalue);
			cmbFwave.Text = chan[CurChan].Pwavevalue;
			trkPitchoff.Value = chan[CurChan].Poffset;
			ctrAmFreq.SetRawValue(chan[CurChan].Vfreqvalue);
			ctrAmAmp.SetRawValue(chan[CurChan].Vvolvalue);
			cmbVwave.Text = chan[CurChan].Vwavevalue;
			trkVoloff.Value = chan[CurChan].Voffset;
			// Each offset box shows its trackbar value scaled by that box's DecimalValue. For
			// example, a trackbar at 25 with a DecimalValue of 0.1 shows 2.5.
			txtOffs.SolidText = (trkOffset.Value * txtOffs.DecimalValue).ToString();
			txtPitchOff.SolidText = (trkPitchoff.Value * txtPitchOff.DecimalValue).ToString();
			txtVoloff.SolidText = (trkVoloff.Value * txtVoloff.DecimalValue).ToString();
			// CurChan is zero-based but is shown one-based, so CurChan 2 gives "Copy Channel 3
			// to:".
			lblCopy.Text = "Copy Channel " + (CurChan + 1).ToString() + " to:";
			// Channel.CurEnv picks which of the channel's nine envelopes the shared curve and link
			// checkboxes reflect, and which envelope button is bolded. If CurEnv matches none of
			// these values, the label, buttons and checkboxes keep their old state.
			if (Channel.CurEnv == Channel.EnvelopeType.Volume)
			{
				BoldEnvButtons(btnVolumeenv);
				lblEnvelope.Text = "Envelope: Main Volume";
				chkCurve.Checked = chan[CurChan].volumeEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].volumeEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.Pitch)
			{
				BoldEnvButtons(btnPitchenv);
				lblEnvelope.Text = "Envelope: Main Frequency";
				chkCurve.Checked = chan[CurChan].pitchEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].pitchEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.Wave)
			{
				BoldEnvButtons(btnWaveenv);
				lblEnvelope.Text = "Custom wave: Main";
				chkCurve.Checked = chan[CurChan].waveEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].waveEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.PitchWave)
			{
				BoldEnvButtons(btnFreqWave);
				lblEnvelope.Text = "Custom wave: Frequency modulation";
				chkCurve.Checked = chan[CurChan].pitchWaveEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].pitchWaveEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.VolWave)
			{
				BoldEnvButtons(btnVolWave);
				lblEnvelope.Text = "Custom wave: Volume modulation";
				chkCurve.Checked = chan[CurChan].volumeWaveEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].volumeWaveEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.FreqAmp)
			{
				BoldEnvButtons(btnFreqAmpEnv);
				lblEnvelope.Text = "Envelope: Frequency modulation Amplitude";
				chkCurve.Checked = chan[CurChan].freqAmpModEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].freqAmpModEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.FreqFreq)
			{
				BoldEnvButtons(btnFreqFreqEnv);
				lblEnvelope.Text = "Envelope: Frequency modulation Frequency";
				chkCurve.Checked = chan[CurChan].freqFreqModEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].freqFreqModEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.VolAmp)
			{
				BoldEnvButtons(btnVolAmpEnv);
				lblEnvelope.Text = "Envelope: Volume modulation Amplitude";
				chkCurve.Checked = chan[CurChan].volumeAmpModEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].volumeAmpModEnvelope.linkedFirstLastPoint;
			}
			else if (Channel.CurEnv == Channel.EnvelopeType.VolFreq)
			{
				BoldEnvButtons(btnVolFreqEnv);
				lblEnvelope.Text = "Envelope: Volume modulation Frequency";
				chkCurve.Checked = chan[CurChan].volumeFreqModEnvelope.lineType == Envelope.EnvType.Bezier;
				chkEnvLink.Checked = chan[CurChan].volumeFreqModEnvelope.linkedFirstLastPoint;
			}

			// The eight enable checkboxes are set from all eight channels, not only the current
			// one. A checked box means Enabled is true.
			chkMute.Checked = chan[0].Enabled;
			chkCh2.Checked = chan[1].Enabled;
			chkCh3.Checked = chan[2].Enabled;
			chkCh4.Checked = chan[3].Enabled;
			chkCh5.Checked = chan[4].Enabled;
			chkCh6.Checked = chan[5].Enabled;
			chkCh7.Checked = chan[6].Enabled;
			chkCh8.Checked = chan[7].Enabled;

			// Called after the enable checkboxes are set, so the button colours match the flags
			// just loaded.
			UpdateChannelButtons();

			// The four quality menu items mirror cmbQuality indexes 0 to 3, so exactly one is
			// checked when the index is in that range.
			toolStripMenuItem3.Checked = (cmbQuality.SelectedIndex == 0);
			toolStripMenuItem4.Checked = (cmbQuality.SelectedIndex == 1);
			toolStripMenuItem5.Checked = (cmbQuality.SelectedIndex == 2);
			toolStripMenuItem6.Checked = (cmbQuality.SelectedIndex == 3);

			// ditherType and oversamplingType are stored as ints and compared against the enum
			// values cast to int.
			noDitherToolStripMenuItem.Checked = ditherType == (int)DitherType.NoDither;
			floydSteinbergToolStripMenuItem.Checked = ditherType == (int)DitherType.FloydSteinbergDither;
			noiseToolStripMenuItem.Checked = ditherType == (int)DitherType.NoiseDither;

			noOversamplingToolStripMenuItem.Checked = oversamplingType == (int)OversamplingType.NoOversampling;
			lowToolStripMenuItem.Checked = oversamplingType == (int)OversamplingType.LowOversampling;
			mediumToolStripMenuItem.Checked = oversamplingType == (int)OversamplingType.MediumOversampling;
			highToolStripMenuItem.Checked = oversamplingType == (int)OversamplingType.HighOversampling;


			OKtoundo = true;
		}

		/// <summary>
		/// Each of the eight handlers writes its checkbox into one fixed channel index (this one is
		/// index 0) and then redraws the channel buttons so the greyed text follows the flag.
		/// </summary>
		private void chkMute_CheckedChanged(object sender, EventArgs e)
		{
			chan[0].Enabled = chkMute.Checked;
			UpdateChannelButtons();
		}

		private void chkCh2_CheckedChanged(object sender, EventArgs e)
		{
			chan[1].Enabled = chkCh2.Checked;
			UpdateChannelButtons();
		}

		private void chkCh3_CheckedChanged(object sender, EventArgs e)
		{
			chan[2].Enabled = chkCh3.Checked;
			UpdateChannelButtons();
		}

		private void chkCh4_CheckedChanged(object sender, EventArgs e)
		{
			chan[3].Enabled = chkCh4.Checked;
			UpdateChannelButtons();
		}

		private void chkCh5_CheckedChanged(object sender, EventArgs e)
		{
			chan[4].Enabled = chkCh5.Checked;
			UpdateChannelButtons();
		}

		private void chkCh6_CheckedChanged(object sender, EventArgs e)
		{
			chan[5].Enabled = chkCh6.Checked;
			UpdateChannelButtons();
		}

		private void chkCh7_CheckedChanged(object sender, EventArgs e)
		{
			chan[6].Enabled = chkCh7.Checked;
			UpdateChannelButtons();
		}

		private void chkCh8_CheckedChanged(object sender, EventArgs e)
		{
			chan[7].Enabled = chkCh8.Checked;
			UpdateChannelButtons();
		}

		/// <summary>
		/// Bolds the button of the current channel and greys the text of disabled channels, then
		/// passes on to UpdateEffectsChannelChecks.
		/// </summary>
		private void UpdateChannelButtons()
		{
			// Each call builds new Font objects from btnVolumeenv's font, so every channel button
			// takes its face and size from that button.
			btnChannel1.Font = (CurChan == 0 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel2.Font = (CurChan == 1 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel3.Font = (CurChan == 2 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel4.Font = (CurChan == 3 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel5.Font = (CurChan == 4 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel6.Font = (CurChan == 5 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel7.Font = (CurChan == 6 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));
			btnChannel8.Font = (CurChan == 7 ? new Font(btnVolumeenv.Font, FontStyle.Bold) : new Font(btnVolumeenv.Font, FontStyle.Regular));

			// A disabled channel's button is drawn in GrayText and an enabled one in ControlText,
			// whichever channel is current.
			btnChannel1.ForeColor = chan[0].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel2.ForeColor = chan[1].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel3.ForeColor = chan[2].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel4.ForeColor = chan[3].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel5.ForeColor = chan[4].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel6.ForeColor = chan[5].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel7.ForeColor = chan[6].Enabled ? SystemColors.ControlText : SystemColors.GrayText;
			btnChannel8.ForeColor = chan[7].Enabled ? SystemColors.ControlText : SystemColors.GrayText;

			// Called last, after the button fonts and colours are set.
			UpdateEffectsChannelChecks();
		}

		/// <summary>
		/// Saves an undo entry for CurChan if any edit is still waiting on a timer, so it is
		/// recorded before the current channel changes.
		/// </summary>
		private void HandlePendingUndos()
		{
			// The single "|" evaluates every IsUndoTimerActive call rather than stopping at the
			// first true one. A positive tracktime also counts as a pending edit.
			if (ctrMFreq.IsUndoTimerActive() | ctrMVol.IsUndoTimerActive() | ctrFmFreq.IsUndoTimerActive() | ctrFmAmp.IsUndoTimerActive() | ctrAmFreq.IsUndoTimerActive() | ctrAmAmp.IsUndoTimerActive() | tracktime > 0)
			{
				tracktime = 0;
				tmrTrack.Enabled = false;
				// tracktime and tmrTrack are cleared before Save_Undo, so the same pending edit
				// does not trigger a second save later.
				Save_Undo(CurChan);
			}
		}

		//handle channel button causes
		private void btnChannel1_Click(object sender, EventArgs e)
		{
			// The order matters in all eight channel handlers. The pending undo and UpdateValues
			// both act on the old CurChan, and only then is CurChan changed and the new channel
			// loaded. Changing CurChan first would write the old channel's controls into the new
			// channel.
			HandlePendingUndos();
			UpdateValues();
			CurChan = 0;
			UpdateForm();
			// Repaints the envelope panel so it draws the newly selected channel.
			panEnvelope.Refresh();
		}

		private void btnChannel2_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 1;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel3_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 2;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel4_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 3;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel5_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 4;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel6_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 5;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel7_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 6;
			UpdateForm();
			panEnvelope.Refresh();
		}

		private void btnChannel8_Click(object sender, EventArgs e)
		{
			HandlePendingUndos();
			UpdateValues();
			CurChan = 7;
			UpdateForm();
			panEnvelope.Refresh();
		}

		/// <summary>
		/// Replaces waveform_c with a waveform object chosen by its display name. The channel index
		/// kanal is used only for "Custom", which is built from that channel's waveEnvelope. Any
		/// other name falls back to a plain Soundwave. The two methods below do the same for
		/// waveform_v and waveform_f.
		/// </summary>
		private void UpdateSoundWave(string wave, int kanal)
		{
			if (wave == "Sine") { waveform_c = new Sinus(); }
			else if (wave == "Saw Up") { waveform_c = new SawUp(); }
			else if (wave == "Saw Down") { waveform_c = new SawDown(); }
			else if (wave == "Triangle") { waveform_c = new Triangle(); }
			else if (wave == "Square") { waveform_c = new Square(); }
			else if (wave == "Noise") { waveform_c = new Noise(); }
			else if (wave == "Noise2") { waveform_c = new Noise2(); }
			else if (wave == "Custom") { waveform_c = new Custom(chan[kanal].waveEnvelope); }
			else { waveform_c = new Soundwave(); }
		}

		/// <summary>
		/// Same mapping as UpdateSoundWave, but fills waveform_v, and "Custom" is built from the
		/// channel's volumeWaveEnvelope.
		/// </summary>
		private void UpdateVSoundWave(string wave, int kanal)
		{
			if (wave == "Sine") { waveform_v = new Sinus(); }
			else if (wave == "Saw Up") { waveform_v = new SawUp(); }
			else if (wave == "Saw Down") { waveform_v = new SawDown(); }
			else if (wave == "Triangle") { waveform_v = new Triangle(); }
			else if (wave == "Square") { waveform_v = new Square(); }
			else if (wave == "Noise") { waveform_v = new Noise(); }
			else if (wave == "Noise2") { waveform_v = new Noise2(); }
			else if (wave == "Custom") { waveform_v = new Custom(chan[kanal].volumeWaveEnvelope); }
			else { waveform_v = new Soundwave(); }
		}

		/// <summary>
		/// Same mapping again for waveform_f, with "Custom" built from the channel's
		/// pitchWaveEnvelope.
		/// </summary>
		private void UpdateFSoundWave(string wave, int kanal)
		{
			if (wave == "Sine") { waveform_f = new Sinus(); }
			else if (wave == "Saw Up") { waveform_f = new SawUp(); }
			else if (wave == "Saw Down") { waveform_f = new SawDown(); }
			else if (wave == "Triangle") { waveform_f = new Triangle(); }
			else if (wave == "Square") { waveform_f = new Square(); }
			else if (wave == "Noise") { waveform_f = new Noise(); }
			else if (wave == "Noise2") { waveform_f = new Noise2(); }
			else if (wave == "Custom") { waveform_f = new Custom(chan[kanal].pitchWaveEnvelope); }
			else { waveform_f = new Soundwave(); }
		}

		private void btnSaveExportFile_Click(object sender, EventArgs e)
		{
			SaveAndExport();
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Save();
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveAs();
		}

		/// <summary>
		/// Exports only the WAV, without writing an .lch file.
		/// </summary>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog savefiledialog = new SaveFileDialog();
			savefiledialog.Filter = "WAVE file (*.wav)|*.wav|All files (*.*)|*.*";
			savefiledialog.RestoreDirectory = true;
			savefiledialog.Title = "Export WAV";
			// The suggested name comes from the current project. "song.lch" becomes "song.wav" and
			// "song" becomes "song.wav". EndsWith is case-sensitive here, so "song.LCH" becomes
			// "song.LCH.wav".
			if (filename != "")
			{
				savefiledialog.FileName = filename;
				if (filename.EndsWith(".lch"))
				{
					savefiledialog.FileName = filename.Substring(0, filename.Length - 4) + ".wav";
				}
				else
				{
					savefiledialog.FileName = filename + (".wav");
				}
			}

			DialogResult result = savefiledialog.ShowDialog();

			// The three flags and the path are set before Update_WAV is called with its last
			// argument true. A cancelled dialog or an empty name leaves them unchanged.
			if (savefiledialog.FileName != "" && result == DialogResult.OK)
			{
				generateForSave = true;
				currentlyGenerating = true;
				forSavePath = savefiledialog.FileName;
				Update_WAV(null, null, true);
			}
		}

		/// <summary>
		/// Saves over the current file only when both filename and filePath are known. Otherwise it
		/// asks for a name through SaveAs.
		/// </summary>
		private void Save()
		{
			if (filename != "" && filePath != "")
			{
				// Stores the current channel's controls into chan first, so edits not yet copied
				// into it reach the file.
				UpdateValues();
				SaveLch(filePath, false, null, null, true);
			}
			else
			{
				SaveAs();
			}
		}

		/// <summary>
		/// successsave is cleared first and only SaveLch sets it back to true, after a write that
		/// succeeds. A cancelled dialog therefore leaves it false.
		/// </summary>
		private void SaveAs()
		{
			successsave = false;
			SaveFileDialog savefiledialog = new SaveFileDialog();
			savefiledialog.Filter = "DalvaVel File (*.lch)|*.lch|All files (*.*)|*.*"; ;
			savefiledialog.RestoreDirectory = true;
			if (filename != "") { savefiledialog.FileName = filename; }
			DialogResult result = savefiledialog.ShowDialog();
			if (savefiledialog.FileName != "" && result == DialogResult.OK)
			{
				UpdateValues();
				SaveLch(savefiledialog.FileName, false, null, null, true);
			}
		}

		/// <summary>
		/// Same flow as SaveAs, but passes saveAlsoWav true, so SaveLch writes a WAV next to the
		/// .lch file.
		/// </summary>
		private void SaveAndExport()
		{
			successsave = false;
			SaveFileDialog savefiledialog = new SaveFileDialog();
			savefiledialog.Filter = "DalvaVel File (*.lch)|*.lch|All files (*.*)|*.*"; ;
			savefiledialog.RestoreDirectory = true;
			savefiledialog.Title = "Save and export";
			if (filename != "")
			{
				savefiledialog.FileName = filename;
			}

			DialogResult result = savefiledialog.ShowDialog();

			if (savefiledialog.FileName != "" && result == DialogResult.OK)
			{
				UpdateValues();
				SaveLch(savefiledialog.FileName, true, null, null, true);
			}
		}

		/// <summary>
		/// Serialises the channel list and effects list into one byte buffer and writes it to path,
		/// replacing any existing file. With forReal true, the chans and effects arguments are
		/// ignored and the form's own lists are used, and a good write also updates filename,
		/// filePath, the window title and changed. With forReal false, the given lists are saved
		/// and that form state is left as it is. The quality, trim, dither, oversampling and
		/// apply-to-all settings are always read from the form's own controls.
		/// </summary>
		public void SaveLch(string path, bool saveAlsoWav, List<Channel> chans, List<EffectsPanel> effects, bool forReal)
		{
			if(forReal)
			{
				chans = chan;
				effects = EffectsList;
			}

			// The cursor stays as the wait cursor until the end of the method, including any WAV
			// generation started below.
			this.Cursor = Cursors.WaitCursor;
			List<byte> b = new List<byte>();

			// header
			b.Add(Convert.ToByte(0x44));
			// Together with the byte above, these make a fixed eleven-byte header at the start of
			// every file.
			b.Add(Convert.ToByte(0x61));
			b.Add(Convert.ToByte(0x6C));
			b.Add(Convert.ToByte(0x76));
			b.Add(Convert.ToByte(0x61));
			b.Add(Convert.ToByte(0x56));
			b.Add(Convert.ToByte(0x65));
			b.Add(Convert.ToByte(0x6C));
			b.Add(Convert.ToByte(0x31));
			b.Add(Convert.ToByte(0x30));
			b.Add(Convert.ToByte(0x34));

			// drop-down boxes state
			byte miscFiled = Convert.ToByte(cmbQuality.SelectedIndex);
			// Bit 7 holds the leading-trim flag, bit 6 the trailing-trim flag, and the lower bits
			// the quality index. For example, index 2 with only leading trim gives 128 | 2 = 130.
			miscFiled |= (byte)(trimLeadingSilenceToolStripMenuItem.Checked ? 128 : 0);
			miscFiled |= (byte)(trimTrailingSilenceToolStripMenuItem.Checked ? 64 : 0);
			b.Add(miscFiled);
			// ditherType goes in the high nibble and oversamplingType in the low one. For example,
			// dither 1 with oversampling 2 gives 16 + 2 = 18. A sum above 255 makes Convert.ToByte
			// throw.
			b.Add(Convert.ToByte((ditherType << 4) + oversamplingType));

			// channels
			for (int i = 0; i < chans.Count; i++) // They are always 8 but who knows :^)
			{
				// Common
				b.Add(Convert.ToByte((chans[i].lengthvalue / (256 * 256) % 256)));
				// Length and delay are each written as three bytes, most significant first,
				// keeping only the low 24 bits. For example, 70000 gives 1, 17, 112, because
				// 1·65536 + 17·256 + 112 = 70000.
				b.Add(Convert.ToByte((chans[i].lengthvalue / 256 % 256)));
				b.Add(Convert.ToByte((chans[i].lengthvalue % 256)));
				b.Add(Convert.ToByte((chans[i].delayvalue / (256 * 256) % 256)));
				b.Add(Convert.ToByte((chans[i].delayvalue / 256 % 256)));
				b.Add(Convert.ToByte((chans[i].delayvalue % 256)));

				// Main
				b.Add(Convert.ToByte(chans[i].Mfreqvalue / (256 * 256) % 256));
				b.Add(Convert.ToByte(chans[i].Mfreqvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Mfreqvalue % 256));
				// Volumes and offsets take two bytes, most significant first. Frequencies take
				// three, like length and delay.
				b.Add(Convert.ToByte(chans[i].Mvolvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Mvolvalue % 256));
				// The main wave uses codes 0 to 7 with Custom as 6 and Noise2 as 7. The FM and AM
				// waves below swap these two, with Noise2 as 6 and Custom as 7. Any reader of the
				// file has to follow the same per-section tables.
				if (chans[i].Mwavevalue == "Sine") { b.Add(Convert.ToByte(0)); }
				if (chans[i].Mwavevalue == "Triangle") { b.Add(Convert.ToByte(1)); }
				if (chans[i].Mwavevalue == "Saw Up") { b.Add(Convert.ToByte(2)); }
				if (chans[i].Mwavevalue == "Saw Down") { b.Add(Convert.ToByte(3)); }
				if (chans[i].Mwavevalue == "Square") { b.Add(Convert.ToByte(4)); }
				if (chans[i].Mwavevalue == "Noise") { b.Add(Convert.ToByte(5)); }
				if (chans[i].Mwavevalue == "Custom") { b.Add(Convert.ToByte(6)); }
				if (chans[i].Mwavevalue == "Noise2") { b.Add(Convert.ToByte(7)); }
				b.Add(Convert.ToByte(chans[i].Moffset / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Moffset % 256));

				// FM
				b.Add(Convert.ToByte(chans[i].Pfreqvalue / (256 * 256) % 256));
				b.Add(Convert.ToByte(chans[i].Pfreqvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Pfreqvalue % 256));
				b.Add(Convert.ToByte(chans[i].Pvolvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Pvolvalue % 256));
				if (chans[i].Pwavevalue == "Sine") { b.Add(Convert.ToByte(0)); }
				if (chans[i].Pwavevalue == "Triangle") { b.Add(Convert.ToByte(1)); }
				if (chans[i].Pwavevalue == "Saw Up") { b.Add(Convert.ToByte(2)); }
				if (chans[i].Pwavevalue == "Saw Down") { b.Add(Convert.ToByte(3)); }
				if (chans[i].Pwavevalue == "Square") { b.Add(Convert.ToByte(4)); }
				if (chans[i].Pwavevalue == "Noise") { b.Add(Convert.ToByte(5)); }
				if (chans[i].Pwavevalue == "Noise2") { b.Add(Convert.ToByte(6)); }
				if (chans[i].Pwavevalue == "Custom") { b.Add(Convert.ToByte(7)); }
				b.Add(Convert.ToByte(chans[i].Poffset / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Poffset % 256));

				// AM
				b.Add(Convert.ToByte(chans[i].Vfreqvalue / (256 * 256) % 256));
				b.Add(Convert.ToByte(chans[i].Vfreqvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Vfreqvalue % 256));
				b.Add(Convert.ToByte(chans[i].Vvolvalue / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Vvolvalue % 256));
				if (chans[i].Vwavevalue == "Sine") { b.Add(Convert.ToByte(0)); }
				if (chans[i].Vwavevalue == "Triangle") { b.Add(Convert.ToByte(1)); }
				if (chans[i].Vwavevalue == "Saw Up") { b.Add(Convert.ToByte(2)); }
				if (chans[i].Vwavevalue == "Saw Down") { b.Add(Convert.ToByte(3)); }
				if (chans[i].Vwavevalue == "Square") { b.Add(Convert.ToByte(4)); }
				if (chans[i].Vwavevalue == "Noise") { b.Add(Convert.ToByte(5)); }
				if (chans[i].Vwavevalue == "Noise2") { b.Add(Convert.ToByte(6)); }
				if (chans[i].Vwavevalue == "Custom") { b.Add(Convert.ToByte(7)); }
				b.Add(Convert.ToByte(chans[i].Voffset / 256 % 256));
				b.Add(Convert.ToByte(chans[i].Voffset % 256));

				// Miscellaneous
				b.Add(Convert.ToByte(chans[i].Enabled));

				// ENVELOPES


				// Main volume envelope
				b.Add((byte)(0 | (chans[i].volumeEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].volumeEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].volumeEnvelope.points)
				{
					// Each of the nine envelopes is written the same way: a flags byte (bit 0 for
					// a Bezier curve, bit 1 for linked first and last points), then each point
					// through AddEnvelopePointToList, then a 0xff end marker.
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Main frequency envelope
				b.Add((byte)(0 | (chans[i].pitchEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].pitchEnvelope.linkedFirstLastPoint ? 2 : 0)));

				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].pitchEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Main wave envelope

				b.Add((byte)(0 | (chans[i].waveEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].waveEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].waveEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Pitch mod wave envelope

				b.Add((byte)(0 | (chans[i].pitchWaveEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].pitchWaveEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].pitchWaveEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Volume mod wave envelope
				b.Add((byte)(0 | (chans[i].volumeWaveEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].volumeWaveEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].volumeWaveEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}

				b.Add(Convert.ToByte(0xff)); // terminate

				// Pitchmod Amp envelope
				b.Add((byte)(0 | (chans[i].freqAmpModEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].freqAmpModEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].freqAmpModEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Pitchmod Freq envelope
				b.Add((byte)(0 | (chans[i].freqFreqModEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].freqFreqModEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].freqFreqModEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Volumemod Amp envelope
				b.Add((byte)(0 | (chans[i].volumeAmpModEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].volumeAmpModEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].volumeAmpModEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate

				// Volumemod Freq envelope
				b.Add((byte)(0 | (chans[i].volumeFreqModEnvelope.lineType == Envelope.EnvType.Bezier ? 1 : 0) | (chans[i].volumeFreqModEnvelope.linkedFirstLastPoint ? 2 : 0)));
				// X16 Time, Y16 amp, x16 w, y16 h
				foreach (Point p in chans[i].volumeFreqModEnvelope.points)
				{
					AddEnvelopePointToList(b, p);
				}
				b.Add(Convert.ToByte(0xff)); // terminate
			}

			// After all channels comes one byte for the apply-to-all-channels checkbox, followed
			// by each effect's save data.
			b.Add(Convert.ToByte(chkApplyEffectsToAllChannels.Checked ? 1 : 0));
			for (int i = 0; i < effects.Count; i++)
			{
				// Each panel's bytes are appended exactly as GetSaveData returns them. This code
				// adds no count or separator between panels.
				byte[] dat = effects[i].GetSaveData();
				for(int j=0;j<dat.Length; j++)
				{
					b.Add(dat[j]);
				}
			}

			// Nothing touches the disk until the whole buffer is built, so any exception raised
			// while building it happens before the file is opened.
			BinaryWriter binwri = null;
			try
			{
				// FileMode.Create makes a new file or empties an existing one before the buffer is
				// written.
				binwri = new BinaryWriter(File.Open(path, FileMode.Create, FileAccess.Write));
				binwri.Write(b.ToArray());
				binwri.Close();

				// Only a real save, and only after the write, points the window at the new file
				// and clears the changed flag.
				if (forReal)
				{
					filename = new FileInfo(path).Name;
					filePath = path;
					this.Text = filename + " - " + "DalvaVel";
					changed = false;
				}

				// Reached only when opening and writing did not throw. Any exception is shown in a
				// message box instead, and successsave keeps its earlier value.
				successsave = true;
			}
			catch (Exception ex) { MessageBox.Show("An error occured:\n" + ex.Message); }
			finally
			{
				// A failed write still closes the file; after a good one this does nothing more.
				if (binwri != null)
					binwri.Close();
			}

			// The WAV goes next to the saved file. "song.lch" gives "song.wav", while a path
			// without the ".lch" ending just gets ".wav" added.
			if (saveAlsoWav)
			{
				generateForSave = true;
				currentlyGenerating = true;
				if (path.EndsWith(".lch"))
				{
					forSavePath = path.Substring(0, path.Length - 4) + ".wav";
					Update_WAV(null, null, true);
				}
				else
				{
					forSavePath = path + ".wav";
					Update_WAV(null, null, true);
				}
			}
			// Puts back the normal cursor that was replaced at the start of the method.
			this.Cursor = Cursors.Default;
		}
	}
}
