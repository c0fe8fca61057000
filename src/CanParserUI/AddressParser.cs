/*
 * Keeps a deduplicated set of CAN message lines whose identifier starts with "18EEFF", shows them
 * in a sorted list, and decodes a chosen or typed message into its address fields. Picking a list
 * entry writes its identifier and data into the two input boxes. Each edit to either box runs
 * Address_TextChange, which waits until both hold a complete value, builds a CANAddress and hands
 * it to DisplayAddress. DisplayAddress fills each read-only field from CANBusLookup results,
 * falling back to the raw codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PCANToolbox;


namespace CanParserUI
{
    public partial class AddressParser : Form
    {
        // Object to hold registered controller addresses
        public HashSet<string> _addresses = new HashSet<string>();
        

        public AddressParser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties both the set and the listbox together, so the duplicate check in AddAddress and
        /// the visible list stay in step.
        /// </summary>
        public void ClearAddresses()
        {
            _addresses.Clear();
            addressListbox.Items.Clear();
        }

        public void AddAddresses(IEnumerable<CANAddress> addresses)
        {
            // ClearAddress blanks only the decoded detail fields; entries already in the set and
            // listbox remain, and each new address is added on top of them.
            ClearAddress();
            foreach (CANAddress address in addresses)
            {
                AddAddress(address);
            }
        }

        public void AddAddress(CANData addressData)
        {
            AddAddress("18EEFF" + addressData.SourceAddress, addressData.Data);
        }

        public void AddAddress(string id, byte[] data)
        {
            // Any identifier without the "18EEFF" prefix is dropped silently, so nothing else
            // reaches the list.
            if (!id.StartsWith("18EEFF"))
            {
                return;
            }

            // Each byte becomes two uppercase hex digits joined by spaces, for example id
            // "18EEFF80" with bytes {0x01, 0xAB} gives "18EEFF80 : 01 AB". The selection handler
            // relies on the first ':' in this format.
            string addressText = id + " : " + string.Join(" ", data.Select(b => b.ToString("X2")));
            // HashSet.Add returns false for a line already held, so the same identifier and data
            // never appear twice in the list.
            if (_addresses.Add(addressText))
            {
                addressListbox.Items.Add(addressText);
            }
        }

        private void AddressListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(addressListbox.SelectedItem is string addressText))
            {
                return;
            }

            // Setting idTextbox.Text fires Address_TextChange before the data box is updated, so
            // the decode that matches the selection is the one triggered by the next line.
            idTextbox.Text = addressText.Substring(0, addressText.IndexOf(":")).Trim();
            dataTextbox.Text = addressText.Substring(addressText.IndexOf(":") + 1).Trim();
        }

        private void Address_TextChange(object sender, EventArgs e)
        {
            string id;
            string data;

            // Two characters are taken as a source address and expanded, so "A1" becomes
            // "18EEFFA1"; eight characters are used as a full identifier.
            if (idTextbox.Text.Length == 2)
            {
                id = "18EEFF" + idTextbox.Text;
            }
            else if (idTextbox.Text.Length == 8)
            {
                id = idTextbox.Text;
            }
            else
            {
                return;
            }

            // Twenty-three characters fits eight spaced byte pairs such as "01 23 45 67 89 AB CD
            // EF", which loses its spaces to become 16 hex digits; any other length is used as
            // typed and must already be 16.
            if (dataTextbox.Text.Length == 23)
            {
                data = dataTextbox.Text.Replace(" ", "");
            }
            else
            {
                data = dataTextbox.Text;
            }

            if (data.Length != 16)
            {
                return;
            }

            // Earlier results are cleared before parsing, so when the CANAddress constructor
            // throws ArgumentException the fields stay blank.
            ClearAddress();

            try
            {
                CANAddress address = new CANAddress(id, data);
                DisplayAddress(address);
            }
            catch(ArgumentException) { }
            
        }

        private void DisplayAddress(CANAddress addressData)
        {
            if (addressData == null)
            {
                return;
            }

            ecuInstanceTextbox.Text = addressData.ECUInstance.ToString();
            isSelfConfigurableTextbox.Text = addressData.IsSelfConfigurable ? "Yes" : "No";
            deviceInstanceTextbox.Text = addressData.DeviceClassInstance.ToString();
            functionInstanceTextbox.Text = addressData.FunctionInstance.ToString();
            idAddressTextbox.Text = addressData.Identity.ToString();

            // Identify Manufacturer 
            Manufacturer manufacturer = CANBusLookup.ManufacturerLookup(addressData.ManufactureCode);
            manufacturerNumTextbox.Text = (manufacturer?.Id ?? addressData.ManufactureCode).ToString();
            manufacturerNameTextbox.Text = manufacturer?.Name ?? "No Record";

            // Identify Industry
            Industry industry = CANBusLookup.IndustryLookup(addressData.IndustryGroup);
            industryNumTextbox.Text = (industry?.Id ?? addressData.IndustryGroup).ToString();
            industryNameTextbox.Text = industry?.Name ?? "No Record";

            // Identify Address 
            SourceAddress source = CANBusLookup.SourceAddressLookup(industry?.Id ?? addressData.IndustryGroup, addressData.SA);
            // Later lookups take the resolved industry id, or the raw group when none is found, so
            // every lookup uses the same industry key.
            addressNumTextbox.Text = source?.SA ?? addressData.SourceAddress;
            addressNameTextbox.Text = source?.Name ?? "No Record";
            addressNotesTextbox.Text = source?.Notes ?? "";

            // Identify Vehicle
            Vehicle vehicle = CANBusLookup.VehicleLookup(industry?.Id ?? addressData.IndustryGroup, addressData.DeviceClass);
            vehicleNameTextbox.Text = vehicle?.Name ?? "No Record";
            vehicleNumTextbox.Text = (vehicle?.Id ?? addressData.DeviceClass).ToString();

            // Identify Function
            Function function = CANBusLookup.FunctionLookup(industry?.Id ?? addressData.IndustryGroup,
                                                            vehicle?.Id ?? addressData.DeviceClass,
                                                            addressData.Function);
            functionNumTextbox.Text = (function?.Id ?? addressData.Function).ToString();
            functionNameTextbox.Text = function?.Description ?? "No Record";
            functionNotesTextbox.Text = function?.Notes ?? "";
        }

        /// <summary>
        /// Resets every decoded field but leaves both input boxes and the list untouched.
        /// </summary>
        private void ClearAddress()
        {
            // Clear previous address attempt
            ecuInstanceTextbox.Text = "";
            isSelfConfigurableTextbox.Text = "";
            idAddressTextbox.Text = "";
            industryNumTextbox.Text = "";
            industryNameTextbox.Text = "";
            manufacturerNumTextbox.Text = "";
            manufacturerNameTextbox.Text = "";
            addressNumTextbox.Text = "";
            addressNameTextbox.Text = "";
            addressNotesTextbox.Text = "";
            vehicleNumTextbox.Text = "";
            vehicleNameTextbox.Text = "";
            deviceInstanceTextbox.Text = "";
            functionNumTextbox.Text = "";
            functionNameTextbox.Text = "";
            functionNotesTextbox.Text = "";
            functionInstanceTextbox.Text = "";
        }
    }
}
