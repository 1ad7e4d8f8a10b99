using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AntiTheft.Utilities;
using AntiTheftConfigurator.Localization;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SecondLaunch_DropsTheNewInstanceMarker()
        {
            Assert.NotNull(App.Manager);
            string lsMarker = Path.Combine(Utils.GetConfigurationFilePath(), "NewInstance.txt");
            // Deleted first, so its presence afterwards proves this launch wrote it.
            File.Delete(lsMarker);
            Exception oError = null;
            Thread oSecond = new Thread(() =>
            {
                // Under Mono FindWindow, which would find the listen window, is not there.
                try { Program.Main(new string[0]); }
                catch (Exception e) { oError = e; }
            });
            oSecond.Start();
            // The timeout makes a hanging Main fail the test instead of blocking it.
            Assert.True(oSecond.Join(10000));
            Assert.True(File.Exists(lsMarker));
            // Either exception means the native window lookup was reached. The marker is already
            // on disk by then.
            Assert.True(oError is DllNotFoundException || oError is EntryPointNotFoundException, oError?.ToString());
            // The second launch must not open the first instance's settings dialog.
            Assert.False(fSettings.GetFSettingsInstance().Visible);
        }

        [Fact]
        public void Help_MissingFile_ShowsTheError()
        {
            string lsText = null;
            bool lbShown = false;
            // Tray menu item 1 is Help (order: Open, Help, Exit).
            App.Run(() => lbShown = App.Dialog(() => App.TrayMenu(1).PerformClick(), f => f.Text == AWAntiTheft.MsgBoxError, f =>
            {
                // Read by reflection from a private field: renaming msgbox_text breaks this test.
                lsText = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
            }));
            Assert.True(lbShown);
            Assert.Equal(AWAntiTheft.StrErrFindHelpFile, lsText);
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another.
    /// </summary>
    [Collection("Exit")]
    public class ExitTests
    {
        [Fact]
        public void Exit_StopsTimerAndMonitor_HidesTheIcon_EndsTheProgram()
        {
            // Item 2 is Exit. The main thread must then end within 10 s.
            App.Run(() => App.TrayMenu(2).PerformClick());
            Assert.True(App.MainThread.Join(10000));
            Assert.False(App.Manager.IsTrayVisible());
            Assert.False(App.Manager.mMonitorXLRStateThread.IsAlive);
            Assert.False(App.Field<System.Timers.Timer>(App.Manager, "moTimer").Enabled);
        }
    }
}
