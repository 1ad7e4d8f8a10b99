using System;
using System.Windows.Forms;
using AntiTheft.Utilities;
using AntiTheftConfigurator.Localization;
using AntiTheftConfigurator.Properties;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Every test starts from the defaults plus its own change, never from what an earlier test
        /// left behind.
        /// </summary>
        private static void Save(Action<ATConfiguration> change)
        {
            Assert.NotNull(App.Manager);
            ATConfiguration oConfig = new ATConfiguration();
            change(oConfig);
            Assert.True(oConfig.save());
        }

        private static bool OpenSettings(Action<Form> handle)
        {
            bool lbShown = false;
            App.Run(() => lbShown = App.Dialog(() => App.TrayMenu(0).PerformClick(), f => f is fSettings, handle));
            return lbShown;
        }

        [Fact]
        public void SettingsDialog_ShowsTheSaved_OkSavesAndApplies_CancelSavesNothing()
        {
            Save(c =>
            {
                c.AntiTheftConfiguration.SystemOptionSettings.OnScreenLockSetting.value = "True";
                // The track bar position is the index into the bounds, so LOW_BOUND[4] shows as 4.
                c.AntiTheftConfiguration.ShockDetectionSettings.LowSensitivity.value = Constants.LOW_BOUND[4].ToString(ATConfiguration.FloatNumberUSFormatter);
            });
            // Kept to prove that Cancel leaves the file unchanged byte for byte.
            string lsSaved = System.IO.File.ReadAllText(App.ConfigFile);

            Assert.True(OpenSettings(f =>
            {
                Assert.True(App.Find<CheckBox>(f, "chkDisplayLock").Checked);
                Assert.False(App.Find<CheckBox>(f, "chkSystemLogoff").Checked);
                Assert.True(App.Find<CheckBox>(f, "chkEnableAT").Checked);
                Assert.Equal(4, App.Find<TrackBar>(f, "trackBar").Value);
                // This change is cancelled and must not reach the file.
                App.Find<CheckBox>(f, "chkSystemLogoff").Checked = true;
                f.CancelButton.PerformClick();
            }));
            Assert.Equal(lsSaved, System.IO.File.ReadAllText(App.ConfigFile));

            Assert.True(OpenSettings(f =>
            {
                App.Find<CheckBox>(f, "chkSystemLogoff").Checked = true;
                App.Find<CheckBox>(f, "chkEnableAT").Checked = false;
                App.Find<CheckBox>(f, "chkEnableTrayIconMode").Checked = false;
                App.Find<ComboBox>(f, "cboKey").SelectedItem = "F";
                // Position 1 is saved as HIGH_BOUND[1] in the en-US format.
                App.Find<TrackBar>(f, "trackBar").Value = 1;
                f.AcceptButton.PerformClick();
            }));
            SystemOptions oSaved = App.Saved;
            Assert.Equal("True", oSaved.OnLogoutSetting.value);
            Assert.Equal("False", oSaved.SystemEnabled.value);
            Assert.Equal("False", oSaved.TrayIconMode.value);
            Assert.Equal("F", oSaved.ArmingKey.value);
            Assert.Equal(Constants.HIGH_BOUND[1].ToString(ATConfiguration.FloatNumberUSFormatter),
                         Utils.GetATConfigurationObject().AntiTheftConfiguration.ShockDetectionSettings.HiSensitivity.value);
            // OK re-registers the hotkey at once, not only in the file.
            Assert.Equal('F', App.Field<RegHotKey>(App.Manager, "moHotKey").HotKeyCode);
            Assert.False(App.Manager.IsTrayVisible());
            Assert.False(App.Manager.SystemEnabled);
            // The tooltip switches to the disabled text when protection is turned off.
            Assert.Equal(UIUtils.AWAT_DISABLED, App.Field<NotifyIcon>(App.Manager, "moNotifyIcon").Text);

            Assert.True(OpenSettings(f =>
            {
                // Reopening shows the values saved by the previous OK.
                Assert.Equal("F", App.Find<ComboBox>(f, "cboKey").Text);
                Assert.Equal(1, App.Find<TrackBar>(f, "trackBar").Value);
                App.Find<CheckBox>(f, "chkEnableAT").Checked = true;
                App.Find<CheckBox>(f, "chkEnableTrayIconMode").Checked = true;
                App.Find<ComboBox>(f, "cboKey").SelectedItem = "A";
                f.AcceptButton.PerformClick();
            }));
            Assert.True(App.Manager.SystemEnabled);
            Assert.True(App.Manager.IsTrayVisible());
            Assert.Equal(UIUtils.AWAT_ENABLED, App.Field<NotifyIcon>(App.Manager, "moNotifyIcon").Text);
        }

        [Fact]
        public void SettingsDialog_UnknownSensitivity_ShowsTheMiddle()
        {
            Save(c => c.AntiTheftConfiguration.ShockDetectionSettings.LowSensitivity.value = "0.25");
            Assert.True(OpenSettings(f =>
            {
                // A stored value that matches no bound shows position 2.
                Assert.Equal(2, App.Find<TrackBar>(f, "trackBar").Value);
                f.CancelButton.PerformClick();
            }));
        }

        [Fact]
        public void SettingsDialog_KeyWithoutCtrlOrShift_DisablesOk()
        {
            Save(c => { });
            Assert.True(OpenSettings(f =>
            {
                Button oOK = (Button)f.AcceptButton;
                Label oCombination = App.Find<Label>(f, "lblCombination");
                ErrorProvider oErrors = App.Field<ErrorProvider>(f, "epErrors");
                // By default both boxes are checked, so clicking each one leaves no modifier.
                foreach (string lsBox in new[] { "chkCtrl", "chkShft" })
                {
                    // A user's click: toggles the box and raises Click.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(App.Find<CheckBox>(f, lsBox), new object[] { EventArgs.Empty });
                }
                // Without Ctrl or Shift, the combination reads "+A", OK is disabled and the label
                // carries the error.
                Assert.False(oOK.Enabled);
                Assert.Equal("+A", oCombination.Text);
                Assert.Equal(AWAntiTheft.InvalidKeySequence, oErrors.GetError(oCombination));
                App.Find<CheckBox>(f, "chkShft").Checked = true;
                // Index 1 is "B".
                App.Find<ComboBox>(f, "cboKey").SelectedIndex = 1;
                Assert.True(oOK.Enabled);
                Assert.Equal("SHIFT+B", oCombination.Text);
                // ErrorProvider returns "" once the error is cleared.
                Assert.Equal("", oErrors.GetError(oCombination));
                App.Find<CheckBox>(f, "chkCtrl").Checked = true;
                App.Find<ComboBox>(f, "cboKey").SelectedIndex = 0;
                oOK.PerformClick();
            }));
            // Both boxes checked are saved as "CTRL|SHIFT", in that order.
            Assert.Equal("CTRL|SHIFT", App.Saved.ArmingKeyModifierList.value);
        }

        [Fact]
        public void AboutTab_ShowsLocalizedTextsAndVersions()
        {
            Assert.True(OpenSettings(f =>
            {
                TabControl oTabs = App.Find<TabControl>(f, "tabATSettings");
                Assert.Equal(AWAntiTheft.config_tab_title_2, oTabs.TabPages[1].Text);
                Assert.Equal(AWAntiTheft.lbl_about_text, App.Find<Label>(f, "lblAboutMessage").Text);
                Assert.Equal(Settings.Default.CurrentSoftwareVersion, App.Find<Label>(f, "lblAboutSWVersion").Text);
                Version oOS = Environment.OSVersion.Version;
                // Windows 6.1 shows the W7 driver version; every other version shows the general
                // one.
                Assert.Equal(oOS.Major == 6 && oOS.Minor == 1 ? Settings.Default.CurrentDriverW7Version : Settings.Default.CurrentDriverVersion,
                             App.Find<Label>(f, "lblAboutDrvVersion").Text);
                f.CancelButton.PerformClick();
            }));
        }

        [Fact]
        public void ShowTrayIcon_SavesTheChoice()
        {
            Save(c => { });
            // Each call must save the choice as well as show or hide the icon.
            App.Run(() => App.Manager.ShowTrayIcon(false));
            Assert.Equal("False", App.Saved.TrayIconMode.value);
            Assert.False(App.Manager.IsTrayVisible());
            App.Run(() => App.Manager.ShowTrayIcon(true));
            Assert.Equal("True", App.Saved.TrayIconMode.value);
            Assert.True(App.Manager.IsTrayVisible());
        }

        [Fact]
        public void ListenWindow_Message0x1004_OpensTheSettingsDialog()
        {
            bool lbShown = false;
            // The message number must match the one the listen window handles.
            App.Run(() => lbShown = App.Dialog(() => App.Send(App.ListenForm, 0x1004, 0), f => f is fSettings, f => f.CancelButton.PerformClick()));
            Assert.True(lbShown);
        }
    }
}
