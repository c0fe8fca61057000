using System;
using System.Linq;

namespace DeviceInfo
{
    /// <summary>
    /// A Product may host many devices.
    /// </summary>
    public class Device
    {
        public Product _Product = null;
        public string MachineType = "Unknown"; 
        public string ShellVersion = "";
        public string VariantVersion = "";

        /// <summary>
        /// Normal constructor for an empty device.
        /// </summary>
        public Device()
        {

        }

        /// <summary>
        /// Getter for the name of a Product (based on a deviceID)
        /// </summary>
        public string GetProductName()
        {
            if (_Product == null)
                return "Unknown";
            return _Product.DisplayName; 
        }

        /// <summary>
        /// Setter for the current product (based on a serial number)
        /// </summary>
        /// <param name="serialNumber">A serial number whose product becomes this Device's product</param>
        public void SetProduct(SerialNumber serialNumber)
        {
            _Product = serialNumber.SerialProductNumber;
        }

        public void SetShellVersion(string versionStr)
        {
            // remove shell if exists
            if (!versionStr.Contains('V'))
                return;

            // Everything up to and including the last 'V' is removed. For example "Shell V2.3 X"
            // gives "2.3".
            versionStr = versionStr.Substring(versionStr.LastIndexOf('V') + 1);

            // remove variant if exists
            if (versionStr.Contains(' '))
                versionStr = versionStr.Substring(0, versionStr.IndexOf(' '));

            ShellVersion = versionStr.Trim();
        }

        public void SetBridgeVersion(string versionStr)
        {
            // handle bridge version
            if (versionStr.Contains(" V") || versionStr.Contains(" v"))
            {
                // The search is case-insensitive, so " v" splits too. The machine type is the text
                // before the last " V", and the version starts at the 'V'.
                MachineType = versionStr.Substring(0, versionStr.LastIndexOf(" V", versionStr.Length, StringComparison.InvariantCultureIgnoreCase)).Trim();
                VariantVersion = versionStr.Substring(versionStr.LastIndexOf(" V", versionStr.Length, StringComparison.InvariantCultureIgnoreCase) + 1).Trim();
            }
            else
                return;

            // handle false positive " V" detection on OpenIMU Strings
            if (VariantVersion.Contains(' '))
                VariantVersion = VariantVersion.Substring(0, VariantVersion.IndexOf(' ') + 1).Trim();
        }

        public override bool Equals(object obj)
        {
            Device other = obj as Device;

            if (other == null)
                return false;

            // Product and MachineType are ignored, and GetHashCode returns a constant so that it
            // stays consistent with this.
            return this.ShellVersion == other.ShellVersion && this.VariantVersion == other.VariantVersion;
        }

        public Device(Product product, string mType, string shellVersion, string variantVersion)
        {
            _Product = product;
            MachineType = mType;
            ShellVersion = shellVersion;
            VariantVersion = variantVersion;
        }

        public override string ToString()
        {
            // The product type formats the version when it is known. Otherwise the output is
            // "shell (variant)".
            return _Product?._productType?.WriteVersion(ShellVersion, VariantVersion) ?? $"{ShellVersion} ({VariantVersion})";
        }

        public override int GetHashCode()
        {
            return 999;
        }
    }
}
