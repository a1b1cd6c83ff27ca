/*
 * Converts ruler lengths between pixels and physical units at a fixed 96 DPI reference, supplies
 * per-unit tick spacing and label formatting, and derives the default window length. The default
 * length goes from centimetres to whole pixels and then back to whatever unit is requested, so
 * every displayed default carries that pixel rounding. Enum values outside the four cases convert
 * unchanged and are labelled with the enum's own name.
 */
using System;

namespace SaaS.OfficialWebSite.Ruler
{
    /// <summary>
    /// 尺子长度默认值（窗口实际长度为厘米 cm）。
    /// </summary>
    internal static class RulerDefaults
    {
        /// <summary>
        /// 默认长度（厘米），与窗口实际长度一致。
        /// </summary>
        public const double LengthCm = 20.0;

        public const RulerUnit Unit = RulerUnit.Cm;

        /// <summary>
        /// 默认窗口长度（像素）。
        /// </summary>
        public static int GetDefaultLengthPixels()
        {
            // 20 cm × 96 / 2.54 ≈ 755.9 px, which rounds to 756; Math.Round rounds exact halves to
            // even by default.
            return (int)Math.Round(RulerUnitConverter.UnitToPixels(LengthCm, RulerUnit.Cm));
        }

        /// <summary>
        /// 默认长度在指定单位下的显示值。
        /// </summary>
        public static double GetDefaultLengthInUnit(RulerUnit unit)
        {
            // Works from the rounded pixel count rather than LengthCm, so for Cm this returns 756
            // × 2.54 / 96 ≈ 20.0025, not exactly 20.
            return RulerUnitConverter.PixelsToUnit(GetDefaultLengthPixels(), unit);
        }
    }

    /// <summary>
    /// 长度单位与像素、厘米等换算（96 DPI 参考）。
    /// </summary>
    internal static class RulerUnitConverter
    {
        /// <summary>
        /// Every physical conversion here assumes 96 pixels per inch, whatever the real screen
        /// density.
        /// </summary>
        public const int ReferenceDpi = 96;
        public const double MmPerInch = 25.4;

        public static string GetDisplayName(RulerUnit unit)
        {
            switch (unit)
            {
                case RulerUnit.Px:
                    return "像素 (px)";
                case RulerUnit.Cm:
                    return "厘米 (cm)";
                case RulerUnit.Mm:
                    return "毫米 (mm)";
                case RulerUnit.Inch:
                    return "英寸 (in)";
                default:
                    return unit.ToString();
            }
        }

        public static string GetShortName(RulerUnit unit)
        {
            switch (unit)
            {
                case RulerUnit.Px:
                    return "px";
                case RulerUnit.Cm:
                    return "cm";
                case RulerUnit.Mm:
                    return "mm";
                case RulerUnit.Inch:
                    return "in";
                default:
                    return unit.ToString();
            }
        }

        /// <summary>
        /// 从像素换算为指定单位下的数值。
        /// </summary>
        public static double PixelsToUnit(double pixels, RulerUnit unit)
        {
            switch (unit)
            {
                case RulerUnit.Px:
                    return pixels;
                case RulerUnit.Cm:
                    // 2.54 is centimetres per inch; for example, 96 px gives 2.54 cm.
                    return pixels * 2.54 / ReferenceDpi;
                case RulerUnit.Mm:
                    return pixels * MmPerInch / ReferenceDpi;
                case RulerUnit.Inch:
                    return pixels / ReferenceDpi;
                default:
                    return pixels;
            }
        }

        /// <summary>
        /// 将指定单位的数值换算为像素。
        /// </summary>
        public static double UnitToPixels(double value, RulerUnit unit)
        {
            switch (unit)
            {
                case RulerUnit.Px:
                    return value;
                case RulerUnit.Cm:
                    // This is the inverse of PixelsToUnit, so 1 cm is about 37.8 px.
                    return value * ReferenceDpi / 2.54;
                case RulerUnit.Mm:
                    return value * ReferenceDpi / MmPerInch;
                case RulerUnit.Inch:
                    return value * ReferenceDpi;
                default:
                    return value;
            }
        }

        /// <summary>
        /// 主刻度间隔（单位数）。
        /// </summary>
        public static double GetMajorStepInUnit(RulerUnit unit)
        {
            // Px and Mm label every 10 units, while Cm and Inch label every whole unit.
            switch (unit)
            {
                case RulerUnit.Px:
                    return 10;
                case RulerUnit.Cm:
                    return 1.0;
                case RulerUnit.Mm:
                    return 10;
                case RulerUnit.Inch:
                    return 1.0;
                default:
                    return 1.0;
            }
        }

        /// <summary>
        /// 两条最细刻度之间的间隔（单位数）。
        /// </summary>
        public static double GetMinorStepInUnit(RulerUnit unit)
        {
            // An inch is split into eighths rather than tenths.
            switch (unit)
            {
                case RulerUnit.Px:
                    return 1;
                case RulerUnit.Cm:
                    return 0.1;
                case RulerUnit.Mm:
                    return 1;
                case RulerUnit.Inch:
                    return 0.125;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 中刻度间隔（px:5、cm/in:0.5、mm:5）。
        /// </summary>
        public static double GetMidStepInUnit(RulerUnit unit)
        {
            // For the four named units, the mid step is half the major step and a whole multiple
            // of the minor step; for example, in inches 0.5 / 0.125 gives 4.
            switch (unit)
            {
                case RulerUnit.Px:
                case RulerUnit.Mm:
                    return 5;
                case RulerUnit.Cm:
                case RulerUnit.Inch:
                    return 0.5;
                default:
                    return 5;
            }
        }

        public static string FormatUnitValue(double value, RulerUnit unit)
        {
            switch (unit)
            {
                case RulerUnit.Px:
                case RulerUnit.Mm:
                    return Math.Round(value).ToString("0");
                case RulerUnit.Cm:
                    // At most one decimal, so 2.54 prints as "2.5"; the separator follows the
                    // current culture.
                    return value.ToString("0.#");
                case RulerUnit.Inch:
                    // Values within 0.001 of an integer print as that integer, so 2.0009 prints as
                    // "2" instead of "2.001", while 0.125 keeps all three decimals.
                    if (Math.Abs(value - Math.Round(value)) < 0.001)
                    {
                        return Math.Round(value).ToString("0");
                    }

                    return value.ToString("0.###");
                default:
                    // Any other unit prints at most two decimals.
                    return value.ToString("0.##");
            }
        }
    }
}
