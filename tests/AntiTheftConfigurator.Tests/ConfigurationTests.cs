using System.IO;
using AntiTheft.Utilities;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void MissingFile_GivesTheDefaults()
        {
            Assert.NotNull(App.Manager);
            // File.Delete does not throw when the file is already gone. Without a file, the read
            // settings must equal a new ATConfiguration.
            File.Delete(App.ConfigFile);
            SystemOptions oOptions = App.Saved;
            // valueObject is boxed, so the expected value must be a bool of the same type for
            // Equal to match.
            Assert.Equal(true, oOptions.SystemEnabled.valueObject);
            Assert.Equal(true, oOptions.TrayIconMode.valueObject);
            Assert.Equal(false, oOptions.OnScreenLockSetting.valueObject);
            Assert.Equal(false, oOptions.OnLogoutSetting.valueObject);
            Assert.Equal("CTRL|SHIFT", oOptions.ArmingKeyModifierList.valueObject);
            Assert.Equal("A", oOptions.ArmingKey.valueObject);
            Assert.Equal("DISARMED", oOptions.BootAlarmStatus.valueObject);
            // The default written from LOW_BOUND[2] must parse back to the same float.
            Assert.Equal(Constants.LOW_BOUND[2], Utils.GetATConfigurationObject().AntiTheftConfiguration.ShockDetectionSettings.LowSensitivity.valueObject);
        }

        [Fact]
        public void SavedSettings_SurviveANewRead_AndACopyIsIndependent()
        {
            Assert.NotNull(App.Manager);
            ATConfiguration oConfig = new ATConfiguration();
            oConfig.AntiTheftConfiguration.SystemOptionSettings.OnLogoutSetting.value = "True";
            oConfig.AntiTheftConfiguration.ShockDetectionSettings.HiSensitivity.value = "0.5";
            // Copied before the key change and before saving. The saved file and the read-back
            // must still show "A".
            ATConfiguration oCopy = oConfig.copy();
            oCopy.AntiTheftConfiguration.SystemOptionSettings.ArmingKey.value = "B";
            Assert.True(oConfig.save());

            ATConfiguration oRead = Utils.GetATConfigurationObject();
            Assert.Equal(true, oRead.AntiTheftConfiguration.SystemOptionSettings.OnLogoutSetting.valueObject);
            // "0.5" parses to 0.5f under the en-US format on any machine culture.
            Assert.Equal(0.5f, oRead.AntiTheftConfiguration.ShockDetectionSettings.HiSensitivity.valueObject);
            Assert.Equal("A", oRead.AntiTheftConfiguration.SystemOptionSettings.ArmingKey.value);
            // The copy keeps what was set on the original before copying.
            Assert.Equal("True", oCopy.AntiTheftConfiguration.SystemOptionSettings.OnLogoutSetting.value);
        }
    }
}
