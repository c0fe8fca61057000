using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GenericUILib;
using PCANToolbox;

namespace CanParserUI
{
    /// <summary>
    /// The CAN Parser tab: a list of CAN frames, read from a log file or typed in, the SPNs of the
    /// selected frame, and buttons that open the decoding forms on them.
    /// </summary>
    public partial class CanParser : UserControl, IToolBoxControl
    {
        // Address Claimed, the PGN of the frames the Address Parser decodes.
        private const uint ADDRESS_CLAIM_PGN = 60928;

        // Kept and shown again, since a user close only hides it.
        private readonly CANFullMessageParser _fullMessageParser = new CANFullMessageParser();

        public int IsForDeveloper => 0;

        public CanParser()
        {
            InitializeComponent();
        }

        private CANData SelectedFrame => frameListbox.SelectedItem as CANData;

        /// <summary>
        /// Replaces the list with the frames of a log, one a line in the form CANData.ToString
        /// writes, "18FEF100,8, 01 02 ..". Lines that are not frames are skipped.
        /// </summary>
        private void LoadLog(string fileName)
        {
            frameListbox.Items.Clear();
            foreach (string line in File.ReadLines(fileName))
            {
                string[] cells = line.Split(',');
                if (cells.Length == 3)
                    AddFrame(cells[0], cells[2]);
            }
        }

        /// <summary>
        /// Adds one frame from its hex identifier and data; text that is not hex adds nothing.
        /// </summary>
        private bool AddFrame(string id, string data)
        {
            try
            {
                frameListbox.Items.Add(new CANData(id.Trim(), data));
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private void OpenLogBtn_Click(object sender, EventArgs e)
        {
            if (openLogDialog.ShowDialog() == DialogResult.OK)
                LoadLog(openLogDialog.FileName);
        }

        private void AddFrameBtn_Click(object sender, EventArgs e)
        {
            if (AddFrame(idTextbox.Text, dataTextbox.Text))
                frameListbox.SelectedIndex = frameListbox.Items.Count - 1;
        }

        private void FrameListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Control control in spnPanel.Controls.Cast<Control>().ToArray())
                control.Dispose();
            spnPanel.Controls.Clear();
            if (SelectedFrame == null)
                return;

            foreach (SPN spn in CANBusLookup.GetSPNsByPGN(SelectedFrame.PGN))
            {
                SPNParseControl spnControl = new SPNParseControl();
                spnControl.SetSPN(spn, SelectedFrame.Data);
                spnPanel.Controls.Add(spnControl);
            }
        }

        private void AddressParserBtn_Click(object sender, EventArgs e)
        {
            AddressParser form = new AddressParser();
            form.AddAddresses(frameListbox.Items.Cast<CANData>().Where(f => f.PGN == ADDRESS_CLAIM_PGN).Select(f => new CANAddress(f)));
            form.Show();
        }

        private void ParseMessageBtn_Click(object sender, EventArgs e)
        {
            if (SelectedFrame == null)
                return;
            _fullMessageParser.ParseCANMessage(SelectedFrame);
            _fullMessageParser.Show();
        }

        private void PgnInfoBtn_Click(object sender, EventArgs e)
        {
            if (SelectedFrame == null)
                return;
            ExpandedPGNForm form = new ExpandedPGNForm();
            form.SetPGN(SelectedFrame.Id);
            form.Show();
        }

        private void LogSearcherBtn_Click(object sender, EventArgs e)
        {
            new CanSearcher { LoadedCANData = frameListbox.Items.Cast<CANData>().ToList() }.Show();
        }

        public void ManageTags(string id, string data, string[] tags)
        {
        }

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
        }

        public void ConstantUIUpdate()
        {
        }
    }
}
