using System;
using System.Windows.Forms;
using AntiTheft.Utilities;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class HotkeyTests
    {
        /// <summary>
        /// The Windows WM_HOTKEY message.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        private static bool PressHotkey(Action<Form> handle)
        {
            bool lbShown = false;
            // lParam holds the modifiers in the low word and the key in the high word: ('A' << 16)
            // | 6 = 0x00410006. Here 6 = MOD_CONTROL (2) | MOD_SHIFT (4), matching the default
            // "CTRL|SHIFT".
            App.Run(() => lbShown = App.Dialog(
                () => App.Send(App.Field<RegHotKey>(App.Manager, "moHotKey"), WM_HOTKEY, ('A' << 16) | 6),
                f => f is fConfirmArming, handle));
            return lbShown;
        }

        private static void SaveDisarmed()
        {
            Assert.NotNull(App.Manager);
            ATConfiguration oConfig = new ATConfiguration();
            Assert.True(oConfig.save());
        }

        [Fact]
        public void Hotkey_ConfirmOkArms_CancelChangesNothing()
        {
            SaveDisarmed();
            // Cancel must leave the stored status DISARMED.
            Assert.True(PressHotkey(f => f.CancelButton.PerformClick()));
            Assert.Equal("DISARMED", App.Saved.BootAlarmStatus.value);

            Assert.True(PressHotkey(f =>
            {
                Assert.Equal(UIUtils.GetResourceStr("confirm_lock_title"), f.Text);
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal("USERARMED", App.Saved.BootAlarmStatus.value);
        }

        [Fact]
        public void Hotkey_WithProtectionOff_OpensNoDialog()
        {
            SaveDisarmed();
            // An uncalibrated sensor turns protection off. The finally block restores "1" so later
            // tests see a ready sensor.
            Calibration.Set("0");
            try
            {
                Assert.False(PressHotkey(f => f.Close()));
                // Arming without UI must also do nothing while the sensor is not ready.
                App.Manager.ArmAndLockWithoutUI();
                Assert.Equal("DISARMED", App.Saved.BootAlarmStatus.value);
            }
            finally
            {
                Calibration.Set("1");
            }
        }

        [Fact]
        public void ArmAndLockWithoutUI_ArmsWhenTheSensorIsReady()
        {
            SaveDisarmed();
            App.Manager.ArmAndLockWithoutUI();
            Assert.Equal("USERARMED", App.Saved.BootAlarmStatus.value);
        }
    }
}
