/*
 * Decodes J1939 traffic in three steps: ParsedPGNHeader splits a 32-bit extended identifier into
 * priority, page bits, PDU format, PDU specific and source address, and rebuilds the PGN from
 * them. CANData pairs such a header with payload bytes, either read from hex text or taken as an
 * array. ParsedSPNData uses an SPN definition to cut one signal's bits out of a payload and scale
 * them for display. Equality differs by type: headers compare by PGN, frames by the full header,
 * and the two comparers and CANDataCompareOverride match frames by PGN or by source address
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PCANToolbox
{
	/// <summary>
	/// Derives every field by shifting and masking the stored header: 0x18FEF100 gives priority 6,
	/// both page bits 0, PDU format 0xFE, PDU specific 0xF1, source address 0x00 and PGN 0xFEF1
	/// (65265).
	/// </summary>
	public class ParsedPGNHeader : IComparable
	{
		public uint Header { get; protected set; }
		/// <summary>
		/// Packs the two page bits above the PDU format and specific bytes into an 18-bit value;
		/// priority and source address are left out, so frames from different senders share a PGN.
		/// </summary>
		public uint PGN { get { return ((ExtendedDataPage << 17) + (DataPage << 16) + (PDUFormat << 8) + PDUSpecific); } }
		public uint Priority { get { return (Header >> 26) & 0x07; } }
		public uint ExtendedDataPage { get { return (Header >> 25) & 0x01; } }
		public uint DataPage { get { return (Header >> 24) & 0x01; } }
		public uint PDUFormat { get { return (Header >> 16) & 0xFF; } }
		public string PGNFormat { get
			{
				if (PDUFormat >= 240)
					return "GE";
				return "DA";
			}
		}
		/// <summary>
		/// Below 240 this byte is a destination address rather than part of the PGN, so 0 is used:
		/// 0x0CEA0017 gives PGN 0xEA00 whatever the destination.
		/// </summary>
		public uint PDUSpecific { get
			{
				if (PDUFormat >= 240)
					return (Header >> 8) & 0xFF;
				return 0;
			}
		}
		public uint SourceAddress { get { return Header & 0xFF; } }

		public ParsedPGNHeader(uint identity)
		{
			Header = identity;
		}

		/// <summary>
		/// Takes plain hex digits without a prefix; malformed text, or a value too large for 32
		/// bits, makes the parse throw to the caller.
		/// </summary>
		public ParsedPGNHeader(string hexId)
		{
			try
			{
				Header = uint.Parse(hexId, NumberStyles.HexNumber);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// A constant hash agrees with any Equals, so hashed collections decide membership by
		/// Equals alone.
		/// </summary>
		public override int GetHashCode()
		{
			return 1;
		}

		/// <summary>
		/// Headers with the same PGN are equal even when priority or source address differ;
		/// CompareTo orders by the same value.
		/// </summary>
		public override bool Equals(object obj)
		{
			var h = obj as ParsedPGNHeader;
			if (h == null) return false;
			return PGN.Equals(h.PGN);
		}

		public int CompareTo(object obj)
		{
			var h = obj as ParsedPGNHeader;
			if (h == null) throw new ArgumentException("Cannot compare obj to CAN Bus ID");
			return PGN.CompareTo(h.PGN);
		}

		public override string ToString()
		{
			return string.Format("{0} ({0:X5})",PGN);
		}
	}

	public class ParsedSPNData
	{
		public SPN UsedSPN { get; protected set; }
		public string SPNName { get { return string.Format("({0}) {1}", UsedSPN.Id, UsedSPN.Name); } }
		public string SPNDescription { get { return UsedSPN.Description; } }
		public string SPNNotes { get { return UsedSPN.Notes; } }
		public string SPNDisplayValue
		{
			get
			{
				if (!UsedSPN.CanParse) return "N/A";
				return string.Format("{0} {1}", SPNValue, UsedSPN.Units);
			}
		}
		public double SPNValue { get; protected set; }
		public ulong UnparsedValue { get; protected set; }
		public string DataRange { get { return UsedSPN.DataRange; } }
		public string Calculation { get { return string.Format("{0}(Raw Value) * {1}(Scale) + {2}(Offset) = {3}(Final Value)", UnparsedValue, UsedSPN.ScaleFactor, UsedSPN.Offset, SPNValue); } }
		public int StartBit { get { return UsedSPN.StartBit; } }
		public string DataLocation {
			get
			{
				if (UsedSPN.CanParse)
				{
					// The end shown is StartBit plus length, one past the last bit: StartBit 24
					// with length 16 gives "Bits: 24 to 40".
					if (UsedSPN.LengthMin != UsedSPN.LengthMax)
						return string.Format("Bits: {0} to ({1} or {2}", UsedSPN.StartBit, UsedSPN.StartBit + UsedSPN.LengthMin, StartBit + UsedSPN.LengthMax);
					return string.Format("Bits: {0} to {1}", UsedSPN.StartBit, UsedSPN.StartBit + UsedSPN.LengthMin);
				}
				return "N/A";
			}
		}

		/// <summary>
		/// Treats the payload as one little-endian number, first byte lowest, as J1939 sends it,
		/// with bit 0 as its least significant bit; the signal occupies bits StartBit to
		/// StartBit+LengthMin-1 counted from there.
		/// </summary>
		public ParsedSPNData(SPN spn, byte[] data)
		{
			UsedSPN = spn;
			// An SPN that cannot be parsed leaves both values at 0, and the display members show
			// N/A.
			if (!spn.CanParse) return;

			ulong total = 0;
			// A ulong holds only 8 bytes, so with a longer payload the last bytes are shifted
			// out.
			foreach (byte i in Enumerable.Reverse(data))
			{
				total <<= 8;
				total |= i;
			}
			// Example: StartBit 24, LengthMin 16 over 68 13 in bytes 4-5: shift right by 24, then
			// mask with 0xFFFF, giving 0x1368.
			UnparsedValue = (total >> spn.StartBit) & ((ulong)(Math.Pow(2, spn.LengthMin) -1));
			// Raw 4968 with scale 0.125 and offset 0 would give 621.
			SPNValue = (UnparsedValue * spn.ScaleFactor) + spn.OffsetValue;
		}

		public string GetDisplayValue()
		{
			if (!UsedSPN.CanParse) return "N/A";
			if (UsedSPN.Units == "bit")
			{
				string bits = "";
				ulong utmpVal = UnparsedValue;
				// Builds the binary text most significant bit first, padded to LengthMin digits:
				// raw 2 with length 2 gives 10.
				for(int i = 0; i < UsedSPN.LengthMin; i++)
				{
					if ((utmpVal & 0x01) == 0x01)
					{
						bits = "1" +bits;
					}
					else
					{
						bits = "0" + bits;
					}
					utmpVal >>= 1;
				}
				// IndexOf takes the first occurrence anywhere in the description; the label is the
				// text after the bits and one separator char, up to a carriage return. For
				// example, "00 Off\r\n01 On" with bits 01 gives "(01) On".
				if (UsedSPN.Description.Contains(bits))
				{
					string str = UsedSPN.Description.Substring(UsedSPN.Description.IndexOf(bits) + bits.Length + 1);
					if(str.Contains("\r"))
					{
						str = str.Substring(0, str.IndexOf("\r"));
					}
					return "(" + bits + ") " + str;
				}
				return string.Format("{0} ({1})", bits, SPNValue);
			}
			return string.Format("{0} {1}", SPNValue, UsedSPN.Units);
		}
	}

	/// <summary>
	/// Equality, Matches and ordering all use the full 32-bit header, so the payload never takes
	/// part.
	/// </summary>
	public class CANData : IComparable
	{
		public ParsedPGNHeader Id;
		public uint SA { get { return Id.SourceAddress; } }
		public string SourceAddress { get { return SA.ToString("X2"); } }
		public uint Identity { get { return Id.Header; } }
		public uint PGN { get { return Id.PGN; } }
		public int Length { get { return Data.Length; } }
		public byte[] Data { get; protected set; }

		public CANData(string id, string data)
		{
			// Removing the spaces makes "01 02 FF" and "0102FF" give the same three bytes; an odd
			// count of hex digits is rejected before any parsing.
			data = data.Trim().Replace(" ", "");
			if (data.Length % 2 != 0)
			{
				throw new ArgumentException(string.Format("Incorrect data length of {0}, Data length must be equal", data.Length));
			}
			Data = new byte[data.Length / 2];
			for (int i = 0; i < data.Length; i += 2)
			{
				if (!byte.TryParse(string.Format("{0}{1}", data[i], data[i + 1]), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Data[i / 2]))
					throw new ArgumentException("Data could not be correctly parsed into CAN Data!");
			}
			// The payload is checked first, so bad data is reported before a bad id; header errors
			// come back as ArgumentException naming the id.
			try
			{
				Id = new ParsedPGNHeader(id);
			}
			catch (Exception)
			{
				throw new ArgumentException("Cannot Parse CAN Data, Cannot Create Header From " + id);
			}
		}

		/// <summary>
		/// Requires exactly eight characters, one per hex nibble of the header; the array is stored
		/// by reference, so later changes to it show through Data.
		/// </summary>
		public CANData(string id, byte[] data)
		{
			if (id.Length != 8)
				throw new ArgumentException("Id for CAN Data invalid length");
			try
			{
				Id = new ParsedPGNHeader(id);
			}
			catch (Exception)
			{
				throw new ArgumentException("Cannot Parse CAN Data, Cannot Create Header From " + id);
			}
			Data = data;
		}

		public override string ToString()
		{
			// Example output: 18FEF100,3, 01 02 FF.
			return $"{Id.Header:X8},{Length}, " + String.Join(" ", Data.Select(b => $"{b:X2}"));
		}

		public bool Matches(CANData data)
		{
			return Identity == data.Identity;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Handing an override the comparison gives the same result as calling it the other way
		/// round.
		/// </summary>
		public override bool Equals(object obj)
		{
			var i = obj as CANDataCompareOverride;
			if (i != null) return i.Equals(this);

			var d = obj as CANData;
			if (d == null) return false;
			return Id.Header.Equals(d.Id.Header);
		}

		public virtual int CompareTo(object obj)
		{
			var i = obj as CANData;
			if (i == null) throw new ArgumentException("Cannot compare obj to CANData");
			return Id.Header.CompareTo(i.Id.Header);
		}
	}

	/// <summary>
	/// Frames with the same PGN match whatever their source; with the constant hash, Distinct with
	/// this comparer keeps the first frame of each PGN.
	/// </summary>
	public class CanDataPGNComparer : IEqualityComparer<CANData>
	{
		public bool Equals(CANData x, CANData y)
		{
			return x.PGN.Equals(y.PGN);
		}

		public int GetHashCode(CANData obj)
		{
			return 0;
		}
	}
	public class CanDataAddressComparer : IEqualityComparer<CANData>
	{
		public bool Equals(CANData x, CANData y)
		{
			return x.SA.Equals(y.SA);
		}

		public int GetHashCode(CANData obj)
		{
			return 0;
		}
	}

	/// <summary>
	/// Lets plain Equals use a chosen comparer: against a CANData it runs the comparer on the
	/// wrapped frame and that one, and anything else is unequal.
	/// </summary>
	public class CANDataCompareOverride
	{
		private readonly IEqualityComparer<CANData> _useToCompare;
		private readonly CANData _realData;

		public CANDataCompareOverride(IEqualityComparer<CANData> comparer, CANData compareTo)
		{
			_useToCompare = comparer;
			_realData = compareTo;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			var cd = obj as CANData;
			if (cd == null) return false;
			return _useToCompare.Equals(_realData, cd);
		}
	}
}
