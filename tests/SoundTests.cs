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
            string played = "/tmp/dalvavel-played.raw";
            File.Delete(played);
            using (Form1 f = Ui.NewForm())
            {
                Ui.Click(f, "btnPlay");
                Ui.Wait(f);
                byte[] preview = File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "DalvaVel-preview.wav"));
                Wav wav = new Wav(preview);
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
                Assert.Equal(preview.Skip(44).Take(sounded.Length).ToArray(), sounded);

                Ui.Click(f, "btnStop");
                Assert.False(Ui.Get<Button>(f, "btnStop").Enabled);
            }
        }
    }
}
