/*
 * Checks two input controls on their own. A ConvenientTrackbar must keep its minimum when its
 * decimal places change after the minimum was set. A LabelBox's pure value drops the decimal
 * point, stays within int range, and gets its text back when Escape cancels an edit.
 */
using System.Windows.Forms;
using Xunit;

namespace DalvaVel.Tests
{
    public class ControlTests
    {
        [Fact]
        public void ATrackbarKeepsItsMinimumOnTheScaleOfItsDecimalPlaces()
        {
            using (var bar = new ConvenientTrackbar { DecimalPlaces = 2, MinValue = 1 })
            {
                // Going from two decimal places to none must rescale the minimum too, so a value
                // of 1 reads back as raw 1 and is not held up at the two-place minimum.
                bar.DecimalPlaces = 0;
                bar.Value = 1;
                Assert.Equal(1, bar.GetRawValue());
            }
        }

        [Fact]
        public void ANumberBoxGivesEveryDigitHoldsBigValuesAndKeepsItsValueOnEscape()
        {
            using (var form = new Form())
            {
                var box = new LabelBox { Decimals = 2, Unit = "m2" };
                form.Controls.Add(box);
                form.Controls.Add(new TextBox());
                // The form is shown and its messages pumped so the box has a window handle and can
                // take the focus later.
                form.Show();
                Application.DoEvents();

                // The pure value is the digits with the point taken out: 123456.78 at two decimals
                // gives 12345678.
                box.SolidText = "123456.78";
                Assert.Equal(12345678, box.GetPureValue());
                box.SolidText = "2147483647";
                Assert.Equal(int.MaxValue, box.GetPureValue());

                // Escape drops the typed 5 and leaves the unit out of the number
                box.SolidText = "3";
                box.Focus();
                Application.DoEvents();
                box.Text = "5";
                // OnKeyDown is protected, so it is invoked by name with a plain Escape key.
                Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Application.DoEvents();
                Assert.Equal("3", box.SolidText);
                Assert.Equal("3 m2", box.Text);
            }
        }
    }
}
