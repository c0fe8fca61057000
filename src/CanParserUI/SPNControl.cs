/*
 * Shows one parsed SPN in read-only text boxes: a caller sets SPNIndex to relabel the name row,
 * then calls SetSPN to fill the boxes from a ParsedSPNData.
 */
using PCANToolbox;
using System;
using System.Windows.Forms;

namespace CanParserUI
{
    public partial class SPNControl : UserControl
    {
        public SPNControl()
        {
            InitializeComponent();
        }

        public int SPNIndex
        {
            set
            {
                // Only the label text keeps the index, so the property has no getter; for example,
                // 3 shows "SPN 3 Name:".
                this.spnNameLabel.Text = string.Format("SPN {0} Name:", value);
            }
        }

        /// <summary>
        /// data must not be null, since every field is read from it.
        /// </summary>
        public void SetSPN(ParsedSPNData data)
        {
            spnNameTextbox.Text = data.SPNName;
            spnDescriptionTextbox.Text = data.SPNDescription;

            spnValueTextbox.Text = data.GetDisplayValue();
            spnDataRangeTextbox.Text = data.DataRange;
            spnDataLocationTextbox.Text = data.DataLocation;
            spnCalculationTextbox.Text = data.Calculation;
        }

        private void SPNControl_Load(object sender, EventArgs e)
        {

        }
    }
}
