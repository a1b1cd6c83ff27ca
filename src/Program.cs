using System;
using System.Windows.Forms;

namespace SaaS.OfficialWebSite.Ruler
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new RulerForm());
        }
    }
}
