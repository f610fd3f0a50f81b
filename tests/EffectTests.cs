/*
 * Drives the main form's effect chain through its own handlers, reached by name through the Ui
 * helpers, and checks both saved data and rendered samples. Effects are added by invoking the
 * add-menu handler, which appends a panel to the form's EffectsList, so list order is the
 * processing order the tests compare. Each test builds a fresh form, renders a reference with
 * Ui.Render, changes the chain and renders again. Equality is exact where an edit must be undone
 * or have no effect, and a small tolerance is allowed where arithmetic rounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class EffectTests
    {
        /// <summary>
        /// Returns the form's EffectsList in chain order; callers read it again after each change
        /// instead of keeping an earlier result.
        /// </summary>
        static List<EffectsPanel> Effects(Form1 f) { return Ui.Get<List<EffectsPanel>>(f, "EffectsList"); }

        static EffectsPanel Add(Form1 f, string name)
        {
            // The handler learns which effect to add only from its sender, so the sender must be
            // the menu item named "add" + name + "ToolStripMenuItem"; the new panel goes to the
            // end of the list, which is why Last() returns it.
            Ui.Call(f, "addEffectMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "add" + name + "ToolStripMenuItem"), EventArgs.Empty);
            return Effects(f).Last();
        }

        /// <summary>
        /// Keys typed on the keyboard: the X server sends them to the window, and Mono hands them
        /// to the control that holds the focus.
        /// </summary>
        static void Type(Form1 f, string keys)
        {
            // Waits for xdotool to exit and then pumps messages so the form has handled the keys
            // before the caller asserts anything.
            System.Diagnostics.Process.Start("xdotool", "key --window " + f.Handle + " " + keys).WaitForExit();
            Ui.Pump(200);
        }

        [Fact]
        public void EffectsOfEveryTypeAreSavedAndOpenedInOrderWithTheirSettings()
        {
            using (Form1 f = Ui.NewForm())
            {
                // Each effect type gets one setting moved off its default, so a round trip that
                // dropped or reset any of them would change that effect's save data.
                Ui.Get<ConvenientTrackbar>(Add(f, "Echo"), "ctrDelay").Value = 100;
                Ui.Get<ConvenientTrackbar>(Add(f, "Reverb"), "ctrRoomSize").Value = 20;
                EffectsPanel overdrive = Add(f, "Overdrive");
                Ui.Get<CheckBox>(overdrive, "chkSoft").Checked = true;
                overdrive.EffectEnabled = false;
                Ui.Get<ConvenientTrackbar>(Add(f, "Flanger"), "ctrSpeed").Value = -5;
                EffectsPanel chord = Add(f, "Chord");
                Ui.Get<NumericUpDownUndo>(chord, "numVoice2Note").Value = 5;
                Ui.Get<CheckBox>(chord, "chkCh3").Checked = true;
                Ui.Get<ConvenientTrackbar>(Add(f, "Bitcrusher"), "ctrDepth").Value = 8;
                Ui.Get<CheckBox>(f, "chkApplyEffectsToAllChannels").Checked = false;
                // The save data is captured before saving so it can be compared byte for byte
                // after loading.
                List<byte[]> before = Effects(f).Select(e => e.GetSaveData()).ToList();
                // the number box records its undo step once it has rested
                Ui.Pump(1000);

                string path = Ui.TempFile(".lch");
                f.SaveLch(path, false, null, null, true);
                // Reset asks for confirmation and the dialog is answered Yes; the emptied list
                // proves that the load below really restores the effects.
                Ui.WithDialogs(() => Ui.Click(f, "btnReset"), DialogResult.Yes);
                Assert.Empty(Effects(f));
                // The open dialog is answered with the path just saved.
                Ui.WithDialogs(() => Ui.Click(f, "btnLoadfile"), path);

                Assert.Equal(new[] { typeof(EffectEcho), typeof(EffectReverb), typeof(EffectOverdrive), typeof(EffectFlanger), typeof(EffectChord), typeof(EffectBitcrusher) },
                    Effects(f).Select(e => e.GetType()).ToArray());
                Assert.Equal(before, Effects(f).Select(e => e.GetSaveData()).ToList());
                Assert.False(Effects(f)[2].EffectEnabled);
                // chkCh3 is channel index 2, as IsChannelActive counts channels from zero.
                Assert.True(Effects(f)[4].IsChannelActive(2));
                // Whether effects apply to all channels is a form setting, and it is restored from
                // the file too.
                Assert.False(Ui.Get<CheckBox>(f, "chkApplyEffectsToAllChannels").Checked);
            }
        }

        [Fact]
        public void EchoRepeatsAShortClickAtTheDelayScaledByTheVolume()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex = 1;
                Ui.Get<TextBox>(f, "txtLength").Text = "10000";
                // a click: full volume for the first hundred samples, then silence
                Channel c = Ui.Chan(f)[0];
                // Envelope X runs 0..5000 over the sound's length, so X 50 of 5000 on a
                // 10000-sample sound ends after sample 100; Y 0 is full volume and 1000 silence.
                c.volumeEnvelope.points = new List<Point> { new Point(0, 0), new Point(50, 0), new Point(51, 1000), new Point(5000, 1000) };
                int[] dry = Ui.Render(f).Samples;

                EffectsPanel echo = Add(f, "Echo");
                Ui.Get<ConvenientTrackbar>(echo, "ctrDelay").Value = 100;
                Ui.Get<NumericUpDownUndo>(echo, "numCount").Value = 2;
                // A delay of 100 with two repeats.
                int[] wet = Ui.Render(f).Samples;
                Assert.Equal(dry.Length, wet.Length);
                for (int i = 0; i < 100; i++)
                {
                    // The dry click passes through within ±1. The first repeat starts 2205 samples
                    // later at half the dry level, and the second starts 4410 later at a quarter.
                    // Both allow ±2 for rounding.
                    Assert.InRange(wet[i] - dry[i], -1, 1);
                    Assert.InRange(wet[2205 + i] - dry[i] / 2, -2, 2);
                    Assert.InRange(wet[4410 + i] - dry[i] / 4, -2, 2);
                }
                // From sample 4520, past the end of the second repeat (4410 + 100, with 10 to
                // spare), nothing remains, so a count of 2 means exactly two repeats.
                Assert.InRange(wet.Skip(4520).Select(Math.Abs).Max(), 0, 2);
                // The first repeat must carry a real signal, so near-silent renders cannot pass
                // the checks above.
                Assert.InRange(wet.Skip(2205).Take(100).Max(), 5000, 10000);

                Ui.Get<ConvenientTrackbar>(echo, "ctrVolume").Value = 0;
                // With the echo volume at 0 the output must equal the dry sound exactly, not just
                // within tolerance.
                Assert.Equal(dry, Ui.Render(f).Samples);
            }
        }

        [Fact]
        public void MovingDraggingRemovingAndDisablingEffectsChangeTheSound()
        {
            using (Form1 f = Ui.NewForm())
            {
                int[] plain = Ui.Render(f).Samples;
                EffectsPanel echo = Add(f, "Echo");
                // A short echo followed by full overdrive: the two give a different output in the
                // other order, which makes reordering audible.
                Ui.Get<ConvenientTrackbar>(echo, "ctrDelay").Value = 3;
                EffectsPanel overdrive = Add(f, "Overdrive");
                Ui.Get<ConvenientTrackbar>(overdrive, "ctrAmount").Value = 100;
                int[] echoFirst = Ui.Render(f).Samples;

                Ui.Click(overdrive, "btnMoveUp");
                Assert.Equal(new[] { overdrive, echo }, Effects(f).ToArray());
                int[] overdriveFirst = Ui.Render(f).Samples;
                Assert.NotEqual(echoFirst, overdriveFirst);
                Ui.Click(overdrive, "btnMoveDown");
                // Moving the panel back restores the first order and the exact earlier samples.
                Assert.Equal(echoFirst, Ui.Render(f).Samples);

                Panel container = Ui.Get<Panel>(f, "pnlEffects");
                // draggedEffect is the static field the drop handler reads to know which panel is
                // being moved.
                Form1.draggedEffect = overdrive;
                // DragEventArgs carries screen coordinates, so a point two pixels inside the echo
                // panel's top is converted from the container; dropping there places the dragged
                // panel before echo.
                Point top = container.PointToScreen(new Point(10, echo.Top + 2));
                Ui.Call(f, "pnlEffects_DragDrop", container, new DragEventArgs(null, 0, top.X, top.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(new[] { overdrive, echo }, Effects(f).ToArray());
                // The panels' on-screen positions follow the new order, not just the list.
                Assert.True(overdrive.Top < echo.Top);
                Assert.Equal(overdriveFirst, Ui.Render(f).Samples);

                Ui.Click(echo, "btnDelete");
                Assert.Equal(new[] { overdrive }, Effects(f).ToArray());
                Assert.True(echo.IsDisposed);
                // The overdrive alone still changes the sound, and disabling it gives back the
                // exact plain render.
                Assert.NotEqual(plain, Ui.Render(f).Samples);
                overdrive.EffectEnabled = false;
                Assert.Equal(plain, Ui.Render(f).Samples);

                // two keyboard undos in a row on the Effects tab, typed into an effect's control
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Ui.Get<Control>(overdrive, "ctrAmount").Focus();
                // After one undo the chain again holds overdrive then echo; after a second, echo
                // leads as it did before the drag.
                Type(f, "ctrl+z");
                Assert.Equal(new[] { typeof(EffectOverdrive), typeof(EffectEcho) }, Effects(f).Select(e => e.GetType()).ToArray());
                Type(f, "ctrl+z");
                Assert.Equal(new[] { typeof(EffectEcho), typeof(EffectOverdrive) }, Effects(f).Select(e => e.GetType()).ToArray());
            }
        }

        [Fact]
        public void AnEffectForOneChannelChangesOnlyThatChannelsShare()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                Ui.Click(f, "btnChannel2");
                // Channel 2 is turned on, selected and set to 660 so its sound differs from
                // channel 1's.
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 660;
                EffectsPanel overdrive = Add(f, "Overdrive");
                Ui.Get<ConvenientTrackbar>(overdrive, "ctrAmount").Value = 100;
                Ui.Get<CheckBox>(f, "chkApplyEffectsToAllChannels").Checked = false;
                // With effects no longer applied to all channels, each panel shows its own channel
                // boxes; ticking only chkCh2 limits the overdrive to channel 2, while chkCh1 stays
                // available.
                Ui.Get<CheckBox>(overdrive, "chkCh2").Checked = true;
                Assert.True(Ui.Get<CheckBox>(overdrive, "chkCh1").Enabled);
                int[] mix = Ui.Render(f).Samples;

                // Turning channel 2 off greys its box on the panel; disabling the overdrive then
                // changes nothing, which shows it never touched channel 1.
                Ui.Get<CheckBox>(f, "chkCh2").Checked = false;
                int[] first = Ui.Render(f).Samples;
                Assert.Equal(SystemColors.GrayText, Ui.Get<CheckBox>(overdrive, "chkCh2").ForeColor);
                Assert.Equal(SystemColors.ControlText, Ui.Get<CheckBox>(overdrive, "chkCh1").ForeColor);
                overdrive.EffectEnabled = false;
                Assert.Equal(first, Ui.Render(f).Samples);

                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                // Unticking chkMute turns channel 1 off here, so both renders hold channel 2
                // alone, without and with the overdrive.
                Ui.Get<CheckBox>(f, "chkMute").Checked = false;
                int[] plainSecond = Ui.Render(f).Samples;
                overdrive.EffectEnabled = true;
                int[] second = Ui.Render(f).Samples;
                Assert.NotEqual(plainSecond, second);
                // Channels add sample by sample: the two-channel mix equals channel 1 alone plus
                // channel 2 with its overdrive, within one for rounding.
                for (int i = 0; i < mix.Length; i++)
                    Assert.InRange(mix[i] - first[i] - second[i], -1, 1);
            }
        }
    }
}
