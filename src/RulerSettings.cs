using System;

namespace SaaS.OfficialWebSite.Ruler
{
    /// <summary>
    /// 尺子当前设置：单位与该单位下的长度。
    /// </summary>
    internal sealed class RulerSettings
    {
        public RulerSettings()
        {
            Unit = RulerDefaults.Unit;
            Length = RulerDefaults.GetDefaultLengthInUnit(Unit);
        }

        public event EventHandler<RulerSettingsChangedEventArgs> Changed;

        public RulerUnit Unit { get; private set; }

        public double Length { get; private set; }

        /// <summary>
        /// 长度（像素），即窗口实际长度。
        /// </summary>
        public int LengthPixels
        {
            get { return (int)Math.Round(RulerUnitConverter.UnitToPixels(Length, Unit)); }
        }

        /// <summary>
        /// 应用新的单位与长度，并通知像素长度是否改变。
        /// </summary>
        public void Apply(RulerUnit unit, double length)
        {
            int oldPixels = LengthPixels;
            Unit = unit;
            Length = length;
            Changed?.Invoke(this, new RulerSettingsChangedEventArgs(LengthPixels != oldPixels));
        }
    }
}
