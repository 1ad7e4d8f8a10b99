using System.Globalization;
using System.Windows.Forms;
using AntiTheftConfigurator.Localization;

namespace AntiTheft.Utilities
{
    public class UIUtils
    {
        // The tray texts; read once, so each stays one fixed string for the run.
        public const string AWAT_TITLE = "Anti Theft Protection";
        /// <summary>
        /// Read when the class is first used, so a later change of CurrentUICulture leaves these
        /// two unchanged.
        /// </summary>
        public static readonly string AWAT_ENABLED = GetResourceStr("ToolTipATEnable");
        public static readonly string AWAT_DISABLED = GetResourceStr("ToolTipATDisable");

        public static string GetResourceStr(string psName)
        {
            // ResourceManager returns null for a name it does not know, and falls back to the
            // neutral resources for a culture without its own.
            return AWAntiTheft.ResourceManager.GetString(psName, CultureInfo.CurrentUICulture);
        }

        public static void ShowErrorMessage(string psMessage)
        {
            MessageBox.Show(psMessage, GetResourceStr("MsgBoxError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarningMessage(string psMessage)
        {
            MessageBox.Show(psMessage, GetResourceStr("MsgBoxWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
