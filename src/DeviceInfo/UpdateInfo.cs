/*
 * Describes one firmware update for a product: derives its server link and local paths, downloads
 * the zip asynchronously and unpacks it into a list of classified update files. All local paths
 * hang off the zip file name. DownloadPath is the zip inside ZippedFolderPath, UnzippedPath is the
 * download directory plus the name without its .zip suffix, and UpdatePath appends the product's
 * folder structure. The expected order is DownloadFile, then GetUpdateFiles once the completion
 * handler fires. GetUpdateFiles fills UpdateFiles and reports through UnzipStatus and
 * ErrorMessages whether the package belongs to the expected product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using static DeviceInfo.Product;
using System.ComponentModel;
using DeviceInformationLib;

namespace DeviceInfo
{
    /// <summary>
    /// Update Info gathers information about a possible update, downloads it and finds what files are relevant to an update.
    /// </summary>
    public class UpdateInfo : Device
    {
        /// <summary>
        /// Zip extension of the update, usually GARDATIX_[product]_[shell version]_[variant version].zip (all underscores are gaps)
        /// </summary>
        private readonly string ZipExtension;

        /// <summary>
        /// Path of the zip file if already downloaded if "" use DownloadDirectory.
        /// </summary>
        protected string ZipPath = "";

        /// <summary>
        /// Error messages, if update cannot be accessed or unzipped Error messages will be populated with reason.
        /// </summary>
        public string ErrorMessages = "";

        /// <summary>
        /// Whether this update is the latest update or not
        /// </summary>
        public bool Latest;

        /// <summary>
        /// Folder where the zip file exist
        /// </summary>
        public string ZippedFolderPath
        {
            get
            {
                // An empty ZipPath means the zip lives in the default download directory; the
                // path-based constructor sets ZipPath to the folder it was given.
                return ZipPath == "" ? DownloadDirectory : ZipPath;
            }
        }
        
        /// <summary>
        /// Default Folder in the UPDATE folder that this update should be downloaded to (if no ZipPath parameter is given)
        /// </summary>
        public string DownloadDirectory
        {
            get
            {
                // Each target gets its own folder under UPDATE, so downloads for different targets
                // do not overwrite each other.
                return $"{DeviceInfo.SAVE_FILE_LOCATION}\\UPDATE\\{_Product._target}";  
            }
        } //public string DownloadDirectory

        /// <summary>
        /// Full Download Path of the zip file
        /// </summary>
        public string DownloadPath
        {
            get
            {
                return $"{ZippedFolderPath}\\{ZipExtension}";
            }
        } //public string DownloadPath

        /// <summary>
        /// Path after unzipping the zip file
        /// </summary>
        public string UnzippedPath
        {
            get
            {
                // Drops the last four characters, assuming a .zip suffix: pkg_1_2.zip gives the
                // folder pkg_1_2. The unzipped folder is always under DownloadDirectory, even when
                // the zip came from ZipPath.
                return $"{DownloadDirectory}\\{ZipExtension.Substring(0, ZipExtension.Length - 4)}";
            }
        } //public string UnzippedPath

        /// <summary>
        /// Path containing the update files. Should be UnzippedPath + _Product.UpdateFolderStructure
        /// </summary>
        public string UpdatePath
        {
            get
            {
                return $"{UnzippedPath}{_Product.UpdateFolderStructure}";
            }
        } //public string UpdatePath

        /// <summary>
        /// If this update is intended for an SFB device
        /// </summary>
        public bool CanUpdate
        {
            get
            {
                return _Product.HasSFB;
            }
        } //public bool CanUpdate

        /// <summary>
        /// The collection of files supplied from the update. These files are sorted to find which files are necessary for a variant update vs a standard one.
        /// </summary>
        public IEnumerable<GardatixUpdateFile> UpdateFiles
        {
            get
            {
                return gardatixUpdateFiles;
            }
        }

        /// <summary>
        /// The list of gardatix update files used by this UpdateInfo to populate UpdateFiles
        /// </summary>
        private readonly List<GardatixUpdateFile> gardatixUpdateFiles = new List<GardatixUpdateFile>();

        /// <summary>
        /// Constructor For an Update that is expected to exist on the server, full update Information.
        /// </summary>
        /// <param name="product">The Product Type being updated</param>
        /// <param name="machineType">Machine Type, SFB or SF3</param>
        /// <param name="shellVersion">Version of the shell</param>
        /// <param name="variantVersion">Version of the variant</param>
        /// <param name="zipExtension">Path where the Zip file was located.</param>
        /// <param name="latest">If this update is the latest update for this product or not</param>
        public UpdateInfo(Product product, string machineType, string shellVersion, string variantVersion, string zipExtension, bool latest) : base(product, machineType, shellVersion, variantVersion)
        {
            MachineType = machineType;
            ShellVersion = shellVersion;
            VariantVersion = variantVersion;
            
            ZipExtension = zipExtension;

            Latest = latest;
        }

        /// <summary>
        /// Constructor for an update that may exist or isn't expected to exist on the server. Only gathers enough information to download.
        /// </summary>
        /// <param name="product">The product being Updated</param>
        /// <param name="machineType">The Machine Type</param>
        /// <param name="ZipFilePath">The path to the zip file already downloaded</param>
        public UpdateInfo(Product product, string machineType, string ZipFilePath) : base(product, machineType, "xx.xx.xx", "xx.x")
        {
            // Splits on both separator kinds so backslash and forward-slash paths both work; for
            // example C:/dl/pkg.zip gives ZipExtension pkg.zip and ZipPath C:/dl.
            ZipExtension = ZipFilePath.Split(new char[] { '\\', '/' }).Last();
            ZipPath = ZipFilePath.Substring(0, ZipFilePath.Length - ZipExtension.Length - 1);
        }
        
        /// <summary>
        /// Get the location on the server of the update zip file
        /// </summary>
        /// <returns>The link to the update on the update server.</returns>
        public string GetDownloadLink()
        {
            // Server layout is the product type folder, the machine type folder, the target
            // folder, then a v_shell_variant folder holding the zip; shell 1.0 and variant 2 give
            // .../v_1.0_2/ followed by the zip name.
            return $"{Product.SERVER_URL}P_{_Product._productType}/V_{MachineType}/GARDATIX_{_Product._target}/v_{ShellVersion}_{VariantVersion}/{ZipExtension}";
        }

        /// <summary>
        /// Download this update from the server
        /// </summary>
        /// <param name="downloadProgressChanged">Delegate triggered as the download progress. This is intended to be where you setup your progress bar display for state to updates.</param>
        /// <param name="downloadComplete">Delegate triggered when the download completes. This is intended to start processing of files.</param>
        /// <returns>Successful download.</returns>
        public bool DownloadFile(DownloadProgressChangedEventHandler downloadProgressChanged, AsyncCompletedEventHandler downloadComplete)
        {
            try
            {
                // Any old zip at DownloadPath is deleted first so a leftover file is not taken for
                // the new download; a newly created directory has nothing to delete.
                if (!Directory.Exists(DownloadDirectory))
                {
                    Directory.CreateDirectory(DownloadDirectory);
                }
                else
                {
                    if (File.Exists(DownloadPath))
                    {
                        File.Delete(DownloadPath);
                    }
                }
            }
            catch (IOException io)
            {
                // File-system failures are only written to the console and leave ErrorMessages
                // unchanged.
                Console.WriteLine($"Can not start download. File System Error: {io.Message}");
                return false;
            }

            WebClient wc = new WebClient();
            wc.DownloadProgressChanged += downloadProgressChanged;
            wc.DownloadFileCompleted += downloadComplete;

            try
            {
                // DownloadFileAsync returns once the transfer starts, so true here means started,
                // not finished; completion and errors arrive through downloadComplete.
                wc.DownloadFileAsync(new Uri(GetDownloadLink()), DownloadPath);
            }
            catch (WebException webException)
            {
                ErrorMessages = $"Can not start download. Reason: {webException.Message}";
                return false;
            }
            return true;
        } //public bool DownloadFile()

        /// <summary>
        /// Process the current zip file downloaded for this update file. Sorts the files for Gui to use to ask the user which files they need.
        /// </summary>
        /// <returns>UnzipStatus result.</returns>
        public UnzipStatus GetUpdateFiles()
        {
            return GetUpdateFiles(DownloadPath);
        }

        /// <summary>
        /// Process the zip file given, in case that it is already downloaded or is going to be manually processed. Sorts the files for Gui to use to ask the user which files they need.
        /// </summary>
        /// <param name="zipFilePath">The path of the zip file to process</param>
        /// <returns>UnzipStatus result</returns>
        public UnzipStatus GetUpdateFiles(string zipFilePath)
        {
            // The file must exist and end in a case-sensitive .zip suffix; a file named PKG.ZIP is
            // reported as NoFileFound.
            if (!File.Exists(zipFilePath) || !zipFilePath.EndsWith(".zip"))
            {
                return UnzipStatus.NoFileFound;
            }

            // Any earlier extraction is removed and the list cleared, because ExtractToDirectory
            // throws on existing files and repeated calls must not accumulate entries.
            if (Directory.Exists(UnzippedPath))
            {
                Directory.Delete(UnzippedPath, true);
            }
            gardatixUpdateFiles.Clear();

            try
            {
                // Extraction always targets UnzippedPath, derived from ZipExtension, even when
                // zipFilePath names a different zip.
                System.IO.Compression.ZipFile.ExtractToDirectory(zipFilePath, UnzippedPath);
            }
            catch (Exception io) when (io is IOException || io is InvalidDataException)
            {
                ErrorMessages = $"Error Unzipping File: {io.Message}";
                return UnzipStatus.CannotUnzip;
            }

            bool recognized = false;
            Product ProductFound = null;
            // A missing UpdatePath throws DirectoryNotFoundException, which is an IOException, so
            // it ends in CannotReadDirectory.
            try
            {
                DirectoryInfo di = new DirectoryInfo(UpdatePath);
                FileInfo[] files = di.GetFiles();

                // Every file is classified against the currently connected device and kept in the
                // list whatever its type; only main-firmware files take part in the product check.
                foreach (FileInfo file in files)
                {
                    GardatixUpdateFile gardatixFile = new GardatixUpdateFile(file, DeviceInfo._ConnectedDevice._Product, DeviceInfo.GPSVersion, DeviceInfo.INSVersion, DeviceInfo.GetHelperVersion());
                    gardatixUpdateFiles.Add(gardatixFile);
                    if (gardatixFile.Type != GardatixUpdateFile.GardatixFileType.MainFile)
                    {
                        continue;
                    }
                    // recognized becomes true if any main file matches this update's product;
                    // otherwise ProductFound records which other product the file belongs to, and
                    // a later such file overwrites an earlier one.
                    if (_Product.BinaryFiles.Any(allowFile => allowFile.StringMatches(file.Name)))
                    {
                        recognized = true;
                    }
                    else
                    {
                        ProductFound = Product._products.FirstOrDefault(pr => pr.BinaryFiles.Any(allowFile => allowFile.StringMatches(file.Name)));
                    }
                }
            }
            catch (IOException io)
            {
                ErrorMessages = $"Error Reading Directory: {io.Message}";
                return UnzipStatus.CannotReadDirectory;
            }

            // Outcomes: another product's main file with none for this product gives
            // IncorrectProduct; no main file for any product gives UnknownFiles; any match for
            // this product gives Success even if other products' files are also present.
            if (!recognized && ProductFound != null)
            {
                ErrorMessages = $"Update Found for: {ProductFound.DisplayName}, Expecting update for: {_Product.DisplayName}";
                return UnzipStatus.IncorrectProduct;
            }

            if (!recognized && ProductFound == null)
            {
                ErrorMessages = $"Unspecified Update Found!";
                return UnzipStatus.UnknownFiles;
            }

            if (ProductFound != null)
            {
                ErrorMessages = $"Deleted Files for: {ProductFound.DisplayName}";
            }
            // On success ErrorMessages holds an informational message naming the product rather
            // than an error.
            ErrorMessages = $"Update Found for: {_Product.DisplayName}";
            return UnzipStatus.Success;
        } //public UnzipStatus GetUpdateFiles(string zipFilePath)
        
        /// <summary>
        /// Check whether the current version the passed in device state matches the current versions of this update file.
        /// </summary>
        /// <param name="currentVersion">The state of the device we want to check if it is running this update</param>
        /// <returns>If the device passed matches the update versions.</returns>
        public bool UpToDate(Device currentVersion)
        {
            // Both versions are compared as exact strings; product and machine type are not
            // compared, and differing formats such as 1.0 and 1.00 count as not up to date.
            return currentVersion.ShellVersion == ShellVersion && currentVersion.VariantVersion == VariantVersion;
        } //public bool UpToDate(Device currentVersion)
    } //public class UpdateInfo : Device

} //namespace DeviceInfo
