using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AntiTheft.Utilities
{
    public class HotKeyUtils
    {
        [DllImport("user32.dll")]
        public static extern bool LockWorkStation();

        /// <summary>
        /// The modifier's name for its virtual-key code, as saved in ArmingKeyModifierList.
        /// </summary>
        public static string GetModifierFromCode(int pnCode)
        {
            switch (pnCode)
            {
                case (int)Keys.ControlKey: return "CTRL";
                case (int)Keys.ShiftKey: return "SHIFT";
                default: return string.Empty;
            }
        }
    }
}
