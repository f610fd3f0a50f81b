/*
 * Moves sound and project data between the form and disk: Save_WAV writes the rendered sample
 * buffer totaldata as a mono PCM WAV, and LoadFile parses a saved project into the channel list,
 * its envelopes and the effects list. SaveFromOutside drives a save by setting generateForSave and
 * forSavePath, starting Update_WAV and pumping window messages until currentlyGenerating is false.
 * Loading runs from the button through PreLoadFile, which shows the open dialog and the
 * save-changes prompt before LoadFile replaces the channels in place. LoadFile resets quality,
 * dither, oversampling, trim and effects state first, then reads the body according to the version
 * after the header. Only a read that produced channel data resets the undo history, the changed
 * mark and the file name. The two envelope helpers pack a Point into three bytes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace DalvaVel {
	public partial class Form1 : Form {

		/// <summary>
		/// Packs a point into three bytes. X times four fills the first byte and the top six bits
		/// of the second byte, and the low two bits of the second byte take Y shifted right by
		/// eight, so X fits below 16384 and Y fits below 1024. For X = 100, Y = 300: X&lt;&lt;2 is
		/// 400, giving 1, then 144 | 1 = 145, then 300 % 256 = 44. LoadFile reads a leading byte of
		/// 255 as the end of a point list.
		/// </summary>
		static void AddEnvelopePointToList(List<byte> filedata, Point p) {
			filedata.Add(Convert.ToByte(((p.X<<2) / 256) % 256));
			filedata.Add(Convert.ToByte((((p.X<<2) % 256) | ((p.Y>>8) % 256)) % 256));
			filedata.Add(Convert.ToByte((p.Y) % 256));
		}

		/// <summary>
		/// Same three-byte packing as AddEnvelopePointToList, returned as a new array instead of
		/// appended to a list, so the two must change together.
		/// </summary>
		public static byte[] GetEnvelopePointsArray(Point p) {
			return new[] {
				Convert.ToByte(((p.X<<2) / 256) % 256),
				Convert.ToByte((((p.X<<2) % 256) | ((p.Y>>8) % 256)) % 256),
				Convert.ToByte((p.Y) % 256)
			};
		}
		

		#region DecodeingEncodeing

		/// <summary>
		/// Writes a 44-byte RIFF header, then the samples, with every multi-byte field
		/// little-endian by repeated division by 256. bitmulti picks the format: 1 gives 8-bit
		/// unsigned and 256 gives 16-bit signed. hzmulti scales the rate from 22050. Clamping
		/// happens in totaldata itself, so out-of-range samples stay clipped after the call.
		/// </summary>
		void Save_WAV(string filename) {

			BinaryWriter bw = null;
			try {
				bw = new BinaryWriter(File.Open(filename, FileMode.Create, FileAccess.Write));
				int pltnum = 0;
				int PLTbyte = 0;

				if (generateForSave == false) {
					// Pad with silence when not saving
					PLTbyte = 1;
					pltnum = 4410;
					// pltnum counts trailing padding samples, 4410 per step of hzmulti, and
					// PLTbyte is the single silent sample written right after the header.
					pltnum *= hzmulti;
				}

				// bps is bits per sample, and any bitmulti other than 256 is labelled 8-bit.
				int bps = 8;
				if (bitmulti == 256)
					bps = 16;

				// WAV header writing
				bw.Write(Convert.ToByte('R'));
				bw.Write(Convert.ToByte('I'));
				bw.Write(Convert.ToByte('F'));
				bw.Write(Convert.ToByte('F'));

				// Byte count of the data chunk, padding included. For example, 1000 samples at 16
				// bits with hzmulti 1 and not saving gives (1000 + 4410 + 1) * 16 / 8 = 10822.
				int dataLength = ((totaldata.Length) + pltnum + PLTbyte) * bps / 8;
				// The RIFF size counts everything after this field: the 36 remaining header bytes
				// plus the data.
				bw.Write(Convert.ToByte((36 + dataLength) % 256));
				bw.Write(Convert.ToByte((((36 + dataLength) / 256)) % 256));
				bw.Write(Convert.ToByte(((36 + dataLength) / 256 / 256) % 256));
				bw.Write(Convert.ToByte(((36 + dataLength) / 256 / 256 / 256) % 256));

				bw.Write(Convert.ToByte('W'));
				bw.Write(Convert.ToByte('A'));
				bw.Write(Convert.ToByte('V'));
				bw.Write(Convert.ToByte('E'));
				bw.Write(Convert.ToByte('f'));
				bw.Write(Convert.ToByte('m'));
				bw.Write(Convert.ToByte('t'));
				bw.Write(Convert.ToByte(' '));
				// fmt chunk length 16, then format tag 1 (PCM) and one channel, each as two
				// little-endian bytes.
				bw.Write(Convert.ToByte(16));
				bw.Write(Convert.ToByte(0));
				bw.Write(Convert.ToByte(0));
				bw.Write(Convert.ToByte(0));
				bw.Write(Convert.ToByte(1));
				bw.Write(Convert.ToByte(0));
				bw.Write(Convert.ToByte(1));
				bw.Write(Convert.ToByte(0));

				// This value goes into the sample-rate field, and the byte-rate field below is
				// this times the bytes per sample.
				int bytesPerSecond = 22050 * hzmulti;
				bw.Write(Convert.ToByte(bytesPerSecond % 256));
				bw.Write(Convert.ToByte(((bytesPerSecond / 256)) % 256));
				bw.Write(Convert.ToByte(((bytesPerSecond / 256 / 256)) % 256));
				bw.Write(Convert.ToByte(((bytesPerSecond / 256 / 256 / 256)) % 256));

				// For example, hzmulti 2 at 16 bits gives 44100 * 16 / 8 = 88200.
				int dataRate = bytesPerSecond * bps / 8;
				bw.Write(Convert.ToByte(dataRate % 256));
				bw.Write(Convert.ToByte(((dataRate / 256)) % 256));
				bw.Write(Convert.ToByte(((dataRate / 256 / 256)) % 256));
				bw.Write(Convert.ToByte(((dataRate / 256 / 256 / 256)) % 256));

				// Block align equals bytes per sample because there is one channel.
				int blockSize = bps / 8;
				bw.Write(Convert.ToByte(blockSize % 256));
				bw.Write(Convert.ToByte(((blockSize / 256)) % 256));

				bw.Write(Convert.ToByte(bps));
				bw.Write(Convert.ToByte(0));
				bw.Write(Convert.ToByte('d'));
				bw.Write(Convert.ToByte('a'));
				bw.Write(Convert.ToByte('t'));
				bw.Write(Convert.ToByte('a'));
				bw.Write(Convert.ToByte(dataLength % 256));
				bw.Write(Convert.ToByte(((dataLength / 256)) % 256));
				bw.Write(Convert.ToByte(((dataLength / 256 / 256)) % 256));
				bw.Write(Convert.ToByte(((dataLength / 256 / 256 / 256)) % 256));

				// The leading silent sample counted by PLTbyte: two zero bytes for 16-bit, or 128,
				// the unsigned midpoint, for 8-bit.
				if (generateForSave == false) {
					if (bitmulti == 256) {
						bw.Write(Convert.ToByte(0));
						bw.Write(Convert.ToByte(0));
					} else {
						bw.Write(Convert.ToByte(128));
					}
				}

				if (bitmulti == 1) {
					for (int i = 0; i < totaldata.Length; i++) {
						if (totaldata[i] > 127)
							totaldata[i] = 127;
						if (totaldata[i] < -128)
							totaldata[i] = -128;

						// Shifts signed -128..127 into unsigned 0..255, so -128 writes 0 and 0
						// writes 128.
						bw.Write(Convert.ToByte(totaldata[i] + 128));
					}
				}
				// Clamped to the signed 16-bit range in totaldata before any 16-bit byte is
				// written.
				if (bitmulti == 256) {
					for (int i = 0; i < totaldata.Length; i++) {
						if (totaldata[i] > 32767)
							totaldata[i] = 32767;
						if (totaldata[i] < -32768)
							totaldata[i] = -32768;
					}

					for (int i = 0; i < totaldata.Length; i++) {
						// Two's complement, worked out per sample so the buffer keeps its signed
						// values for the overview and the next save
						int sample = totaldata[i];
						// For example, -1 becomes 65535, written as 255, 255, and -32768 becomes
						// 32768, written as 0, 128, low byte first.
						if (sample < 0)
							sample = 0x10000 + sample;
						bw.Write(Convert.ToByte((sample) % 256));
						bw.Write(Convert.ToByte(((sample / 256)) % 256));
					}
				}
				// Trailing padding is pltnum samples, doubled to a byte count for 16-bit, so the
				// bytes written match dataLength.
				if (generateForSave == false) {
					if (bitmulti == 256) {
						pltnum *= 2;
						for (int i = 0; i < pltnum; i++)
							bw.Write(Convert.ToByte(0));
					} else {
						for (int i = 0; i < pltnum; i++)
							bw.Write(Convert.ToByte(128));
					}
				}

			} catch (Exception ex) {
				// Any exception is only shown, and the file keeps whatever was written before it.
				MessageBox.Show(ex.Message);
			} finally {
				// Done; the writer is closed on every path, so a failed write leaves no open file
				if (bw != null)
					bw.Close();
			}
		}

		/// <summary>
		/// Runs a render with generateForSave set so it ends in a save to path, passing forReal
		/// through to Update_WAV, and blocks until currentlyGenerating is false. The 50 ms sleep
		/// plus Application.DoEvents keeps the form handling messages while it waits.
		/// </summary>
		public void SaveFromOutside(List<Channel> chans, List<EffectsPanel> effects, string path, bool forReal) {
			// Both flags are set before Update_WAV starts, so the wait loop below cannot see a
			// leftover false and return at once.
			generateForSave = true;
			currentlyGenerating = true;

			forSavePath = path;

			Update_WAV(chans, effects, forReal);

			while (currentlyGenerating) {
				Thread.Sleep(50);
				Application.DoEvents();
			}

			// The cursor goes back to the default only after generation has finished.
			ResetTheCursor(Cursors.Default);
		}
		#endregion


		#region FILE
		void btnLoadfile_Click(object sender, EventArgs e) {
			// Show load dialog
			PreLoadFile();
		}

		/// <summary>
		/// Lets the user pick a project file and loads it after the unsaved-changes prompt.
		/// Cancelling the dialog or the prompt leaves the current project untouched.
		/// </summary>
		void PreLoadFile() {
			// Set options and show open dialog
			OpenFileDialog o = new OpenFileDialog();
			o.RestoreDirectory = true;
			o.Filter = "DalvaVel File (*.lch)|*.lch|All files (*.*)|*.*";

			// Preselects the current project's name when one is set.
			if (filename != "") {
				o.FileName = filename;
			}

			// The envelope panel stays disabled while the dialog is open and while DoEvents drains
			// queued messages, so input arriving as the dialog closes does not reach it.
			panEnvelope.Enabled = false;
			DialogResult result = o.ShowDialog();
			Application.DoEvents();
			panEnvelope.Enabled = true;

			if (o.FileName != "" && result == DialogResult.OK) {
				// Yes saves first and goes on only if that save went through; Cancel stays.
				if (!AskSaveChanges())
					return;

				// The old rendered buffer is dropped and the lines redrawn before the load begins.
				totaldata = new int[0];
				UpdateLines();

				// I include 'o.SafeFileName' because I don't want the path
				LoadFile(o.FileName, o.SafeFileName);
			}
		}

		// Load file into arrays
		bool LoadFile(string FileName, string SafeFileName) {
			// Cleared for the read, set again inside each channel loop, and set true
			// unconditionally at the end.
			laddatklart = false;

			// Becomes true only once a channel record has been read. It decides the undo reset,
			// the file name and the return value.
			bool restoreNoDriftActionForFile = false;
			string fileversion = "100";

			BinaryReader br = null;
			try {
				// Read header
				br = new BinaryReader(File.Open(FileName, FileMode.Open, FileAccess.Read));
				string idstring = "";
				// The first eight bytes must spell DalvaVel, and a shorter file throws
				// EndOfStreamException.
				for (int i = 0; i < 8; i++)
					idstring += Convert.ToChar(br.ReadByte()).ToString();

				if (idstring == "DalvaVel") {
					fileversion = "";
					// Up to three version characters follow the id. A byte in 48..90 is accepted
					// by stepping the stream back one and reading it again. The first byte outside
					// that range marks a file without a version, taken as 085.
					for (int i = 0; i < 3; i++) {
						int charread = br.ReadByte();
						if (charread > 47 && charread < 91) {
							br.BaseStream.Position--;
							fileversion += Convert.ToChar(br.ReadByte()).ToString();
						} else {
							// Version below "100"
							fileversion = "085";
							break;
						}
					}
					// A non-numeric version makes Convert.ToInt16 throw into the general catch,
					// which resets the form. A version above 104 only warns, and since neither
					// branch below matches it, no channel data is read.
					if (fileversion != "085") {   // Not v0.85
						if (Convert.ToInt16(fileversion) > 104) {
							MessageBox.Show("This file was (probably) created with a newer version of DalvaVel.\nVisit https://sfx-editor.example/ to get the latest version!", "DalvaVel");
						}
					}
					// Rewinds so each branch skips a known byte count: 11 for id plus version, or
					// 8 for 085.
					br.BaseStream.Position = 0;

					// Settings and effects are reset before parsing, so a version matched by
					// neither branch still leaves them at these defaults.
					cmbQuality.SelectedIndex = 0;
					ditherType = 0;
					oversamplingType = 0;
					for (int i = 0; i < EffectsList.Count; i++)
						EffectsList[i].Dispose();
					EffectsList.Clear();
					chkApplyEffectsToAllChannels.Checked = true;
					trimLeadingSilenceToolStripMenuItem.Checked = false;
					trimTrailingSilenceToolStripMenuItem.Checked = false;

					// Versions 100 to 104 share one layout, and the flags below switch on the
					// fields each version added.
					if (fileversion == "100" || fileversion == "101" || fileversion == "102" || fileversion == "103" || fileversion == "104") {
						bool v101andLater = fileversion == "101" || fileversion == "102" || fileversion == "103" || fileversion == "104";
						bool v102andLater = fileversion == "102" || fileversion == "103" || fileversion == "104";
						bool v103andLater = fileversion == "103" || fileversion == "104";
						bool v104andLater = fileversion == "104";
						int versionNum;
						// versionNum is passed to the effects reader and gates the linked-point
						// flag.
						int.TryParse(fileversion, out versionNum);

						// Read the shit
						for (int i = 0; i < 11; i++) {
							br.ReadByte();
						}
						// Settings byte: bits 0-1 pick the quality index, and from 102 on bits 7
						// and 6 set leading and trailing trimming. For example, 0xC2 checks both
						// trims and selects quality 2.
						byte settings1 = br.ReadByte();
						if (v102andLater) {
							trimLeadingSilenceToolStripMenuItem.Checked = (settings1 & 128) > 0;
							trimTrailingSilenceToolStripMenuItem.Checked = (settings1 & 64) > 0;
						}
						cmbQuality.SelectedIndex = settings1 & 3;
						if (v101andLater) {
							// The high nibble is dither and the low nibble oversampling, and
							// values outside 0..2 and 0..3 keep the defaults of 0. For example,
							// 0x21 gives dither 2 and oversampling 1.
							byte ditheroversampling = br.ReadByte();
							byte dither = (byte) (ditheroversampling >> 4);
							byte oversampling = (byte) (ditheroversampling & 0xF);
							if (dither <= 2) ditherType = dither;
							if (oversampling <= 3) oversamplingType = oversampling;
						} else {
							ditherType = 0;
							oversamplingType = 0;
						}
						// The file holds one record per existing entry in chan, and each entry is
						// replaced by a fresh Channel, so fields an older version lacks keep
						// Channel's defaults.
						for (int i = 0; i < chan.Count; i++) {
							chan[i] = new Channel();

							chan[i].lengthvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
							chan[i].delayvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
							// Before 103 the frequency is two bytes in steps of 10 and the volume
							// two bytes times 10. From 103 on the frequency has three bytes at
							// full resolution and the volume is stored as is.
							if (!v103andLater) {
								chan[i].Mfreqvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
								chan[i].Mvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							} else {
								chan[i].Mfreqvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
								chan[i].Mvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte());
							}

							// One byte selects the waveform by index, and an index above 7 leaves
							// the Channel default.
							int waveIndex = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex == 0)
								chan[i].Mwavevalue = "Sine";
							if (waveIndex == 1)
								chan[i].Mwavevalue = "Triangle";
							if (waveIndex == 2)
								chan[i].Mwavevalue = "Saw Up";
							if (waveIndex == 3)
								chan[i].Mwavevalue = "Saw Down";
							if (waveIndex == 4)
								chan[i].Mwavevalue = "Square";
							if (waveIndex == 5)
								chan[i].Mwavevalue = "Noise";
							if (waveIndex == 6)
								chan[i].Mwavevalue = "Custom";
							if (waveIndex == 7)
								chan[i].Mwavevalue = "Noise2";

							chan[i].Moffset = BytesToInt(0, br.ReadByte(), br.ReadByte());
							if (!v103andLater) {
								chan[i].Pfreqvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
								chan[i].Pvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							} else {
								chan[i].Pfreqvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
								chan[i].Pvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte());
							}
							int waveIndex2 = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex2 == 0)
								chan[i].Pwavevalue = "Sine";
							if (waveIndex2 == 1)
								chan[i].Pwavevalue = "Triangle";
							if (waveIndex2 == 2)
								chan[i].Pwavevalue = "Saw Up";
							if (waveIndex2 == 3)
								chan[i].Pwavevalue = "Saw Down";
							if (waveIndex2 == 4)
								chan[i].Pwavevalue = "Square";
							if (waveIndex2 == 5)
								chan[i].Pwavevalue = "Noise";
							if (waveIndex2 == 6)
								chan[i].Pwavevalue = "Noise2";
							if (waveIndex2 == 7)
								chan[i].Pwavevalue = "Custom";

							chan[i].Poffset = BytesToInt(0, br.ReadByte(), br.ReadByte());
							if (!v103andLater) {
								chan[i].Vfreqvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
								chan[i].Vvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							} else {
								chan[i].Vfreqvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
								chan[i].Vvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte());
							}

							int waveIndex3 = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex3 == 0)
								chan[i].Vwavevalue = "Sine";
							if (waveIndex3 == 1)
								chan[i].Vwavevalue = "Triangle";
							if (waveIndex3 == 2)
								chan[i].Vwavevalue = "Saw Up";
							if (waveIndex3 == 3)
								chan[i].Vwavevalue = "Saw Down";
							if (waveIndex3 == 4)
								chan[i].Vwavevalue = "Square";
							if (waveIndex3 == 5)
								chan[i].Vwavevalue = "Noise";
							if (waveIndex3 == 6)
								chan[i].Vwavevalue = "Noise2";
							if (waveIndex3 == 7)
								chan[i].Vwavevalue = "Custom";

							chan[i].Voffset = BytesToInt(0, br.ReadByte(), br.ReadByte());

							// Any nonzero byte enables the channel.
							if (BytesToInt(0, 0, br.ReadByte()) > 0)
								chan[i].Enabled = true;
							else
								chan[i].Enabled = false;

							int read;
							// Eight envelope blocks follow in fixed order. From 101 on each starts
							// with a flag byte: bit 0 converts it to Bezier, and from 104 on bit 1
							// links its first and last point.
							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].volumeEnvelope = chan[i].volumeEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].volumeEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].volumeEnvelope.points = new List<Point>();
							read = 0;
							// Points are three-byte triples until a lead byte of 255, which ends
							// the list and is consumed, so an empty list is a lone 255.
							while ((read=br.ReadByte())!=255)
								chan[i].volumeEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							// Beziers are rebuilt after the point list is replaced, whatever the
							// envelope type.
							chan[i].volumeEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].pitchEnvelope = chan[i].pitchEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].pitchEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].pitchEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].pitchEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].pitchEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].waveEnvelope = chan[i].waveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].waveEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].waveEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].waveEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].waveEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].pitchWaveEnvelope = chan[i].pitchWaveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].pitchWaveEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].pitchWaveEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].pitchWaveEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].pitchWaveEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].volumeWaveEnvelope = chan[i].volumeWaveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].volumeWaveEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].volumeWaveEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].volumeWaveEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].volumeWaveEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].freqAmpModEnvelope = chan[i].freqAmpModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].freqAmpModEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].freqAmpModEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].freqAmpModEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].freqAmpModEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].freqFreqModEnvelope = chan[i].freqFreqModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].freqFreqModEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].freqFreqModEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].freqFreqModEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].freqFreqModEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].volumeAmpModEnvelope = chan[i].volumeAmpModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].volumeAmpModEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].volumeAmpModEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].volumeAmpModEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].volumeAmpModEnvelope.UpdateBeziers();

							if (v101andLater) {
								byte boolenvelopes = br.ReadByte();
								if ((boolenvelopes&1) > 0)
									chan[i].volumeFreqModEnvelope = chan[i].volumeFreqModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
								if (versionNum>=104 && (boolenvelopes&2) > 0)
									chan[i].volumeFreqModEnvelope.linkedFirstLastPoint = true;
							}
							chan[i].volumeFreqModEnvelope.points = new List<Point>();
							read = 0;
							while ((read=br.ReadByte())!=255)
								chan[i].volumeFreqModEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), v104andLater));
							chan[i].volumeFreqModEnvelope.UpdateBeziers();

							laddatklart = true;
							restoreNoDriftActionForFile = true;
						}

						// From 102 on, a flag byte for applying effects to all channels follows,
						// then effects until the end of the stream. Each effect's first byte is
						// its type, and GetSaveDataLength gives the full record length including
						// that byte, hence the minus one.
						if (v102andLater) {
							chkApplyEffectsToAllChannels.Checked = (br.ReadByte() & 1) == 1;
							while (br.BaseStream.Position != br.BaseStream.Length) { // Add effects
								List<byte> filedata = new List<byte>();
								filedata.Add(br.ReadByte());
								for (int i = 0; i < EffectsPanel.GetSaveDataLength(filedata[0], versionNum) - 1; i++) {
									filedata.Add(br.ReadByte());
								}
								AddEffectToPanel(EffectsPanel.CreateNewFromSaveData(filedata.ToArray(), versionNum));
							}
							// Controls and layout are refreshed once, after all effects are added.
							UpdateEffectsPanelControls(-1);
							UpdateEffectsPanelLayout();
						}
					} else
					// Load v85 file
					if (fileversion == "085") {
						// Read the shit
						for (int i = 0; i < 8; i++) {
							// Version 085 files have no version characters, so only the eight id
							// bytes are skipped and there is no settings byte.
							br.ReadByte();
						}
						// Same record shape as the two-byte-frequency layout, but the M frequency
						// is stored in steps of 100, only three envelopes follow, and there are no
						// flag bytes or effects.
						for (int i = 0; i < chan.Count; i++) {
							chan[i] = new Channel();

							chan[i].lengthvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
							chan[i].delayvalue = BytesToInt(br.ReadByte(), br.ReadByte(), br.ReadByte());
							chan[i].Mfreqvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 100;
							chan[i].Mvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							int waveIndex = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex == 0)
								chan[i].Mwavevalue = "Sine";
							if (waveIndex == 1)
								chan[i].Mwavevalue = "Triangle";
							if (waveIndex == 2)
								chan[i].Mwavevalue = "Saw Up";
							if (waveIndex == 3)
								chan[i].Mwavevalue = "Saw Down";
							if (waveIndex == 4)
								chan[i].Mwavevalue = "Square";
							if (waveIndex == 5)
								chan[i].Mwavevalue = "Noise";
							if (waveIndex == 6)
								chan[i].Mwavevalue = "Custom";
							if (waveIndex == 7)
								chan[i].Mwavevalue = "Noise2";

							chan[i].Moffset = BytesToInt(0, br.ReadByte(), br.ReadByte());
							// The P and V frequencies are rescaled by this fixed divisor and
							// rounded by Convert.ToInt16, which throws into the general catch when
							// the result exceeds 32767.
							chan[i].Pfreqvalue = Convert.ToInt16((BytesToInt(0, br.ReadByte(), br.ReadByte()) * 200) / 14.247346938775511);
							chan[i].Pvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							int waveIndex2 = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex2 == 0)
								chan[i].Pwavevalue = "Sine";
							if (waveIndex2 == 1)
								chan[i].Pwavevalue = "Triangle";
							if (waveIndex2 == 2)
								chan[i].Pwavevalue = "Saw Up";
							if (waveIndex2 == 3)
								chan[i].Pwavevalue = "Saw Down";
							if (waveIndex2 == 4)
								chan[i].Pwavevalue = "Square";
							if (waveIndex2 == 5)
								chan[i].Pwavevalue = "Noise";
							if (waveIndex2 == 6)
								chan[i].Pwavevalue = "Noise2";

							chan[i].Poffset = BytesToInt(0, br.ReadByte(), br.ReadByte());
							chan[i].Vfreqvalue = Convert.ToInt16((BytesToInt(0, br.ReadByte(), br.ReadByte()) * 200) / 14.247346938775511);
							chan[i].Vvolvalue = BytesToInt(0, br.ReadByte(), br.ReadByte()) * 10;
							int waveIndex3 = BytesToInt(0, 0, br.ReadByte());
							if (waveIndex3 == 0)
								chan[i].Vwavevalue = "Sine";
							if (waveIndex3 == 1)
								chan[i].Vwavevalue = "Triangle";
							if (waveIndex3 == 2)
								chan[i].Vwavevalue = "Saw Up";
							if (waveIndex3 == 3)
								chan[i].Vwavevalue = "Saw Down";
							if (waveIndex3 == 4)
								chan[i].Vwavevalue = "Square";
							if (waveIndex3 == 5)
								chan[i].Vwavevalue = "Noise";
							if (waveIndex3 == 6)
								chan[i].Vwavevalue = "Noise2";

							chan[i].Voffset = BytesToInt(0, br.ReadByte(), br.ReadByte());

							if (BytesToInt(0, 0, br.ReadByte()) > 0)
								chan[i].Enabled = true;
							else
								chan[i].Enabled = false;

							int read;
							// Envelope points here are decoded with the pre-104 flag.
							chan[i].volumeEnvelope.points = new List<Point>();
							read = 0;
							while ((read = br.ReadByte()) != 255)
								chan[i].volumeEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), false));
							chan[i].volumeEnvelope.UpdateBeziers();

							chan[i].pitchEnvelope.points = new List<Point>();
							read = 0;
							while ((read = br.ReadByte()) != 255)
								chan[i].pitchEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), false));
							chan[i].pitchEnvelope.UpdateBeziers();

							chan[i].waveEnvelope.points = new List<Point>();
							read = 0;
							while ((read = br.ReadByte()) != 255)
								chan[i].waveEnvelope.points.Add(BytesToEnvelopePoint((byte) read, br.ReadByte(), br.ReadByte(), false));
							chan[i].waveEnvelope.UpdateBeziers();

							laddatklart = true;
							restoreNoDriftActionForFile = true;
						}
					}
				} else
				// If file is a WAV, tell the user
				if (idstring.Substring(0, 4) == "RIFF") {
					MessageBox.Show("You cannot edit WAV files with DalvaVel. Open a DalvaVel file (.lch) instead.", "DalvaVel");
				} else
					MessageBox.Show("This file is not a DalvaVel file.", "DalvaVel");

				// When channel data was read, the undo history is rebuilt so each channel's only step
				// is the loaded state. A rejected file keeps the project's history and unsaved mark.
				if (restoreNoDriftActionForFile) {
					ResetUndoHistory();
					changed = false;
				}
			} catch (FileNotFoundException ex) {
				// Each failure shows a message. The two handlers below also clear the success flag
				// and reset the form, since some channels may already have been replaced.
				MessageBox.Show("No file!!\n\n" + ex.ToString(), "DalvaVel");
			} catch (EndOfStreamException ex) {
				MessageBox.Show("File corrupt or not LCH", "DalvaVel");
				// A load that fails part-way is not taken as the project's file.
				restoreNoDriftActionForFile = false;
				Reset();
			} catch (Exception ex) {
				MessageBox.Show("An error occurred :(\n\n" + ex.Message, "DalvaVel");
				restoreNoDriftActionForFile = false;
				Reset();
			} finally {
				// The reader is closed on every path, the failed ones included.
				if (br != null)
					br.Close();
			}

			// Runs on every outcome, so the quality index set while loading, or the default set
			// before parsing, takes effect.
			UpdateQuality();

			// Get the filename if file is opened
			try {
				// The name and title are updated only when channel data was read and the load went
				// through, so a rejected file neither renames the project nor becomes its save path.
				if (restoreNoDriftActionForFile) {
					filename = SafeFileName;
					filePath = FileName;

					// Update window title
					this.Text = filename + " - DalvaVel";
				}
				// UpdateForm runs after any outcome, and if it throws, the file is reported
				// corrupt and the form reset.
				UpdateForm();
			} catch (Exception ex) {
				MessageBox.Show("File corrupt or not LCH", "DalvaVel");
				Reset();
			}

			// Select the first enabled channel
			for (int i = 0; i < chan.Count; i++)
				if (chan[i].Enabled) {
					// UpdateValues runs before CurChan moves to the first enabled channel, and
					// with no enabled channel the selection stays as it was.
					UpdateValues();
					CurChan = i;
					UpdateForm();
					break;
				}

			// Marks loading done and records the tick count on every path.
			laddatklart = true;
			laddatklartTime = Environment.TickCount;
			panEnvelope.Refresh();
			// The mutate restore point is cleared only after a load that read channel data.
			if (restoreNoDriftActionForFile)
				mutateNoDriftRestorePoint.Clear();
			// True when channel data was read and parsing raised no exception.
			return restoreNoDriftActionForFile;
		}
		#endregion
	}
}
