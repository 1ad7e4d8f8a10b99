using System;
using System.Windows.Forms;

namespace AntiTheftConfigurator
{
    /// <summary>
    /// The hidden window "AntiTheftListen" that a second launch finds; its message 0x1004 opens
    /// the settings dialog of this running copy.
    /// </summary>
    public partial class CCListenForm : Form
    {
        internal const int WM_SHOW_SETTINGS = 0x1004;

        public CCListenForm()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SHOW_SETTINGS)
            {
                ATManager.Instance().StartShowConfigCheck(true);
            }
            base.WndProc(ref m);
        }
    }
}
