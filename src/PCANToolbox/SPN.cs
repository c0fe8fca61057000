/*
 * Holds one signal's reference data and the parameter group ids it belongs to. The constructors
 * chain: the full one calls the single-id one, which calls the protected one that sets the text
 * fields. So the id list is filled before any numeric column is parsed. The full constructor turns
 * table text into numbers and a zero-based StartBit, and CanParse records whether that worked;
 * ExtendedNotes checks it before showing the start bit. PGNList reads ids through the sorted view
 * and resolves each through CANBusLookup. Equality and ordering use Id alone, and every instance
 * returns hash code 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PCANToolbox
{
    /// <summary>
    /// Reference record for a signal that may belong to several parameter groups; identity depends
    /// on Id alone.
    /// </summary>
    public class SPN : CANDefinitions, IComparable
    {
        /// <summary>
        /// Ids are appended without a duplicate check, so an id added twice is stored twice and
        /// shows twice in PGNIds and PGNList.
        /// </summary>
        protected List<uint> PGN_Ids = new List<uint>();
        /// <summary>
        /// Returns a new sorted view on each call, leaving the stored insertion order unchanged.
        /// </summary>
        public IEnumerable<uint> PGNIds { get { return PGN_Ids.OrderBy(x => x); } }
        public uint Id { get; protected set; }
        public string Name { get; protected set; }
        public string Description { get; protected set; }
        public string Notes { get; protected set; }
        public string Document { get; protected set; }
        public string PositionInPGN { get; protected set; }

        public double SPStartBit { get; protected set; }
        public int StartBit { get; protected set; }
        public string SPNLength { get; protected set; }
        public string Resolution { get; protected set; }
        public string Offset { get; protected set; }
        public string DataRange { get; protected set; }
        public string OperationalRange { get; protected set; }
        public string Units { get; protected set; }
        public string SlotIdentifier { get; protected set; }
        public string SlotName { get; protected set; }
        public string SPNType { get; protected set; }

        public double ScaleFactor { get; protected set; }
        public double OffsetValue { get; protected set; }
        public double RangeMax { get; protected set; }
        public int LengthMin { get; protected set; }
        public int LengthMax { get; protected set; }
        /// <summary>
        /// Only the full constructor can set this true. Records built with the shorter constructors
        /// report false and keep every numeric property, StartBit included, at zero.
        /// </summary>
        public bool CanParse;

        /// <summary>
        /// Each optional line is dropped only when its field equals "". A field the shorter
        /// constructors never set is null, which is not "", so its label prints with no value after
        /// it.
        /// </summary>
        public string ExtendedNotes { get { return "Notes: " + Notes + "\r\n\r\n" +
                (SPNType == "" ? "" : "Type: " + SPNType + (Units == "" ? "" : " (Unit:" + Units + ")") + "\r\n") +
                (SlotName == "" ? "" : "SlotName: " + SlotName + (SlotIdentifier == "" ? "" : " (ID: " + SlotIdentifier + ")") + "\r\n") +
                (DataRange == "" ? "" : "Data Range: " + DataRange + "\r\n") +
                (OperationalRange == "" ? "" : "Operational Range: " + OperationalRange + "\r\n") +
                (CanParse ? $"Start Bit: {SPStartBit}\r\n" : "") +
                (SPNLength == "" ? "" : "SP Length: " + SPNLength + "\r\n") +
                (Resolution == "" ? "" : "Scale: " + Resolution + "\r\n") +
                (Offset == "" ? "" : "Offset: " + Offset + "\r\n"); } }

        public bool HasPGN(uint pgn_Id)
        {
            // Linear scan over the stored ids; a duplicated id still gives a single true.
            return PGN_Ids.Any(x => x == pgn_Id);
        }

        public bool HasPGN(PGN pgn)
        {
            // A null group gives false instead of throwing, so callers can pass an unresolved
            // lookup result directly.
            if (pgn == null)
                return false;
            return HasPGN(pgn.Id);
        }


        protected override string ClassName { get { return "SPN"; } }

        /// <summary>
        /// Protected, so every public constructor passes through it; PGN_Ids is still the empty
        /// list from its initializer when this body runs.
        /// </summary>
        protected SPN(uint id, string name, string description, string notes, string document)
        {
            Id = id;
            Name = name;
            Description = description;
            Notes = notes;
            Document = document;
        }

        public SPN(uint pGN_Id, uint id, string name, string description, string notes, string document) : this(id, name, description, notes, document)
        {
            PGN_Ids.Add(pGN_Id);
        }

        public SPN(List<uint> pgn_ids, uint id, string name, string description, string notes, string document) : this(id, name, description, notes, document)
        {
            // The caller's list is stored as is rather than copied, so later changes to it show up
            // here, and AddPGN changes it too.
            PGN_Ids = pgn_ids;
        }

        /// <summary>
        /// The chained call has already stored pGNID as the only group id before parsing begins.
        /// </summary>
        public SPN(uint pGNID, uint id, string name, string description, string notes, string document, string positionInPGN, string sPStartBit, 
            string sPNLength, string resolution, string offset, string dataRange, string operationalRange, string units, string slotIdentifier, 
            string slotName, string sPNType, string scaleFactor, string offsetValue, string rangeMax, string lengthMin, string lengthMax) : this(pGNID, id, name, description, notes, document)
        {
            PositionInPGN = positionInPGN;
            double parsedStartBit, parsedScaleFactor, parsedOffsetValue, parsedRangeMax;
            int parsedLengthMin, parsedLengthMax;
            // Every numeric field must parse or none are set; a single bad value leaves CanParse
            // false and all six numbers at zero.
            // The tables write numbers with a decimal point, whatever the PC's culture.
            NumberStyles style = NumberStyles.Float;
            CultureInfo culture = CultureInfo.InvariantCulture;
            if (double.TryParse(sPStartBit, style, culture, out parsedStartBit) && double.TryParse(scaleFactor, style, culture, out parsedScaleFactor) && double.TryParse(offsetValue, style, culture, out parsedOffsetValue) && double.TryParse(rangeMax, style, culture, out parsedRangeMax) &&
                int.TryParse(lengthMin, out parsedLengthMin) && int.TryParse(lengthMax, out parsedLengthMax))
            {
                SPStartBit = parsedStartBit;
                ScaleFactor = parsedScaleFactor;
                OffsetValue = parsedOffsetValue;
                RangeMax = parsedRangeMax;
                LengthMin = parsedLengthMin;
                LengthMax = parsedLengthMax;
                CanParse = true;

                // The cast truncates toward zero, so a value such as 1.8 gives byteIndex 0 and
                // then bit 0*8 + 8 - 1 = 7.
                int byteIndex = (int)SPStartBit - 1;
                // Start position is read as "byte.bit" with both counting from 1. Example: 3.5
                // gives byteIndex 2, then 2*8 + round(0.5*10) - 1 = 20, a zero-based bit index.
                StartBit = byteIndex * 8 + (int)Math.Round((SPStartBit - 1 - byteIndex) * 10) - 1;
            }
            
            // Text columns are stored whether or not parsing succeeded, so ExtendedNotes can still
            // show scale, offset and length text for a record whose CanParse is false.
            SPNLength = sPNLength;
            Resolution = resolution;
            Offset = offset;
            DataRange = dataRange;
            OperationalRange = operationalRange;
            Units = units;
            SlotIdentifier = slotIdentifier;
            SlotName = slotName;
            SPNType = sPNType;
        }

        public void AddPGN(uint PGN)
        {
            PGN_Ids.Add(PGN);
        }

        public string PGNList()
        {
            // Each line reads "(id)acronym"; this relies on the lookup returning a record for
            // every stored id.
            return String.Join("\r\n", PGNIds.Select(s => $"({s}){CANBusLookup.PGNLookup(s).Acronym}"));
        }

        public override string ToString()
        {
            // Only the number is shown, so SPN 190 prints as "190" with no name.
            return $"{Id}";
        }

        public int CompareTo(object obj)
        {
            // A null or non-SPN argument throws. Sorting a collection that holds anything else
            // therefore fails, rather than placing that item first.
            SPN spn = obj as SPN;
            if (spn == null)
                throw new ArgumentException("Cannot compare obj to SPN");
            return Id.CompareTo(spn.Id);
        }

        public override bool Equals(object obj)
        {
            SPN spn = obj as SPN;
            if (spn == null)
                return false;
            // The name, the text fields and the group ids are all ignored here, so two records for
            // one Id taken from different groups count as equal.
            return Id.Equals(spn.Id);
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }

        //Partial Constructor
        protected override string VConstructorParameters() { return $"new List<uint>(){{{string.Join(",", PGNIds)}}}, {Id}, \"{Literal(Name)}\", \"{Literal(Description)}\", \"{Literal(Notes)}\", \"{Literal(Document)}\""; }
    }
}
