/*
 * Renders and plays the default tone, then checks the sound through the Wav reader. Wav gives the
 * file's Samples, Rate, Bits, BlockSize and DataLength, and Crossings and Peak measure a span of
 * samples. The tests cover playback and stop, the mix of channels with delays, muting, quality,
 * dither and oversampling choices, silence trimming and wave shapes. Each check compares the
 * sample counts, crossings, peaks or slopes that these settings should give.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class SoundTests
    {
        [Fact]
        public void PlayPlaysTheDefaultToneAndStopStopsIt()
        {
            // played receives the raw bytes sent to the sound output; it is deleted first so the
            // waiting loop below sees only this run.
            string played = "/tmp/dalvavel-played.raw";
            File.Delete(played);
            using (Form1 f = Ui.NewForm())
            {
                Ui.Click(f, "btnPlay");
                Ui.Wait(f);
                byte[] preview = File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "DalvaVel-preview.wav"));
                Wav wav = new Wav(preview);
                // Samples 1 to 22051 are one second at the default 22050 rate, and the tone's
                // crossings and peak are measured over that span.
                Assert.Equal(1 + 22050 + 4410, wav.Samples.Length);
                Assert.InRange(wav.Crossings(1, 22051), 439, 441);
                Assert.InRange(wav.Peak(1, 22051), 50, 56);
                Assert.True(Ui.Get<Button>(f, "btnStop").Enabled);

                // The stand-in sound card writes what it is given in blocks, as the sound goes on.
                for (int i = 0; i < 200 && (!File.Exists(played) || new FileInfo(played).Length < 8192); i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
                byte[] sounded = File.ReadAllBytes(played);
                Assert.InRange(sounded.Length, 8192, wav.DataLength);
                // The first bytes played must equal the preview's data after its 44-byte WAV
                // header.
                Assert.Equal(preview.Skip(44).Take(sounded.Length).ToArray(), sounded);

                Ui.Click(f, "btnStop");
                Assert.False(Ui.Get<Button>(f, "btnStop").Enabled);
            }
        }

        [Fact]
        public void ExportWritesTheMixOfTheEnabledChannelsEachFromItsDelay()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                Ui.Click(f, "btnChannel2");
                // Channel 2 plays 880 and starts 1000 samples late. Channel 3 is loud but never
                // enabled, so it must not be heard in the mix.
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 880;
                Ui.Get<TextBox>(f, "txtDelay").Text = "1000";
                Ui.Click(f, "btnChannel3");
                Ui.Get<ConvenientTrackbar>(f, "ctrMVol").Value = 100;

                string path = Ui.TempFile(".wav");
                Ui.WithDialogs(() => Ui.Click(f, "exportToolStripMenuItem"), path);
                Ui.Wait(f);
                Wav mix = new Wav(File.ReadAllBytes(path));
                // Default quality gives 8-bit mono at 22050, with a length of the delay plus one
                // second.
                Assert.Equal(new[] { 22050, 8, 1, 1000 + 22050 }, new[] { mix.Rate, mix.Bits, mix.BlockSize, mix.DataLength });

                string project = Ui.TempFile(".lch");
                Ui.WithDialogs(() => Ui.Click(f, "btnSaveExportFile"), project);
                Ui.Wait(f);
                // Saving with export writes the same samples to a .wav next to the project.
                Assert.Equal(mix.Samples, new Wav(File.ReadAllBytes(project.Replace(".lch", ".wav"))).Samples);

                Ui.Get<CheckBox>(f, "chkCh2").Checked = false;
                Wav first = Ui.Render(f);
                Assert.Equal(22050, first.Samples.Length);
                // Subtracting channel 1 alone leaves channel 2: silence for its 1000-sample delay,
                // then a peak of 45 to 60.
                int[] second = mix.Samples.Select((x, i) => x - (i < first.Samples.Length ? first.Samples[i] : 0)).ToArray();
                Assert.True(second.Take(1000).All(x => x == 0));
                Assert.InRange(second.Skip(1000).Max(), 45, 60);

                Ui.Get<CheckBox>(f, "chkMute").Checked = false;
                // With chkMute cleared, rendering gives no data.
                Assert.Equal(0, Ui.Render(f).DataLength);
            }
        }

        [Fact]
        public void QualityDitherOversamplingAndTrimShapeTheOutput()
        {
            using (Form1 f = Ui.NewForm())
            {
                ComboBox quality = Ui.Get<ComboBox>(f, "cmbQuality");
                quality.SelectedIndex = 1;
                Wav sixteen = Ui.Render(f);
                Assert.Equal(new[] { 22050, 16, 2, 44100 }, new[] { sixteen.Rate, sixteen.Bits, sixteen.BlockSize, sixteen.DataLength });
                // The 16-bit peak is 256 times the 8-bit range checked elsewhere.
                Assert.InRange(sixteen.Peak(0, 22050), 50 * 256, 56 * 256);
                // saving leaves the rendered samples signed for the overview
                Assert.Equal(sixteen.Samples, Ui.Get<int[]>(f, "totaldata"));
                quality.SelectedIndex = 2;
                Wav fast = Ui.Render(f);
                Assert.Equal(new[] { 44100, 8, 44100 }, new[] { fast.Rate, fast.Bits, fast.DataLength });
                Assert.InRange(fast.Crossings(0, 44100), 439, 441);
                quality.SelectedIndex = 0;

                // a quiet tone, about one step high, shows each setting
                Ui.Get<ConvenientTrackbar>(f, "ctrMVol").Value = 1.5m;
                var outputs = new System.Collections.Generic.List<int[]>();
                foreach (string item in new[] { "floydSteinbergToolStripMenuItem", "noiseToolStripMenuItem", "noDitherToolStripMenuItem" })
                {
                    Ui.Call(f, "ditherMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, item), EventArgs.Empty);
                    outputs.Add(Ui.Render(f).Samples);
                }
                foreach (string item in new[] { "lowToolStripMenuItem", "mediumToolStripMenuItem", "highToolStripMenuItem" })
                {
                    Ui.Call(f, "oversamplingMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, item), EventArgs.Empty);
                    outputs.Add(Ui.Render(f).Samples);
                }
                // Every pair of the six outputs must differ, so each dither and oversampling
                // choice changes the samples.
                for (int i = 0; i < outputs.Count; i++)
                    for (int j = i + 1; j < outputs.Count; j++)
                        Assert.False(outputs[i].SequenceEqual(outputs[j]), "settings " + i + " and " + j + " give the same samples");

                Ui.Get<TextBox>(f, "txtDelay").Text = "1000";
                // The delay adds 1000 samples to the 22050 of the tone.
                Assert.Equal(23050, Ui.Render(f).DataLength);
                Ui.Get<ToolStripMenuItem>(f, "trimLeadingSilenceToolStripMenuItem").Checked = true;
                Wav trimmed = Ui.Render(f);
                // Trimming leading silence removes the delay and may take some of the tone's quiet
                // start, so the first sample is not zero.
                Assert.InRange(trimmed.DataLength, 21900, 22050);
                Assert.NotEqual(0, trimmed.Samples[0]);
            }
        }

        [Fact]
        public void SawAndSlopedNoiseWavesHaveTheirShapes()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex = 1;
                ComboBox wave = Ui.Get<ComboBox>(f, "cmbWave");
                // steps counts neighbouring pairs whose difference has the given sign: 1 for
                // rising, -1 for falling and 0 for equal.
                Func<int[], int, int> steps = (x, sign) => Enumerable.Range(0, x.Length - 1).Count(i => Math.Sign(x[i + 1] - x[i]) == sign);

                wave.Text = "Saw Up";
                int[] up = Ui.Render(f).Samples;
                // More than 95% of the steps must rise, and the peak must sit in the same range as
                // the sine's.
                Assert.True(steps(up, 1) > up.Length * 95 / 100);
                Assert.InRange(up.Max(), 50 * 256, 56 * 256);
                wave.Text = "Saw Down";
                int[] down = Ui.Render(f).Samples;
                Assert.True(steps(down, -1) > down.Length * 95 / 100);
                Assert.InRange(down.Min(), -56 * 256, -50 * 256);

                // Noise holds each random value; Noise2 moves from one to the next
                wave.Text = "Noise";
                int[] held = Ui.Render(f).Samples;
                // The held noise keeps at least three quarters of its pairs equal; the sloped
                // noise keeps under a tenth.
                Assert.True(steps(held, 0) > held.Length * 3 / 4);
                wave.Text = "Noise2";
                int[] sloped = Ui.Render(f).Samples;
                Assert.True(steps(sloped, 0) < sloped.Length / 10);
                Assert.InRange(sloped.Max() - sloped.Min(), 60 * 256, 112 * 256);
            }
        }
    }
}
