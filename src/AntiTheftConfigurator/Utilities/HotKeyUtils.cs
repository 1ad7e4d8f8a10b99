using System.Runtime.InteropServices;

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
                case 17: return "CTRL";
                case 16: return "SHIFT";
                default: return string.Empty;
            }
        }
    }
}
