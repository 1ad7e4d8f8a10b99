namespace AntiTheft.Utilities
{
    public class Constants
    {
        /// <summary>
        /// The alarm states that ATManager.SetAlarmStatus saves as BootAlarmStatus.
        /// </summary>
        public enum AlarmStatus
        {
            AlarmDisarmed,
            AlarmArmed,
            AlarmTriggered,
            AlarmUserArmed,
            AlarmUnknown
        }

        /// <summary>
        /// Shock thresholds, one per position 0 (low sensitivity) to 4 (high) of the settings
        /// track bar. All values differ, so a saved value finds its position again.
        /// </summary>
        public static readonly float[] LOW_BOUND  = { 0.5f, 0.4f, 0.3f, 0.2f, 0.1f };
        public static readonly float[] HIGH_BOUND = { 2.5f, 2.0f, 1.5f, 1.0f, 0.5f };
    }
}
