/*
 * Lets a user define a new device product, and if needed a new product type, through form fields
 * that are checked as they are edited and again on submit. Change handlers colour each field as
 * OK, warning or error by comparing it with DeviceInfo.ProductType._ProductTypes and
 * DeviceInfo.Product._products, and key-press filters drop characters a field may not hold.
 * Choosing an existing type splits its version pattern into the version boxes and locks them;
 * choosing "New" unlocks them so GetVersionKey can rebuild a pattern. AddProductBtn_Click checks
 * every field in order, registers the type and product, saves both stores, appends a row to the
 * product's map file and opens the save folder. CpyProductBtn_Click fills the product fields from
 * existing products of the selected type, one product per click, with the position kept in
 * lastCopy.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeviceUpdateUI
{
    public partial class ProductManager : Form
    {
        /// <summary>
        /// Positions of "Blank", "Shell" and "Variant" in both version dropdowns; GetVersionKey
        /// maps them to the "%s" and "%v" markers.
        /// </summary>
        private const int BlankVersionIndex = 0;
        private const int ShellVersionIndex = 1;
        private const int VariantVersionIndex = 2;

        /// <summary>
        /// Position of the "New" entry that LoadProductOptions puts ahead of the stored product
        /// types.
        /// </summary>
        private const int CustomProductTypeIndex = 0;

        /// <summary>
        /// Positions of "None", "JD Monitor" and "Custom" in internalZipDropdown.
        /// </summary>
        private const int ZipStructureBlank = 0;
        private const int ZipStructureJD = 1;
        private const int ZipStructureCustom = 2;

        /// <summary>
        /// Assigning Color.Empty resets BackColor to the control's default, which clears any
        /// earlier warning or error colour.
        /// </summary>
        private static readonly System.Drawing.Color OkColour = System.Drawing.Color.Empty;
        private static readonly System.Drawing.Color WarningColour = System.Drawing.Color.Coral;
        private static readonly System.Drawing.Color ErrorColour = System.Drawing.Color.Red;

        /// <summary>
        /// Read only in ProductManager_Load, so it must be set before the form is shown. While it
        /// equals Point.Empty (0,0), the form keeps its default position.
        /// </summary>
        public System.Drawing.Point SetLocation { private get; set; } = System.Drawing.Point.Empty;
        /// <summary>
        /// Index into the products of the selected type that the copy button last used. -1 means
        /// none yet, so the next click starts at index 0.
        /// </summary>
        private int lastCopy = -1;

        public ProductManager()
        {
            InitializeComponent();
        }

        private void ProductManager_Load(object sender, EventArgs e)
        {
            if (SetLocation != System.Drawing.Point.Empty)
                Location = SetLocation;
            // Each assignment raises its dropdown's SelectedIndexChanged handler, so the version
            // and zip-path fields start in the matching state.
            version1Dropdown.SelectedIndex = BlankVersionIndex;
            version2Dropdown.SelectedIndex = BlankVersionIndex;
            internalZipDropdown.SelectedIndex = ZipStructureBlank;
            LoadProductOptions();
        }

        /// <summary>
        /// Rebuilds the type list as "New" followed by every stored ProductType, then selects
        /// "New". Because "New" is a plain string, the selection handler treats it as a request for
        /// a new type.
        /// </summary>
        private void LoadProductOptions()
        {
            productTypeDropdown.Items.Clear();
            productTypeDropdown.Items.Add("New");
            productTypeDropdown.Items.AddRange(DeviceInfo.ProductType._ProductTypes.ToArray());
            productTypeDropdown.SelectedIndex = CustomProductTypeIndex;
        }

        private void ProductTypeDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of type restarts the copy cycle at that type's first product.
            lastCopy = -1;
            if (productTypeDropdown.SelectedItem is DeviceInfo.ProductType pType)
            {
                productTypeNameTextbox.Text = pType.ProductName;
                cpyProductBtn.Enabled = true;
                var versionPattern = pType.VersionPattern;
                // The pattern holds at most one "%s" and one "%v" marker. Where each marker sits
                // decides which dropdown shows which marker and how the surrounding text is split
                // across the three boxes.
                var cShellIndex = versionPattern.IndexOf("%s");
                var cVarientIndex = versionPattern.IndexOf("%v");
                if (cShellIndex == -1 && cVarientIndex == -1)
                {
                    version1Dropdown.SelectedIndex = BlankVersionIndex;
                    version2Dropdown.SelectedIndex = BlankVersionIndex;
                    versionStartTextbox.Text = versionPattern;
                    versionMiddleTextbox.Text = "";
                    versionEndingTextbox.Text = "";
                }
                else if (cShellIndex == -1 || cVarientIndex == -1)
                {
                    // With one marker, the text after it goes into the middle box and the ending
                    // box stays empty. Example: "REL_%v" gives Variant, start "REL_", middle "".
                    version1Dropdown.SelectedIndex = cShellIndex == -1 ? VariantVersionIndex : ShellVersionIndex;
                    version2Dropdown.SelectedIndex = BlankVersionIndex;
                    var startIndex = cShellIndex == -1 ? cVarientIndex : cShellIndex;
                    versionStartTextbox.Text = startIndex == 0 ? "" : versionPattern.Substring(0, startIndex);
                    versionMiddleTextbox.Text = startIndex + 2 >= versionPattern.Length ? "" : versionPattern.Substring(startIndex + 2);
                    versionEndingTextbox.Text = "";
                }
                else
                {
                    // With both markers, the one found first goes to version1. Example: "V%s.%v"
                    // has %s at 1 and %v at 4, giving Shell then Variant, start "V", middle "."
                    // (Substring(3, 1)) and ending "" (6 is not below the length 6). Version1 is
                    // assigned before version2, so any clash versionSelectionChange clears is
                    // overwritten straight away.
                    version1Dropdown.SelectedIndex = cShellIndex < cVarientIndex ? ShellVersionIndex : VariantVersionIndex;
                    version2Dropdown.SelectedIndex = cShellIndex < cVarientIndex ? VariantVersionIndex : ShellVersionIndex;
                    var startIndex = cShellIndex < cVarientIndex ? cShellIndex : cVarientIndex;
                    var secondIndex = cShellIndex < cVarientIndex ? cVarientIndex : cShellIndex;
                    versionStartTextbox.Text = startIndex == 0 ? "" : versionPattern.Substring(0, startIndex);
                    versionMiddleTextbox.Text =
                        startIndex + 2 >= secondIndex ? "" : versionPattern.Substring(startIndex + 2, secondIndex - startIndex - 2);
                    versionEndingTextbox.Text = secondIndex + 2 >= versionPattern.Length ? "" : versionPattern.Substring(secondIndex + 2);
                }
                // An existing type's name and pattern are shown read-only; only a "New" type can
                // be edited.
                productTypeGroupbox.Enabled = false;
            }
            else
            {
                // Re-runs the name check, because the duplicate test in that handler only applies
                // while "New" is selected.
                ProductTypeNameTextbox_TextChanged(sender, e);
                productTypeGroupbox.Enabled = true;
                cpyProductBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Builds one firmware-name pattern from the four boxes and adds it to firmwareFileList.
        /// Parts are joined with ':' and the extension follows a '.'; firmwarePatternKeyPress keeps
        /// both characters out of the boxes.
        /// </summary>
        private void AddFirmwarePatternBtn_Click(object sender, EventArgs e)
        {
            var prefix = firmwareStartsWithTextbox.Text;
            var contains = firmwareContainsTextbox.Text;
            var suffix = firmwareEndsWithTextbox.Text;
            var ext = firmwareExtensionTextbox.Text;
            // Clears colours left by an earlier attempt before the checks below run.
            firmwareStartsWithTextbox.BackColor = firmwareEndsWithTextbox.BackColor = firmwareContainsTextbox.BackColor
                = firmwareExtensionTextbox.BackColor = OkColour;

            if (ext.Length == 0)
            {
                messageTextbox.Text = "Firmware names must have and extension.";
                firmwareExtensionTextbox.BackColor = WarningColour;
                return;
            }
            // The comparison ignores case, so "IOP" is refused as well.
            if (ext.ToLower() == "iop")
            {
                messageTextbox.Text = "iop extensions forbidden in firmware names.";
                firmwareExtensionTextbox.BackColor = WarningColour;
                return;
            }

            // The contains part decides the shape. Example: prefix "FW", contains "", suffix "RC",
            // ext "bin" gives "FW:RC.bin". Prefix only gives "FW.bin". Contains "X" alone gives
            // ":X:.bin".
            var pattern = "";
            if (contains.Length > 0)
                pattern = prefix + ":" + contains + ":" + suffix + "." + ext;
            else if (suffix.Length > 0)
                pattern = prefix + ":" + suffix + "." + ext;
            else if (prefix.Length > 0)
                pattern = prefix + "." + ext;
            else
            {
                messageTextbox.Text = "Firmware names must have at least one search criteria.";
                firmwareStartsWithTextbox.BackColor = WarningColour;
                firmwareEndsWithTextbox.BackColor = WarningColour;
                firmwareContainsTextbox.BackColor = WarningColour;
                return;
            }
            var newFile = new DeviceInfo.AllowedFile(pattern);
            // The new pattern is compared by Equals with every file pattern of every existing
            // product, across all types.
            if (DeviceInfo.Product._products.SelectMany(s => s.BinaryFiles).Any(s => s.Equals(newFile)))
            {
                messageTextbox.Text = "Firmware names must be unique to their own product";
                firmwareStartsWithTextbox.BackColor = ErrorColour;
                firmwareEndsWithTextbox.BackColor = ErrorColour;
                firmwareContainsTextbox.BackColor = ErrorColour;
                return;
            }
            firmwareFileList.Items.Add(newFile);
            firmwareFileList.BackColor = OkColour;
        }

        /// <summary>
        /// With nothing selected, every pattern is removed, not none. An empty list is then marked
        /// as a warning, since a product needs at least one pattern.
        /// </summary>
        private void RemoveFirmwarePatternBtn_Click(object sender, EventArgs e)
        {
            if (firmwareFileList.Items.Count == 0)
                return;
            if (firmwareFileList.SelectedItem == null)
                firmwareFileList.Items.Clear();
            else
                firmwareFileList.Items.Remove(firmwareFileList.SelectedItem);
            firmwareFileList.BackColor = firmwareFileList.Items.Count == 0 ? WarningColour : OkColour;
        }

        private void InternalZipDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The path box stays read-only unless "Custom" is chosen. Choosing Custom keeps
            // whatever text the box already holds.
            internalZipTextbox.Enabled = false;
            if (internalZipDropdown.SelectedIndex == ZipStructureBlank)
                internalZipTextbox.Text = "";
            else if (internalZipDropdown.SelectedIndex == ZipStructureJD)
                internalZipTextbox.Text = "\\FileServer\\MCMC0841";
            else if (internalZipDropdown.SelectedIndex == ZipStructureCustom)
                internalZipTextbox.Enabled = true;
        }

        /// <summary>
        /// Warns while "New" is selected and the typed name matches an existing type name exactly.
        /// An empty name is left uncoloured here and is refused only when the product is added.
        /// </summary>
        private void ProductTypeNameTextbox_TextChanged(object sender, EventArgs e)
        {
            if (productTypeDropdown.SelectedIndex != CustomProductTypeIndex)
            {
                productTypeNameTextbox.BackColor = OkColour;
                return;
            }

            if (DeviceInfo.ProductType._ProductTypes.Any(x => x.ProductName == productTypeNameTextbox.Text))
            {
                productTypeNameTextbox.BackColor = WarningColour;
                return;
            }
            productTypeNameTextbox.BackColor = OkColour;
        }

        /// <summary>
        /// Stops both version dropdowns from holding the same marker. The dropdown that was not
        /// just changed goes back to Blank. Example: version1 is Shell and the user picks Shell in
        /// version2, so version1 becomes Blank. Two Blanks are allowed.
        /// </summary>
        private void versionSelectionChange(object sender, EventArgs e)
        {
            if (version1Dropdown.SelectedIndex == version2Dropdown.SelectedIndex && version1Dropdown.SelectedIndex != BlankVersionIndex)
            {
                if (version1Dropdown == (ComboBox)sender)
                    version2Dropdown.SelectedIndex = BlankVersionIndex;
                else
                    version1Dropdown.SelectedIndex = BlankVersionIndex;
            }
        }

        /// <summary>
        /// Warns, but does not block, while the chosen ID is already used by any product.
        /// </summary>
        private void ProductIDSelection_ValueChanged(object sender, EventArgs e)
        {
            if (DeviceInfo.Product._products.Any(x => x.ProductId == (int)productIDSelection.Value))
            {
                productIDSelection.BackColor = WarningColour;
                return;
            }
            productIDSelection.BackColor = OkColour;
        }

        /// <summary>
        /// Setting Handled drops the character. Spaces, '-' and '_' are kept; other whitespace such
        /// as tab, symbols and any other punctuation are dropped.
        /// </summary>
        private void DisplayNameTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsWhiteSpace(e.KeyChar) && e.KeyChar != ' '
                                             || char.IsSymbol(e.KeyChar)
                                             || (char.IsPunctuation(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '_'))
                e.Handled = true;
        }

        /// <summary>
        /// Stricter than the display-name filter: no whitespace at all, and '_' is the only
        /// punctuation kept.
        /// </summary>
        private void AcronymTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsWhiteSpace(e.KeyChar)
                || char.IsSymbol(e.KeyChar)
                || (char.IsPunctuation(e.KeyChar) && e.KeyChar != '_'))
                e.Handled = true;
        }

        private void AcronymTextbox_TextChanged(object sender, EventArgs e)
        {
            if (DeviceInfo.Product._products.Any(x => x.Acronym == acronymTextbox.Text))
            {
                acronymTextbox.BackColor = WarningColour;
                return;
            }
            acronymTextbox.BackColor = OkColour;
        }

        /// <summary>
        /// Checks run in a fixed order and each failure colours its field red, writes a reason and
        /// returns. The order is: product type, product ID, display name, acronym, target per type,
        /// and at least one firmware pattern. Only when all pass is the product added.
        /// </summary>
        private void AddProductBtn_Click(object sender, EventArgs e)
        {
            int pTypeID = 0;
            if (productTypeDropdown.SelectedItem is DeviceInfo.ProductType pType)
                pTypeID = pType.ProductID;
            else
            {
                // Only the name of a new type is checked; with an existing type selected, the
                // version fields are ignored.
                if (productTypeNameTextbox.Text == "" || DeviceInfo.ProductType._ProductTypes.Any(p => p.ProductName == productTypeNameTextbox.Text))
                {
                    productTypeNameTextbox.BackColor = ErrorColour;
                    messageTextbox.Text = "Cannot add product. " + (productTypeNameTextbox.Text == "" ? "Product Name is Blank" : "Product Name Already Exists");
                    return;
                }
                // The new type takes the highest stored type ID plus one. It is saved before the
                // product fields below are checked, so if a later check fails the type stays saved
                // and selected, and the next click goes through the first branch.
                pTypeID = DeviceInfo.ProductType._ProductTypes.Max(x => x.ProductID) + 1;
                // Rebuilds the pattern the selection handler splits apart. Example: start "V",
                // Shell, middle ".", Variant, ending "" gives "V%s.%v".
                var version = versionStartTextbox.Text + GetVersionKey(version1Dropdown.SelectedIndex) + versionMiddleTextbox.Text
                              + GetVersionKey(version2Dropdown.SelectedIndex) + versionEndingTextbox.Text;
                DeviceInfo.ProductType.AddProduct(pTypeID, productTypeNameTextbox.Text, version);
                LoadProductOptions();
                DeviceInfo.ProductType.WriteProductTypes();
                DeviceInfo.ProductType.GetProduct(pTypeID);
                productTypeDropdown.SelectedItem = DeviceInfo.ProductType.GetProduct(pTypeID);
            }
            var pID = (int)productIDSelection.Value;
            if (pID < 0 || pID > 511)
            {
                productIDSelection.BackColor = ErrorColour;
                messageTextbox.Text = "Cannot add product. Product Id must be between 0 and 512.";
                return;
            }
            if (DeviceInfo.Product._products.Any(p => p.ProductId == pID))
            {
                productIDSelection.BackColor = ErrorColour;
                messageTextbox.Text = "Cannot add product. Product Id already exists.";
                return;
            }

            // Display name and acronym are trimmed before the empty and uniqueness checks, while
            // the live warning handlers compare the untrimmed text.
            var displayName = displayNameTextbox.Text.Trim();
            if (displayName == "" ||
                DeviceInfo.Product._products.Any(p => p.DisplayName == displayName))
            {
                displayNameTextbox.BackColor = ErrorColour;
                messageTextbox.Text = "Cannot add product." + (displayName == "" ? "Display name cannot be empty." : "Product display name must be unique.") ;
                return;
            }
            var acronym = acronymTextbox.Text.Trim();
            if (acronym == "" || DeviceInfo.Product._products.Any(p => p.Acronym == acronym))
            {
                acronymTextbox.BackColor = ErrorColour;
                messageTextbox.Text = "Cannot add product." + (acronym == "" ? "Acronym cannot be empty." : "Product acronym name must be unique");
                return;
            }
            var target = targetTextbox.Text.Trim();

            // Two products of the same type may not share a target. An empty target counts as a
            // value, so only one product per type can leave it blank.
            if (DeviceInfo.Product._products.Any(p => p._productType.ProductID.Equals(pTypeID) && p._target.Equals(target)))
            {
                messageTextbox.Text ="Cannot add product. Target cannot be the same as any other product with the same type.";
                targetTextbox.BackColor = ErrorColour;
                return;
            }

            // Mirrors the dropdown; only Custom reads the user's text.
            var updatePath = internalZipDropdown.SelectedIndex == ZipStructureBlank ? "" :
                             internalZipDropdown.SelectedIndex == ZipStructureJD ? @"\FileServer\MCMC0841" : internalZipTextbox.Text;

            var firmwarePatterns =  new System.Collections.Generic.List<string>();
            foreach (var pattern in firmwareFileList.Items)
            {
                // Each list item is stored as its ToString form, the pattern text built in
                // AddFirmwarePatternBtn_Click.
                firmwarePatterns.Add(pattern.ToString());
            }

            if (firmwarePatterns.Count < 1)
            {
                firmwareFileList.BackColor = ErrorColour;
                messageTextbox.Text = "Cannot add product. Firmware must be identifiable.";
                return;
            }

            DeviceInfo.Product.AddProduct(pTypeID, pID, displayName, acronym, target, updatePath,
                sfbSupportCheckbox.Checked, firmwarePatterns.ToArray());
            messageTextbox.Text = "Product Successfully Added.";

            DeviceInfo.Product.WriteProductMap();
            var newProduct = DeviceInfo.Product.GrabProduct(pID);
            // Item1 of the returned tuple says whether the map file already exists. It is used as
            // the append flag, so an existing file gains a row, while a new file is created and
            // given the header line first.
            var mapResult = newProduct.DownloadMap(GenericUILib.GeneralLib.isDeveloper);
            var fileExists = mapResult.Item1;
            var mapFile = new System.IO.StreamWriter(newProduct.MapFilePath, fileExists);
            if (!fileExists)
                mapFile.WriteLine("# Variant, Target, Valid.From, Valid.To, Product.ID, Board.Revision, Shell.Version, Variant.Version, ZIP filename");
            // Example with variants checked, target "T1", ID 12 and acronym "ABC":
            // "VARIANT,T1,<today as yyyy-MM-dd>,,12,0.00,X.XX,Y.YY,ABC_VARIANT_-_vX.XX_Y.YY.zip".
            // Unchecked, the variant column is "0" and the file name ends "_vX.XX_.zip". Valid.To
            // is left empty.
            mapFile.WriteLine($"{(hasVariantCheckbox.Checked ? "VARIANT" : "GENERIC")},{newProduct._target},{DateTime.Now.ToString("yyyy-MM-dd")},,{newProduct.ProductId},0.00,X.XX,{(hasVariantCheckbox.Checked ? "Y.YY" : "0")},{newProduct.Acronym}_{(hasVariantCheckbox.Checked ? "VARIANT" : "GENERIC")}_-_vX.XX_{(hasVariantCheckbox.Checked ? "Y.YY" : "")}.zip");
            mapFile.Close();
            try
            {
                System.Diagnostics.Process.Start("Explorer.exe", GenericUILib.GeneralLib.SAVE_FILES_PATH);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Explorer.exe is Windows' own; where there is none the folder is not opened.
            }
        }

        /// <summary>
        /// Any index other than Shell or Variant, including Blank or -1, adds no marker.
        /// </summary>
        private string GetVersionKey(int key)
        {
            if (key == ShellVersionIndex) return "%s";
            if (key == VariantVersionIndex) return "%v";
            return "";
        }

        private void VersionStartTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '%' is dropped so typed text cannot form a "%s" or "%v" marker and upset the split
            // done when an existing type is shown.
            if (e.KeyChar == ',' || e.KeyChar == '"' || e.KeyChar == '%')
                e.Handled = true;
        }

        private void DisplayNameTextbox_TextChanged(object sender, EventArgs e)
        {
            displayNameTextbox.BackColor = DeviceInfo.Product._products.Any(x => x.DisplayName == displayNameTextbox.Text)
                ? WarningColour
                : OkColour;
        }

        private void FirmwareFileList_DataSourceChanged(object sender, EventArgs e)
        {
            firmwareFileList.BackColor = firmwareFileList.Items.Count == 0 ? WarningColour : OkColour;
        }

        private void TargetTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters are let through so editing keys such as backspace still work.
            if (char.IsControl(e.KeyChar) || char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == '_')
                return;
            e.Handled = true;
        }

        private void firmwarePatternKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same as the target filter but without '-'. It also keeps out ':' and '.', which
            // would clash with the separators in a pattern.
            if (char.IsControl(e.KeyChar) || char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '_')
                return;
            e.Handled = true;
        }

        private void ProductTypeNameTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsWhiteSpace(e.KeyChar) || char.IsSymbol(e.KeyChar) || (char.IsPunctuation(e.KeyChar) && e.KeyChar != '_'))
                e.Handled = true;
        }

        /// <summary>
        /// Each click copies the next product of the selected type, wrapping to the first after the
        /// last. The ID field is set to the copied ID plus one, raised further until it is unused.
        /// Example: copying product 12 while 13 and 14 exist gives 15.
        /// </summary>
        private void CpyProductBtn_Click(object sender, EventArgs e)
        {
            if (!(productTypeDropdown.SelectedItem is DeviceInfo.ProductType pType))
                return;
            lastCopy++;
            var products = DeviceInfo.Product._products.Where(p => p._productType.ProductID == pType.ProductID).ToArray();
            // With no products of this type yet, the product fields are cleared instead of copied.
            if (products.Length == 0)
            {
                ClearNewProduct();
                return;
            }
            if (lastCopy >= products.Length)
                lastCopy = 0;
            var copyProduct = products[lastCopy];
            var pID = copyProduct.ProductId + 1;
            while (DeviceInfo.Product._products.Any(p => p.ProductId == pID))
                pID++;
            productIDSelection.Value = pID;
            displayNameTextbox.Text = copyProduct.DisplayName;
            acronymTextbox.Text = copyProduct.Acronym;
            targetTextbox.Text = copyProduct._target;
            internalZipDropdown.SelectedIndex =
                copyProduct.UpdateFolderStructure == "" ? ZipStructureBlank :
                copyProduct.UpdateFolderStructure == @"\FileServer\MCMC0841" ? ZipStructureJD : ZipStructureCustom;
            internalZipTextbox.Text = copyProduct.UpdateFolderStructure;
            sfbSupportCheckbox.Checked = copyProduct.HasSFB;
            // Only the last firmware pattern is loaded into the four boxes, and the list is
            // emptied, so it has to be added again with the add button. The first character of
            // Extension is dropped because the extension box holds no period.
            var file = copyProduct.BinaryFiles.LastOrDefault();
            firmwareFileList.Items.Clear();
            if (file == null)
            {
                firmwareStartsWithTextbox.Clear();
                firmwareContainsTextbox.Clear();
                firmwareEndsWithTextbox.Clear();
                firmwareExtensionTextbox.Clear();
            }
            else
            {
                firmwareStartsWithTextbox.Text = file.Prefix;
                firmwareContainsTextbox.Text = file.Contains;
                firmwareEndsWithTextbox.Text = file.Suffix;
                firmwareExtensionTextbox.Text = file.Extension.Substring(1);
            }
        }

        /// <summary>
        /// Resets the product fields used by a copy. The ID, the checkboxes and the type fields are
        /// left as they are.
        /// </summary>
        private void ClearNewProduct()
        {
            displayNameTextbox.Clear();
            acronymTextbox.Clear();
            targetTextbox.Clear();
            internalZipDropdown.SelectedIndex = ZipStructureBlank;
            firmwareFileList.Items.Clear();
            firmwareStartsWithTextbox.Clear();
            firmwareContainsTextbox.Clear();
            firmwareEndsWithTextbox.Clear();
            firmwareExtensionTextbox.Clear();
            messageTextbox.Clear();
        }

        /// <summary>
        /// Warns while another product of the selected type, compared by Equals on the type, has
        /// exactly this target. With "New" selected, no type exists yet, so only the colour is
        /// reset.
        /// </summary>
        private void TargetTextbox_TextChanged(object sender, EventArgs e)
        {
            var pT = productTypeDropdown.SelectedItem as DeviceInfo.ProductType;

            targetTextbox.BackColor = OkColour;
            if (pT == null)
                return;

            if (DeviceInfo.Product._products.Any(p => p._productType.Equals(pT) && p._target.Equals(targetTextbox.Text)))
                targetTextbox.BackColor = WarningColour;
        }
    }
}
