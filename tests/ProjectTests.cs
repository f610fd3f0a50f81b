/*
 * Checks saving, opening, resetting and undoing projects on the main form. Private handlers are
 * reached through the Ui helper, and WithDialogs answers each dialog in turn with the given paths
 * and results. Key sends a key combination to the form's key handler as if the form raised it. The
 * round-trip test changes many settings, then saves, resets, opens and saves again, and requires
 * identical bytes. Other tests cover files that are refused, undo history per tab, and channel
 * keys with the save prompt of New.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class ProjectTests
    {
        static void Key(Form1 f, Keys keys) { Ui.Call(f, "HandleKeyDown", f, new KeyEventArgs(keys)); }

        [Fact]
        public void SavedProjectOpensAgainWithEverythingItHeld()
        {
            using (Form1 f = Ui.NewForm())
            {
                string plain = Ui.TempFile(".lch");
                // plain keeps the default project for the open at the end of the test.
                f.SaveLch(plain, false, null, null, true);
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 300;
                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                Ui.Click(f, "btnChannel2");
                Ui.Get<ComboBox>(f, "cmbWave").Text = "Saw Up";
                Ui.Get<TextBox>(f, "txtLength").Text = "30000";
                // The envelope buttons choose which envelope the curve and link boxes change:
                // volume gets the curve, pitch gets linked first and last points, as the check
                // after reopening shows.
                Ui.Call(f, "btnEnvelope_Click", Ui.Get<Button>(f, "btnVolumeenv"), EventArgs.Empty);
                Ui.Get<CheckBox>(f, "chkCurve").Checked = true;
                Ui.Click(f, "chkCurve");
                Ui.Call(f, "btnEnvelope_Click", Ui.Get<Button>(f, "btnPitchenv"), EventArgs.Empty);
                Ui.Get<CheckBox>(f, "chkEnvLink").Checked = true;
                Ui.Click(f, "chkEnvLink");
                Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex = 3;
                Ui.Call(f, "ditherMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "noiseToolStripMenuItem"), EventArgs.Empty);
                Ui.Call(f, "oversamplingMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "mediumToolStripMenuItem"), EventArgs.Empty);
                Ui.Get<ToolStripMenuItem>(f, "trimLeadingSilenceToolStripMenuItem").Checked = true;
                Ui.Get<ToolStripMenuItem>(f, "trimTrailingSilenceToolStripMenuItem").Checked = true;
                Ui.Call(f, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "addReverbToolStripMenuItem"), EventArgs.Empty);
                // Effects no longer apply to all channels, and the reverb is switched on for
                // channel 2 only; after reopening, IsChannelActive(1) is true and
                // IsChannelActive(0) is false.
                Ui.Get<CheckBox>(f, "chkApplyEffectsToAllChannels").Checked = false;
                Ui.Get<CheckBox>(Ui.Get<System.Collections.Generic.List<EffectsPanel>>(f, "EffectsList")[0], "chkCh2").Checked = true;

                string path = Ui.TempFile(".lch");
                Ui.WithDialogs(() => Ui.Click(f, "saveAsToolStripMenuItem"), path);
                Assert.Equal(Path.GetFileName(path) + " - DalvaVel", f.Text);
                byte[] saved = File.ReadAllBytes(path);
                // The saved file starts with an 11-byte ASCII header.
                Assert.Equal("DalvaVel104", System.Text.Encoding.ASCII.GetString(saved, 0, 11));

                // Reset asks first; Yes gives an untitled project in which channel 2 is disabled
                // again.
                Ui.WithDialogs(() => Ui.Click(f, "btnReset"), DialogResult.Yes);
                Assert.Equal("Untitled - DalvaVel", f.Text);
                Assert.False(Ui.Chan(f)[1].Enabled);

                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), path);
                Assert.Equal(Path.GetFileName(path) + " - DalvaVel", f.Text);
                Channel c = Ui.Chan(f)[1];
                // Channel 0's 30000 is the trackbar value 300 stored times 100.
                Assert.Equal(new object[] { true, "Saw Up", 30000, Envelope.EnvType.Bezier, true, 30000 },
                    new object[] { c.Enabled, c.Mwavevalue, c.lengthvalue, c.volumeEnvelope.lineType, c.pitchEnvelope.linkedFirstLastPoint, Ui.Chan(f)[0].Mfreqvalue });
                Assert.Equal(3, Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex);
                // The dither and oversampling choices are kept as numbers; noise and medium both
                // read back as 2.
                Assert.Equal(2, Ui.Get<int>(f, "ditherType"));
                Assert.Equal(2, Ui.Get<int>(f, "oversamplingType"));
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "trimTrailingSilenceToolStripMenuItem").Checked);
                var effects = Ui.Get<System.Collections.Generic.List<EffectsPanel>>(f, "EffectsList");
                Assert.IsType<EffectReverb>(Assert.Single(effects));
                Assert.True(effects[0].IsChannelActive(1));
                Assert.False(effects[0].IsChannelActive(0));

                string again = Ui.TempFile(".lch");
                f.SaveLch(again, false, null, null, true);
                // Saving the reopened project must give the same bytes as the first save, so every
                // saved setting is also read back.
                Assert.Equal(saved, File.ReadAllBytes(again));

                // Yes to "Save changes?" before Open exports this project, not the one opened
                Ui.Get<ToolStripMenuItem>(f, "trimLeadingSilenceToolStripMenuItem").Checked = false;
                // Both trim options are off, so the rendered length can be compared with the
                // exported sample count.
                Ui.Get<ToolStripMenuItem>(f, "trimTrailingSilenceToolStripMenuItem").Checked = false;
                int length = Ui.Render(f).Samples.Length;
                // ctr_UndoSuggested records an undo step and marks the project changed, so opening
                // another file first asks to save.
                Ui.Call(f, "ctr_UndoSuggested", f, EventArgs.Empty);
                string export = Ui.TempFile(".lch");
                // Dialog order: the open dialog gets plain, Yes answers the save prompt, and
                // export is the save path; a .wav is written next to it.
                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), plain, DialogResult.Yes, export);
                Wav wav = new Wav(File.ReadAllBytes(Path.ChangeExtension(export, ".wav")));
                // The export comes from the project being edited, not from plain, because its
                // sample count equals the length rendered just before.
                Assert.Equal(new[] { 44100, 16, length }, new[] { wav.Rate, wav.Bits, wav.Samples.Length });
                Assert.Equal(Path.GetFileName(plain) + " - DalvaVel", f.Text);
            }
        }

        [Fact]
        public void OpenRefusesWavAndForeignFilesAndResetsOnACutOffProject()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 300;
                // The change and its undo step leave the project unsaved before the refused opens.
                Ui.Call(f, "ctr_UndoSuggested", f, EventArgs.Empty);
                string wav = Ui.TempFile(".wav");
                f.SaveFromOutside(null, null, wav, true);
                string text = Ui.TempFile(".lch");
                File.WriteAllText(text, "just some words, not a project");

                // No declines saving the edited project, and OK closes the refusal message.
                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), wav, DialogResult.No, DialogResult.OK);
                Assert.StartsWith("You cannot edit WAV files", Ui.Messages.Last());
                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), text, DialogResult.No, DialogResult.OK);
                Assert.Equal("This file is not a DalvaVel file.", Ui.Messages.Last());
                // Refused files leave channel 0 at its edited value and keep the untitled title.
                Assert.Equal(30000, Ui.Chan(f)[0].Mfreqvalue);
                Assert.Equal("Untitled - DalvaVel", f.Text);
                // the refused files left the project's history and its unsaved mark
                Ui.WithDialogs(() => Key(f, Keys.Control | Keys.N), DialogResult.Cancel);
                Assert.Equal("Save changes to untitled?", Ui.Messages.Last());
                // Undo goes back to the default 44000.
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(44000, Ui.Chan(f)[0].Mfreqvalue);
                // Redo brings back 30000, so the 44000 seen after the failed open below comes from
                // the reset, not from undo.
                Key(f, Keys.Control | Keys.Y);

                string cut = Ui.TempFile(".lch");
                f.SaveLch(cut, false, null, null, true);
                // Keeping only the first 250 bytes cuts the saved project short.
                File.WriteAllBytes(cut, File.ReadAllBytes(cut).Take(250).ToArray());
                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), cut, DialogResult.OK);
                // A cut-off project shows this message and leaves a reset, untitled project with
                // the default frequency.
                Assert.Equal("File corrupt or not LCH", Ui.Messages.Last());
                Assert.Equal(44000, Ui.Chan(f)[0].Mfreqvalue);
                Assert.Equal("Untitled - DalvaVel", f.Text);
            }
        }

        [Fact]
        public void UndoAndRedoMoveTheCurrentChannelsOrTheEffectsHistory()
        {
            using (Form1 f = Ui.NewForm())
            {
                ConvenientTrackbar freq = Ui.Get<ConvenientTrackbar>(f, "ctrMFreq");
                freq.Value = 300;
                // Each ctr_UndoSuggested records the current state of the selected channel in that
                // channel's history.
                Ui.Call(f, "ctr_UndoSuggested", freq, EventArgs.Empty);
                Ui.Click(f, "btnChannel2");
                freq.Value = 500;
                Ui.Call(f, "ctr_UndoSuggested", freq, EventArgs.Empty);
                freq.Value = 600;
                Ui.Call(f, "ctr_UndoSuggested", freq, EventArgs.Empty);
                Assert.True(Ui.Get<bool>(f, "changed"));

                // Undo walks channel 2's own history, 600 to 500 to the default 440. A third undo
                // has no earlier step and leaves 44000.
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(500, freq.Value);
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(440, freq.Value);
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(44000, Ui.Chan(f)[1].Mfreqvalue);
                Key(f, Keys.Control | Keys.Y);
                // Ctrl+Y and Ctrl+Shift+Z both redo; two redos return to 600, and channel 0 keeps
                // 30000 all along.
                Key(f, Keys.Control | Keys.Shift | Keys.Z);
                Assert.Equal(600, freq.Value);
                Assert.Equal(30000, Ui.Chan(f)[0].Mfreqvalue);

                Ui.Call(f, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "addEchoToolStripMenuItem"), EventArgs.Empty);
                var effects = Ui.Get<System.Collections.Generic.List<EffectsPanel>>(f, "EffectsList");
                Ui.Get<ConvenientTrackbar>(effects[0], "ctrVolume").Value = 10;
                Ui.Call(effects[0], "SaveUndoMaybe");
                // Byte 6 of the echo's save data follows its volume control once SaveUndoMaybe has
                // run.
                Assert.Equal(100, effects[0].GetSaveData()[6]);
                // With the effects tab selected, undo uses the effects history. The first undo
                // returns the echo to its state when added, the second removes it, and redo brings
                // it back while the channel frequency stays at 600.
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(500 % 256, effects[0].GetSaveData()[6]);
                Key(f, Keys.Control | Keys.Z);
                Assert.Empty(effects);
                Key(f, Keys.Control | Keys.Y);
                Assert.IsType<EffectEcho>(Assert.Single(effects));
                Assert.Equal(600, freq.Value);
            }
        }

        [Fact]
        public void KeysSelectChannelsAndNewAsksToSaveFirst()
        {
            using (Form1 f = Ui.NewForm())
            {
                // Ctrl+digit selects a channel by zero-based index, Ctrl+Tab moves to the next one
                // and Ctrl+Shift+Tab moves back; two steps back from 2 reach 0.
                Key(f, Keys.Control | Keys.D2);
                Assert.Equal(1, Ui.Get<int>(f, "CurChan"));
                Key(f, Keys.Control | Keys.Tab);
                Assert.Equal(2, Ui.Get<int>(f, "CurChan"));
                Key(f, Keys.Control | Keys.Shift | Keys.Tab);
                Key(f, Keys.Control | Keys.Shift | Keys.Tab);
                Assert.Equal(0, Ui.Get<int>(f, "CurChan"));
                // The selected channel's button is shown in bold.
                Assert.True(Ui.Get<Button>(f, "btnChannel1").Font.Bold);

                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 300;
                Ui.Call(f, "ctr_UndoSuggested", f, EventArgs.Empty);
                // Cancel on New's save prompt keeps the edited 30000.
                Ui.WithDialogs(() => Key(f, Keys.Control | Keys.N), DialogResult.Cancel);
                Assert.Equal("Save changes to untitled?", Ui.Messages.Last());
                Assert.Equal(30000, Ui.Chan(f)[0].Mfreqvalue);
                // No to saving, then Yes to the next dialog, gives a default project with no
                // unsaved mark.
                Ui.WithDialogs(() => Key(f, Keys.Control | Keys.N), DialogResult.No, DialogResult.Yes);
                Assert.Equal(44000, Ui.Chan(f)[0].Mfreqvalue);
                Assert.False(Ui.Get<bool>(f, "changed"));
            }
        }
    }
}
