namespace AntiTheft.Utilities
{
    /// <summary>
    /// The single tray icon mode object.
    /// </summary>
    public class TrayIconMode
    {
        private static TrayIconMode mInstance = new TrayIconMode();

        private TrayIconMode()
        {
        }

        public static TrayIconMode GetTrayIconModeInstance()
        {
            return mInstance;
        }
    }
}
