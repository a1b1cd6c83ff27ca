using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SaaS.OfficialWebSite.Ruler.Tests
{
    public class RulerFormTests
    {
        private static int TickLength(RulerForm form, int x)
        {
            using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
            {
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                int y = 0;
                while (bitmap.GetPixel(x, y).GetBrightness() < 0.5)
                {
                    y++;
                }

                return y;
            }
        }

        private static RulerSettingsChangedEventArgs ApplyInDialog(RulerForm form, RulerUnit unit, string length)
        {
            RulerSettingsChangedEventArgs raised = null;
            form.Settings.Changed += (sender, e) => raised = e;
            using (var dialog = new RulerSettingsForm(form.Settings))
            {
                dialog.Show();
                dialog.Controls.OfType<ComboBox>().Single().SelectedIndex = (int)unit;
                if (length != null)
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = length;
                }

                ((Button)dialog.AcceptButton).PerformClick();
            }

            return raised;
        }

        [Fact]
        public void StartsAsLongAsTheDefaultWithTheCmScale()
        {
            using (var form = new RulerForm())
            {
                Assert.Equal(756, form.ClientSize.Width);
                Assert.True(TickLength(form, 38) > TickLength(form, 19));
                Assert.True(TickLength(form, 19) > TickLength(form, 4));
                Assert.True(TickLength(form, 4) > 0);
                Assert.Equal(0, TickLength(form, 6));
            }
        }

        [Fact]
        public void SettingsDialogChangesUnitAndLength()
        {
            using (var form = new RulerForm())
            {
                Assert.False(ApplyInDialog(form, RulerUnit.Inch, null).LengthChanged);
                Assert.Equal(756, form.ClientSize.Width);
                Assert.True(TickLength(form, 48) > TickLength(form, 12));
                Assert.True(TickLength(form, 12) > 0);
                Assert.True(ApplyInDialog(form, RulerUnit.Cm, "10").LengthChanged);
                Assert.Equal(378, form.ClientSize.Width);
            }
        }

        [Fact]
        public void SettingsDialogRefusesALengthThatIsNotPositive()
        {
            using (var form = new RulerForm())
            {
                foreach (string length in new[] { "", "0" })
                {
                    Assert.Null(ApplyInDialog(form, RulerUnit.Mm, length));
                    Assert.Equal(RulerUnit.Cm, form.Settings.Unit);
                    Assert.Equal(756, form.ClientSize.Width);
                }
            }
        }
    }
}
