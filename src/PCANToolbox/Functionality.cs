/*
 * Models a numbered, named function together with the set of option-byte and value pairs it
 * supports, each pair carrying a usage text. Both classes order and compare by their numeric keys
 * only: Functionality by Id, and FunctionalityValues by OptionByte and then Value, ignoring names
 * and usage text.
 */
using System;
using System.Collections.Generic;

namespace PCANToolbox
{
    public class Functionality : IComparable
    {
        public uint Id { get; protected set; }
        public string Name { get; protected set; }
        /// <summary>
        /// FunctionalityValues gives every instance the hash 0, so this set relies on Equals alone
        /// to detect duplicates.
        /// </summary>
        protected HashSet<FunctionalityValues> Values = new HashSet<FunctionalityValues>();

        public Functionality(uint id, string name)
        {
            Id = id;
            Name = name;
        }

        public bool AddFunctionValues(FunctionalityValues value)
        {
            // Returns false and keeps the existing entry when a pair with the same OptionByte and
            // Value is already present, even if its Usage differs.
            return Values.Add(value);
        }

        public int CompareTo(object obj)
        {
            Functionality f = obj as Functionality;
            if (f == null)
                throw new ArgumentException("Cannot compare obj to Functionality");
            return Id.CompareTo(f.Id);
        }

        public override bool Equals(object obj)
        {
            Functionality f = obj as Functionality;
            if (f == null)
                return false;
            return Id.Equals(f.Id);
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }
    }

    public class FunctionalityValues : IComparable
    {
        public uint OptionByte { get; protected set; }
        public uint Value { get; protected set; }
        public string Usage { get; protected set; }

        public FunctionalityValues(uint optionByte, uint value, string usage)
        {
            OptionByte = optionByte;
            Value = value;
            Usage = usage;
        }

        public int CompareTo(object obj)
        {
            FunctionalityValues f = obj as FunctionalityValues;
            if (f == null)
                throw new ArgumentException("Cannot compare obj to Functionality Values");
            // The option byte decides first and Value breaks ties; for example, (1, 5) against (1,
            // 7) gives -1, while (2, 0) against (1, 9) gives 1.
            int compare = OptionByte.CompareTo(f.OptionByte);
            if (compare == 0)
                compare = Value.CompareTo(f.Value);
            return compare;
        }

        public override bool Equals(object obj)
        {
            FunctionalityValues f = obj as FunctionalityValues;
            if (f == null)
                return false;
            if (OptionByte.Equals(f.OptionByte))
                return Value.Equals(f.Value);
            return false;
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }
    }
}
