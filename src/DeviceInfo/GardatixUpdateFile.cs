/*
 * Classifies one file from an unpacked update into a file-type category and decides whether it is
 * recommended and preselected for programming. The file name is tested in a fixed order: a match
 * against any known product's binary list wins, then the GPS and IMU firmware checks, then the
 * .iop extension, then a helper*.bin name, and everything else falls to Misc. The one-argument
 * constructor only classifies and leaves both flags true. The five-argument constructor also runs
 * the matching Update*Recommended method against the connected device's product, GPS module, IMU
 * module and helper version, then copies the result into FileSelected.
 */
using System;
using System.IO;
using System.Linq;
using DeviceInformationLib;

namespace DeviceInfo
{
    /// <summary>
    /// Gardatix update file, built from a FileInfo, describes what kind of update file it is and whether it is recommended for the device.
    /// </summary>
    public class GardatixUpdateFile
    {
        /// <summary>
        /// Base name of the file
        /// </summary>
        public string FileName { get; private set; } = "";

        /// <summary>
        /// Path of the file on the current computer
        /// </summary>
        public string FilePath { get; private set; } = "";

        /// <summary>
        /// String describing the source of this file, mostly for clarification
        /// </summary>
        public string FileType
        {
            get
            {
                // Maps each enum value to the display label that ToString uses; the default branch
                // is reached only for a value outside the declared members, such as an integer
                // cast to the enum.
                switch (Type)
                {
                    case GardatixFileType.Misc:
                        return "Misc";
                    case GardatixFileType.MainFile:
                        return "Main Firmware";
                    case GardatixFileType.GPSFile:
                        return "GPS Update";
                    case GardatixFileType.IMUFile:
                        return "IMU Update";
                    case GardatixFileType.Helper:
                        return "Helper Update";
                    case GardatixFileType.IOPFile:
                        return "IsoApp File";
                    default:
                        return "Unknown";
                }
            }
        } //public string FileType

        /// <summary>
        /// The Gardatix File type of this file
        /// </summary>
        public GardatixFileType Type { get; private set; } = GardatixFileType.Misc;

        /// <summary>
        /// Whether this file is recommended for update or not.
        /// </summary>
        public bool FileRecommend { get; set; } = true;

        /// <summary>
        /// Whether this file is attempted to programmed or not
        /// </summary>
        public bool FileSelected { get; set; } = true;
        
        /// <summary>
        /// Extension for Device functionality. Create GardatixUpdateFile from a FileInfo after downloading the update to use the intended functionality.
        /// </summary>
        /// <param name="file">The downloaded file.</param>
        public GardatixUpdateFile(FileInfo file)
        {
            FileName = file.Name;
            FilePath = file.FullName;

            // The checks run in priority order and the first match wins, so a name that also
            // passes the GPS or IMU test is still MainFile. FileRecommend and FileSelected keep
            // their default true here because no device information is given.
            if (Product._products.Any(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(FileName))))
            {
                Type = GardatixFileType.MainFile;
            }
            else if (GPSModuleInfo.IsGPSFirmware(FileName))
            {
                Type = GardatixFileType.GPSFile;
            }
            else if (IMUModuleInfo.IsIMUFirmware(FileName))
            {
                Type = GardatixFileType.IMUFile;
            }
            else if (FileName.EndsWith(".iop", StringComparison.OrdinalIgnoreCase))
            {
                Type = GardatixFileType.IOPFile;
            }
            else if (FileName.StartsWith("helper", StringComparison.OrdinalIgnoreCase) && FileName.EndsWith(".bin", StringComparison.OrdinalIgnoreCase))
            {
                // Both the helper prefix and the .bin extension are required and compared
                // case-insensitively, so HELPER_A.BIN qualifies but helper.txt falls to Misc.
                Type = GardatixFileType.Helper;
            }
            else
            {
                Type = GardatixFileType.Misc;
            }
        } //GardatixUpdateFile(FileInfo file)

        /// <summary>
        /// Extension for Device functionality. Create GardatixUpdateFile from a FileInfo after downloading the update to use the intended functionality.
        /// </summary>
        /// <param name="file">The downloaded file</param>
        /// <param name="product">The product type of this device.</param>
        /// <param name="gps">The gps version on the device.</param>
        /// <param name="imu">the imu version on the device</param>
        /// <param name="helperVersion">the helper version on the device</param>
        public GardatixUpdateFile(FileInfo file, Product product, GPSModuleInfo gps, IMUModuleInfo imu, string helperVersion)
        {
            FileName = file.Name;
            FilePath = file.FullName;

            // Same priority order as the one-argument constructor, but each branch also sets
            // FileRecommend: device-specific checks for main, GPS, IMU and helper files, always
            // true for .iop files and always false for Misc.
            if (Product._products.Any(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(FileName))))
            {
                Type = GardatixFileType.MainFile;
                // The name already matches some product's pattern; this narrows the question to
                // whether it matches the connected device's own product.
                UpdateMainRecommended(product);
            }
            else if (GPSModuleInfo.IsGPSFirmware(FileName))
            {
                Type = GardatixFileType.GPSFile;
                UpdateGPSRecommended(gps);
            }
            else if (IMUModuleInfo.IsIMUFirmware(FileName))
            {
                Type = GardatixFileType.IMUFile;
                UpdateIMURecommended(imu);
            }
            else if (FileName.EndsWith(".iop", StringComparison.OrdinalIgnoreCase))
            {
                Type = GardatixFileType.IOPFile;
                FileRecommend = true;
            }
            else if (FileName.StartsWith("helper", StringComparison.OrdinalIgnoreCase) && FileName.EndsWith(".bin", StringComparison.OrdinalIgnoreCase))
            {
                Type = GardatixFileType.Helper;
                UpdateHelperRecommended(helperVersion);
            }
            else
            {
                Type = GardatixFileType.Misc;
                FileRecommend = false;
            }

            // A file starts selected exactly when it is recommended; callers can change
            // FileSelected independently afterwards.
            FileSelected = FileRecommend;
        } //GardatixUpdateFile(FileInfo file, Product product, GPSModuleInfo gps, IMUModuleInfo imu, string helperVersion)
        /// <summary>
        /// Enum type of update files.
        /// </summary>
        public enum GardatixFileType { MainFile, GPSFile, IMUFile, Helper, IOPFile, Misc }

        /// <summary>
        /// Update the recommendation of this file based on comparing it to the device product type.
        /// </summary>
        /// <param name="product">The product type of the device.</param>
        public void UpdateMainRecommended(Product product)
        {
            // The guard makes the method a no-op for other file types, so it can be called on
            // every file in a list without touching the others' flags.
            if (Type != GardatixFileType.MainFile)
            {
                return;
            }
            // A null product or null BinaryFiles list yields true, so a main file is recommended
            // when the device's product is unknown; otherwise it is recommended only if one of
            // that product's patterns matches the name.
            FileRecommend = product?.BinaryFiles?.Any(allowFile => allowFile.StringMatches(FileName)) ?? true;
        } //public void UpdateMainRecommended(Product product)

        /// <summary>
        /// Update the recommendation of this file based on comparing it to the device gps module.
        /// </summary>
        /// <param name="gpsModule">The gps module of the device.</param>
        public void UpdateGPSRecommended(GPSModuleInfo gpsModule)
        {
            if (Type != GardatixFileType.GPSFile)
            {
                return;
            }
            // Recommended only when a module is present, the file is firmware for that specific
            // module and IsFirmwareUpdate reports it as an update; unlike the main-file case, a
            // null module gives false.
            FileRecommend = gpsModule != null && gpsModule.IsModuleFirmware(FileName) && gpsModule?.IsFirmwareUpdate(FileName) == true;
        } //public void UpdateGPSRecommended(GPSModuleInfo gpsModule)

        /// <summary>
        /// Update the recommendation of this file based on comparing it to the device imu module.
        /// </summary>
        /// <param name="imuModule">The imu module of the device.</param>
        public void UpdateIMURecommended(IMUModuleInfo imuModule)
        {
            if (Type != GardatixFileType.IMUFile)
            {
                return;
            }
            // Same rule as the GPS check: a missing module means the file is not recommended.
            FileRecommend = imuModule != null && imuModule.IsModuleFirmware(FileName) && imuModule?.IsFirmwareUpdate(FileName) == true;
        } //public void UpdateIMURecommended(IMUModuleInfo imuModule)

        public void UpdateHelperRecommended(string version)
        {
            if (Type != GardatixFileType.Helper)
            {
                return;
            }

            // The helper file is recommended whenever the device reported any helper version;
            // null, empty or the literal text Unknown give false. The file's own version is never
            // compared.
            FileRecommend = !string.IsNullOrEmpty(version) && version != "Unknown";
        }
        public override string ToString()
        {
            // Produces for example "GPS Update: gps_fw.bin" for list display.
            return $"{FileType}: {FileName}";
        }
    } //public class GardatixUpdateFile
} //namespace DeviceInfo
