using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace AntiTheft.Utilities
{
    /// <summary>
    /// The configurator's settings, saved as XML in Utils.GetConfigurationFilePath(). A new
    /// object holds the defaults.
    /// </summary>
    public class ATConfiguration
    {
        public const string CONFIG_FILE_NAME = "ATConfiguration.xml";
        /// <summary>
        /// Fixed en-US number format, so floats are written and parsed with "." whatever the user's
        /// culture is. For example, 0.5 is stored as "0.5", never "0,5". Passing false ignores the
        /// user's overrides.
        /// </summary>
        public static readonly NumberFormatInfo FloatNumberUSFormatter = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Built once for the type and shared by copy() and save().
        /// </summary>
        internal static readonly XmlSerializer moSerializer = new XmlSerializer(typeof(ATConfiguration));

        public AntiTheftConfigurationSettings AntiTheftConfiguration = new AntiTheftConfigurationSettings();

        /// <summary>
        /// An independent copy of every setting.
        /// </summary>
        public ATConfiguration copy()
        {
            // A round trip through XML gives a deep copy: changing the copy never touches this
            // object. Only what XmlSerializer writes is carried over.
            StringWriter oWriter = new StringWriter();
            moSerializer.Serialize(oWriter, this);
            return (ATConfiguration)moSerializer.Deserialize(new StringReader(oWriter.ToString()));
        }

        /// <summary>
        /// Writes the file; false when it cannot be written.
        /// </summary>
        public bool save()
        {
            try
            {
                // File.Create replaces any existing file.
                using (FileStream oStream = File.Create(Path.Combine(Utils.GetConfigurationFilePath(), CONFIG_FILE_NAME)))
                {
                    moSerializer.Serialize(oStream, this);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class AntiTheftConfigurationSettings
    {
        public SystemOptions SystemOptionSettings = new SystemOptions();
        public ShockDetection ShockDetectionSettings = new ShockDetection();
    }

    public class SystemOptions
    {
        public ConfigItem<bool> SystemEnabled = new ConfigItem<bool>("True");
        public ConfigItem<bool> TrayIconMode = new ConfigItem<bool>("True");
        public ConfigItem<bool> OnScreenLockSetting = new ConfigItem<bool>("False");
        public ConfigItem<bool> OnLogoutSetting = new ConfigItem<bool>("False");
        public ConfigItem<string> ArmingKey = new ConfigItem<string>("A");
        public ConfigItem<string> ArmingKeyModifierList = new ConfigItem<string>("CTRL|SHIFT");
        public ConfigItem<string> BootAlarmStatus = new ConfigItem<string>("DISARMED");
    }

    public class ShockDetection
    {
        /// <summary>
        /// The defaults are the middle entry of the bounds. They are written with the en-US format
        /// so that valueObject parses them back.
        /// </summary>
        public ConfigItem<float> LowSensitivity = new ConfigItem<float>(Constants.LOW_BOUND[2].ToString(ATConfiguration.FloatNumberUSFormatter));
        public ConfigItem<float> HiSensitivity = new ConfigItem<float>(Constants.HIGH_BOUND[2].ToString(ATConfiguration.FloatNumberUSFormatter));
    }

    /// <summary>
    /// One setting: value is the string as stored, valueObject that value as T.
    /// </summary>
    public class ConfigItem<T>
    {
        /// <summary>
        /// Stored as a value="..." attribute on the element named after the field.
        /// </summary>
        [XmlAttribute]
        public string value;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize.
        /// </summary>
        public ConfigItem()
        {
        }

        public ConfigItem(string psValue)
        {
            value = psValue;
        }

        [XmlIgnore]
        public object valueObject
        {
            // Parsed again on every read. It throws when the string does not fit T, for example
            // "yes" for bool. Bool accepts "True" and "False" in any case.
            get { return Convert.ChangeType(value, typeof(T), ATConfiguration.FloatNumberUSFormatter); }
        }
    }
}
