using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace SaaS.OfficialWebSite.Ruler.Tests
{
    public class RulerDefaultsTests
    {
        [Fact]
        public void DefaultLengthIsTheRoundedWindowLength()
        {
            Assert.Equal(756, RulerDefaults.GetDefaultLengthPixels());
            Assert.Equal(20.0025, RulerDefaults.GetDefaultLengthInUnit(RulerUnit.Cm), 10);
        }

        [Fact]
        public void ConversionsAreInversesAndStepsLineUp()
        {
            foreach (RulerUnit unit in Enum.GetValues(typeof(RulerUnit)))
            {
                Assert.Equal(123.4, RulerUnitConverter.UnitToPixels(RulerUnitConverter.PixelsToUnit(123.4, unit), unit), 10);
                double minor = RulerUnitConverter.GetMinorStepInUnit(unit);
                double mid = RulerUnitConverter.GetMidStepInUnit(unit);
                double major = RulerUnitConverter.GetMajorStepInUnit(unit);
                Assert.Equal(0, major / mid - Math.Round(major / mid), 10);
                Assert.Equal(0, mid / minor - Math.Round(mid / minor), 10);
            }
        }

        [Fact]
        public void FormatUnitValueFollowsEachUnitsRule()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("2", RulerUnitConverter.FormatUnitValue(2.5, RulerUnit.Px));
            Assert.Equal("1.3", RulerUnitConverter.FormatUnitValue(1.26, RulerUnit.Cm));
            Assert.Equal("1", RulerUnitConverter.FormatUnitValue(1.0004, RulerUnit.Inch));
            Assert.Equal("0.375", RulerUnitConverter.FormatUnitValue(0.375, RulerUnit.Inch));
        }
    }
}
