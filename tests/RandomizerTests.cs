/*
 * Checks the effect randomizer rows. Each row stores lower and upper bounds and a chance, and
 * produces a random effect within them. Tweaked builds a row and walks its fields by reflection,
 * stopping at UserControl. It moves every range slider one step inside its limits and sets every
 * number box, so no round trip can pass on default values alone. The tests cover the row's save
 * bytes, the bounds and chance of generated effects, randomizing into the main window, and preset
 * files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class RandomizerTests
    {
        /// <summary>
        /// The order must match EffectsId: the generation test compares each index with the
        /// effect's EffectsId and RangeCounts.
        /// </summary>
        static readonly Type[] RowTypes = { typeof(EffectEchoRnd), typeof(EffectReverbRnd), typeof(EffectOverdriveRnd), typeof(EffectFlangerRnd), typeof(EffectChordRnd), typeof(EffectBitcrusherRnd) };
        /// <summary>
        /// How many two-byte ranges each row stores, in the order of EffectsId.
        /// </summary>
        static readonly int[] RangeCounts = { 2, 2, 1, 3, 8, 2 };

        /// <summary>
        /// Moves every bound and percentage of a row off its default.
        /// </summary>
        static EffectsPanelRnd Tweaked(Type type)
        {
            var row = (EffectsPanelRnd)Activator.CreateInstance(type);
            // DeclaredOnly reads each class's own private fields exactly once, from the row type
            // up to but not including UserControl.
            for (Type t = type; t != typeof(UserControl); t = t.BaseType)
                foreach (var field in t.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    object control = field.GetValue(row);
                    if (control is MinMaxTrackBar)
                    {
                        var mm = (MinMaxTrackBar)control;
                        mm.ValueMax = mm.MaxValue - 1;
                        mm.ValueMin = mm.MinValue + 1;
                    }
                    else if (control is MonoNumericUpDown)
                        ((MonoNumericUpDown)control).Value = field.Name == "numCountMax" ? 9 : 37;
                }
            return row;
        }

        [Fact]
        public void EveryRowTypeReadsBackTheBytesItSaves()
        {
            foreach (Type type in RowTypes)
            {
                using (EffectsPanelRnd row = Tweaked(type))
                {
                    byte[] data = row.GetRndSaveData();
                    // Byte 0 holds the row's type, and with 104 it decides the expected data
                    // length.
                    Assert.Equal(EffectsPanelRnd.GetSaveDataLength(data[0], 104), data.Length);
                    Assert.Equal(37, data[1]);
                    using (EffectsPanelRnd copy = EffectsPanelRnd.CreateNewRndFromSaveData(data, 104))
                    {
                        Assert.IsType(type, copy);
                        // Reading the bytes back must give the same row type and the same bytes.
                        Assert.Equal(data, copy.GetRndSaveData());
                    }
                }
            }
        }

        [Fact]
        public void RowsGiveTheirEffectWithinTheirBoundsAsOftenAsTheirChance()
        {
            for (int id = 0; id < RowTypes.Length; id++)
            {
                EffectsPanelRnd row = Tweaked(RowTypes[id]);
                byte[] bounds = row.GetRndSaveData();
                row.Dispose();
                // Byte 1 is the chance: at 100 every seed gives an effect, and at 0 at most 5 of
                // 100 seeds may give one.
                bounds[1] = 100;
                row = EffectsPanelRnd.CreateNewRndFromSaveData(bounds, 104);
                for (int seed = 0; seed < 20; seed++)
                {
                    EffectsPanel effect = row.GenerateRandomizedEffect(seed);
                    Assert.Equal(id, effect.EffectsId);
                    byte[] e = effect.GetSaveData();
                    effect.Dispose();
                    for (int k = 0; k < RangeCounts[id]; k++)
                        Assert.InRange(e[3 + 2 * k] * 256 + e[4 + 2 * k], bounds[2 + 4 * k] * 256 + bounds[3 + 4 * k], bounds[4 + 4 * k] * 256 + bounds[5 + 4 * k]);
                    if (id == 0)
                        Assert.InRange(e[7], bounds[10], bounds[11]);
                }
                row.Dispose();
                bounds[1] = 0;
                row = EffectsPanelRnd.CreateNewRndFromSaveData(bounds, 104);
                // A null result means the row gave no effect for that seed.
                var given = Enumerable.Range(0, 100).Select(seed => row.GenerateRandomizedEffect(seed)).Where(x => x != null).ToList();
                given.ForEach(x => x.Dispose());
                row.Dispose();
                Assert.InRange(given.Count, 0, 5);
            }
        }

        [Fact]
        public void RandomizePutsTheRowsEffectsIntoTheMainWindowAndTheyRender()
        {
            using (Form1 f = Ui.NewForm())
            {
                int[] plain = Ui.Render(f).Samples;
                Ui.Click(f, "btnRandomizer");
                RandomForm r = Ui.Get<RandomForm>(f, "randomForm");
                Assert.True(r.Visible);
                Ui.Call(r, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(r, "addEchoToolStripMenuItem"), EventArgs.Empty);
                Ui.Call(r, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(r, "addFlangerToolStripMenuItem"), EventArgs.Empty);
                // The echo and flanger rows must give their effects in the same order in the main
                // window, and the rendered sound must change.
                Ui.Click(r, "btnRandomize");
                Ui.Wait(f);
                var effects = Ui.Get<List<EffectsPanel>>(f, "EffectsList");
                Assert.Equal(new[] { typeof(EffectEcho), typeof(EffectFlanger) }, effects.Select(e => e.GetType()).ToArray());
                Assert.NotEqual(plain, Ui.Render(f).Samples);

                // With the effects tab selected, one undo removes both randomized effects.
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Call(f, "UndoRedo", -1);
                Assert.Empty(effects);
            }
        }

        [Fact]
        public void APresetSavesAndOpensBackAsTheSameRows()
        {
            using (Form1 f = Ui.NewForm())
            using (var r = new RandomForm(f))
            {
                r.Show();
                var rows = Ui.Get<List<EffectsPanelRnd>>(r, "EffectsList");
                foreach (string name in new[] { "Chord", "Echo", "Bitcrusher" })
                    Ui.Call(r, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(r, "add" + name + "ToolStripMenuItem"), EventArgs.Empty);
                // The second row, the echo at this point, gets a non-default delay bound.
                Ui.Get<MinMaxTrackBar>(rows[1], "mmtDelay").ValueMax = 900;
                // Moving the chord down changes the list order as well as the layout: rows[0] is
                // now the echo and sits above.
                Ui.Click(rows[0], "btnMoveDown");
                Assert.True(rows[0].Top < rows[1].Top);
                List<byte[]> saved = rows.Select(x => x.GetRndSaveData()).ToList();
                string path = Ui.TempFile(".lchr");
                Ui.WithDialogs(() => Ui.Click(r, "btnSave"), path);
                // A preset file starts with the ASCII text "104", the same number passed when
                // reading row data.
                Assert.Equal("104", System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(path), 0, 3));

                // The rows are changed before opening, so the open must replace them completely
                // with the saved three, in the saved order and with the same bytes.
                Ui.Click(rows[2], "btnDelete");
                Ui.Call(r, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(r, "addReverbToolStripMenuItem"), EventArgs.Empty);
                Ui.WithDialogs(() => Ui.Click(r, "btnOpen"), path);
                Assert.Equal(new[] { typeof(EffectEchoRnd), typeof(EffectChordRnd), typeof(EffectBitcrusherRnd) }, rows.Select(x => x.GetType()).ToArray());
                Assert.Equal(saved, rows.Select(x => x.GetRndSaveData()).ToList());
            }
        }
    }
}
