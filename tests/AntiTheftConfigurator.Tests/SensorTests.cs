using System;
using System.Threading;
using Xunit;

namespace AntiTheftConfigurator.Tests
{
    /// <summary>
    /// Sets the calibration file and signals the calibration event, as the driver's tools do.
    /// </summary>
    internal static class Calibration
    {
        /// <summary>
        /// Writes the entries, then signals the event so the manager rereads the file. It then
        /// polls up to 50 × 100 ms = 5 s for DeviceReady to reach expected. It returns the actual
        /// state, which still differs from expected on timeout.
        /// </summary>
        public static bool Set(string entries, bool expected)
        {
            App.WriteCalibration(Environment.CurrentDirectory, entries);
            // The Global\ prefix puts the event in the namespace shared by all sessions.
            // OpenExisting throws when no one has created the event yet.
            using (EventWaitHandle oEvent = EventWaitHandle.OpenExisting(@"Global\XLRCAL_AT_EVENT"))
            {
                oEvent.Set();
            }
            for (int i = 0; i < 50 && App.Manager.DeviceReady != expected; i++)
            {
                Thread.Sleep(100);
            }
            return App.Manager.DeviceReady;
        }

        public static void Set(string value)
        {
            // Only "1" should make the device ready; any other value should leave it not ready.
            Assert.Equal(value == "1", Set("<add key=\"IsCalibrated\" value=\"" + value + "\" />", value == "1"));
        }
    }

    public class SensorTests
    {
        [Fact]
        public void AccelerometerUtil_FindsTheAttachedCalibratedSensor()
        {
            // The device and calibration flag are read from these variables when AccelerometerUtil
            // is constructed.
            Environment.SetEnvironmentVariable("HID_ACCELEROMETER", "8086:101b");
            Environment.SetEnvironmentVariable("HID_ACCELEROMETER_CALIBRATED", "1");
            AccelerometerUtil oUtil = new AccelerometerUtil();
            Assert.True(oUtil.IsReady());
            Assert.True(oUtil.Calibrated);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("8086:101b", "0")]
        public void AccelerometerUtil_MissingOrUncalibratedSensor_Throws(string device, string calibrated)
        {
            try
            {
                Environment.SetEnvironmentVariable("HID_ACCELEROMETER", device);
                Environment.SetEnvironmentVariable("HID_ACCELEROMETER_CALIBRATED", calibrated);
                // Assert.Throws requires exactly Exception, not a subclass.
                Assert.Throws<Exception>(() => new AccelerometerUtil());
            }
            finally
            {
                // Restored so later tests find an attached, calibrated sensor.
                Environment.SetEnvironmentVariable("HID_ACCELEROMETER", "8086:101b");
                Environment.SetEnvironmentVariable("HID_ACCELEROMETER_CALIBRATED", "1");
            }
        }

        [Fact]
        public void CalibrationEvent_RereadsTheCalibrationFile()
        {
            Calibration.Set("0");
            // SystemEnabled follows the calibration state.
            Assert.False(App.Manager.SystemEnabled);
            Calibration.Set("1");
            Assert.True(App.Manager.SystemEnabled);
        }

        [Theory]
        // Only 1 counts; the key must come first and value second; an "add" without attributes
        // ends the scan.
        [InlineData("<add key=\"IsCalibrated\" value=\"2\" />")]
        [InlineData("<add key=\"IsCalibrated\" value=\"yes\" />")]
        [InlineData("<add value=\"1\" key=\"IsCalibrated\" />")]
        [InlineData("<add key=\"Other\" value=\"0\" /><add /><add key=\"IsCalibrated\" value=\"1\" />")]
        public void CalibrationFile_OnlyAWellFormedOneCounts(string entries)
        {
            try
            {
                // No entry here may make the device ready. Calibration is restored afterwards for
                // the other tests.
                Assert.False(Calibration.Set(entries, false));
            }
            finally
            {
                Calibration.Set("1");
            }
        }

        [Fact]
        public void CalibrationFile_FirstMatchingEntryCounts()
        {
            // Start from "0" so the change to true is visible.
            Calibration.Set("0");
            // The first IsCalibrated entry wins: the later "0" is ignored.
            Assert.True(Calibration.Set("<add key=\"Other\" value=\"0\" /><add key=\"IsCalibrated\" value=\"1\" /><add key=\"IsCalibrated\" value=\"0\" />", true));
        }
    }
}
