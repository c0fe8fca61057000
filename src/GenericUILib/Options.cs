/*
 * Base for a named group of settings stored as an array of indices, where each slot is valid when
 * it is below its max_index count. Subclasses supply the name, counts, defaults and the text
 * inside the braces. This class wraps that text as "Name Options:{...}" on write. On read, it
 * claims only lines that start with its name and passes the parsed integers to
 * vLoadSettingsFromFile.
 */
using RJCP.IO.Ports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericUILib
{
    public abstract class Options
    {
        protected abstract string vName { get; }
        public string Name => vName + " Options";
        public abstract int ProtectionLevel { get; }
        protected abstract int[] max_index { get; }
        protected abstract int[] defaultIndex { get; }
        protected int[] valueIndex;
        protected static bool[] defaultBoolOptions = new bool[] { false, true };
        public bool IsDefault => valueIndex.SequenceEqual(defaultIndex);
        public Options()
        {
            // The base constructor reads the overridden defaultIndex. This works because derived
            // auto-property initializers run before the base constructor. ToArray copies the
            // array, so later edits never change the defaults.
            this.valueIndex = this.defaultIndex.ToArray();
        }

        public void SetOptions(int[] values)
        {
            // When fewer values are given than there are slots, the remaining slots stay
            // unchanged.
            if(values.Length > this.valueIndex.Length)
            {
                throw new ArgumentException(String.Format("Cannot set {0}, {1} value given, cannot fit into {2} properties", this.Name, values.Length, this.valueIndex.Length));
            }
            for(int i = 0; i < values.Length; i++)
            {
                if(values[i] < max_index[i])
                {
                    this.valueIndex[i] = values[i];
                }
                else
                {
                    this.valueIndex[i] = this.defaultIndex[i];
                }
            }
        }
        public virtual Boolean LoadSettingsFromFile(String line)
        {
            if (!line.StartsWith(this.Name))
            {
                return false;
            }
            int valueStart = line.IndexOf("{");
            if (valueStart == -1)
            {
                // Returning true marks the line as belonging to this group, even though no values
                // were applied.
                return true;
            }
            // Drops the "{" and the final character, which assumes the line ends with "}". For
            // example, "On Connect Options:{1}" yields "1".
            line = line.Substring(valueStart+1, line.Length - valueStart - 2);
            IEnumerable<int> vIs = line.Split(',').Select(x => { 
                return Int32.TryParse(x, out int v) ? v : -1;
            });
            int[] vToCompare = vIs.ToArray();
            // Any field that fails to parse becomes -1, and a line with any negative field is
            // ignored whole rather than applied in part.
            if(vToCompare.All(i => i >= 0))
            {
                this.vLoadSettingsFromFile(vToCompare);
            }
            return true;
        }
        public abstract IEnumerable<LoadOptions> LoadOptions(int protectionLevel);
        public virtual String WriteOptions()
        {
            return this.Name + ":{" + vWriteOptions()+"}\r\n";
        }
        public abstract void vLoadSettingsFromFile(int[] options);
        protected abstract String vWriteOptions();
        public override String ToString()
        {
            return this.Name;
        }
    }
}
