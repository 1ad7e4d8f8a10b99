/*
 * Tests of the configurator's start-up. The first test checks the shared in-process program on its
 * UI thread. The others start the program in separate processes with App.RunProcess and check the
 * event log messages it leaves.
 */
using System.Linq;
using System.Windows.Forms;
using AntiTheft.Utilities;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTrayMenuAndListenWindow_StartsMonitorAndHotkey()
        {
            // The forms and tray icon belong to the program's UI thread, so the checks run there
            // through App.Run.
            App.Run(() =>
            {
                Assert.True(App.Manager.IsTrayVisible());
                Assert.Equal(new[] { "Open", "Help", "Exit" },
                             App.Field<NotifyIcon>(App.Manager, "moNotifyIcon").ContextMenu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                Assert.False(App.ListenForm.ShowInTaskbar);
                // The listen window exists only to receive messages, and it is placed off the
                // primary screen.
                Assert.False(Screen.PrimaryScreen.Bounds.IntersectsWith(App.ListenForm.Bounds));
                Assert.True(App.Manager.mMonitorXLRStateThread.IsAlive);
                Assert.NotNull(App.Field<System.Timers.Timer>(App.Manager, "moTimer"));
                Assert.Equal('A', App.Field<RegHotKey>(App.Manager, "moHotKey").HotKeyCode);
                // With /AUTORUN no settings dialog opened.
                Assert.False(fSettings.GetFSettingsInstance().Visible);
            });
        }

        [Fact]
        public void Start_SavesDisarmed_OpensTheDialogOnlyWithoutAutorun()
        {
            // Reading App.Manager runs App's static constructor, so the shared program is started
            // before the config file is saved.
            Assert.NotNull(App.Manager);
            ATConfiguration oConfig = Utils.GetATConfigurationObject();
            // Arming first means the DISARMED value checked below can only come from the /AUTORUN
            // start.
            oConfig.AntiTheftConfiguration.SystemOptionSettings.BootAlarmStatus.value = "USERARMED";
            Assert.True(oConfig.save());

            var oAutorun = App.RunProcess("/AUTORUN", true, null);
            Assert.Contains("SetAlarmStatus: [DISARMED]", oAutorun);
            Assert.Equal("DISARMED", App.Saved.BootAlarmStatus.value);
            Assert.DoesNotContain(oAutorun, m => m.StartsWith("AT Configurations"));

            // Without /AUTORUN the process would not end by itself, so it is killed once the
            // dialog's message is logged.
            var oPlain = App.RunProcess("", true, "AT Configurations");
            Assert.Contains(oPlain, m => m.StartsWith("AT Configurations"));
        }

        [Fact]
        public void Start_WithoutSensor_DisablesProtection()
        {
            var oLog = App.RunProcess("/AUTORUN", false, null);
            Assert.Equal("Anti Theft Protection App SystemEnabled - DISABLED", oLog.Last(m => m.Contains("SystemEnabled -")));
        }

        [Fact]
        public void RefreshTimer_PersistentServiceErrors_EndTheProgram()
        {
            var oLog = App.RunProcess("/AUTORUN", true, null);
            // The refresh timer fails on every tick, but the error is logged once before the
            // forced exit.
            Assert.Equal(1, oLog.Count(m => m.StartsWith("Unable to find the Anti Theft Service")));
            Assert.StartsWith("Anti Theft App - Force application to exit", oLog.Last());
        }
    }
}
