/*
 * Drives the CAN parser tab through App's reflection helpers, always on the UI thread. Each test
 * starts from a fixed seven-line log loaded into the tab. Each test ends by closing the tab's
 * child forms, clearing the frame list and returning to the tab shown before. The UI tests open
 * the address, full-message, PGN-info and log-searcher forms on those frames and read their text
 * boxes straight after each change, so they rely on the forms updating within the event App sets
 * off. The theories and facts at the end call the decoding types directly: J1939 header and NAME
 * splitting, SPN values, search key formats, table code writing, culture-independent numbers and
 * the CSV reader.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CanParserUI;
using CSVParser;
using PCANToolbox;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The CAN Parser tab with the shipped lookup tables: the log it opens, the forms it opens on
    /// the frames, and the decoding rules under them.
    /// </summary>
    public class CanParserTests : IDisposable
    {
        /// <summary>
        /// Data bytes of the first engine frame, reused by the log, the typed frame and the SPN
        /// theories; bytes 68 13 read little-endian give 0x1368 = 4968, which at 0.125 rpm per bit
        /// is the 621 rpm asserted below.
        /// </summary>
        private const string Eec1 = "F1 7D 82 68 13 00 FF FF";

        /// <summary>
        /// Only five of the seven lines are frames: the title line and the $GPGGA sentence must be
        /// skipped, which the count of 5 checks. The two 18EEFF frames are address claims, 80
        /// before 00 in log order, and both 0CF00400 frames start with F1, so the searcher finds
        /// one key for them.
        /// </summary>
        private static readonly string[] Log =
        {
            "CAN log",
            "18EEFF80,8, 21 00 E0 04 80 81 12 20",
            "18EEFF00,8, 01 00 00 00 00 00 00 10",
            "0CF00400,8, " + Eec1,
            "$GPGGA,not,a,frame",
            "0CF00400,8, F1 7D 8C 40 1F 00 FF FF",
            "18FEF100,8, 01 02 03 04 05 06 07 08",
        };

        /// <summary>
        /// Reads the tab's private parser control from the main window; field initializers run
        /// before the constructor, so it exists when the log is loaded.
        /// </summary>
        private readonly CanParser _parser = App.Field<CanParser>("canParser1");
        private readonly TabPage _previousTab;

        public CanParserTests()
        {
            // The tab must be on screen before the log is loaded; the tab shown before is kept so
            // Dispose can restore it.
            _previousTab = App.ShowTab("canParserTab");
            string logFile = Path.Combine(App.SaveFolder, "can.log");
            // Written fresh for every test, overwriting the file left in the save folder by the
            // last one.
            File.WriteAllLines(logFile, Log);
            // Calls the private LoadLog method by name, which fills frameListbox from the file.
            App.Call(_parser, "LoadLog", logFile);
        }

        public void Dispose()
        {
            App.Ui(() =>
            {
                // The tab keeps its full message parser and shows it again; the others are new each time.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "CanParserUI").ToList())
                {
                    if (form is CANFullMessageParser)
                        form.Hide();
                    else
                        form.Dispose();
                }
                // Cleared so the next test's LoadLog starts from an empty list and the list
                // indexes match the log again.
                App.Get<ListBox>(_parser, "frameListbox").Items.Clear();
            });
            App.ShowTab(_previousTab);
        }

        /// <summary>
        /// Takes the newest open form of the type, so a form just opened by a click wins over any
        /// older one still open.
        /// </summary>
        private static T OpenForm<T>() where T : Form => App.Ui(() => Application.OpenForms.OfType<T>().Last());

        /// <summary>
        /// Reads a named control's text on the UI thread; the owner may be a form or a user
        /// control.
        /// </summary>
        private static string Text(object owner, string box) => App.Ui(() => App.Get<Control>(owner, box).Text);

        /// <summary>
        /// Setting SelectedIndex raises the list's selection event, which is what fills the tab's
        /// SPN panel.
        /// </summary>
        private void SelectFrame(int index) => App.Ui(() => App.Get<ListBox>(_parser, "frameListbox").SelectedIndex = index);

        /// <summary>
        /// Invokes a private click handler by name with a null sender, as a press of that button
        /// would.
        /// </summary>
        private void Click(string button) => App.Call(_parser, button, null, EventArgs.Empty);

        [Fact]
        public void AddressParserListsTheLogsClaimsAndDecodesThePickedOne()
        {
            Assert.Equal(5, App.Ui(() => App.Get<ListBox>(_parser, "frameListbox").Items.Count));
            Click("AddressParserBtn_Click");
            // Only the two 18EEFF address-claim frames are listed, as "id : data", and in id
            // order, 00 before 80, not in log order.
            AddressParser form = OpenForm<AddressParser>();
            ListBox claims = App.Get<ListBox>(form, "addressListbox");
            Assert.Equal(new[] { "18EEFF00 : 01 00 00 00 00 00 00 10", "18EEFF80 : 21 00 E0 04 80 81 12 20" },
                App.Ui(() => claims.Items.Cast<string>().ToArray()));

            // Picking the 80 claim fills every box; addressNumTextbox shows the source address in
            // hex, and the other numbers come from the NAME bit fields traced in
            // NameFieldsComeFromTheirBits.
            App.Ui(() => claims.SelectedIndex = 1);
            Assert.Equal("18EEFF80", Text(form, "idTextbox"));
            var shown = new[] { ("idAddressTextbox", "33"), ("industryNumTextbox", "2"), ("industryNameTextbox", "Agricultural and Forestry Equipment"),
                ("manufacturerNumTextbox", "39"), ("manufacturerNameTextbox", "Example Machines, Inc."), ("addressNumTextbox", "80"),
                ("addressNameTextbox", "Reserved by ISO for the self-configurable address capability"), ("vehicleNumTextbox", "9"),
                ("vehicleNameTextbox", "Forage"), ("deviceInstanceTextbox", "0"), ("functionNumTextbox", "129"),
                ("functionNameTextbox", "Forage Machine ECU"), ("functionInstanceTextbox", "16"), ("ecuInstanceTextbox", "0"),
                ("isSelfConfigurableTextbox", "No") };
            foreach (var (box, text) in shown)
                Assert.Equal(text, Text(form, box));

            // The other claim, typed with its source address alone.
            App.Ui(() => App.Get<TextBox>(form, "idTextbox").Text = "00");
            // The boxes are decoded again on each change, and the data may be typed without
            // spaces. Read little-endian, 0100000000000010 gives manufacturer 0, which has no
            // table row and so shows No Record, and function 0, Engine; address 00 is Engine #1.
            App.Ui(() => App.Get<TextBox>(form, "dataTextbox").Text = "0100000000000010");
            Assert.Equal("Engine #1", Text(form, "addressNameTextbox"));
            Assert.Equal("No Record", Text(form, "manufacturerNameTextbox"));
            Assert.Equal("Engine", Text(form, "functionNameTextbox"));

            // One bad hex pair makes the whole frame unreadable, and every decoded box is emptied
            // rather than left showing the previous claim.
            App.Ui(() => App.Get<TextBox>(form, "dataTextbox").Text = "21 00 E0 04 80 81 12 ZZ");
            foreach (var (box, _) in shown)
                Assert.Equal("", Text(form, box));
        }

        [Fact]
        public void FullMessageParseShowsEachSpnOfATypedFrameAndHidesOnClose()
        {
            // A three-byte id and data ending in half a byte are rejected, so the list keeps its
            // five frames.
            App.Ui(() => App.Get<TextBox>(_parser, "idTextbox").Text = "0CF004");
            App.Ui(() => App.Get<TextBox>(_parser, "dataTextbox").Text = "F1 7D 8");
            Click("AddFrameBtn_Click");
            Assert.Equal(5, App.Ui(() => App.Get<ListBox>(_parser, "frameListbox").Items.Count));

            // The full 29-bit id with the EEC1 bytes; this typed frame is the one
            // ParseMessageBtn_Click decodes.
            App.Ui(() => App.Get<TextBox>(_parser, "idTextbox").Text = "0CF00400");
            App.Ui(() => App.Get<TextBox>(_parser, "dataTextbox").Text = Eec1);
            Click("AddFrameBtn_Click");
            Click("ParseMessageBtn_Click");
            CANFullMessageParser form = OpenForm<CANFullMessageParser>();
            // The PGN is shown hex first, then decimal: 0x0F004 = 61444.
            Assert.Equal("0F004 (61444)", Text(form, "pgnNameTextbox"));
            // Four SPNs of EEC1 are decoded, the same four ids the PGN info form lists.
            Assert.Equal("4", Text(form, "parsedSpnTextbox"));
            SPNControl speed = App.Ui(() => App.Get<Panel>(form, "spnCollectionPanel").Controls.Cast<SPNControl>().First());
            Assert.Equal("(190) Engine Speed", Text(speed, "spnNameTextbox"));
            Assert.Equal("621 rpm", Text(speed, "spnValueTextbox"));
            // The calculation line traces raw 4968, from bytes 68 13 little-endian, times 0.125
            // plus offset 0 to 621.
            Assert.Equal("4968(Raw Value) * 0.125(Scale) + 0 rpm(Offset) = 621(Final Value)", Text(speed, "spnCalculationTextbox"));

            // Closing only hides the form, so the same instance is kept; the next parse shows it
            // again rather than making a new one.
            App.Ui(() => form.Close());
            Assert.False(App.Ui(() => form.Visible || form.IsDisposed));
            Click("ParseMessageBtn_Click");
            Assert.True(App.Ui(() => form.Visible));
            // The panels of the message shown before are let go.
            Assert.True(App.Ui(() => speed.IsDisposed));
        }

        [Fact]
        public void PgnInfoListsThePgnsSpnsAndTheSpnButtonOpensItsDetails()
        {
            // Index 2 is the first 0CF00400 frame, the EEC1 one, since the list follows the log's
            // frame order.
            SelectFrame(2);
            Click("PgnInfoBtn_Click");
            ExpandedPGNForm form = OpenForm<ExpandedPGNForm>();
            // PGN info shows decimal first, the reverse of the full message parser's hex-first
            // text.
            Assert.Equal("61444(0F004)", Text(form, "pgnNumTextbox"));
            Assert.Equal("EEC1", Text(form, "pgnAcronymTextbox"));
            Assert.Equal("Electronic Engine Controller 1", Text(form, "pgnNameTextbox"));
            Assert.Equal("GE", Text(form, "pgnFormatTextbox"));
            Assert.Contains("Engine related parameters", Text(form, "pgnNotesTextbox"));
            ListBox spns = App.Get<ListBox>(form, "spnIdsListbox");
            // The SPN list holds numbers, so items are turned to text before comparing.
            Assert.Equal(new[] { "190", "512", "513", "899" }, App.Ui(() => spns.Items.Cast<object>().Select(s => s.ToString()).ToArray()));
            App.Ui(() => spns.SelectedIndex = 0);
            Assert.Equal("Engine Speed", Text(form, "spnNameTextbox"));

            // Selecting the frame also filled the tab's spnPanel with one SPNParseControl per SPN,
            // Engine Speed first.
            SPNParseControl speed = App.Ui(() => App.Get<FlowLayoutPanel>(_parser, "spnPanel").Controls.Cast<SPNParseControl>().First());
            Assert.Equal("621 rpm", Text(speed, "spnParsedValueTextbox"));
            // The control's own expand handler opens the detail form for its SPN, with this
            // frame's raw and final values.
            App.Call(speed, "expandSpnBtn_Click", null, EventArgs.Empty);
            ExpandedSPNForm details = OpenForm<ExpandedSPNForm>();
            Assert.Equal("190", Text(details, "numberTextbox"));
            Assert.Equal("4968", Text(details, "rawValueTextbox"));
            Assert.Equal("621 rpm", Text(details, "finalValueTextbox"));

            // Choosing another frame replaces the SPN controls and disposes the old ones.
            SelectFrame(0);
            Assert.True(App.Ui(() => speed.IsDisposed));
        }

        [Fact]
        public void LogSearcherListsIdsKeysAndFieldsAndFiltersByValue()
        {
            Click("LogSearcherBtn_Click");
            CanSearcher form = OpenForm<CanSearcher>();
            ListBox ids = App.Get<ListBox>(form, "pgnListBox");
            ListBox keys = App.Get<ListBox>(form, "keyedDataListbox");
            // The searcher lists each distinct frame id of the loaded log once, sorted.
            Assert.Equal(new[] { "0CF00400", "18EEFF00", "18EEFF80", "18FEF100" }, App.Ui(() => ids.Items.Cast<string>().ToArray()));

            App.Ui(() =>
            {
                // Fields after the one-byte key are 1, 1 and 2 bytes wide, with multi-byte fields
                // read little-endian; the id is selected last so the key list is built with these
                // widths.
                App.Get<NumericUpDown>(form, "firstDataLength").Value = 1;
                App.Get<NumericUpDown>(form, "secondDataLength").Value = 1;
                App.Get<NumericUpDown>(form, "thirdDataLength").Value = 2;
                App.Get<RadioButton>(form, "littleEndianRadio").Checked = true;
                ids.SelectedIndex = 0;
            });
            Assert.Equal(new[] { "F1" }, App.Ui(() => keys.Items.Cast<string>().ToArray()));
            App.Ui(() => keys.SelectedIndex = 0);
            // For F1 7D 82 68 13 00 FF FF the fields are 7D = 125, 82 = 130 and 68 13
            // little-endian = 0x1368 = 4968, and the bytes after the last field stay as hex. The
            // other frame gives 125, 140 and 0x1F40 = 8000.
            Assert.Equal(new[] { "  125:  130: 4968:00 FF FF", "  125:  140: 8000:00 FF FF" },
                App.Ui(() => App.Get<ListBox>(form, "filteredDataGroupBox").Items.Cast<string>().ToArray()));

            App.Ui(() => App.Get<TextBox>(form, "filterTextbox").Text = "8000");
            // Filtering on 8000 rebuilds the id list with only the ids whose fields hold that
            // value.
            App.Call(form, "generatePGNResultsBtn_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "0CF00400" }, App.Ui(() => ids.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void LogSearcherLeavesFieldsThatRunPastTheFramesEndAsBytes()
        {
            Click("LogSearcherBtn_Click");
            CanSearcher form = OpenForm<CanSearcher>();
            ListBox ids = App.Get<ListBox>(form, "pgnListBox");
            App.Ui(() =>
            {
                // Two four-byte fields after the one-byte key, read most significant byte first
                // because no byte order is picked.
                App.Get<NumericUpDown>(form, "firstDataLength").Value = 4;
                App.Get<NumericUpDown>(form, "secondDataLength").Value = 4;
                ids.SelectedIndex = 0;
                App.Get<ListBox>(form, "keyedDataListbox").SelectedIndex = 0;
            });
            // The first field, 7D 82 68 13, gives 0x7D826813 = 2105698323. The second needs four
            // more bytes, but only 00 FF FF remain, so they stay as bytes. The other frame gives
            // 0x7D8C401F = 2106343455.
            Assert.Equal(new[] { "2105698323:00 FF FF", "2106343455:00 FF FF" },
                App.Ui(() => App.Get<ListBox>(form, "filteredDataGroupBox").Items.Cast<string>().ToArray()));

            // The filter matches against the whole four-byte value.
            App.Ui(() => App.Get<TextBox>(form, "filterTextbox").Text = "2106343455");
            App.Call(form, "generatePGNResultsBtn_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "0CF00400" }, App.Ui(() => ids.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void SearchKeysAndValuesReadInTheirWidthAndByteOrder()
        {
            // A 12-bit key is written left-aligned in whole bytes, so 0xABC becomes ABC0.
            var bits = new ParseRequirements { ParsedAs = ParseRequirements.ParseType.AsBit, KeyData = 12 };
            Assert.Equal("ABC0", bits.KeyValueFormat(0xABC));

            byte[] data = { 0xF1, 0x12, 0x34 };
            // The key is one byte (F1), then a two-byte value from 12 34: big-endian gives 0x1234
            // and little-endian 0x3412.
            var big = new ParseRequirements { KeyData = 1, KeyValueLengths = new uint[] { 2 } };
            var little = new ParseRequirements { ParsedAs = ParseRequirements.ParseType.AsByteLittleEndian, KeyData = 1, KeyValueLengths = new uint[] { 2 } };
            Assert.Equal((0x1234ul, 0x3412ul), (big.GenerateDataIndex(0, data), little.GenerateDataIndex(0, data)));
        }

        [Fact]
        public void TablesWrittenAsCodeKeepQuotesAndBackslashes()
        {
            string file = Path.Combine(App.SaveFolder, "table.cs");
            // A name with quotes and a unit with a backslash, to check the escaping in the written
            // C# literals.
            var spn = new SPN(61444, 190, "Engine \"Speed\"", "C:\\rpm", "", "");
            using (var writer = new StreamWriter(file))
                spn.WriteCS(writer, new SPN[0]);
            // The file text must hold each quote as backslash-quote and each backslash doubled, so
            // the literals read back as the same strings.
            Assert.Contains("190, \"Engine \\\"Speed\\\"\", \"C:\\\\rpm\", \"\", \"\")", File.ReadAllText(file));
        }

        [Theory]
        [InlineData("0CF00400", 3u, 61444u, "GE", 0x00u)]
        [InlineData("18EEFF80", 6u, 60928u, "DA", 0x80u)]
        [InlineData("19FEF117", 6u, 0x1FEF1u, "GE", 0x17u)]
        public void HeaderSplitsIntoPriorityPgnAndSourceAddress(string id, uint priority, uint pgn, string format, uint sa)
        {
            // Priority is the top three bits of the id (0x0C >> 2 = 3, 0x18 >> 2 = 6). A PDU
            // format below 240, like 0xEE, is destination-specific, so PGN 0xEE00 = 60928 drops
            // the destination byte FF, while 0xF0 and 0xFE keep it. The data page bit in 0x19 adds
            // 0x10000, and the low byte is the source address.
            var header = new ParsedPGNHeader(id);
            Assert.Equal((priority, pgn, format, sa), (header.Priority, header.PGN, header.PGNFormat, header.SourceAddress));
        }

        [Theory]
        [InlineData("21 00 E0 04 80 81 12 20", 33u, 39u, 0u, 16u, 129u, 9u, 0u, 2u, false)]
        [InlineData("FF FF FF FF FF FF FF FF", 0x1FFFFFu, 0x7FFu, 7u, 31u, 255u, 127u, 15u, 7u, true)]
        public void NameFieldsComeFromTheirBits(string data, uint identity, uint manufacturer, uint ecu, uint functionInstance,
            uint function, uint vehicle, uint vehicleInstance, uint industry, bool selfConfigurable)
        {
            // The NAME is read little-endian as 64 bits: 21 identity, 11 manufacturer, 3 ECU
            // instance, 5 function instance, 8 function, one skipped bit, 7 vehicle, 4 vehicle
            // instance, 3 industry, 1 self-configurable. From 21 00 E0 04: identity 33,
            // manufacturer (0x04 << 3) | (0xE0 >> 5) = 39. Byte 0x80 gives ECU 0 and function
            // instance 16, 0x12 >> 1 = 9, and 0x20 gives industry 2. All ones gives every field's
            // maximum.
            var name = new CANAddress("18EEFF80", data);
            Assert.Equal((identity, manufacturer, ecu, functionInstance, function, vehicle, vehicleInstance, industry, selfConfigurable),
                (name.Identity, name.ManufactureCode, name.ECUInstance, name.FunctionInstance, name.Function, name.DeviceClass,
                 name.DeviceClassInstance, name.IndustryGroup, name.IsSelfConfigurable));
        }

        [Theory]
        [InlineData(190u, "FF FF FF 68 13 FF FF FF", 4968ul, "621 rpm")]
        [InlineData(899u, Eec1, 1ul, "(0001) Accelerator pedal/operator selection")]
        [InlineData(512u, Eec1, 125ul, "0 %")]
        public void SpnValuesAreReadLittleEndianFromTheirStartBit(uint spn, string data, ulong raw, string shown)
        {
            // Looks the SPN up in the shipped table for PGN 61444 and reads it from the frame
            // bytes. SPN 190 takes 68 13 little-endian = 4968, shown as 621 rpm, and the FF bytes
            // around it don't change it. SPN 899 reads raw 1 from F1 and shows the table's text
            // for that state. SPN 512 reads 0x7D = 125, shown as 0 %.
            var parsed = new ParsedSPNData(CANBusLookup.SPNLookup(61444, spn), new CANData("0CF00400", data).Data);
            Assert.Equal((raw, shown), (parsed.UnparsedValue, parsed.GetDisplayValue()));
        }

        [Theory]
        [InlineData("4.1", 24)]
        [InlineData("1.5", 4)]
        public void SpnNumbersReadTheSameInEveryCulture(string startBit, int bit)
        {
            // de-DE writes decimals with a comma, so any culture-dependent parse would misread
            // 0.125 and the byte.bit start positions.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The start bit is written as byte.bit counting from 1: 4.1 is (4 - 1) * 8 + (1 -
                // 1) = 24, and 1.5 is 0 * 8 + (5 - 1) = 4.
                var spn = new SPN(61444, 1, "", "", "", "", "", startBit, "", "", "", "", "", "", "", "", "", "0.125", "0", "8031.875", "16", "16");
                Assert.Equal((true, bit, 0.125), (spn.CanParse, spn.StartBit, spn.ScaleFactor));
            }
            finally
            {
                // Restored in finally so later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CsvReaderKeepsQuotedCommasAndLineBreaksAndRejectsShortRows()
        {
            string file = Path.Combine(App.SaveFolder, "table.csv");
            // Header cells are trimmed and unquoted, while row cells keep their quotes, a quoted
            // comma stays inside its cell, and the \n inside quotes comes back as \r\n.
            File.WriteAllText(file, "\"id\", name ,notes\n1,\"a, b\",\"one\ntwo\"\n");
            CSVRow row = new CSVReader().ParseFile(file).Rows.Single();
            Assert.Equal(("1", "\"a, b\"", "\"one\r\ntwo\""), (row["id"], row["name"], row["notes"]));

            // A row with fewer cells than the header throws ArgumentException instead of giving an
            // incomplete row.
            File.WriteAllText(file, "id,name,notes\n1,a\n");
            Assert.Throws<ArgumentException>(() => new CSVReader().ParseFile(file));
        }
    }
}
