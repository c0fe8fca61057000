/*
 * Parses a file-name pattern key of the form prefix:contains:suffix plus an extension, tests names
 * against its parts, and writes the key back with ToString, which lets Product round-trip keys
 * through PRODUCT.map. A name matches when it starts with Prefix, contains Contains, ends with
 * Suffix and has the same extension; an empty part matches anything.
 */
using System;
using System.Linq;

namespace DeviceInfo
{
    public class AllowedFile
    {
        public string Extension = "";
        public string Prefix = "";
        public string Contains = "";
        public string Suffix = "";

        public AllowedFile(string key)
        {
            // The extension runs from the last '.', dot included; a key without a dot throws.
            int extensionIndex = key.LastIndexOf(".");
            if (extensionIndex == -1)
                throw new ArgumentException("Allowed File Key doesn't contain valid extension. Cannot Parse: " + key);
            Extension = key.Substring(extensionIndex);

            string keyWithoutExtension = key.Substring(0, extensionIndex);

            int numDelims = key.Count(c => c == ':');
            // variant.bin
            // prefix:variant.bin
            // prefix:contain:suffix.bin
            if (numDelims > 2)
                throw new ArgumentException("Allowed File Key Contains too many separators and is invalid. Cannot Parse: " + key);
            if (numDelims < 0)
                throw new IndexOutOfRangeException(string.Format ("Allowed File Key failed to count ':' got {0} from {1}", numDelims, key));

            // With no colon the whole stem is the prefix: 'B0.bin' gives Prefix 'B0'.
            if (numDelims == 0)
            {
                Prefix = keyWithoutExtension;
                return;
            }

            int firstColon = keyWithoutExtension.IndexOf(":");
            int lastColon = keyWithoutExtension.LastIndexOf(":");

            // Trace ':JDv:.bin': colons at 0 and 4 of the stem leave Prefix and Suffix empty, and
            // Contains becomes 'JDv'; 'p:s.bin' gives Prefix 'p' and Suffix 's'.
            if (firstColon > 0)
                Prefix = keyWithoutExtension.Substring(0, keyWithoutExtension.IndexOf(':'));
            if(lastColon + 1 < keyWithoutExtension.Length)
                Suffix = keyWithoutExtension.Substring(lastColon + 1);


            // Adjacent colons, as in 'a::b.bin', leave Contains empty.
            if (numDelims == 2 && firstColon + 1 < lastColon)
            {
                int containsLength = lastColon - firstColon - 1;
                if (containsLength == 0) //prefix[:][:suffix]
                    return;
                if (containsLength < 1)
                    throw new ArgumentException(string.Format("Allowed File Key Contains Negative Length ({0}) for Contains!", containsLength));

                Contains = keyWithoutExtension.Substring(firstColon + 1, containsLength);
            }
        }

        /// <summary>
        /// The chain ends in the one-string constructor with extension as the key, so extension
        /// must contain a '.' or ArgumentException is thrown.
        /// </summary>
        public AllowedFile(string extension, string prefix, string contains, string suffix) : this(extension, prefix, contains)
        {
            Suffix = suffix;
        }
        public AllowedFile(string extension, string prefix, string contains) : this(extension, prefix)
        {
            Contains = contains;
        }
        public AllowedFile(string extension, string prefix) : this(extension)
        {
            Prefix = prefix;
            Extension = extension;
        }

        public bool StringMatches(string fileName)
        {
            int extensionIndex = fileName.LastIndexOf('.');
            if (extensionIndex == -1)
                return false;

            string noExtension = fileName.Substring(0, extensionIndex);
            string extension = fileName.Substring(extensionIndex);

                return (noExtension.StartsWith(Prefix) && noExtension.Contains(Contains) && noExtension.EndsWith(Suffix) && extension.Equals(Extension));
        }

        /// <summary>
        /// Writes the grammar the string constructor parses, so parts free of ':' and '.' re-parse
        /// unchanged.
        /// </summary>
        public override string ToString()
        {
            if(Contains != "")
                return Prefix + ":" + Contains + ":" + Suffix + Extension;
            if (Suffix != "")
                return Prefix + ":" + Suffix + Extension;
            return Prefix + Extension;
        }

        /// <summary>
        /// A constant hash sends every lookup to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            AllowedFile other = obj as AllowedFile;
            if (other == null)
                return false;

            if(!this.Extension.Equals(other.Extension))
                return false;

            // ':JDv:.bin' and ':JDSv:.bin' compare equal here, because both have the same
            // extension and empty prefix and suffix.
            return (this.Prefix.Equals(other.Prefix) && this.Suffix.Equals(other.Suffix)) || (this.Contains.Equals(other.Contains) && Contains != "");
        }

    }
}
