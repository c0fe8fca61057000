/*
 * Loads the CAN look-up tables once into public static hash sets that the rest of the program
 * reads. The sources are CSV files and one text export in the LookUpTables folder. All loading
 * happens in the static constructor, so the first use of any member parses every file in turn. An
 * exception there surfaces as a TypeInitializationException on that access and on every later one.
 * Rows are read by column name, built into table types and added to the sets, which drop any entry
 * equal to one already present; the additional tables are merged in only after all files are read.
 */
using CSVParser;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
    public static class CANTables
    {
        public static readonly HashSet<Industry> IndustryTable;
        public static readonly HashSet<Manufacturer> ManufacturerTable;
        public static readonly HashSet<Vehicle> VehicleTable;
        public static readonly HashSet<Function> FunctionTable;
        public static readonly HashSet<SourceAddress> SourceAddressTable;
        public static readonly HashSet<PGN> PGNTable;
        public static readonly HashSet<SPN> SPNTable;
        private static readonly HashSet<Functionality> FunctionalityTable;
        public static readonly HashSet<DataDictionaryIds> DDIDTable;
        // The tables ship in LookUpTables beside the program, whatever folder it is started from.
        private static readonly string Folder = System.IO.Path.GetDirectoryName(typeof(CANTables).Assembly.Location) + "/LookUpTables/";

        static CANTables()
        {
            IndustryTable = new HashSet<Industry>();
            ManufacturerTable = new HashSet<Manufacturer>();
            VehicleTable = new HashSet<Vehicle>();
            FunctionTable = new HashSet<Function>();
            SourceAddressTable = new HashSet<SourceAddress>();
            PGNTable = new HashSet<PGN>();
            SPNTable = new HashSet<SPN>();
            FunctionalityTable = new HashSet<Functionality>();
            DDIDTable = new HashSet<DataDictionaryIds>();

            // CellFormat runs on every cell before it is looked up by header, so the constructors
            // below see unquoted text.
            var reader = new CSVParser.CSVReader()
            {
                CellFormat = CellFormat
            };

            var lines = reader.ParseFile(Folder + "Industry Groups.csv");
            foreach (CSVRow line in lines.Rows)
            {
                IndustryTable.Add(new Industry(uint.Parse(line["industry_group_id"]), line["industry_group_description"]));
            }

            lines = reader.ParseFile(Folder + "Manufacturer IDs.csv");
            foreach (CSVRow line in lines.Rows)
            {
                ManufacturerTable.Add(new Manufacturer(uint.Parse(line["value"]), line["manufacturer"], line["location"]));
            }

            lines = reader.ParseFile(Folder + "Global NAME Functions.csv");
            foreach (CSVRow line in lines.Rows)
            {
                FunctionTable.Add(new Function(uint.Parse(line["function_id"]), line["function_description"], line["notes"]));
            }

            // Global and industry-group-specific functions share FunctionTable. The second
            // Function constructor also carries the industry group and vehicle system ids.
            lines = reader.ParseFile(Folder + "IG Specific NAME Function.csv");
            foreach (CSVRow line in lines.Rows)
            {
                FunctionTable.Add(new Function(uint.Parse(line["industry_group_id"]), uint.Parse(line["vehicle_system_id"]), uint.Parse(line["function_id"]), line["function_description"], line["notes"]));
                // Vehicle systems come only from this file, one per row; rows that repeat a system
                // rely on the set to keep one copy.
                VehicleTable.Add(new Vehicle(uint.Parse(line["industry_group_id"]), uint.Parse(line["vehicle_system_id"]), line["vehicle_system_description"]));
            }

            lines = reader.ParseFile(Folder + "Global Source Addresses.csv");
            foreach (CSVRow line in lines.Rows)
            {
                // Industry group 0 marks global source addresses.
                SourceAddressTable.Add(new SourceAddress(0, uint.Parse(line["source_address_id"]), line["name"], line["notes"]));
            }

            // A file is expected for each of groups 1 to 5, and each row is tagged with its group,
            // e.g. a row from IG3 gets industry 3.
            for (uint i = 1; i <= 5; i++)
            {
                lines = reader.ParseFile(Folder + $"IG{i} Source Addresses.csv");
                foreach (CSVRow line in lines.Rows)
                {
                    SourceAddressTable.Add(new SourceAddress(i, uint.Parse(line["source_address_id"]), line["name"], line["notes"]));
                }
            }


            // Each row pairs one PGN with at most one SPN, so a PGN repeats across rows and the
            // set keeps one copy.
            lines = reader.ParseFile(Folder + "SPNs and PGNs.csv");
            foreach (CSVRow line in lines.Rows)
            {
                uint temppgn;
                if (!uint.TryParse(line["pgn"], out temppgn))
                    Console.WriteLine("PGN Failed: " + line["pgn"]);

                PGN pgn = new PGN(uint.Parse(line["pgn"]), line["parameter_group_label"], line["acronym"], line["pgn_description"], line["pgn_notes"], line["pgn_document"]);
                PGNTable.Add(pgn);

                uint spnumber;
                // Rows whose spn column does not parse as a number contribute a PGN only.
                if (uint.TryParse(line["spn"], out spnumber))
                {
                    SPN spn = new SPN(uint.Parse(line["pgn"]), uint.Parse(line["spn"]), line["spn_name"], line["spn_description"], line["spn_notes"], line["spn_document"], line["spn_position_in_pgn"], line["sp_start_bit"], line["spn_length"], line["resolution"], line["offset"], line["data_range"], line["operational_range"], line["units"], line["slot_identifier"], line["slot_name"], line["spn_type"], line["scale_factor"], line["offset_value"], line["range_maximum"], line["length_min"], line["length_max"]);
                    // If an equal SPN already exists, this row names another PGN for it. The
                    // stored instance is found and given the PGN, and the new one is discarded.
                    if (!SPNTable.Add(spn))
                    {
                        spn = SPNTable.First(x => x.Equals(spn));
                        spn.AddPGN(temppgn);
                    }
                }

            }

            // The data dictionary comes from a text export rather than a CSV file, and one entry
            // may expand into a range of ids.
            DDIDReader ddreader = new DDIDReader();
            ddreader.ParseFile(Folder + "export.txt");

            foreach (DataDictionaryIds ddid in ddreader.GetDDIDs())
            {
                DDIDTable.Add(ddid);
            }

            // Runs last, so the extra tables see every set already filled.
            AdditionalTables.AddAdditonalTables();
        }

        /// <summary>
        /// Strips leading and trailing double quotes, then turns each doubled quote into one; the
        /// column index is ignored. For example, "a ""b"" c" becomes a "b" c.
        /// </summary>
        static string CellFormat(string value, int index)
        {
            return value.Trim(new char[] { '"' }).Replace("\"\"", "\"");
        }
    }

}
