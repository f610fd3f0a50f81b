/*
 * Changes channel values through the mutate window of a new main form and checks the results.
 * Values flattens one channel into a single array: first its nine numeric settings, then the X and
 * Y of every point of its nine envelopes. Whole channels can then be compared in one assert. The
 * first test covers amount zero, the current-channel mode, the value limits and undo. The second
 * seeds the shared random source and compares how far sounds move with and without the no-drift
 * box. The third runs a batch save and reopens each saved project.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class MutateTests
    {
        /// <summary>
        /// The nine scalars come first, in the same order as Ranges, so index i below Ranges.Length
        /// pairs with Ranges[i]; every later index is an envelope coordinate.
        /// </summary>
        static int[] Values(Channel c)
        {
            return new[] { c.Mfreqvalue, c.Mvolvalue, c.Moffset, c.Pfreqvalue, c.Pvolvalue, c.Poffset, c.Vfreqvalue, c.Vvolvalue, c.Voffset }
                .Concat(new[] { c.volumeEnvelope, c.pitchEnvelope, c.waveEnvelope, c.pitchWaveEnvelope, c.volumeWaveEnvelope, c.freqAmpModEnvelope, c.freqFreqModEnvelope, c.volumeAmpModEnvelope, c.volumeFreqModEnvelope }
                    .SelectMany(e => e.points.SelectMany(p => new[] { p.X, p.Y }))).ToArray();
        }

        /// <summary>
        /// Upper limit of each scalar in Values, in the same order; the lower limit checked is
        /// zero.
        /// </summary>
        static readonly int[] Ranges = { 2000000, 10000, 360, 2000000, 10000, 360, 2000000, 10000, 360 };

        [Fact]
        public void MutateMovesTheChosenChannelsValuesWithinTheAmountAndTheRanges()
        {
            using (Form1 f = Ui.NewForm())
            {
                // Channel 2 is enabled so two channels can be compared.
                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                // With amount zero a mutate click must leave every channel unchanged. Wait lets
                // the click's work finish before the values are read.
                Ui.Get<ConvenientTrackbar>(f.mutateForm, "ctrAmount").Value = 0;
                int[][] before = Ui.Chan(f).Select(Values).ToArray();
                Ui.Click(f.mutateForm, "btnMutate");
                Ui.Wait(f);
                Assert.Equal(before, Ui.Chan(f).Select(Values).ToArray());

                Ui.Get<ConvenientTrackbar>(f.mutateForm, "ctrAmount").Value = 50;
                // The current-channel mode limits mutation to the selected channel, which
                // btnChannel2 makes index 1, so channel 0 must stay as it was.
                Ui.Get<RadioButton>(f.mutateForm, "rdoCurrentChannel").Checked = true;
                Ui.Click(f, "btnChannel2");
                f.Mutate(false, false);
                int[] mutated = Values(Ui.Chan(f)[1]);
                Assert.NotEqual(before[1], mutated);
                for (int i = 0; i < Ranges.Length; i++)
                    Assert.InRange(mutated[i], 0, Ranges[i]);
                Assert.True(mutated.Skip(Ranges.Length).All(v => v >= 0 && v <= 5000));
                Assert.Equal(before[0], Values(Ui.Chan(f)[0]));
                // The stored main frequency is the trackbar value times 100; for example, the
                // trackbar's 440 is stored as 44000.
                Assert.Equal(mutated[0], (int)(Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value * 100));

                // One undo step returns channel 1 to its values from before the mutation.
                Ui.Call(f, "UndoRedo", -1);
                Assert.Equal(before[1], Values(Ui.Chan(f)[1]));
            }
        }

        [Fact]
        public void DontDriftKeepsEveryMutationNearTheStartingSound()
        {
            using (Form1 f = Ui.NewForm())
            {
                // A fixed seed makes the sixteen mutations below repeatable.
                Form1.rand = new Random(7);
                Ui.Get<ConvenientTrackbar>(f.mutateForm, "ctrAmount").Value = 10;
                int[] start = Values(Ui.Chan(f)[0]);
                Ui.Get<CheckBox>(f.mutateForm, "chkDontDrift").Checked = true;
                for (int n = 0; n < 8; n++)
                {
                    // With the box set, every round must stay within a tenth of each range of the
                    // starting values, e.g. at most 200000 on the first value and 36 on an offset.
                    // This holds over all eight rounds, so the changes do not add up.
                    f.Mutate(false, f.mutateForm.DontDriftChecked);
                    int[] now = Values(Ui.Chan(f)[0]);
                    for (int i = 0; i < Ranges.Length; i++)
                        Assert.InRange(Math.Abs(now[i] - start[i]), 0, Ranges[i] / 10);
                }

                Ui.Get<CheckBox>(f.mutateForm, "chkDontDrift").Checked = false;
                // furthest is the largest move in whole percent of its range; for example, a move
                // of 300000 on the 2000000 range counts as 15.
                int furthest = 0;
                for (int n = 0; n < 8; n++)
                {
                    f.Mutate(false, f.mutateForm.DontDriftChecked);
                    int[] now = Values(Ui.Chan(f)[0]);
                    for (int i = 0; i < Ranges.Length; i++)
                        furthest = Math.Max(furthest, Math.Abs(now[i] - start[i]) * 100 / Ranges[i]);
                }
                // Without the box, eight rounds at amount 10 must at some point go past 10
                // percent.
                Assert.True(furthest > 10, "furthest " + furthest + " %");
            }
        }

        [Fact]
        public void BatchSavesEachMutationAsProjectAndWav()
        {
            using (Form1 f = Ui.NewForm())
            {
                // TempFile with an empty extension gives a fresh path, used here as a folder.
                string folder = Ui.TempFile("");
                Directory.CreateDirectory(folder);
                // WithDialogs answers the dialogs in the order given: the batch form is filled in
                // by the callback, the save dialog gets the base path "b", and OK answers the
                // rest.
                Ui.WithDialogs(() => Ui.Click(f.mutateForm, "btnBatch"),
                    (Action<Form>)(batch =>
                    {
                        Ui.Get<NumericUpDown>(batch, "numLast").Value = 3;
                        Ui.Get<NumericUpDown>(batch, "numFirst").Value = 1;
                        Assert.True(Ui.Get<CheckBox>(batch, "chkSaveLch").Checked && Ui.Get<CheckBox>(batch, "chkExportWav").Checked);
                        Ui.Click(batch, "btnSave");
                        batch.Close();
                    }),
                    Path.Combine(folder, "b"), DialogResult.OK);
                Assert.Equal("Done!", Ui.Messages.Last());
                // Each mutation is numbered from numFirst in three digits and saved twice under
                // the base name: once as a project and once as a sound file.
                Assert.Equal(new[] { "b_001.lch", "b_001.wav", "b_002.lch", "b_002.wav", "b_003.lch", "b_003.wav" },
                    Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray());

                var projects = new System.Collections.Generic.List<int[]>();
                foreach (string name in new[] { "b_001.lch", "b_002.lch", "b_003.lch" })
                {
                    Assert.True((bool)Ui.Call(f, "LoadFile", Path.Combine(folder, name), name));
                    projects.Add(Values(Ui.Chan(f)[0]));
                    // Each sound file must hold more than 20000 bytes of data.
                    Assert.True(new Wav(File.ReadAllBytes(Path.Combine(folder, name.Replace(".lch", ".wav")))).DataLength > 20000);
                }
                // The three projects must all differ, so each batch item is a mutation of its own.
                Assert.Equal(3, projects.Select(p => string.Join(",", p)).Distinct().Count());
            }
        }
    }
}
