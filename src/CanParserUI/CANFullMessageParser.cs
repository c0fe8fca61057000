/*
 * Shows one CAN message decoded: ParseCANMessage looks up the SPNs for the message's PGN, fills
 * the summary boxes and stacks one SPNControl per SPN in a scrolling panel, replacing earlier
 * ones. Scroll, resize and mouse-wheel events keep the stacked controls sized to the panel, and a
 * user close only hides the form so it can take further messages.
 */
using PCANToolbox;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CanParserUI
{
    public partial class CANFullMessageParser : Form
    {
        public CANFullMessageParser()
        {
            InitializeComponent();
        }

        private void CANFullMessageParser_Load(object sender, EventArgs e)
        {
            // The designer wires only Scroll and Resize to this handler.
            spnCollectionPanel.MouseWheel += new MouseEventHandler(spnCollectionPanel_UpdateSPN);
        }

        public void ParseCANMessage(CANData CANData)
        {
            var msgSpns = CANBusLookup.GetSPNsByPGN(CANData.PGN);

            // Removes and disposes the previous message's panels before new ones are added.
            foreach (Control control in spnCollectionPanel.Controls.Cast<Control>().ToArray())
                control.Dispose();
            spnCollectionPanel.Controls.Clear();

            // A PGN of 256 shows as "00100 (256)".
            pgnNameTextbox.Text = $"{CANData.PGN:X5} ({CANData.PGN})";
            msgDataTextbox.Text = String.Join(" ", CANData.Data.Select(b => $"{b:X2}"));
            linkedSpnTextbox.Text = $"{msgSpns.Count()}";
            parsedSpnTextbox.Text = $"{msgSpns.Count(x => x.CanParse)}";

            int i = 0;

            foreach (var spn in msgSpns)
            {
                SPNControl newSPNControl = new SPNControl();
                newSPNControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // i is incremented before SPNIndex is set, so indices start at 1 while the first
                // control sits at y = 0, the second at 250.
                newSPNControl.Location = new Point(5, i++ * 250);
                newSPNControl.SPNIndex = i;
                newSPNControl.SetSPN(new ParsedSPNData(spn, CANData.Data));
                spnCollectionPanel.Controls.Add(newSPNControl);
            }
        }

        private void spnCollectionPanel_UpdateSPN(object sender, EventArgs e)
        {
            // Keeps each child 30 pixels narrower than the panel.
            foreach (var control in spnCollectionPanel.Controls)
            {
                ((Control)control).Width = spnCollectionPanel.Width - 30;
            }
        }

        private void CANFullMessageParser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                // Cancelling keeps the form alive; other close reasons still dispose it.
                e.Cancel = true;
            }
        }
    }
}
