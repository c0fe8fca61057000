using DeviceInfo;
using DeviceInformationLib;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace DeviceInfo
{
    /// <summary>
    /// This class holds all information about the device.
    /// This includes information about the Shell, bridge, and variant currently on the device.
    /// This information is editable.
    /// </summary>
    public static class DeviceInfo
    {
        public const string DefaultMessage = "Unknown";

        #region devicemode
        /// <summary>
        /// Besides unknown device modes, two options were added.
        /// </summary>
        private enum DeviceMode
        {
            NA = 0,
            DEVELOPER,
            RELEASE
        };

        private static DeviceMode _DeviceMode = DeviceMode.NA;

        /// <summary>
        /// Sets the device mode when a CPT comes back with a definition for it.
        /// </summary>
        public static void SetDeviceMode(string mode)
        {
            // Any value other than exactly "RELEASE" after trimming, including an empty string,
            // counts as developer mode. A null argument throws before anything is set.
            if (mode.Trim() == "RELEASE")
                _DeviceMode = DeviceMode.RELEASE;
            else
                _DeviceMode = DeviceMode.DEVELOPER;
        }

        public static string GetDeviceMode()
        {
            // Only NA reaches the fallback, so before any CPT reply the mode reads as
            // DefaultMessage.
            if (_DeviceMode == DeviceMode.RELEASE)
                return "Release Mode";
            else if (_DeviceMode == DeviceMode.DEVELOPER)
                return "Developer Mode";
            return DefaultMessage;
        }

        /// <summary>
        /// Black is the color of shipping mode.
        /// Red is the color of developer mode.
        /// </summary>
        public static Color GetDeviceModeColor()
        {
            // Release and NA both return black, so an unknown mode is shown like shipping mode.
            if (_DeviceMode == DeviceMode.DEVELOPER)
                return Color.Red;
            return Color.Black;
        }
        #endregion

        #region rdp_mode
        /// <summary>
        /// Tracks the read-out protection state of a device.
        /// </summary>
        private enum ReadOutProtectionLevel
        {
            NA = 0,
            ENABLED,
            DISABLED
        }

        private static ReadOutProtectionLevel RDPMode = ReadOutProtectionLevel.NA;

        /// <summary>
        /// Sets the RDP mode when a CPT comes back with an bootloader state.
        /// </summary>
        public static void SetRDPMode(string mode)
        {
            // The match is exact and case-sensitive. Any other text, such as "enabled" or a padded
            // string, is stored as DISABLED, never NA.
            RDPMode = (mode == "ENABLED" ? ReadOutProtectionLevel.ENABLED : ReadOutProtectionLevel.DISABLED);
        }

        public static string GetRDPMode()
        {
            if (RDPMode == ReadOutProtectionLevel.ENABLED)
                return "Enabled";
            else if (RDPMode == ReadOutProtectionLevel.DISABLED)
                return "Disabled";

            return DefaultMessage;
        }
        #endregion

        #region helperversion

        /// <summary>
        /// Starts off as an empty string, to provide count on this number's value.
        /// </summary>
        private static string HelperVersion = "";

        /// <summary>
        /// Sets the helper version when a CPT comes back with a version.
        /// </summary>
        public static void SetHelperVersion(string version)
        {
            // Input without a 'V' leaves the previous helper version in place rather than clearing
            // it.
            if (!version.Contains('V'))
                return;

            // The last 'V' is kept and anything after the first space is cut off. For example
            // "Helper V1.2 build" becomes "V1.2".
            version = version.Substring(version.LastIndexOf('V')).Trim();
            if (version.Contains(' '))
                version = version.Substring(0, version.IndexOf(' '));

            HelperVersion = version;
        }

        public static string GetHelperVersion()
        {
            // The empty string marks "never set", so GetHelperVersion can tell a missing version
            // apart from a real one.
            if (HelperVersion == "")
                return DefaultMessage;
            return HelperVersion;
        }
        #endregion

        #region insversion

        /// <summary>
        /// Starts as null. The base OpenIMU version can never be guessed by the shell.
        /// </summary>
        public static IMUModuleInfo INSVersion { get; private set; } = null;

        /// <summary>
        /// Sets the IMU(OpenIMU) version when a CPT comes back with a version.
        /// Hardware is used to determine the correct IMU module
        /// </summary>
        public static void SetIMUVersion(string version, string hardware)
        {
            // If GetModule returns null, or returns a module that is not IMUModuleInfo, the "as"
            // cast sets INSVersion to null and the getter falls back to DefaultMessage.
            ModuleUpdateInfo info = ModuleUpdateInfo.GetModule(hardware.Trim(), version.Trim());
            INSVersion = info as IMUModuleInfo;
        }

        /// <summary>
        /// Example of an Output: (OpenIMU) 1.5
        /// </summary>
        public static string GetIMUVersion()
        {
            if (INSVersion == null)
                return DefaultMessage;
            // NumericVersion is in hundredths. For example 150 is shown as "1.5".
            return string.Format("({0}) {1}", INSVersion.ModuleName, ((float)INSVersion.NumericVersion() / 100));
        }

        #endregion
        #region gpsversion

        /// <summary>
        /// Starts off as null. The GPS version information can never be guessed by the shell.
        /// </summary>
        public static GPSModuleInfo GPSVersion { get; private set; } = null;

        /// <summary>
        /// Sets the GPS(OEM719) version when a CPT comes back with a version.
        /// Hardware is used to determine the correct GPS Module
        /// </summary>
        public static void SetGPSVersion(string version, string hardware)
        {
            ModuleUpdateInfo info = ModuleUpdateInfo.GetModule(hardware.Trim(), version.Trim());
            // A GPS name that resolves to an IMU module yields null here, because of the "as"
            // cast.
            GPSVersion = info as GPSModuleInfo;
        }

        /// <summary>
        /// Example of an output: (OEM719) 4.01
        /// </summary>
        public static string GetGPSVersion()
        {
            if (GPSVersion == null)
                return DefaultMessage;

            // Hundredths again. For example 401 is shown as "4.01".
            return string.Format("({0}) {1}", GPSVersion.ModuleName, ((float)GPSVersion.NumericVersion() / 100));
        }
        #endregion

        /// <summary>
        /// Reassigns all of the above values to their default values
        /// </summary>
        public static void ResetDeviceInfo()
        {
            _DeviceMode = DeviceMode.NA;
            RDPMode = ReadOutProtectionLevel.NA;
            INSVersion = null;
            GPSVersion = null;
            HelperVersion = "";
            // Bluetooth and SIM reset to DefaultMessage, not to an empty string, so they match
            // their initial "Unknown".
            BluetoothName = DefaultMessage;
            SimIDNumber = DefaultMessage;
        }

        /// <summary>
        /// The Shared drive Save location for all Device Info files. GeneralLib.SAVE_FILES_PATH is
        /// this folder under another name.
        /// </summary>
        public static string SAVE_FILE_LOCATION { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvriMex");

        /// <summary>
        /// A standard Device that has not interacted with a OpenVPP will have
        /// Default information within this Device.
        /// </summary>
        public static Device _ConnectedDevice = new Device();


        /// <summary>
        /// Kept the same as DefaultMessage, so the reset and initial states agree.
        /// </summary>
        public static string BluetoothName = "Unknown";
        public static string SimIDNumber = "Unknown";
    };
}
