/*
 * Describes a source address within an industry group, with a name and notes, and plugs into the
 * CANDefinitions base through ClassName and VConstructorParameters. Ordering and equality both use
 * the Industry and Address pair.
 */
using System;

namespace PCANToolbox
{
    public class SourceAddress : CANDefinitions, IComparable
    {
        public uint Industry { get; protected set; }
        public uint Address { get; protected set; }
        /// <summary>
        /// Gives Address as uppercase hex with at least two digits; for example, 249 gives F9, 0
        /// gives 00 and 256 gives 100.
        /// </summary>
        public string SA { get { return Address.ToString("X2"); } }
        public string Name { get; protected set; }
        public string Notes { get; protected set; }
        protected override string ClassName { get { return "SourceAddress"; } }

        public SourceAddress(uint industry, uint address, string name, string notes)
        {
            Industry = industry;
            Address = address;
            Name = name;
            Notes = notes;
        }

        public override string ToString()
        {
            // Industry is shown in decimal and Address in hex; for example, Industry 2 with
            // Address 26 gives (2) 1A.
            return $"({Industry}) {Address:X2}";
        }

        public int CompareTo(object obj)
        {
            SourceAddress s = obj as SourceAddress;
            if (s == null)
                throw new ArgumentException("Cannot compare obj to Source Address");
            // Industry decides first and Address breaks ties, which agrees with Equals requiring
            // both to match.
            int compare = Industry.CompareTo(s.Industry);
            if (compare == 0)
                compare = Address.CompareTo(s.Address);
            return compare;
        }

        public override bool Equals(object obj)
        {
            SourceAddress s = obj as SourceAddress;
            if (s == null)
                return false;
            if (Industry.Equals(s.Industry))
                return Address.Equals(s.Address);
            return false;
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }

        //Partial Constructor
        protected override string VConstructorParameters() { return $"{Industry}, {Address}, \"{Literal(Name)}\", \"{Literal(Notes)}\""; }
    }
}
