/*
 * Holds the shared list of known product types, each with a numeric ID, a normalized short name
 * and a version pattern. On first use of the class the static constructor downloads PTYPE.map,
 * parses it into the list, falls back to three built-in entries if no row was read, and then
 * rewrites the local file from the list sorted by ID. WriteVersion fills a pattern's %s and %v
 * placeholders to build a display version string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DeviceInfo
{
    public class ProductType : IComparable
    {
        /// <summary>
        /// Populated by the static constructor, which runs before any static member of the class is
        /// first accessed.
        /// </summary>
        public static List<ProductType> _ProductTypes;

        public int ProductID; //Number Prepended to folder paths on the server;
        public string ProductName; //Short Name;
        public string VersionPattern { get; protected set; } //Patten of Shell Version and Variant Version

        public string ProductMap
        {
            get
            {
                return ProductName + "_fw.map";
            }
        }

        private const int ProductNumTag = 0;
        private const int ProductNameTag = 1;
        private const int VPatTag = 2;

        protected ProductType(int productID, string productName, string vPattern)
        {
            ProductID = productID;
            // Names are upper-cased and stripped of spaces, so "Bridge 2" is stored as BRIDGE2;
            // ProductMap and the rewritten map file use this form.
            ProductName = productName.ToUpper().Replace(" ", "");
            VersionPattern = vPattern;
        } // protected ProductType

        public string WriteVersion(string shellVersion, string variantVersion)
        {
            string version = VersionPattern;

            // Example: the pattern "%v (shell %s)" with shell 1.2 and variant 3.4 gives "3.4
            // (shell 1.2)"; if a placeholder is absent, that argument is simply unused.
            if (version.Contains("%s"))
            {
                version = version.Replace("%s", shellVersion);
            }
            if (version.Contains("%v"))
            {
                version = version.Replace("%v", variantVersion);
            }

            return version;
        } //public string WriteVersion

        static ProductType()
        {
            _ProductTypes = new List<ProductType>();

            //Get List of Products
            Tuple<bool, Exception> result = Product.DownloadMap($"{Product.SERVER_URL}PTYPE.map", $"{DeviceInfo.SAVE_FILE_LOCATION}\\PTYPE.map");
            bool complete = result.Item1;
            Exception exception = result.Item2;

            if (complete)
            {
                try
                {
                    using StreamReader sr = new StreamReader($"{DeviceInfo.SAVE_FILE_LOCATION}\\PTYPE.map");
                    while (!sr.EndOfStream)
                    {
                        // Rows split into ID, name and quoted pattern; rows with fewer than three
                        // columns or a non-numeric first column, such as the #,Name,VersionPattern
                        // header, are skipped.
                        string[] columns = sr.ReadLine().Split(',');

                        if (columns.Length > VPatTag && int.TryParse(columns[ProductNumTag], out var productID))
                        {
                            AddProduct(productID, columns[ProductNameTag], columns[VPatTag].Trim('\"'));
                        }
                    }
                    sr.Close();
                }
                catch (IOException io)
                {
                    Console.WriteLine(io.Message);
                }
            }
            
            // A download error is only logged; the list then comes from whatever was parsed or
            // from the defaults below.
            if (exception != null)
            {
                Console.WriteLine($"Product Type Offline Mode: {exception.Message}");
            }

            // The defaults are used only when no row was parsed, which keeps the class usable
            // offline.
            if (_ProductTypes.Count == 0)
            {
                //Init default values
                AddProduct(-1, "NA", "%s (%v)");
                AddProduct(1, "CRG", "%s");
                AddProduct(2, "BRIDGE", "%v (shell %s)");
            }

            //Re-write for updates
            StreamWriter writeFile = new StreamWriter($"{DeviceInfo.SAVE_FILE_LOCATION}\\PTYPE.map");
            // Rewriting goes through WriteProductTypes, which sorts the shared list by ProductID
            // before writing.
            WriteProductTypes(writeFile);
            writeFile.Close();
        } //static ProductType

        public static void WriteProductTypes()
        {
            StreamWriter sw = new StreamWriter($"{DeviceInfo.SAVE_FILE_LOCATION}\\PTYPE.map");
            WriteProductTypes(sw);
            sw.Close();
        }

        public static void WriteProductTypes(StreamWriter sw)
        {
            sw.WriteLine("#,Name,VersionPattern");

            // Sort uses CompareTo, so the shared list is reordered by ProductID in place.
            _ProductTypes.Sort();

            foreach (ProductType prod in _ProductTypes)
            {
                // The pattern is written in quotes, matching the Trim('"') applied when the file
                // is read back.
                sw.WriteLine($"{prod.ProductID},{prod.ProductName},\"{prod.VersionPattern}\"");
            }
        }

        public static void AddProduct(int productID, string productName, string versionPattern = "%s (%v)")
        {
            // Empty names are dropped silently; duplicate IDs are not checked, and GetProduct
            // returns the first one in list order.
            if (productName.Length == 0)
            {
                return;
            }

            _ProductTypes.Add(new ProductType(productID, productName, versionPattern));
        } //public void AddProduct

        public static ProductType GetProduct(int productID)
        {
            return _ProductTypes.FirstOrDefault(x => x.ProductID == productID);
        }

        public override string ToString()
        {
            return this.ProductName ?? "";
        }

        public int CompareTo(object obj)
        {
            ProductType other = obj as ProductType;

            if (other == null)
            {
                // A null or non-ProductType argument throws rather than being ordered arbitrarily.
                throw new ArgumentException($"Cannot compare Product Type because obj is not a ProductType");
            }
            return this.ProductID.CompareTo(other.ProductID);
        }
    } //public class ProductType
} //namespace DeviceInfo
