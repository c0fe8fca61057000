using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The device's debug tags by name, each with its bit in the debug output mask. The device
    /// lists them in its reply to $DEBUGIDREQUEST: "$DEBUGIDREQUEST,name,bit,name,bit,...", where
    /// bit is the bit's number (0 to 63).
    /// </summary>
    public class DebugTagTable
    {
        private readonly Dictionary<string, ulong> tags = new Dictionary<string, ulong>();

        /// <summary>
        /// The mask of the named tag, or 0 when the device has not listed it.
        /// </summary>
        public ulong this[string name]
        {
            get
            {
                lock (tags)
                    return name != null && tags.TryGetValue(name, out ulong mask) ? mask : 0;
            }
        }

        /// <summary>
        /// Reads the name and bit pairs of a $DEBUGIDREQUEST reply; a pair whose bit is not a
        /// number from 0 to 63 is skipped.
        /// </summary>
        public void Update(string[] reply)
        {
            lock (tags)
            {
                for (int i = 1; i + 1 < reply.Length; i += 2)
                {
                    string name = reply[i].Trim();
                    if (name.Length > 0 && int.TryParse(reply[i + 1].Trim(), out int bit) && bit >= 0 && bit < 64)
                        tags[name] = 1UL << bit;
                }
            }
        }

        public IEnumerable<string> GetAlphaSortedTagNames()
        {
            lock (tags)
                return tags.Keys.OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// The mask of every checked tag in the list.
        /// </summary>
        public ulong GetCombined(CheckedListBox list)
        {
            ulong mask = 0;
            foreach (object item in list.CheckedItems)
                mask |= this[item.ToString()];
            return mask;
        }

        /// <summary>
        /// The command that sets the debug output to the mask with the named tag added.
        /// </summary>
        public string GetDebugCommand(ulong mask, string tagName)
        {
            return $"$DEBUG_OUT,{mask | this[tagName]}";
        }
    }
}
