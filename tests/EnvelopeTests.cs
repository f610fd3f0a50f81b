/*
 * Tests the envelope editor by sending synthetic mouse events and key codes to the form's private
 * handlers, then reading channel 1's Envelope objects. Envelope coordinates run 0..5000 across and
 * 0..1000 down and are scaled to panel pixels by Mouse, so assertions allow for a pixel's
 * rounding. The selector buttons choose which of the channel's nine envelopes the panel edits. The
 * form keeps Channel.CurEnv, the bold button, the label and the curve and link boxes in step with
 * that choice. Render checks show the drawn shapes reach the sound.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class EnvelopeTests
    {
        /// <summary>
        /// A mouse event on the envelope panel at envelope units (X 0..5000, Y 0..1000).
        /// </summary>
        static void Mouse(Form1 f, string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Size size = Ui.Get<DoubleBufferedPanel>(f, "panEnvelope").ClientSize;
            // Scaling by Width-1 and Height-1 puts 5000 and 1000 on the last pixel; integer
            // division truncates, e.g. on a 501-pixel width 2500 maps to pixel 250, so a point
            // read back can miss its target by a few units.
            var e = new MouseEventArgs(button, 1, x * (size.Width - 1) / 5000, y * (size.Height - 1) / 1000, 0);
            Ui.Call(f, "panEnvelope_Mouse" + what, f, e);
        }

        static void Drag(Form1 f, int fromX, int fromY, int toX, int toY)
        {
            Mouse(f, "Down", fromX, fromY);
            Mouse(f, "Move", toX, toY);
            Mouse(f, "Up", toX, toY);
        }

        /// <summary>
        /// All selector buttons share one click handler, which tells the envelopes apart by the
        /// sender.
        /// </summary>
        static void Select(Form1 f, string button) { Ui.Call(f, "btnEnvelope_Click", Ui.Get<Button>(f, button), EventArgs.Empty); }

        static Point[] Points(Envelope env) { return env.points.ToArray(); }

        [Fact]
        public void EachSelectorShowsItsEnvelopeAndTheCurveAndLinkBoxesFollowIt()
        {
            using (Form1 f = Ui.NewForm())
            {
                var buttons = new[] { "btnVolumeenv", "btnPitchenv", "btnWaveenv", "btnFreqWave", "btnVolWave", "btnFreqAmpEnv", "btnFreqFreqEnv", "btnVolAmpEnv", "btnVolFreqEnv" };
                var labels = new[] { "Envelope: Main Volume", "Envelope: Main Frequency", "Custom wave: Main", "Custom wave: Frequency modulation", "Custom wave: Volume modulation",
                    "Envelope: Frequency modulation Amplitude", "Envelope: Frequency modulation Frequency", "Envelope: Volume modulation Amplitude", "Envelope: Volume modulation Frequency" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    Select(f, buttons[i]);
                    // The button order matches EnvelopeType, so button i selects (EnvelopeType)i;
                    // only the chosen button is bold, and every envelope starts with the curve box
                    // unticked.
                    Assert.Equal((Channel.EnvelopeType)i, Channel.CurEnv);
                    Assert.Equal(labels[i], Ui.Get<Label>(f, "lblEnvelope").Text);
                    Assert.Equal(new[] { buttons[i] }, buttons.Where(b => Ui.Get<Button>(f, b).Font.Bold).ToArray());
                    Assert.False(Ui.Get<CheckBox>(f, "chkCurve").Checked);
                }

                // Each box is ticked directly and its click handler then run so the handler sees
                // the new state; both apply to the envelope selected last, volume frequency
                // modulation.
                Ui.Get<CheckBox>(f, "chkCurve").Checked = true;
                Ui.Click(f, "chkCurve");
                Ui.Get<CheckBox>(f, "chkEnvLink").Checked = true;
                Ui.Click(f, "chkEnvLink");
                Channel c = Ui.Chan(f)[0];
                Assert.Equal(Envelope.EnvType.Bezier, c.volumeFreqModEnvelope.lineType);
                Assert.True(c.volumeFreqModEnvelope.linkedFirstLastPoint);
                // Curve and link are kept per envelope: the volume envelope shows both unticked,
                // and going back to volume frequency modulation shows them ticked again.
                Select(f, "btnVolumeenv");
                Assert.False(Ui.Get<CheckBox>(f, "chkCurve").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "chkEnvLink").Checked);
                Select(f, "btnVolFreqEnv");
                Assert.True(Ui.Get<CheckBox>(f, "chkCurve").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "chkEnvLink").Checked);
                Ui.Get<CheckBox>(f, "chkCurve").Checked = false;
                Ui.Click(f, "chkCurve");
                // Unticking the curve sets the line back to Linear and leaves the link as it was.
                Assert.Equal(Envelope.EnvType.Linear, c.volumeFreqModEnvelope.lineType);
                Assert.True(c.volumeFreqModEnvelope.linkedFirstLastPoint);
            }
        }

        [Fact]
        public void PointsAreAddedDraggedMovedByKeysAndRemovedAndTheSoundFollows()
        {
            using (Form1 f = Ui.NewForm())
            {
                Select(f, "btnVolumeenv");
                Envelope env = Ui.Chan(f)[0].volumeEnvelope;
                // Pressing on empty space adds a middle point and the move carries it down to Y
                // 500, within the pixel rounding of Mouse.
                Drag(f, 2500, 250, 2500, 500);
                Assert.Equal(3, env.points.Count);
                Assert.InRange(env.points[1].X, 2480, 2520);
                Assert.InRange(env.points[1].Y, 495, 505);
                int y = env.points[1].Y;
                // EnvelopeKey returns true when it handles a key; one plain and one Control step
                // together take 11 from Y.
                Assert.True((bool)Ui.Call(f, "EnvelopeKey", Keys.Up));
                Ui.Call(f, "EnvelopeKey", Keys.Control | Keys.Up);
                Assert.Equal(y - 11, env.points[1].Y);
                // Shift with an arrow moves the selection to the next point instead of moving the
                // point.
                Ui.Call(f, "EnvelopeKey", Keys.Shift | Keys.Right);
                Assert.Equal(2, env.selectedPoint);

                // the last point dragged to the bottom fades the sound out to silence
                Drag(f, 5000, 0, 5000, 1000);
                Assert.Equal(new Point(5000, 1000), env.points[2]);
                // Shift+Left selects the middle point again so btnRemovePoint removes it.
                Ui.Call(f, "EnvelopeKey", Keys.Shift | Keys.Left);
                Ui.Click(f, "btnRemovePoint");
                Assert.Equal(new[] { new Point(0, 0), new Point(5000, 1000) }, Points(env));

                // Volume now falls linearly from full to silence over the sound: the peak is about
                // 50 at the start, about half in the middle and near 0 at the end.
                Wav wav = Ui.Render(f);
                Assert.InRange(wav.Peak(0, 1000), 48, 56);
                Assert.InRange(wav.Peak(11000, 12000), 24, 29);
                Assert.InRange(wav.Peak(21800, 22050), 0, 1);

                // One undo step restores the removed middle point.
                Ui.Call(f, "UndoRedo", -1);
                Assert.Equal(3, env.points.Count);

                // a right click before the first point selects it
                env = Ui.Chan(f)[0].volumeEnvelope;
                // The first point is moved to X 600 so X 300 lies before it, and the selection is
                // set elsewhere so a change to 0 can only come from the click.
                env.points[0] = new Point(600, env.points[0].Y);
                env.selectedPoint = 2;
                Mouse(f, "Down", 300, 500, MouseButtons.Right);
                Assert.Equal(0, env.selectedPoint);
            }
        }

        [Fact]
        public void FlipResetAndCopyPasteBetweenEnvelopes()
        {
            using (Form1 f = Ui.NewForm())
            {
                Select(f, "btnVolumeenv");
                Channel c = Ui.Chan(f)[0];
                // A press and release with no move adds a point where the mouse was pressed.
                Mouse(f, "Down", 1250, 750);
                Mouse(f, "Up", 1250, 750);
                Point added = c.volumeEnvelope.points[1];
                Ui.Click(f, "flipHorizontallyToolStripMenuItem");
                // Horizontal flip mirrors X about 5000 and keeps Y.
                Assert.Equal(new Point(5000 - added.X, added.Y), c.volumeEnvelope.points[1]);
                Ui.Click(f, "flipVerticallyToolStripMenuItem");
                Point[] volume = Points(c.volumeEnvelope);
                // Vertical flip then mirrors Y about 1000, so the end points at Y 0 move to Y
                // 1000.
                Assert.Equal(new[] { new Point(0, 1000), new Point(5000 - added.X, 1000 - added.Y), new Point(5000, 1000) }, volume);

                // Copy goes through the clipboard, so pasting into the pitch envelope must give
                // the same points there.
                Ui.Click(f, "copyEnvelopeToolStripMenuItem");
                Select(f, "btnPitchenv");
                Ui.Click(f, "pasteEnvelopeToolStripMenuItem");
                Assert.Equal(volume, Points(c.pitchEnvelope));

                Ui.Click(f, "resetEnvelopeToolStripMenuItem");
                Point[] reset = { new Point(0, 500), new Point(5000, 500) };
                Assert.Equal(reset, Points(c.pitchEnvelope));
                // Foreign bytes under the envelope clipboard format, and then plain text, are each
                // pasted; neither changes the pitch envelope, and the volume envelope copied
                // earlier stays untouched.
                Clipboard.SetData("LCHENV", Encoding.ASCII.GetBytes("NOTENV104\0\0\0\0"));
                Ui.Click(f, "pasteEnvelopeToolStripMenuItem");
                Clipboard.SetText("some text");
                Ui.Click(f, "pasteEnvelopeToolStripMenuItem");
                Assert.Equal(reset, Points(c.pitchEnvelope));
                Assert.Equal(volume, Points(c.volumeEnvelope));
            }
        }

        [Fact]
        public void ACustomMainWavePlaysTheShapeDrawnForIt()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ComboBox>(f, "cmbWave").Text = "Square";
                int[] square = Ui.Render(f).Samples;

                // high for the first half of each cycle, low for the second
                Ui.Get<ComboBox>(f, "cmbWave").Text = "Custom";
                Select(f, "btnWaveenv");
                // The end points are dragged to the top and bottom, and two points are added just
                // either side of the middle, giving a step shape.
                Drag(f, 0, 500, 0, 0);
                Drag(f, 5000, 500, 5000, 1000);
                Mouse(f, "Down", 2450, 0);
                Mouse(f, "Up", 2450, 0);
                Mouse(f, "Down", 2550, 1000);
                Mouse(f, "Up", 2550, 1000);
                Assert.Equal(4, Ui.Chan(f)[0].waveEnvelope.points.Count);
                int[] custom = Ui.Render(f).Samples;

                Assert.Equal(square.Length, custom.Length);
                // The shapes differ at the steep middle and through interpolation, so only the
                // sign of each sample is compared, and nine in ten must agree.
                int agree = Enumerable.Range(0, square.Length).Count(i => Math.Sign(square[i]) == Math.Sign(custom[i]));
                Assert.True(agree > square.Length * 9 / 10, agree + " of " + square.Length);
                Assert.InRange(custom.Max(), 45, 56);

                // the curve at 0 Hz from a quarter of the way in holds one level
                Ui.Get<CheckBox>(f, "chkCurve").Checked = true;
                Ui.Click(f, "chkCurve");
                // A frequency of 0 keeps the phase where the offset puts it; that point lies in
                // the high half, so the one level is near full volume.
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 0;
                Ui.Get<TrackBar>(f, "trkOffset").Value = 90;
                Ui.Click(f, "btnPlay");
                Ui.Wait(f);
                int[] held = Ui.Render(f).Samples;
                Assert.Equal(new[] { held[0] }, held.Distinct().ToArray());
                Assert.InRange(held[0], 45, 56);
            }
        }
    }
}
