// Stand-in for the accelerometer driver's COM library (HidAccelerometer), which exists only
// on the machines the sensor ships with. The attached sensor comes from the environment:
// HID_ACCELEROMETER="8086:101b" (vendor and product id in hex) attaches it, and
// HID_ACCELEROMETER_CALIBRATED=1 says that the driver holds calibration values.
using System;
using System.Globalization;

namespace HidAccelerometer
{
    public interface Accelerometer
    {
        bool FindHidDevice(int vendorId, int productId);
        bool IsCalibrated { get; }
    }

    public class AccelerometerClass : Accelerometer
    {
        private bool mbDeviceFound;

        public bool FindHidDevice(int vendorId, int productId)
        {
            string[] lsIds = (Environment.GetEnvironmentVariable("HID_ACCELEROMETER") ?? "").Split(':');
            mbDeviceFound = lsIds.Length == 2 &&
                            int.TryParse(lsIds[0], NumberStyles.HexNumber, null, out int lnVendor) && lnVendor == vendorId &&
                            int.TryParse(lsIds[1], NumberStyles.HexNumber, null, out int lnProduct) && lnProduct == productId;
            return mbDeviceFound;
        }

        public bool IsCalibrated
        {
            get { return mbDeviceFound && Environment.GetEnvironmentVariable("HID_ACCELEROMETER_CALIBRATED") == "1"; }
        }
    }
}
