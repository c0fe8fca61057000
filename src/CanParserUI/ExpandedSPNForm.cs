/*
 * Shows one parsed SPN's details in read-only text boxes: the constructor builds the controls,
 * then SetSPN copies values from a ParsedSPNData and its UsedSPN into them, so SetSPN must run
 * after construction.
 */
using System.Windows.Forms;
using PCANToolbox;

namespace CanParserUI
{
    public partial class ExpandedSPNForm : Form        
    {
        public ExpandedSPNForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects spn and spn.UsedSPN to be non-null, as both are read directly; each call
        /// overwrites every box, so one form can be reused.
        /// </summary>
        public void SetSPN(ParsedSPNData spn)
        {
            numberTextbox.Text = spn.UsedSPN.Id.ToString();
            typeTextbox.Text = spn.UsedSPN.SPNType;
            nameTextbox.Text = spn.SPNName;
            startBitTextbox.Text = spn.UsedSPN.SPStartBit.ToString();
            spnLengthTextbox.Text = spn.UsedSPN.SPNLength.ToString();
            rawValueTextbox.Text = spn.UnparsedValue.ToString();
            scaleTextbox.Text = spn.UsedSPN.Resolution;
            offsetTextbox.Text = spn.UsedSPN.Offset;
            // The final value comes from GetDisplayValue; the scale and offset boxes only display
            // the stored strings.
            finalValueTextbox.Text = spn.GetDisplayValue();
            dataRangeTextbox.Text = spn.UsedSPN.DataRange;
            slotIdTextbox.Text = spn.UsedSPN.SlotIdentifier;
            slotNameTextbox.Text = spn.UsedSPN.SlotName;
            descriptionTextbox.Text = spn.UsedSPN.Description;
            notesTextbox.Text = spn.UsedSPN.Notes;
        }
    }
}
