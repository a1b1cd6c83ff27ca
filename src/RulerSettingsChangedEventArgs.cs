/*
 * Event data for a ruler settings change, flagging whether the ruler length itself changed.
 */
namespace SaaS.OfficialWebSite.Ruler
{
    internal sealed class RulerSettingsChangedEventArgs : System.EventArgs
    {
        public RulerSettingsChangedEventArgs(bool lengthChanged)
        {
            LengthChanged = lengthChanged;
        }

        public bool LengthChanged { get; private set; }
    }
}
