using System;
using System.Runtime.InteropServices;

namespace AntiTheftConfigurator
{
    public class AccelerometerUtil:IDisposable
    {
        public HidAccelerometer.Accelerometer moAccelerometer;
		/// <summary>
		/// Parsed as hexadecimal, so "8086" becomes 32902; a non-hex value makes the constructor
		/// throw FormatException.
		/// </summary>
		public string VendorId = "8086";
		public string ProductId = "101b";

        private bool mbReady;
        private bool mbDeviceFound;
        private bool mbIsCalibrated;

        public AccelerometerUtil()
        {
            moAccelerometer = new HidAccelerometer.AccelerometerClass();

            //detect the accelerometer
            if (!InitAccelerometer())
            {
                // Thrown when the device is missing or not calibrated, so a constructed instance
                // always starts out ready.
                throw new Exception("Accelerometer device is not connected");
            }
        }

        private bool InitAccelerometer()
        {
			// Start out with this flag false.  It is set to true up at the end of this
			// call when everything is verified.
			mbReady = false;

			// Read the vendor ID
			int id = Int32.Parse(this.VendorId, System.Globalization.NumberStyles.HexNumber);

			// Read the product ID
			int product = Int32.Parse(this.ProductId, System.Globalization.NumberStyles.HexNumber);


			// Calibration is only queried once the device has been found.
			mbDeviceFound = moAccelerometer.FindHidDevice(id, product);

			if (mbDeviceFound == false)
			{
				mbIsCalibrated = false;
				return mbReady;
			}

			// Verify the driver has calibration values stored in it
			mbIsCalibrated = moAccelerometer.IsCalibrated;

			if (mbIsCalibrated == false)
			{
				mbIsCalibrated = false;
				return mbReady;
			}

			mbReady = true;
            return mbReady;
        }

		public bool Calibrated
		{
			get
			{
				return mbIsCalibrated;
			}
		}
        public bool IsReady()
        {
            return mbReady == true && mbDeviceFound == true;
        }

        public void Dispose()
        {
			// Releases the COM object explicitly rather than waiting for the finalizer.
			Marshal.ReleaseComObject(moAccelerometer);
			moAccelerometer = null;
		}
    }
}
