using System;
using System.Diagnostics;
using System.IO;

namespace AntiTheft.Utilities
{
    public class Utils
    {
        public static TraceSwitch ATTraceSwitch = new TraceSwitch("ATTraceSwitch", "Anti Theft Protection App");

        /// <summary>
        /// The machine-wide folder of the configuration file and the NewInstance.txt marker.
        /// </summary>
        public static string GetConfigurationFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AntiTheft");
        }

        /// <summary>
        /// The saved configuration, or the defaults while no file has been saved.
        /// </summary>
        public static ATConfiguration GetATConfigurationObject()
        {
            string lsFile = Path.Combine(GetConfigurationFilePath(), ATConfiguration.CONFIG_FILE_NAME);
            if (!File.Exists(lsFile))
            {
                return new ATConfiguration();
            }
            using (FileStream oStream = File.OpenRead(lsFile))
            {
                return (ATConfiguration)ATConfiguration.moSerializer.Deserialize(oStream);
            }
        }
    }
}
