/*
 * Shows one parsed PGN header together with its looked-up PGN record, and lists the SPNs tied to
 * that PGN so that picking one shows its details. SetPGN(header) fills the PGN boxes, clears the
 * SPN boxes and refills the SPN list. SetPGN(header, spn) shows one SPN directly and leaves the
 * list as it is. Records come from the static CANBusLookup methods. DisplayPGN and DisplaySPN
 * blank their boxes when given null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PCANToolbox;

namespace CanParserUI
{
    /// <summary>
    /// Form for showing the expanded PGN information
    /// </summary>
    public partial class ExpandedPGNForm : Form
    {
        /// <summary>
        /// Create the form
        /// </summary>
        public ExpandedPGNForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set what PGN is being looked at.
        /// </summary>
        public void SetPGN(ParsedPGNHeader header)
        {
            // The list is emptied before the lookup so that SPNs from the previous PGN do not
            // remain when the new lookup finds no record.
            spnIdsListbox.Items.Clear();
            var pgn = CANBusLookup.PGNLookup(header?.PGN);
            DisplayPGN(header);
            // The SPN detail boxes are blanked because the refilled list has no selection yet.
            ClearSPN();
            if (pgn != null)
            {
                // Every SPN from GetSPNs whose HasPGN matches this record is added, in the order
                // GetSPNs returns them.
                spnIdsListbox.Items.AddRange(CANBusLookup.GetSPNs().Where(s => s.HasPGN(pgn)).ToArray());
            }
        }
        /// <summary>
        /// Set which PGN and SPN are being displayed
        /// </summary>
        public void SetPGN(ParsedPGNHeader pgn, uint spn)
        {
            // The header must not be null here, because pgn.PGN is read directly.
            DisplayPGN(pgn);
            DisplaySPN(CANBusLookup.SPNLookup(pgn.PGN, spn));
        }

        /// <summary>
        /// Display the PGN
        /// </summary>
        /// <param name="parsedPgn">Header parsed from the data</param>
        private void DisplayPGN(ParsedPGNHeader parsedPgn)
        {
            // A null header blanks all nine PGN boxes.
            if (parsedPgn == null)
            {
                pgnFormatTextbox.Text = "";
                pduFormatTextbox.Text = "";
                pduSpecificTextbox.Text = "";
                datapageTextbox.Text = "";
                extendedDatapageTextbox.Text = "";

                pgnNumTextbox.Text = "";
                pgnAcronymTextbox.Text = "";
                pgnNameTextbox.Text = "";
                pgnNotesTextbox.Text = "";
                pgnNotesTextbox.Text = "";
            }
            else
            {
                // The lookup may find no record, so the lines below fall back to the raw header
                // values.
                var pgn = CANBusLookup.PGNLookup(parsedPgn.PGN);

                pgnFormatTextbox.Text = parsedPgn.PGNFormat;
                pduFormatTextbox.Text = parsedPgn.PDUFormat.ToString();
                pduSpecificTextbox.Text = parsedPgn.PDUSpecific.ToString();
                datapageTextbox.Text = parsedPgn.DataPage.ToString();
                extendedDatapageTextbox.Text = parsedPgn.ExtendedDataPage.ToString();

                // X5 pads the hex form to five digits; for example, 61444 is shown as
                // "61444(0F004)".
                pgnNumTextbox.Text = $"{pgn?.Id ?? parsedPgn.PGN}({pgn?.Id ?? parsedPgn.PGN:X5})";
                pgnAcronymTextbox.Text = pgn?.Acronym ?? "";
                // "No Record" marks a PGN that the lookup did not find.
                pgnNameTextbox.Text = pgn?.ParameterName ?? "No Record";
                if (pgn == null)
                {
                    pgnNotesTextbox.Text = "";
                }
                else
                {
                    // Each section is added only when it is non-empty, in the order Document,
                    // Description, Notes.
                    var text = "";
                    if (pgn.Document != "")
                    {
                        text += $"Document: {pgn.Document}\r\n";
                    }
                    if (pgn.Description != "")
                    {
                        text += $"Description:\r\n{pgn.Description}\r\n\r\n";
                    }
                    if (pgn.Notes != "")
                    {
                        text += $"Notes:\r\n{pgn.Notes}";
                    }
                    pgnNotesTextbox.Text = text;
                }
            }
        }

        /// <summary>
        /// Clear the pgn display
        /// </summary>
        public void ClearPGN()
        {
            // Only the PGN identity and notes boxes and the SPN list are cleared; the format, PDU,
            // DP and EDP boxes and the SPN detail boxes keep their text.
            pgnNumTextbox.Text = "";
            pgnAcronymTextbox.Text = "";
            pgnNameTextbox.Text = "";
            pgnNotesTextbox.Text = "";
            spnIdsListbox.Items.Clear();
        }

        /// <summary>
        /// Display the SPN info
        /// </summary>
        /// <param name="spn">SPN to display</param>
        private void DisplaySPN(SPN spn)
        {
            if (spn == null)
            {
                ClearSPN();
            }
            else
            {
                spnNameTextbox.Text = spn.Name;
                spnDocumentTextbox.Text = spn.Document;
                var text = "";
                if (spn.Description != "")
                {
                    // This is a plain assignment rather than an append because Description is the
                    // first section.
                    text = $"Description:\r\n{spn.Description}\r\n\r\n";
                }
                if (spn.Notes != "")
                {
                    text += $"Notes:\r\n{spn.Notes}";
                }
                spnNotesTextbox.Text = text;
            }
        }
        /// <summary>
        /// Clear teh SPN display boxes
        /// </summary>
        private void ClearSPN()
        {
            spnNameTextbox.Text = "";
            spnDocumentTextbox.Text = "";
            spnNotesTextbox.Text = "";
        }

        private void SpnIdsListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, the "as" cast yields null, so DisplaySPN blanks the SPN boxes.
            DisplaySPN(spnIdsListbox.SelectedItem as SPN);
        }
    }
}
