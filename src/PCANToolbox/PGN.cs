/*
 * Describes one parameter group by numeric Id, with its name, acronym, description, notes and
 * source document. It plugs into the CANDefinitions base through ClassName and
 * VConstructorParameters. Ordering and equality use Id alone.
 */
using System;

namespace PCANToolbox
{
    public class PGN : CANDefinitions, IComparable
    {
        public uint Id { get; protected set; }
        public string ParameterName { get; protected set; }
        public string Acronym { get; protected set; }
        public string Description { get; protected set; }
        public string Notes { get; protected set; }
        public string Document { get; protected set; }

        /// <summary>
        /// This is returned to the CANDefinitions base as the type's name. The matching
        /// VConstructorParameters lists the constructor's arguments in parameter order, with each
        /// string passed through Literal and wrapped in quotes.
        /// </summary>
        protected override string ClassName { get { return "PGN"; } }

        public PGN(uint id, string parameterName, string acronym, string description, string notes, string document)
        {
            Id = id;
            ParameterName = parameterName;
            Acronym = acronym;
            Description = description;
            Notes = notes;
            Document = document;
        }

        public override string ToString()
        {
            // Id is shown in decimal; for example, Id 100 with acronym ABC gives (100) ABC.
            return $"({Id}) {Acronym}";
        }

        public int CompareTo(object obj)
        {
            PGN pgn = obj as PGN;
            if (pgn == null)
                throw new ArgumentException("Cannot compare obj to PGN");
            return Id.CompareTo(pgn.Id);
        }

        public override bool Equals(object obj)
        {
            PGN pgn = obj as PGN;
            if (pgn == null)
                return false;
            return Id.Equals(pgn.Id);
        }

        //Pointless override to eliminate a warning
        public override int GetHashCode() { return 0; }

        //Partial Constructor
        protected override string VConstructorParameters() { return $"{Id}, \"{Literal(ParameterName)}\", \"{Literal(Acronym)}\", \"{Literal(Description)}\", \"{Literal(Notes)}\", \"{Literal(Document)}\""; }
    }
}
