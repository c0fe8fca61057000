/*
 * Holds one data dictionary record: a numeric Id plus descriptive text fields, each trimmed of
 * surrounding whitespace on construction. Two records are equal when their Ids match, whatever
 * their text says.
 */
using System;

namespace PCANToolbox
{
    public class DataDictionaryIds
    {
        public uint Id;
        public string Name;
        public string Definition;
        public string Comment;
        public string DeviceClasses;
        public string Units;
        public string Resolution;
        public string SAE_SPN;
        public string CANBusRange;
        public string DisplayRange;
        public string Attachments;

        public DataDictionaryIds(uint id, string name, string definition, string comment, string deviceClasses, string units, string resolution,
            string sAE_SPN, string cANBusRange, string displayRange, string attachments)
        {
            Id = id;
            // Trim is called on every string argument, so passing null for any of them throws a
            // NullReferenceException.
            Name = name.Trim();
            Definition = definition.Trim();
            Comment = comment.Trim();
            Units = units.Trim();
            Resolution = resolution.Trim();
            SAE_SPN = sAE_SPN.Trim();
            CANBusRange = cANBusRange.Trim();
            DisplayRange = displayRange.Trim();
            Attachments = attachments.Trim();
            DeviceClasses = deviceClasses.Trim();
        }

        public override bool Equals(object obj)
        {
            DataDictionaryIds f = obj as DataDictionaryIds;
            if (f == null)
                return false;
            return Id.Equals(f.Id);
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }

        public override string ToString()
        {
            // This returns the default object text, the full type name, and none of the record's
            // fields.
            return base.ToString();
        }
    }
}
