/*
 * Keeps the static catalogue of supported products and, for each product, reads the versions
 * offered for it from a map file downloaded from the update server. On first use of the class, the
 * static constructor may replace SERVER_URL from Server.txt and downloads PRODUCT.map into
 * DeviceInfo.SAVE_FILE_LOCATION. It then builds _products from that file's rows, falls back to the
 * built-in list when no row yields a product, and rewrites PRODUCT.map from the result.
 * SAVE_FILE_LOCATION therefore has to be set before anything touches Product. Each instance then
 * uses its product type's map name for DownloadMap, GetMachineType and GetVersions, and
 * SerialNumber looks products up by id through GrabProduct.
 */
using DeviceInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;

namespace DeviceInfo
{
    public class Product: IComparable
    {
        /// <summary>
        /// Column indexes within a product type's map file as read by GetMachineType and
        /// GetVersions, whose first line is skipped as a header.
        /// </summary>
        private const int VariantTag = 0;
        private const int TargetTag = 1;
        private const int ValidFromTag = 2;
        private const int ValidToTag = 3;
        private const int ProductIdTag = 4;
        private const int BoardRevTag = 5;
        private const int ShellVersionTag = 6;
        private const int VariantVersionTag = 7;
        private const int ZipPathTag = 8;

        /// <summary>
        /// Column indexes within PRODUCT.map, as written by WriteProductMap.
        /// </summary>
        private const int TypeIDTag = 0;
        private const int IDTag = 1;
        private const int DisplayNameTag = 2;
        private const int AcronymNameTag = 3;
        private const int productTargetTag = 4;
        private const int internalFolderStructureTag = 5;
        private const int UseSFBTag = 6;
        /// <summary>
        /// Every column from this index to the end of a PRODUCT.map row holds one AllowedFile key.
        /// </summary>
        private const int FirstUpdateFileTag = 7;

        /// <summary>
        /// The SERVER_FILE has a single line of text for the current server.
        /// </summary>
        private const string SERVER_FILE = "Server.txt";
        /// <summary>
        /// This server url fallback is for the offline mode (using stored files)
        /// </summary>
        public static string SERVER_URL = "https://downloads.device-updates.example/RESOURCE/";

        /// <summary>
        /// If the server cannot find an .afw to unzip, this enum is the reason.
        /// </summary>
        public enum UnzipStatus
        {
            NoFileFound,
            CannotUnzip,
            CannotReadDirectory,
            IncorrectProduct,
            IncorrectMachineType,
            UnknownFiles,
            Success
        };

        /// <summary>
        /// _products is where all supported Products are stored.
        /// </summary>
        public static List<Product> _products = new List<Product>();

        /// <summary>
        /// This is a temporary list of products.
        /// It should be empty once all products are added.
        /// </summary>
        protected static Product[] products;

        /// <summary>
        /// This is the name of the map file of the product type.
        /// </summary>
        public string ProductMap
        {
            get
            {
                // Without a product type the name falls back to 'ERR.map', which then drives both
                // the local and the server path.
                return _productType?.ProductMap ?? "ERR.map";
            }
        }
        public string MapFilePath { get { return DeviceInfo.SAVE_FILE_LOCATION + "\\" + ProductMap; } }
        /// <summary>
        /// SERVER_URL is joined without a separator, so it needs its trailing '/'; a URL read from
        /// Server.txt must end with one too.
        /// </summary>
        public string ServerFilePath { get { return SERVER_URL + ProductMap; } }

        /// <summary>
        /// Appends without checking ProductId, and GrabProduct returns the first match, so an
        /// earlier product with the same id wins; nothing is saved until WriteProductMap runs.
        /// </summary>
        public static void AddProduct(int pType, int pID, string display, string acronym, string pTarget, string folderStruct, bool sfbSupport, params string[] fileFormat) {
            _products.Add(new Product(pType, pID, display, acronym, pTarget, folderStruct, sfbSupport, fileFormat));
        }

        public string UpdateFolderStructure = "\\FileServer\\MCMC0841";
        public bool HasSFB = true;

        public int ProductId = 0;
        public ProductType _productType;
        public string DisplayName;
        public string Acronym;
        /// <summary>
        /// Must equal a map file's Target column exactly for that row to belong to this product.
        /// </summary>
        public string _target = "";
        public List<AllowedFile> BinaryFiles = new List<AllowedFile>();
        
        public const string JD_FOLDER_STRUCTURE = "\\FileServer\\MCMC0841";
        public const string PRODUCT_MAP = "PRODUCT.map";
        public const string PRODUCT_TYPE_MAP = "PTYPE.map";

        private Product(int pType, int pID, string pDisplayName , string pAcronym , string pTarget, string internalFolderStructure, bool sfbSupport, params string[] binaryFiles)
        {
            // Normalises the folder to one leading and no trailing backslash: 'FileServer\X\'
            // becomes '\FileServer\X', and an empty string stays empty.
            if (internalFolderStructure.Length > 0 && internalFolderStructure[0] != '\\')
                internalFolderStructure = '\\' + internalFolderStructure;
            if (internalFolderStructure.Length > 0 && internalFolderStructure.EndsWith("\\"))
                internalFolderStructure = internalFolderStructure.Substring(0, internalFolderStructure.LastIndexOf("\\"));

            _productType = ProductType.GetProduct(pType);
            ProductId = pID;
            DisplayName = pDisplayName;
            Acronym = pAcronym;
            _target = pTarget;
            UpdateFolderStructure = internalFolderStructure;
            HasSFB = sfbSupport;

            foreach(string s in binaryFiles)
            {
                // A key with no '.' or more than two ':' makes AllowedFile throw
                // ArgumentException, which the static constructor does not catch; the runtime then
                // raises TypeInitializationException on first use of Product.
                BinaryFiles.Add(new AllowedFile(s));
            }
        }

        /// <summary>
        /// Builds the built-in fallback products: names are upper-cased and the target trimmed, but
        /// the folder structure is kept as given. The argument order, with device id before product
        /// type, differs from the other constructor.
        /// </summary>
        private Product(string productName, string acronym, string target, bool hasSFB, string FolderStructure, int deviceID, int pType, params string[] binaryFiles)
        {
            DisplayName = productName.ToUpper();
            Acronym = acronym.ToUpper();
            ProductId = deviceID;
            _productType = ProductType.GetProduct(pType);
            _target = target.Trim();
            UpdateFolderStructure = FolderStructure;
            HasSFB = hasSFB;

            foreach (string s in binaryFiles)
            {
                BinaryFiles.Add(new AllowedFile(s));
            }
        }

        static Product()
        {
            _products = new List<Product> ();

            // Server.txt holds a single server URL and replaces the default SERVER_URL for every
            // later download, PTYPE.map's included (the products below load ProductType).
            if (File.Exists(DeviceInfo.SAVE_FILE_LOCATION + "\\" + Product.SERVER_FILE))
                SERVER_URL = File.ReadAllText(DeviceInfo.SAVE_FILE_LOCATION + "\\" + Product.SERVER_FILE).Trim();

            // Built every time, but added only if PRODUCT.map yields no product.
            products = new Product[] {
                new Product("CRG-0", "CRG_0", "F767VI-CRG-REL-V1-0", true, Product.JD_FOLDER_STRUCTURE, 0, 1, new string[] {"gardatix_fw.bin", "C1.afw"}),
                new Product("CRG-L", "CRG_L", "F767VI-CRGL-REL-V1-0", true, Product.JD_FOLDER_STRUCTURE, 1, 1, new string[] {"C2.afw"}),
                new Product("BRIDGE-II", "DF4", "F4xxyG-DF4-MAIN-V1-4",true, Product.JD_FOLDER_STRUCTURE, 16, 2, new string[] { "B0.bin", "B1.afw" }),
                new Product("BRIDGE-II ANALOG", "DF4A", "F4xxyG-DF4A-MAIN-V1-4",true, Product.JD_FOLDER_STRUCTURE, 32, 2, new string[] { "B2.afw" }),
                new Product("BRIDGE-I", "LPC", "LPC1768", false, "", 496, 2, new string[] { ":JDv:.bin", ":JDSv:.bin"}),
                new Product("BRIDGE-I ANALOG", "LPCA", "LPC1768A", false, "", 497, 2, new string[] { ":ANALOGv:.bin" }),
            };

            // On a failed download this still reports success when an older PRODUCT.map is already
            // on disk, so the cached copy is read.
            var Download = DownloadMap(SERVER_URL + Product.PRODUCT_MAP, DeviceInfo.SAVE_FILE_LOCATION + "\\PRODUCT.map");
            bool success = Download.Item1;
            Exception ex = Download.Item2;

            // if we can read a file, use it instead of default products
            if (success)
            {
                try
                {
                    using StreamReader sr = new StreamReader(DeviceInfo.SAVE_FILE_LOCATION + "\\PRODUCT.map");
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        var arr = line.Split(',');
                        // Rows with fewer than seven fields or whose first two fields are not
                        // integers are skipped, which includes the header line written by
                        // WriteProductMap.
                        if (arr.Length >= FirstUpdateFileTag && int.TryParse(arr[TypeIDTag], out int typeID) && int.TryParse(arr[IDTag], out int id))
                        {
                            // The flag must be exactly 'True' or 'False', as WriteProductMap
                            // writes it.
                            if (arr[UseSFBTag] != "True" && arr[UseSFBTag] != "False")
                                continue;
                            // Rows with no update-file column are dropped even when their first
                            // seven fields are valid.
                            if (arr.Length > FirstUpdateFileTag)
                                _products.Add(new Product(typeID, id, arr[DisplayNameTag], arr[AcronymNameTag], arr[productTargetTag], arr[internalFolderStructureTag], arr[UseSFBTag] == "True", arr.Skip(FirstUpdateFileTag).ToArray()));
                        }
                    }
                    sr.Close();

                }
                catch (IOException ioe)
                {
                    // An IOException stops reading but keeps the products parsed so far; if there
                    // is at least one, the defaults are not added.
                    Console.WriteLine(ioe.Message);
                }
            }

            // ex is set both when the cached file was used and when nothing could be downloaded.
            if (ex != null)
            {
                Console.WriteLine("Products Offline mode: " + ex.Message);
            }

            if (_products.Count == 0)
            {
              _products.AddRange(products);
            }

            // write data to file
            StreamWriter sw = new StreamWriter(DeviceInfo.SAVE_FILE_LOCATION + "\\" + Product.PRODUCT_MAP);
            // Rewrites the file in load order; unlike the parameterless overload, it does not sort
            // first.
            WriteProductMap(sw);
            sw.Close();
        }

        public static void WriteProductMap()
        {
            StreamWriter sw = new StreamWriter(DeviceInfo.SAVE_FILE_LOCATION + "\\" + Product.PRODUCT_MAP);
            // Sorts _products in place, so the order every other caller sees changes too.
            _products.Sort();
            WriteProductMap(sw);
            // write data to file
            sw.Close();
        }


        public static void WriteProductMap(StreamWriter sw)
        {

            // The header row has no integer in its first field, which is what makes the reader
            // skip it.
            sw.WriteLine("Type,ID,DisplayName,Acronym,Target,Folder Structure,UseSFB,UpdateFiles...");
            foreach (Product p in Product._products)
            {
                // A product without a type is written with type -1; each update file follows in
                // its AllowedFile.ToString form.
                sw.Write(string.Format("{0},{1},{2},{3},{4},{5},{6}", p._productType?.ProductID ?? -1, p.ProductId, p.DisplayName, p.Acronym, p._target, p.UpdateFolderStructure, p.HasSFB ? "True" : "False"));
                foreach (AllowedFile af in p.BinaryFiles)
                {
                    sw.Write(string.Format(",{0}", af));
                }
                sw.Write("\r\n");
            }
        }

        /// <returns> a tuple with information if success and error message</returns>
        public Tuple<bool, string> DownloadMap(bool extraDebug)
        {
            // Yields (true, server path) after a fresh download, (true, 'Offline Mode') when the
            // download failed but a cached map exists, and (false, error text) otherwise, with the
            // searched URL appended when extraDebug is set.
            var Download = DownloadMap(ServerFilePath, MapFilePath);
            bool success = Download.Item1;
            Exception ex = Download.Item2;

            //if file exists with a failed webclient download
            if (success)
                {
                if (ex == null)
                    return new Tuple<bool, string>(true, ServerFilePath);
                else
                    return new Tuple<bool, string>(true, "Offline Mode");
                }

            return new Tuple<bool, string>(false, ex.Message + " " + (extraDebug ? "\r\nSearching For: " + ServerFilePath : "") );
        }

        /// <summary>
        /// Downloads into TEMP.map and only then replaces filepath, so a failed download leaves the
        /// previous copy intact. Only WebException is caught; errors from deleting or moving the
        /// file propagate. The tuple is (true, null) on success, (true, e) when an old copy remains
        /// and (false, e) when none does.
        /// </summary>
        public static Tuple<bool, Exception> DownloadMap(string serverpath, string filepath)
        {
            string TempFile = DeviceInfo.SAVE_FILE_LOCATION + "\\TEMP.map";
            try
            {
                WebClient client = new WebClient();
                client.DownloadFile(serverpath, TempFile);
                if (File.Exists(filepath))
                    File.Delete(filepath);
                File.Move(TempFile, filepath);

                return new Tuple<bool, Exception>(true, null);

            }
            catch (WebException e)
            {
                //file exists and webclient threw an exception
                if (File.Exists(filepath))
                    return new Tuple<bool, Exception>(true, e);
                return new Tuple<bool, Exception>(false, e);
            }
        }

        /// <summary>
        /// Collects the distinct trimmed Variant values of rows whose Target equals _target, or an
        /// empty array when the map file is absent. Every line after the header needs at least two
        /// comma-separated fields, or indexing throws.
        /// </summary>
        public string[] GetMachineType()
        {
            if (!File.Exists(MapFilePath))
                return new string[0];

            HashSet<string> baseMachines = new HashSet<string>();
            var ver = File.ReadAllLines(MapFilePath);
            foreach (var line in ver.Skip(1))
            {
                var values = line.Split(',');
                if (values[TargetTag] == this._target)
                {
                    baseMachines.Add(values[VariantTag].Trim());
                }
            }
            return baseMachines.ToArray();
        }

        /// <summary>
        /// Being an iterator, it reads the file only when enumeration starts, and again on each
        /// enumeration. Matching rows need nine fields, and the last argument is true when the
        /// ValidTo column is blank.
        /// </summary>
        public IEnumerable<UpdateInfo> GetVersions(string variant)
        {
            if (!File.Exists(MapFilePath))
                yield break;
            var ver = File.ReadAllLines(MapFilePath);
            foreach (var line in ver.Skip(1))
            {
                var values = line.Split(',');
                if (values[TargetTag] == this._target && values[VariantTag].Trim() == variant)
                {
                    yield return new UpdateInfo(this, variant, values[ShellVersionTag],  values[VariantVersionTag], values[ZipPathTag], values[ValidToTag].Trim() == "");
                }
            }
        }

        /// <summary>
        /// Using a given deviceID, this method will locate the first Product in a list of Products that has the same
        ///   identifier as the given deviceID.
        /// </summary>
        public static Product GrabProduct(int deviceID)
        {
            // Returns null when no product has that id; SerialNumber passes -1 for the all-'7'
            // serial and for its int constructor, which yields null unless some product uses that
            // id.
            return _products.FirstOrDefault((p) => p.ProductId == deviceID);
        }

        /// <summary>
        /// The Display Name of the Product that has the same deviceID, if it can be found in _products.
        /// Unknown if not.
        /// </summary>
        /// <param name="deviceID">An deviceID that can be found in a newly created Product</param>
        public static string GetProductName(int deviceID)
        {
            foreach(Product p in _products)
            {
                if(p.ProductId == deviceID)
                {
                    return p.DisplayName;
                }
            }
            return "Unknown";
        }

        public override bool Equals(object obj)
        {
            Product other = obj as Product;

            if (other == null)
                return false;

            // Products are equal by ProductId alone, consistent with GetHashCode below.
            return this.ProductId == other.ProductId;
        }

        public override int GetHashCode()
        {
            return this.ProductId;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public int CompareTo(object obj)
        {
            Product other = obj as Product;

            if (other == null)
                throw new ArgumentException("Cannot compare Product because obj is not a Product");

            // Orders by product type first and then by ProductId; a non-Product argument, null
            // included, throws ArgumentException.
            int compare = this._productType.CompareTo(other._productType);
            if (compare == 0)
                compare = this.ProductId.CompareTo(other.ProductId);

            return compare;

        }
    };
}
