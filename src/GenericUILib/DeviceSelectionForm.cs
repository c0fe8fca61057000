/*
 * Runs a modal dialog in which the user picks a product, a machine variant and a firmware version,
 * and hands the choice back through SelectedDevice and DialogResult. Each choice fills the next
 * list through a chain of calls: PopulatProducts, then PopulateVariants, then SetVariant, then
 * PopulateVersions, then SetVersion. Every step first clears the levels below it, so a stale
 * variant or version never survives a change higher up. The dialog closes with Yes for an online
 * version, OK for a local zip file, or Cancel. FoundProduct must be set before the form is shown,
 * because Shown, PopulateVariants and SetVersion all read its members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace GenericUILib
{
    public partial class DeviceSelectionForm : Form
    {
        /// <summary>
        /// Point.Empty means "keep the default placement", so a caller cannot move the form to
        /// exactly (0, 0) with this property.
        /// </summary>
        public Point SetPosition { private get; set; } = Point.Empty;
        public DeviceSelectionForm()
        {
            InitializeComponent();
        }
        public DeviceInfo.Device FoundProduct { private get; set; }
        /// <summary>
        /// Set only by the Download and zip-file buttons, so it is left unset after Cancel.
        /// </summary>
        public DeviceInfo.UpdateInfo SelectedDevice { get; private set; }
        private void DeviceSelectionForm_Load(object sender, EventArgs e)
        {
            // Wheel scrolling over these two lists is swallowed, so scrolling past them cannot
            // change the product or variant and start a map download by accident. The version list
            // is not covered.
            productTypeDropdown.MouseWheel += Cancel_MouseWheel;
            variantDropdown.MouseWheel += Cancel_MouseWheel;
            // Write current product map file
            StreamWriter writer = new StreamWriter(GeneralLib.SAVE_FILES_PATH + "/PRODUCT.map");
            // The StreamWriter path constructor creates or overwrites PRODUCT.map, so the file
            // always holds the map from the latest time the form was loaded.
            DeviceInfo.Product.WriteProductMap(writer);
            writer.Close();
        }
        /// <summary>
        /// Marking the event handled stops the ComboBox from stepping its selection.
        /// </summary>
        private void Cancel_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        // ------ populate fields on show (and display devices)
        private void DeviceSelectionForm_Shown(object sender, EventArgs e)
        {
            // set position to desired
            if (SetPosition != Point.Empty)
            {
                this.Location = SetPosition;
            }
            // load the valid products in the drop down
            productTypeDropdown.Items.Clear();
            productTypeDropdown.Items.AddRange(DeviceInfo.Product._products.ToArray());
            // If FoundProduct's product is not in the list, the selection stays null and the form
            // waits for the user to pick a product.
            productTypeDropdown.SelectedItem = FoundProduct._Product;
            if (productTypeDropdown.SelectedItem == null) return;
            PopulatProducts();
        }
        #region Auto Population

        private void PopulatProducts()
        {
            DeviceInfo.Product selectedProduct = productTypeDropdown.SelectedItem as DeviceInfo.Product;
            // Clears variants and versions before any early return, so no list below the product
            // is left showing old data.
            ResetVariants();
            if (selectedProduct == null)
            {
                instructionLabel.Text = "Please select a product.";
                return;
            }
            PopulateVariants(selectedProduct);
        }
        private void ProductTypeDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulatProducts();
        }
        #region Machine Variant
        private void PopulateVariants(DeviceInfo.Product selectedProduct)
        {
            // DownloadMap returns a (success, message) pair. On failure the message is shown, and
            // only the zip-file route is enabled.
            var result = selectedProduct.DownloadMap(GeneralLib.isDeveloper);
            bool success = result.Item1;
            string message = result.Item2;
            if (!success)
            {
                // if unable to access the map file.....
                MessageBox.Show(message, "Cannot Find Update");

                instructionLabel.Text = "Please check your Internet connection and try again.";

                // allow to look in files
                folderBtn.Enabled = true;
                return;
            }
            variantDropdown.Items.AddRange(selectedProduct.GetMachineType());
            // With no variants, the folder button stays disabled from ResetVariants, so Cancel is
            // the only way out.
            if (variantDropdown.Items.Count <= 0)
            {
                instructionLabel.Text = "Your product type has no update records, and can not be updated in this way.";
                return;
            }
            variantDropdown.Enabled = true;
            // Machine type initialized as set
            if (FoundProduct.MachineType == "") // empty string is unknown
            {
                // An unknown machine type leaves no variant selected, so SetVariant shows the
                // "select your variant" prompt. A non-empty type that is missing from the list
                // also leaves the selection empty, because the list was just cleared.
                variantDropdown.SelectedIndex = -1;
            }
            else
            {
                variantDropdown.SelectedItem = FoundProduct.MachineType;
            }
            SetVariant();
        }
        private void ResetVariants()
        {
            variantDropdown.Items.Clear();
            variantDropdown.SelectedIndex = -1;
            variantDropdown.Enabled = false;
            folderBtn.Enabled = false;
            ResetVersions();
        }

        private void MachineTypeDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVariant();
        }
        #endregion
        #region Version
        private void SetVariant()
        {
            // Versions are cleared even when no variant is chosen, so an earlier variant's
            // versions cannot stay selectable.
            ResetVersions();
            string selectedVariant = variantDropdown.SelectedItem as string; // unknown is not null
            DeviceInfo.Product selectedProduct = productTypeDropdown.SelectedItem as DeviceInfo.Product;
            if (selectedProduct == null)
            {
                return;
            }
            // selected machine is null...
            if (selectedVariant == null)
            {
                instructionLabel.Text = "Please Select your Machine Variant.";
                if (selectedProduct._productType.ProductID == 1)
                {
                    instructionLabel.Text += "\r\nAny machine type can be used with JD machines";
                }
            }
            else
            {
                PopulateVersions(selectedProduct, selectedVariant);
                return;
            }
        }

        private void VersionDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVersion();
        }
        private void SetVersion()
        {
            DeviceInfo.UpdateInfo version = (versionDropdown.SelectedItem as DeviceInfo.UpdateInfo);
            // The zip-file route opens as soon as a variant is reached, even when no version is
            // selected.
            folderBtn.Enabled = true;
            if (version == null)
            {
                if (versionDropdown.Items.Count > 0)
                {
                    instructionLabel.Text = "Cannot Find Latest Version. Please select a version.";
                }
                else
                {
                    instructionLabel.Text = "Cannot Find Versions for selected product.";
                }
                downloadBtn.Enabled = false;
                zipUrlTextbox.Text = "";
                return;
            }
            // The checks run in order, so an up-to-date latest version wins over the other
            // messages. Any version that is not flagged Latest and is not the current one is
            // reported as a downgrade.
            if (version.UpToDate(FoundProduct) && version.Latest)
            {
                instructionLabel.Text = "Device up to date!";
            }
            else if (version == FoundProduct)
            {
                instructionLabel.Text = "Current Device Firmware selected, updating will cause no changes.";
            }
            else if (version.Latest)
            {
                instructionLabel.Text = "Latest Version Found! Press 'Download' to start updating process.";
            }
            else
            {
                instructionLabel.Text = "Downgrade Selected! Press 'Download' to start updating process";
            }
            zipUrlTextbox.Text = version.GetDownloadLink();
            downloadBtn.Enabled = true;
        }
        private void PopulateVersions(DeviceInfo.Product selectedProduct, string selectedVariant)
        {
            // The default is the first version flagged Latest. If there is none, latestVersion is
            // null, and SetVersion then shows "Cannot Find Latest Version" while the list stays
            // selectable.
            DeviceInfo.UpdateInfo latestVersion = selectedProduct.GetVersions(selectedVariant).ToArray().FirstOrDefault(ver => ver.Latest);
            versionDropdown.Items.AddRange(selectedProduct.GetVersions(selectedVariant).ToArray());
            versionDropdown.Enabled = true;
            // Sets version to latest then updates links and stuff
            versionDropdown.SelectedItem = latestVersion;
            SetVersion();
        }
        private void ResetVersions()
        {
            versionDropdown.Items.Clear();
            versionDropdown.SelectedIndex = -1;
            versionDropdown.Enabled = false;
            downloadBtn.Enabled = false;
            zipUrlTextbox.Text = "";
        }
        #endregion
        #endregion
        #region Finish
        private void DownloadBtn_Click(object sender, EventArgs e)
        {
            // confirm selection
            SelectedDevice = versionDropdown.SelectedItem as DeviceInfo.UpdateInfo;
            // Yes, rather than OK, tells the caller the update comes from an online version and
            // not from a local zip.
            DialogResult = DialogResult.Yes;
        }
        private void FolderBtn_Click(object sender, EventArgs e)
        {
            DeviceInfo.Product selectedProduct = productTypeDropdown.SelectedItem as DeviceInfo.Product;
            if (selectedProduct == null) return;
            OpenFileDialog browse = new OpenFileDialog();
            browse.Filter = "zip|*.zip";
            if (browse.ShowDialog() == DialogResult.OK)
            {
                // When no variant is chosen, for example after the map download failed, "Unknown"
                // is used as the variant.
                SelectedDevice = new DeviceInfo.UpdateInfo(selectedProduct, variantDropdown.SelectedItem as string ?? "Unknown", browse.FileName);
                // Setting DialogResult on a modal form closes it, and OK marks a local-file
                // update.
                DialogResult = DialogResult.OK; // can hide form now
                return;
            }
        }
        #endregion

        private void ZipUrlTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+C does not copy. Only a
            // non-empty selection is placed on the clipboard.
            if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control && !string.IsNullOrEmpty(zipUrlTextbox.SelectedText))
            {
                Clipboard.SetText(zipUrlTextbox.SelectedText);
            }
        }
        private void ZipUrlTextbox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking copies the whole link, but only when there is one, since SetText is
            // never called with an empty string.
            if (!string.IsNullOrEmpty(zipUrlTextbox.Text))
            {
                Clipboard.SetText(zipUrlTextbox.Text);
            }
        }
        private void VariantDropdown_MouseClick(object sender, MouseEventArgs e)
        {
            // The null-conditional makes the check false when no product is selected. The "JD"
            // test stops the hint from being added again on every click.
            if (((productTypeDropdown.SelectedItem as DeviceInfo.Product)?._productType.ProductID == 1) && !instructionLabel.Text.Contains("JD"))
            {
                instructionLabel.Text += "\r\nAny machine type can be used with JD machines";
            }
        }
    }
}
