/*
 * Serves the J1939 reference tables held in CANTables. AdditionalTables adds generated ranges of
 * source addresses per industry to the address table. CANBusLookup offers sorted listings and
 * single-entry lookups over the tables, and several lookups fall back from a specific industry or
 * vehicle to shared entries under 0. Most lookups throw on an empty table, so the tables must be
 * loaded first. Industry, Manufacturer, Vehicle and Function derive from CANDefinitions, which
 * lets an entry write a whole table back out as C# source for a HashSet initializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PCANToolbox
{
	/// <summary>
	/// Within one call no industry gets the same address twice: each industry's ranges from the
	/// separate loops meet without overlapping.
	/// </summary>
	public static class AdditionalTables
	{
		public static void AddAdditonalTables()
		{
			// Together with the 128 to 247 loop below, this gives industry 0, the fallback in
			// SourceAddressLookup, an entry for every address from 99 to 247.
			for (uint i = 99; i < 128; i++)
			{
				CANTables.SourceAddressTable.Add(new SourceAddress(0, i, "Reserved for future assignment by SAE", ""));
			}
			// Uses one pass with nested limits: industry 1 stops at 158, industries 3 to 5 at 207,
			// and industry 2 at 235. Address 150 therefore gets entries for all six industries,
			// and 240 only for industry 0.
			for (uint i = 128; i < 248; i++)
			{
				CANTables.SourceAddressTable.Add(new SourceAddress(0, i, "Used for dynamic address assignment.", ""));
				if (i < 159)
					CANTables.SourceAddressTable.Add(new SourceAddress(1, i, "Used for dynamic address assignment", "Reserved for future assignment by SAE but available for use by self configurable ECUs"));
				if (i < 208)
				{
					CANTables.SourceAddressTable.Add(new SourceAddress(3, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
					CANTables.SourceAddressTable.Add(new SourceAddress(4, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
					CANTables.SourceAddressTable.Add(new SourceAddress(5, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
				}
				if (i < 236)
				{
					CANTables.SourceAddressTable.Add(new SourceAddress(2, i, "Reserved by ISO for the self-configurable address capability", "All devices in IG2 using preferred addresses shall be self-configurable. IG2 devices shall include the value of the first full 32 bits of NAME field. The self-configurable address capability is specified in ISO 11783-5"));
				}
			}
			// Continues industries 4 and 5 from 208, where their dynamic range ended, with
			// industry 3 only up to 223; these loops give industry 1 nothing from 159 to 207.
			for (uint i = 208; i < 228; i++)
			{
				CANTables.SourceAddressTable.Add(new SourceAddress(1, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
				CANTables.SourceAddressTable.Add(new SourceAddress(4, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
				CANTables.SourceAddressTable.Add(new SourceAddress(5, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
				if (i < 224)
				{
					CANTables.SourceAddressTable.Add(new SourceAddress(3, i, "Reserved for future assignment", "Used for individual preassigned addresses"));
				}
			}
			// Industry 5 alone runs on to 229.
			CANTables.SourceAddressTable.Add(new SourceAddress(5, 228, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
			CANTables.SourceAddressTable.Add(new SourceAddress(5, 229, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
		}
	}

	/// <summary>
	/// The listing methods are iterators, so each table is read and sorted by its entries'
	/// CompareTo only when enumerated, and entries added later still appear. Lookups return
	/// FirstOrDefault's default when nothing matches.
	/// </summary>
	public static class CANBusLookup
	{
		/// <summary>
		/// A global switch: it changes every ToString built on WriteNum at once.
		/// </summary>
		public static bool UseHexNums { get; set; }
		/// <summary>
		/// digits is the minimum hex width: 65265 with 5 gives 0FEF1, and with the default 8 gives
		/// 0000FEF1; decimal mode ignores it.
		/// </summary>
		public static string WriteNum(this uint num, uint digits=8)
		{
			if (!UseHexNums) return num.ToString();
			return num.ToString(string.Format("X{0}", digits));
		}

		public static IEnumerable<Manufacturer> GetManufacturers()
		{
			foreach (var man in CANTables.ManufacturerTable.OrderBy(m => m))
			{
				yield return man;
			}
		}

		public static Manufacturer ManufacturerLookup(uint id)
		{
			if (CANTables.ManufacturerTable.Count <= 0)
				throw new ArgumentNullException("Cannot Look up Manufacturer, ManufacturerTable Table has not loaded!");

			return CANTables.ManufacturerTable.FirstOrDefault(m => m.Id == id);
		}

		public static IEnumerable<Industry> GetIndustries()
		{
			foreach (var ind in CANTables.IndustryTable.OrderBy(i => i))
			{
				yield return ind;
			}
		}

		public static Industry IndustryLookup(uint id)
		{
			if (CANTables.IndustryTable.Count() <= 0)
				throw new ArgumentNullException("Cannot Look up Industry, Industry Table has not loaded!");

			return CANTables.IndustryTable.FirstOrDefault(ind => ind.Id == id);
		}

		public static IEnumerable<Vehicle> GetVehicles()
		{
			foreach (var veh in CANTables.VehicleTable.OrderBy(i => i))
			{
				yield return veh;
			}
		}

		public static IEnumerable<Vehicle> GetVehiclesByIndustry(uint industry)
		{
			foreach (var veh in CANTables.VehicleTable.Where(v => v.Industry == industry).OrderBy(i => i))
			{
				yield return veh;
			}
		}

		public static Vehicle VehicleLookup(uint industry, uint id)
		{
			if (CANTables.VehicleTable.Count() <= 0)
				throw new ArgumentNullException("Cannot Look up Vehicle, Vehicle Table has not loaded!");

			// An entry for the asked industry wins; otherwise one filed under industry 0 serves as
			// the shared default.
			var val =  CANTables.VehicleTable.FirstOrDefault(v => v.Industry == industry && v.Id == id);
			if(val == null)
			{
				val = CANTables.VehicleTable.FirstOrDefault(v => v.Industry == 0 && v.Id == id);
			}
			return val;
		}

		public static IEnumerable<Function> GetFunctions()
		{
			foreach (var func in CANTables.FunctionTable.OrderBy(i => i))
			{
				yield return func;
			}
		}

		public static IEnumerable<Function> GetFunctionsByIndustry(uint industry)
		{
			foreach (var func in CANTables.FunctionTable.Where(i => i.Industry == industry).OrderBy(i => i))
			{
				yield return func;
			}
		}

		public static IEnumerable<Function> GetFunctionsByVehicle(uint industry, uint vehicle)
		{
			foreach (var func in CANTables.FunctionTable.Where(i => i.Industry == industry && i.Vehicle == vehicle).OrderBy(i => i))
			{
				yield return func;
			}
		}

		public static Function FunctionLookup(uint industry, uint vehicle, uint id)
		{
			if (CANTables.FunctionTable.Count <= 0)
				throw new ArgumentNullException("Cannot Look up Function, FunctionTable Table has not loaded!");

			// Falls back from the exact pair, to the industry with vehicle 0, to the global entry:
			// industry 2, vehicle 5, id 130 tries (2,5), then (2,0), then (0,0).
			var func = CANTables.FunctionTable.FirstOrDefault(f => f.Industry == industry && f.Vehicle == vehicle && f.Id == id);
			if (func == null)
				func = CANTables.FunctionTable.FirstOrDefault(f => f.Industry == industry && f.Vehicle == 0 && f.Id == id);
			if(func == null)
				func = CANTables.FunctionTable.FirstOrDefault(f => f.Industry == 0 && f.Vehicle == 0 && f.Id == id);

			return func;
		}

		public static IEnumerable<SourceAddress> GetSourceAddresses()
		{
			foreach (var sa in CANTables.SourceAddressTable.OrderBy(s => s))
			{
				yield return sa;
			}
		}

		public static IEnumerable<SourceAddress> GetSourceAddressesByIndustry(uint industry)
		{
			foreach (var sa in CANTables.SourceAddressTable.Where(s => s.Industry == industry).OrderBy(s => s))
			{
				yield return sa;
			}
		}

		public static SourceAddress SourceAddressLookup(uint industry, uint SA)
		{
			if (CANTables.SourceAddressTable.Count <= 0)
				throw new ArgumentNullException("Cannot Look up Source Address, SourceAddressTable Table has not loaded!");

			// If industry 3 has no entry for address 240, the industry 0 entry for 240 is returned
			// instead.
			var val = CANTables.SourceAddressTable.FirstOrDefault(sa => sa.Industry == industry && sa.Address == SA);
			if(val == null)
				val = CANTables.SourceAddressTable.FirstOrDefault(s => s.Industry == 0 && s.Address == SA);

			return val;
		}

		public static IEnumerable<PGN> GetPGNs()
		{
			foreach (var pg in CANTables.PGNTable.OrderBy(p => p))
			{
				yield return pg;
			}
		}

		public static PGN PGNLookup(uint? pgn)
		{
			if (CANTables.PGNTable.Count <= 0)
				throw new ArgumentNullException("Cannot Look up PGNs, PGNTable Table has not loaded!");

			return CANTables.PGNTable.FirstOrDefault(m => m.Id == pgn);
		}

		public static IEnumerable<SPN> GetSPNs()
		{
			foreach (var spn in CANTables.SPNTable.OrderBy(p => p))
			{
				yield return spn;
			}
		}

		/// <summary>
		/// An SPN may list several PGNs in PGNIds, so it shows up under each of them.
		/// </summary>
		public static IEnumerable<SPN> GetSPNsByPGN(uint pgn)
		{
			foreach (var spn in CANTables.SPNTable.Where(p => p.PGNIds.Any(s => s == pgn)).OrderBy(p => p))
			{
				yield return spn;
			}
		}

		public static SPN SPNLookup(uint pgn, uint spn)
		{
			if (CANTables.SPNTable.Count <= 0)
				throw new ArgumentNullException("Cannot Look up SPNs, SPNTable Table has not loaded!");

			// The SPN must both list the PGN and carry the id.
			return CANTables.SPNTable.FirstOrDefault(m => m.PGNIds.Any(s => s == pgn) && m.Id == spn);
		}

		public static IEnumerable<DataDictionaryIds> GetDDIDs()
		{
			foreach (var dd in CANTables.DDIDTable)
			{
				yield return dd;
			}
		}
		public static IEnumerable<DataDictionaryIds> GetDDIDsByVehicle(uint id)
		{
			yield break;
		}
		public static DataDictionaryIds DDIDLookup(uint id)
		{
			return null;
		}
	}

	/// <summary>
	/// Subclasses supply a class name and their constructor arguments as C# text; WriteCS wraps
	/// these in a table initializer.
	/// </summary>
	public abstract class CANDefinitions
	{
		protected abstract string ClassName { get; }
		protected abstract string VConstructorParameters();
		/// <summary>
		/// The emitted initializer builds a HashSet, so entries equal by Equals end up as one
		/// there.
		/// </summary>
		protected static string ListType = "HashSet";
		/// <summary>
		/// Indentation prefix for emitted lines; item lines get four more tabs.
		/// </summary>
		public static string Tabs = "\t\t\t\t";

		/// <summary>
		/// This instance is written first, then each other item, skipping only this exact reference
		/// (no == overload exists), so the instance appears even if the list lacks it. The output
		/// looks like IndustryTable = new HashSet&lt;Industry&gt;(new Industry[]{, then new
		/// Industry(3,"Name") lines joined by a comma and CRLF, then });.
		/// </summary>
		public void WriteCS<T>(StreamWriter sw, IEnumerable<T> list)
			where T : CANDefinitions
		{
			sw.WriteLine(Tabs + ClassName + "Table = new " + ListType + "<" + ClassName + ">(new " + ClassName + "[]{");
			sw.Write(Tabs + "\t\t\t\tnew " + ClassName + "(" + ConstructorParameters() + ")");
			foreach (var t in list.Where(x => x != this))
			{
				sw.Write(",\r\n" + Tabs + "\t\t\t\tnew " + ClassName + "(" + t.ConstructorParameters() + ")");
			}
			sw.WriteLine("\r\n" + Tabs + "\t\t\t\t});");
		}

		/// <summary>
		/// Escapes CR and LF so multi-line text stays valid inside a one-line string literal.
		/// Quotes and backslashes are escaped in each text by Literal.
		/// </summary>
		protected string ConstructorParameters()
		{
			return VConstructorParameters().Replace("\r", "\\r").Replace("\n", "\\n");
		}

		/// <summary>
		/// A text as it goes between the quotes of a string literal: backslashes and quotes escaped.
		/// </summary>
		protected static string Literal(string text)
		{
			// A null text stays null, which string.Format renders as nothing, so the entry is
			// written back as an empty string literal, not null.
			return text?.Replace("\\", "\\\\").Replace("\"", "\\\"");
		}
	}

	/// <summary>
	/// Keyed by Id alone: Equals and CompareTo ignore Name, and the constant hash leaves set
	/// membership to Equals.
	/// </summary>
	public class Industry : CANDefinitions, IComparable
	{
		protected override string ClassName
		{
			get
			{
				return "Industry";
			}
		}

		protected override string VConstructorParameters()
		{
			return string.Format("{0},\"{1}\"", Id, Literal(Name));
		}

		public uint Id { get; protected set; }
		public string Name { get; protected set; }

		public Industry(uint id, string name)
		{
			Id = id;
			Name = name;
		}

		public override string ToString()
		{
			// Width 1 means no padding, so id 3 prints as (3) in either mode.
			return "(" + Id.WriteNum(1) + ") " + Name;
		}

		public int CompareTo(object obj)
		{
			var i = obj as Industry;
			if (i == null) throw new ArgumentException("Cannot compare obj to Industry");
			return Id.CompareTo(i.Id);
		}

		public override bool Equals(object obj)
		{
			var i = obj as Industry;
			if (i == null) return false;
			return Id.Equals(i.Id);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}

	/// <summary>
	/// Equal and ordered by Id only; ToString shows just the id, padded to eight digits in hex
	/// mode, without the name.
	/// </summary>
	public class Manufacturer : CANDefinitions, IComparable
	{
		public Manufacturer(uint id, string name, string location)
		{
			Id = id;
			Name = name;
			Location = location;
		}

		public uint Id { get; protected set; }
		public string Name { get; protected set; }
		public string Location { get; protected set; }
		protected override string ClassName { get { return "Manufacturer"; } }
		public override string ToString()
		{
			return Id.WriteNum();
		}

		public int CompareTo(object obj)
		{
			var i = obj as Manufacturer;
			if (i == null) throw new ArgumentException("Cannot compare obj to Manufacturer");
			return Id.CompareTo(i.Id);
		}

		public override bool Equals(object obj)
		{
			var i = obj as Manufacturer;
			if (i == null) return false;
			return Id.Equals(i.Id);
		}

		public override int GetHashCode()
		{
			return 0;
		}

		protected override string VConstructorParameters()
		{
			return string.Format("{0}, \"{1}\", \"{2}\"", Id, Literal(Name), Literal(Location));
		}
	}

	/// <summary>
	/// Keyed by industry, then id, so the same vehicle id can appear under several industries.
	/// </summary>
	public class Vehicle: CANDefinitions, IComparable
	{
		public Vehicle(uint industry, uint id, string name)
		{
			Industry = industry;
			Id = id;
			Name = name;
		}

		public uint Industry { get; protected set; }
		public uint Id { get; protected set; }
		public string Name { get; protected set; }
		protected override string ClassName { get { return "Vehicle"; } }
		public override string ToString()
		{
			return "(" + Id.WriteNum() + ") " + Name;
		}

		public int CompareTo(object obj)
		{
			var i = obj as Vehicle;
			if (i == null) throw new ArgumentException("Cannot compare obj to Vehicle");
			var result = Industry.CompareTo(i.Industry);
			if (result == 0)
				result = Id.CompareTo(i.Id);
			return result;
		}

		public override bool Equals(object obj)
		{
			var i = obj as Vehicle;
			if (i == null) return false;
			if (Industry.Equals(i.Industry))
				return Id.Equals(i.Id);
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		protected override string VConstructorParameters()
		{
			return string.Format("{0}, {1}, \"{2}\"", Industry, Id, Literal(Name));
		}
	}

	public class Function : CANDefinitions, IComparable
	{
		/// <summary>
		/// Entries built here sit under industry 0 and vehicle 0, where FunctionLookup looks last.
		/// </summary>
		public Function(uint id, string description, string notes)
			: this(0, 0, id, description, notes)
		{ }

		public Function(uint industry, uint vehicle, uint id, string description, string notes)
		{
			Industry = industry;
			Vehicle = vehicle;
			Id = id;
			Description = description;
			Notes = notes;
		}

		public uint Industry { get; protected set; }
		public uint Vehicle { get; protected set; }
		public uint Id { get; protected set; }
		public string Description { get; protected set; }
		public string Notes { get; protected set; }
		protected override string ClassName { get { return "Function"; } }
		public override string ToString()
		{
			return $"({Industry},{Vehicle}) {Id}";
		}

		/// <summary>
		/// Orders by industry, then vehicle, then id, the same key Equals uses.
		/// </summary>
		public int CompareTo(object obj)
		{
			var i = obj as Function;
			if (i == null) throw new ArgumentException("Cannot compare obj to Function");
			var result = Industry.CompareTo(i.Industry);
			if (result == 0)
				result = Vehicle.CompareTo(i.Vehicle);
			if (result == 0)
				result = Id.CompareTo(i.Id);
			return result;
		}

		public override bool Equals(object obj)
		{
			var i = obj as Function;
			if (i == null) return false;
			if (Industry.Equals(i.Industry))
				if (Vehicle.Equals(i.Vehicle))
					return Id.Equals(i.Id);
			return false;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		protected override string VConstructorParameters()
		{
			// Industry and vehicle are always written, so the emitted code uses the five-argument
			// constructor even for global entries.
			return string.Format("{0}, {1}, {2}, \"{3}\", \"{4}\"", Industry, Vehicle, Id, Literal(Description), Literal(Notes));
		}
	}
}
