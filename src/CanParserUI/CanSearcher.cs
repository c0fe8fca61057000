/*
 * Browses a list of CAN frames by id, then by key bytes, then as decoded fields. Assigning
 * LoadedCANData fills the id list with each distinct header as 8 hex digits. Picking an id lists
 * the keys of its frames, and picking a key shows those frames split into numeric fields by the
 * eight length boxes and the endian radio buttons. A decimal number in the filter box narrows the
 * id and key lists to groups that hold at least one frame with a field equal to it. Every handler
 * reads _loadedCANData, so the setter must run before the user touches the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCANToolbox;

namespace CanParserUI
{
    public partial class CanSearcher : Form
    {
        private List<CANData> _loadedCANData;
        /// <summary>
        /// Write-only; each assignment rebuilds the lists from scratch.
        /// </summary>
        public List<CANData> LoadedCANData
        {
            set
            {
                _loadedCANData = value;
                ResetCANData();
            }
        }

        public CanSearcher()
        {
            InitializeComponent();
        }

        private void CanSearcher_Load(object sender, EventArgs e)
        {

        }

        private void ResetCANData()
        {
            pgnListBox.Items.Clear();
            // The list box is Sorted, and every entry has the same width of 8 uppercase hex
            // digits, so alphabetical order matches numeric order.
            pgnListBox.Items.AddRange(_loadedCANData.Select(data => string.Format("{0:X8}", data.Id.Header)).Distinct().ToArray());

            keyedDataListbox.Items.Clear();
            filteredDataGroupBox.Items.Clear();
        }

        private void pgnListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A key length of 0 makes every key empty, so the key list is skipped and the frames
            // for the id are shown at once.
            if (keyDataLength.Value < 1)
            {
                keyedDataListbox.Items.Clear();
                LoadFilteredData();
            }
            else
                LoadKeyData();
        }

        private void keyedDataListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFilteredData();
        }

        private void LoadKeyData()
        {
            ulong filter;
            keyedDataListbox.Items.Clear();
            filteredDataGroupBox.Items.Clear();

            var selectedPGN = pgnListBox.SelectedItem as string;

            // UInt64.TryParse reads the text as decimal, so "255" matches a one-byte field 0xFF.
            // Text that is empty or not a number lists every key instead.
            if (UInt64.TryParse(filterTextbox.Text, out filter))
            {
                filteredDataGroupBox.Items.Clear();
                // The id is compared in its formatted form because that string is what the id list
                // holds.
                foreach (var dataGroup in _loadedCANData.Where(d => string.Format("{0:X8}", d.Id.Header) == selectedPGN).GroupBy(d => GenerateKeyData(d)))
                {
                    // A key is kept when any one of its frames passes; the others still show under
                    // it.
                    if (dataGroup.Any(d => PassesFilter(d, filter)))
                        keyedDataListbox.Items.Add(dataGroup.Key);
                }
            }
            else
                keyedDataListbox.Items.AddRange(
                    _loadedCANData.Where(data => string.Format("{0:X8}", data.Id.Header) == selectedPGN).Select(data => GenerateKeyData(data)).Distinct().ToArray());
        }

        private void LoadFilteredData()
        {
            filteredDataGroupBox.Items.Clear();
            var selectedPGN = pgnListBox.SelectedItem as string;
            var selectedKey = keyedDataListbox.SelectedItem as string;

            // Decoded rows are not checked against the filter; every frame with the selected id
            // and key is listed.
            if (keyDataLength.Value >= 1)
                filteredDataGroupBox.Items.AddRange(_loadedCANData.Where(data => string.Format("{0:X8}", data.Id.Header) == selectedPGN && GenerateKeyData(data) == selectedKey).Select(data => GenerateData(data)).ToArray());
            else
                filteredDataGroupBox.Items.AddRange(_loadedCANData.Where(data => string.Format("{0:X8}", data.Id.Header) == selectedPGN).Select(data => GenerateData(data)).ToArray());
        }

        /// <summary>
        /// Key is the first keyDataLength bytes as hex, so 0 gives an empty key; a shorter frame
        /// gives the bytes it has.
        /// </summary>
        private string GenerateKeyData(CANData data)
        {
            var currentIndex = (int)keyDataLength.Value;
            var keyData = "";

            for (var i = 0; i < currentIndex && i < data.Length; i++)
            {
                keyData += string.Format("{0:X2}", data.Data[i]);
            }

            return keyData;
        }

        /// <summary>
        /// Fields start right after the key bytes and follow the order of the eight length boxes. A
        /// length of 0 skips that box, and a length of 8 or more, or a field that runs past the
        /// frame's end, ends the field list. With key 1 and lengths 2 and 1 on 8 bytes, the fields
        /// are bytes 1-2 and byte 3, and bytes 4-7 follow as hex.
        /// </summary>
        private string GenerateData(CANData data)
        {
            var currentIndex = (int)keyDataLength.Value;
            var parsedData = "";
            foreach (var dataLength in new[] { firstDataLength, secondDataLength, thirdDataLength, fourthDataLength, fifthDataLength, sixthDataLength, seventhDataLength, eigthDataLength })
            {
                var dataLen = (int)dataLength.Value;

                if (dataLen >= 8 || currentIndex + dataLen > data.Length) break;

                if (dataLen > 0)
                {
                    // Each field is printed in decimal, right-aligned to 5 characters and followed
                    // by a colon.
                    parsedData += string.Format("{0,5}:", SelectData(data, currentIndex, dataLen));
                    currentIndex += dataLen;
                }
            }

            if (currentIndex != data.Length)
            {
                parsedData += string.Join(" ", data.Data.Skip(currentIndex).Select(d => string.Format("{0:X2}", d)));
            }

            // Only a trailing colon can be removed, which happens when the fields use up the whole
            // frame, e.g. key 1 with lengths 2 and 1 on a 4-byte frame.
            return parsedData.Trim(':');
        }

        private ulong SelectData(CANData data, int startIndex, int length)
        {
            ulong retVal = 0;
            // Big endian puts the first byte highest: bytes 12 34 give 0x1234 (4660), while little
            // endian gives 0x3412 (13330). Callers pass at most 7 bytes, so the result fits in a
            // ulong.
            if (bigEndianRadio.Checked)
            {
                for (var i = 0; i < length; i++)
                {
                    retVal = retVal << 8;
                    retVal |= data.Data[i + startIndex];
                }
            }
            else
            {
                for (var i = 0; i < length; i++)
                {
                    retVal |= ((ulong)data.Data[i + startIndex]) << (8 * i);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Picking a decoded row clears the key and row lists and restores the full, unfiltered id
        /// list.
        /// </summary>
        private void filteredDataGroupBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            pgnListBox.Items.Clear();
            pgnListBox.Items.AddRange(_loadedCANData.Select(data => string.Format("{0:X8}", data.Id.Header)).Distinct().ToArray());
            keyedDataListbox.Items.Clear();
            filteredDataGroupBox.Items.Clear();
        }

        private void generatePGNResultsBtn_Click(object sender, EventArgs e)
        {
            ulong filter;
            if (UInt64.TryParse(filterTextbox.Text, out filter))
            {
                pgnListBox.Items.Clear();
                keyedDataListbox.Items.Clear();
                filteredDataGroupBox.Items.Clear();
                // Groups by the raw header but adds it in the same 8-digit format as ResetCANData,
                // so a later selection still matches the frames.
                foreach (var pgnData in _loadedCANData.GroupBy(d => d.Id.Header))
                {
                    if (pgnData.Any(d => PassesFilter(d, filter)))
                        pgnListBox.Items.Add(string.Format("{0:X8}", pgnData.Key));
                }
            }
            else
                ResetCANData();
        }

        /// <summary>
        /// Walks the same field layout as GenerateData and stops at the first field equal to the
        /// filter. Key bytes and trailing bytes are never compared.
        /// </summary>
        private bool PassesFilter(CANData data, ulong filter)
        {
            var currentIndex = (int)keyDataLength.Value;

            foreach (var dataLength in new[] { firstDataLength, secondDataLength, thirdDataLength, fourthDataLength, fifthDataLength, sixthDataLength, seventhDataLength, eigthDataLength })
            {
                var dataLen = (int)dataLength.Value;

                if (dataLen >= 8 || currentIndex + dataLen > data.Length) break;

                if (dataLen > 0)
                {
                    if (SelectData(data, currentIndex, dataLen) == filter)
                        return true;

                    currentIndex += dataLen;
                }
            }

            return false;
        }
    }
}
