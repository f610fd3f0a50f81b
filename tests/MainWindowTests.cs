/*
 * Checks channel editing on the main form. Controls write their values into the selected Channel
 * when another channel is chosen, and read them back when it is chosen again, with frequencies and
 * volumes kept as hundredths in integers. Also covers start-up state, enable boxes and bold or
 * grey channel buttons, and copying parts of one channel to another through a dialog. The quality,
 * dither and oversampling menus are checked against the quality combo box they mirror. Private
 * members are reached by name through the Ui helpers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartOpensAnUntitledProjectWithChannelOneEnabledAndSelected()
        {
            using (Form1 f = Ui.NewForm())
            {
                // A new form has no file yet, so the title shows Untitled.
                Assert.Equal("Untitled - DalvaVel", f.Text);
                Assert.True(Ui.Chan(f)[0].Enabled);
                Assert.False(Ui.Chan(f)[1].Enabled);
                Assert.True(Ui.Get<Button>(f, "btnChannel1").Font.Bold);
                Assert.False(Ui.Get<Button>(f, "btnChannel2").Font.Bold);
            }
        }

        [Fact]
        public void ChannelEditsGoIntoTheChannelAndComeBack()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 523.25m;
                Ui.Get<ConvenientTrackbar>(f, "ctrMVol").Value = 80;
                Ui.Get<ComboBox>(f, "cmbWave").Text = "Square";
                Ui.Get<TrackBar>(f, "trkOffset").Value = 90;
                Ui.Get<ConvenientTrackbar>(f, "ctrFmFreq").Value = 12.5m;
                Ui.Get<ConvenientTrackbar>(f, "ctrFmAmp").Value = 30;
                Ui.Get<ComboBox>(f, "cmbFwave").Text = "Triangle";
                Ui.Get<TrackBar>(f, "trkPitchoff").Value = 45;
                Ui.Get<ConvenientTrackbar>(f, "ctrAmFreq").Value = 3;
                Ui.Get<ConvenientTrackbar>(f, "ctrAmAmp").Value = 20;
                Ui.Get<ComboBox>(f, "cmbVwave").Text = "Noise2";
                Ui.Get<TrackBar>(f, "trkVoloff").Value = 180;
                Ui.Get<TextBox>(f, "txtLength").Text = "44100";
                Ui.Get<TextBox>(f, "txtDelay").Text = "100";
                // Choosing channel 2 commits every edit above into channel 1.
                Ui.Click(f, "btnChannel2");
                Channel c = Ui.Chan(f)[0];
                // Decimal values are stored times 100, e.g. 523.25 Hz as 52325 and 80 as 8000;
                // wave names are kept as text, and offsets, length and delay as entered.
                Assert.Equal(new object[] { 52325, 8000, "Square", 90, 1250, 3000, "Triangle", 45, 300, 2000, "Noise2", 180, 44100, 100 },
                    new object[] { c.Mfreqvalue, c.Mvolvalue, c.Mwavevalue, c.Moffset, c.Pfreqvalue, c.Pvolvalue, c.Pwavevalue, c.Poffset, c.Vfreqvalue, c.Vvolvalue, c.Vwavevalue, c.Voffset, c.lengthvalue, c.delayvalue });

                Ui.Click(f, "btnChannel1");
                Assert.Equal(523.25m, Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value);
                Assert.Equal("Noise2", Ui.Get<ComboBox>(f, "cmbVwave").Text);
                Assert.Equal("180", Ui.Get<LabelBox>(f, "txtVoloff").SolidText);
                // The seconds box shows 44100 samples as 2, which puts 22050 samples in a second.
                Assert.Equal("2", Ui.Get<LabelBox>(f, "txtLensec").SolidText);

                // 1.5 typed into the seconds box
                LabelBox seconds = Ui.Get<LabelBox>(f, "txtLensec");
                // The Enter and Leave handlers wrap the edit because the sample count is worked
                // out on leaving: 1.5 × 22050 = 33075, written to txtLength and to the channel.
                Ui.Call(f, "txtLensec_Enter", seconds, EventArgs.Empty);
                seconds.SolidText = "1.5";
                Ui.Call(f, "txtLensec_Leave", seconds, EventArgs.Empty);
                Assert.Equal("33075", Ui.Get<TextBox>(f, "txtLength").Text);
                Assert.Equal(33075, c.lengthvalue);

                // letters are dropped and an empty box becomes 0
                Ui.Get<TextBox>(f, "txtLength").Text = "1x2y3";
                Ui.Get<TextBox>(f, "txtDelay").Text = "";
                // UpdateValues parses the text boxes into the selected channel at once, without a
                // channel switch.
                Ui.Call(f, "UpdateValues");
                Assert.Equal(123, c.lengthvalue);
                Assert.Equal(0, c.delayvalue);
                // more digits than an int holds are clamped to the most
                Ui.Get<TextBox>(f, "txtLength").Text = "12345678901";
                Ui.Call(f, "UpdateValues");
                // The cap applied here is 0x1000000 (16777216), not int.MaxValue.
                Assert.Equal(0x1000000, c.lengthvalue);
            }
        }

        [Fact]
        public void ChannelsKeepTheirOwnValuesAndShowTheirState()
        {
            using (Form1 f = Ui.NewForm())
            {
                ConvenientTrackbar freq = Ui.Get<ConvenientTrackbar>(f, "ctrMFreq");
                freq.Value = 300;
                Ui.Click(f, "btnChannel2");
                // The shared control shows channel 2's own default of 440, so it is reloaded on
                // every switch.
                Assert.Equal(440, freq.Value);
                freq.Value = 600;
                Ui.Get<CheckBox>(f, "chkCh2").Checked = true;
                // Bold follows the selected channel, still 2 after its enable box is ticked.
                Assert.True(Ui.Get<Button>(f, "btnChannel2").Font.Bold);
                Assert.False(Ui.Get<Button>(f, "btnChannel1").Font.Bold);
                Ui.Click(f, "btnChannel1");
                Assert.Equal(300, freq.Value);
                // 600 Hz is stored in channel 2 as 60000.
                Assert.Equal(60000, Ui.Chan(f)[1].Mfreqvalue);
                Assert.True(Ui.Chan(f)[1].Enabled);

                Ui.Get<CheckBox>(f, "chkMute").Checked = false;
                Assert.False(Ui.Chan(f)[0].Enabled);
                // Unticking chkMute turned channel 1 off, so its button is grey while enabled
                // channel 2 keeps the normal text colour.
                Assert.Equal(SystemColors.GrayText, Ui.Get<Button>(f, "btnChannel1").ForeColor);
                Assert.Equal(SystemColors.ControlText, Ui.Get<Button>(f, "btnChannel2").ForeColor);
            }
        }

        [Fact]
        public void CopyChannelCopiesTheTickedPartsToTheChosenChannel()
        {
            using (Form1 f = Ui.NewForm())
            {
                Ui.Get<ConvenientTrackbar>(f, "ctrMFreq").Value = 300;
                Ui.Get<ConvenientTrackbar>(f, "ctrMVol").Value = 90;
                // Combo index 2 names channel 3, as the dialog's guide label shows.
                Ui.Get<ComboBox>(f, "cmbCopy").SelectedIndex = 2;
                Ui.WithDialogs(() => Ui.Click(f, "btnCopy"), (Action<Form>)(d =>
                {
                    Assert.Equal("Channel 1\n      V\nChannel 3", Ui.Get<Label>(d, "lblChanguide").Text);
                    // Inside the open copy dialog, main volume is unticked and the dialog's own
                    // copy button pressed.
                    Ui.Get<CheckBox>(d, "chkMainvol").Checked = false;
                    Ui.Click(d, "btnCopy");
                }));
                // Frequency arrives as 30000 (300 Hz), volume keeps channel 3's 5000 because it
                // was unticked, and the copy enables the target channel.
                Assert.Equal(30000, Ui.Chan(f)[2].Mfreqvalue);
                Assert.Equal(5000, Ui.Chan(f)[2].Mvolvalue);
                Assert.True(Ui.Chan(f)[2].Enabled);

                Ui.Get<ComboBox>(f, "cmbCopy").SelectedIndex = 0;
                // Index 0 is channel 1 itself, so the copy is refused with a message, answered
                // with OK.
                Ui.WithDialogs(() => Ui.Click(f, "btnCopy"), DialogResult.OK);
                Assert.Equal("Select a different channel", Ui.Messages.Last());
            }
        }

        [Fact]
        public void QualityMenuAndComboChooseRateDepthDitherAndOversampling()
        {
            using (Form1 f = Ui.NewForm())
            {
                // The quality items share one handler that reads its sender; toolStripMenuItem6
                // pairs with combo index 3 and sets hzmulti 2 and bitmulti 256, unchecking the
                // other items.
                Ui.Call(f, "qualityMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem6"), EventArgs.Empty);
                Assert.Equal(3, Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex);
                Assert.Equal(2, Ui.Get<int>(f, "hzmulti"));
                Assert.Equal(256, Ui.Get<int>(f, "bitmulti"));
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem6").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem3").Checked);

                // Setting the combo drives the menu the other way: index 2 checks
                // toolStripMenuItem5 and gives hzmulti 2 with bitmulti 1.
                Ui.Get<ComboBox>(f, "cmbQuality").SelectedIndex = 2;
                Assert.Equal(2, Ui.Get<int>(f, "hzmulti"));
                Assert.Equal(1, Ui.Get<int>(f, "bitmulti"));
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem5").Checked);

                // Dither and oversampling also use shared handlers: Floyd-Steinberg is stored as
                // ditherType 1 and the high item as oversamplingType 3, each unchecking the rest
                // of its menu.
                Ui.Call(f, "ditherMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "floydSteinbergToolStripMenuItem"), EventArgs.Empty);
                Ui.Call(f, "oversamplingMenuItem_Click", Ui.Get<ToolStripMenuItem>(f, "highToolStripMenuItem"), EventArgs.Empty);
                Assert.Equal(1, Ui.Get<int>(f, "ditherType"));
                Assert.Equal(3, Ui.Get<int>(f, "oversamplingType"));
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "floydSteinbergToolStripMenuItem").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "noDitherToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(f, "highToolStripMenuItem").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "noOversamplingToolStripMenuItem").Checked);
            }
        }
    }
}
