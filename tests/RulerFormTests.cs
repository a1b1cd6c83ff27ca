using System.Drawing;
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
    }
}
