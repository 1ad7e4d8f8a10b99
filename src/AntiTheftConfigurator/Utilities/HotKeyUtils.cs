using System.Runtime.InteropServices;

namespace AntiTheft.Utilities
{
    public class HotKeyUtils
    {
        [DllImport("user32.dll", EntryPoint = "LockWorkStation")]
        private static extern bool LockWorkStationNative();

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

        public static bool LockWorkStation()
        {
            return LockWorkStationNative();
        }
    }
}
