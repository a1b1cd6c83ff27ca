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
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("设置...", null, (sender, e) => ShowSettings());
            Settings.Changed += OnSettingsChanged;
            OnSettingsChanged(Settings, new RulerSettingsChangedEventArgs(true));
        }

        public RulerSettings Settings { get; private set; }

        private void ShowSettings()
        {
            using (var dialog = new RulerSettingsForm(Settings))
            {
                dialog.ShowDialog(this);
            }
        }

        private void OnSettingsChanged(object sender, RulerSettingsChangedEventArgs e)
        {
            if (e.LengthChanged)
            {
                ClientSize = new Size(Settings.LengthPixels, RulerHeight);
            }

            Text = "尺子 (" + RulerUnitConverter.GetShortName(Settings.Unit) + ")";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RulerUnit unit = Settings.Unit;
            double minor = RulerUnitConverter.GetMinorStepInUnit(unit);
            long midEvery = (long)Math.Round(RulerUnitConverter.GetMidStepInUnit(unit) / minor);
            long majorEvery = (long)Math.Round(RulerUnitConverter.GetMajorStepInUnit(unit) / minor);
            int width = ClientSize.Width;
            float labelEnd = -1;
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
                    // 放不下的标签跳过，不与前一个重叠。
                    string label = RulerUnitConverter.FormatUnitValue(value, unit);
                    float labelWidth = e.Graphics.MeasureString(label, Font).Width;
                    float left = Math.Max(0, Math.Min(x - labelWidth / 2, width - labelWidth));
                    if (left > labelEnd)
                    {
                        e.Graphics.DrawString(label, Font, Brushes.Black, left, 22);
                        labelEnd = left + labelWidth;
                    }
                }
            }
        }
    }
}
