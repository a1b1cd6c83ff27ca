using System;
using System.Drawing;
using System.Windows.Forms;

namespace SaaS.OfficialWebSite.Ruler
{
    /// <summary>
    /// 尺子窗口：客户区即尺子，沿长度绘制当前单位的刻度。
    /// </summary>
    internal sealed class RulerForm : Form
    {
        private const int RulerHeight = 48;

        public RulerForm()
        {
            Settings = new RulerSettings();
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            TopMost = true;
            BackColor = Color.LightYellow;
            DoubleBuffered = true;
            ClientSize = new Size(Settings.LengthPixels, RulerHeight);
            Text = "尺子 (" + RulerUnitConverter.GetShortName(Settings.Unit) + ")";
        }

        public RulerSettings Settings { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RulerUnit unit = Settings.Unit;
            double minor = RulerUnitConverter.GetMinorStepInUnit(unit);
            long midEvery = (long)Math.Round(RulerUnitConverter.GetMidStepInUnit(unit) / minor);
            long majorEvery = (long)Math.Round(RulerUnitConverter.GetMajorStepInUnit(unit) / minor);
            int width = ClientSize.Width;
            for (long i = 0; ; i++)
            {
                double value = i * minor;
                int x = (int)Math.Round(RulerUnitConverter.UnitToPixels(value, unit));
                if (x > width)
                {
                    break;
                }

                x = Math.Min(x, width - 1);
                int tick = i % majorEvery == 0 ? 20 : i % midEvery == 0 ? 14 : 8;
                e.Graphics.DrawLine(Pens.Black, x, 0, x, tick);
                if (tick == 20)
                {
                    string label = RulerUnitConverter.FormatUnitValue(value, unit);
                    float labelWidth = e.Graphics.MeasureString(label, Font).Width;
                    e.Graphics.DrawString(label, Font, Brushes.Black, Math.Max(0, Math.Min(x - labelWidth / 2, width - labelWidth)), 22);
                }
            }
        }
    }
}
