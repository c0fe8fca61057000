namespace DeviceUpdateUI
{
    public partial class ProductManager
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            productTypeGroupbox = new System.Windows.Forms.GroupBox();
            productTypeNameTextbox = new System.Windows.Forms.TextBox();
            version2Dropdown = new System.Windows.Forms.ComboBox();
            versionEndingTextbox = new System.Windows.Forms.TextBox();
            versionMiddleTextbox = new System.Windows.Forms.TextBox();
            versionStartTextbox = new System.Windows.Forms.TextBox();
            version1Dropdown = new System.Windows.Forms.ComboBox();
            versionPatternLabel = new System.Windows.Forms.Label();
            productTypeNameLabel = new System.Windows.Forms.Label();
            productGroupbox = new System.Windows.Forms.GroupBox();
            exetensionPeriodLabel = new System.Windows.Forms.Label();
            targetLabel = new System.Windows.Forms.Label();
            targetTextbox = new System.Windows.Forms.TextBox();
            cpyProductBtn = new System.Windows.Forms.Button();
            hasVariantCheckbox = new System.Windows.Forms.CheckBox();
            removeFirmwarePatternBtn = new System.Windows.Forms.Button();
            addFirmwarePatternBtn = new System.Windows.Forms.Button();
            firmwareFileList = new System.Windows.Forms.ListBox();
            firmwareExtensionLabel = new System.Windows.Forms.Label();
            firmwareEndsWithLabel = new System.Windows.Forms.Label();
            firmwareContainsLabel = new System.Windows.Forms.Label();
            firmwareStartsWithLabel = new System.Windows.Forms.Label();
            firmwareExtensionTextbox = new System.Windows.Forms.TextBox();
            firmwareEndsWithTextbox = new System.Windows.Forms.TextBox();
            firmwareContainsTextbox = new System.Windows.Forms.TextBox();
            firmwareStartsWithTextbox = new System.Windows.Forms.TextBox();
            acronymLabel = new System.Windows.Forms.Label();
            internalZipTextbox = new System.Windows.Forms.TextBox();
            acronymTextbox = new System.Windows.Forms.TextBox();
            sfbSupportCheckbox = new System.Windows.Forms.CheckBox();
            internalZipDropdown = new System.Windows.Forms.ComboBox();
            displayNameTextbox = new System.Windows.Forms.TextBox();
            productIDSelection = new System.Windows.Forms.NumericUpDown();
            productTypeDropdown = new System.Windows.Forms.ComboBox();
            firmwareFileFormatLabel = new System.Windows.Forms.Label();
            internalZipStructureLabel = new System.Windows.Forms.Label();
            displayNameLabel = new System.Windows.Forms.Label();
            productIdLabel = new System.Windows.Forms.Label();
            productTypeLabel = new System.Windows.Forms.Label();
            addProductBtn = new System.Windows.Forms.Button();
            messageTextbox = new System.Windows.Forms.TextBox();
            productTypeGroupbox.SuspendLayout();
            productGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)productIDSelection).BeginInit();
            SuspendLayout();
            // 
            // productTypeGroupbox
            // 
            productTypeGroupbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            productTypeGroupbox.Controls.Add(productTypeNameTextbox);
            productTypeGroupbox.Controls.Add(version2Dropdown);
            productTypeGroupbox.Controls.Add(versionEndingTextbox);
            productTypeGroupbox.Controls.Add(versionMiddleTextbox);
            productTypeGroupbox.Controls.Add(versionStartTextbox);
            productTypeGroupbox.Controls.Add(version1Dropdown);
            productTypeGroupbox.Controls.Add(versionPatternLabel);
            productTypeGroupbox.Controls.Add(productTypeNameLabel);
            productTypeGroupbox.Location = new System.Drawing.Point(2, 3);
            productTypeGroupbox.Name = "productTypeGroupbox";
            productTypeGroupbox.Size = new System.Drawing.Size(580, 80);
            productTypeGroupbox.TabIndex = 0;
            productTypeGroupbox.TabStop = false;
            productTypeGroupbox.Text = "Product Type";
            // 
            // productTypeNameTextbox
            // 
            productTypeNameTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            productTypeNameTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            productTypeNameTextbox.Location = new System.Drawing.Point(148, 20);
            productTypeNameTextbox.Name = "productTypeNameTextbox";
            productTypeNameTextbox.Size = new System.Drawing.Size(427, 22);
            productTypeNameTextbox.TabIndex = 8;
            productTypeNameTextbox.TextChanged += ProductTypeNameTextbox_TextChanged;
            productTypeNameTextbox.KeyPress += ProductTypeNameTextbox_KeyPress;
            // 
            // version2Dropdown
            // 
            version2Dropdown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            version2Dropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            version2Dropdown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            version2Dropdown.FormattingEnabled = true;
            version2Dropdown.Items.AddRange(new object[] { "Blank", "Shell", "Variant" });
            version2Dropdown.Location = new System.Drawing.Point(398, 50);
            version2Dropdown.Name = "version2Dropdown";
            version2Dropdown.Size = new System.Drawing.Size(80, 22);
            version2Dropdown.TabIndex = 7;
            version2Dropdown.SelectedIndexChanged += versionSelectionChange;
            // 
            // versionEndingTextbox
            // 
            versionEndingTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            versionEndingTextbox.Location = new System.Drawing.Point(484, 50);
            versionEndingTextbox.MaxLength = 20;
            versionEndingTextbox.Name = "versionEndingTextbox";
            versionEndingTextbox.Size = new System.Drawing.Size(90, 22);
            versionEndingTextbox.TabIndex = 6;
            versionEndingTextbox.KeyPress += VersionStartTextbox_KeyPress;
            // 
            // versionMiddleTextbox
            // 
            versionMiddleTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            versionMiddleTextbox.Location = new System.Drawing.Point(331, 50);
            versionMiddleTextbox.MaxLength = 20;
            versionMiddleTextbox.Name = "versionMiddleTextbox";
            versionMiddleTextbox.Size = new System.Drawing.Size(60, 22);
            versionMiddleTextbox.TabIndex = 5;
            versionMiddleTextbox.KeyPress += VersionStartTextbox_KeyPress;
            // 
            // versionStartTextbox
            // 
            versionStartTextbox.Location = new System.Drawing.Point(149, 50);
            versionStartTextbox.MaxLength = 20;
            versionStartTextbox.Name = "versionStartTextbox";
            versionStartTextbox.Size = new System.Drawing.Size(90, 22);
            versionStartTextbox.TabIndex = 4;
            versionStartTextbox.KeyPress += VersionStartTextbox_KeyPress;
            // 
            // version1Dropdown
            // 
            version1Dropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            version1Dropdown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            version1Dropdown.FormattingEnabled = true;
            version1Dropdown.Items.AddRange(new object[] { "Blank", "Shell", "Variant" });
            version1Dropdown.Location = new System.Drawing.Point(245, 50);
            version1Dropdown.Name = "version1Dropdown";
            version1Dropdown.Size = new System.Drawing.Size(80, 22);
            version1Dropdown.TabIndex = 2;
            version1Dropdown.SelectedIndexChanged += versionSelectionChange;
            // 
            // versionPatternLabel
            // 
            versionPatternLabel.Location = new System.Drawing.Point(6, 50);
            versionPatternLabel.Name = "versionPatternLabel";
            versionPatternLabel.Size = new System.Drawing.Size(140, 22);
            versionPatternLabel.TabIndex = 1;
            versionPatternLabel.Text = "Version Pattern:";
            versionPatternLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productTypeNameLabel
            // 
            productTypeNameLabel.Location = new System.Drawing.Point(6, 20);
            productTypeNameLabel.Name = "productTypeNameLabel";
            productTypeNameLabel.Size = new System.Drawing.Size(140, 22);
            productTypeNameLabel.TabIndex = 0;
            productTypeNameLabel.Text = "Name:";
            productTypeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productGroupbox
            // 
            productGroupbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            productGroupbox.Controls.Add(exetensionPeriodLabel);
            productGroupbox.Controls.Add(targetLabel);
            productGroupbox.Controls.Add(targetTextbox);
            productGroupbox.Controls.Add(cpyProductBtn);
            productGroupbox.Controls.Add(hasVariantCheckbox);
            productGroupbox.Controls.Add(removeFirmwarePatternBtn);
            productGroupbox.Controls.Add(addFirmwarePatternBtn);
            productGroupbox.Controls.Add(firmwareFileList);
            productGroupbox.Controls.Add(firmwareExtensionLabel);
            productGroupbox.Controls.Add(firmwareEndsWithLabel);
            productGroupbox.Controls.Add(firmwareContainsLabel);
            productGroupbox.Controls.Add(firmwareStartsWithLabel);
            productGroupbox.Controls.Add(firmwareExtensionTextbox);
            productGroupbox.Controls.Add(firmwareEndsWithTextbox);
            productGroupbox.Controls.Add(firmwareContainsTextbox);
            productGroupbox.Controls.Add(firmwareStartsWithTextbox);
            productGroupbox.Controls.Add(acronymLabel);
            productGroupbox.Controls.Add(internalZipTextbox);
            productGroupbox.Controls.Add(acronymTextbox);
            productGroupbox.Controls.Add(sfbSupportCheckbox);
            productGroupbox.Controls.Add(internalZipDropdown);
            productGroupbox.Controls.Add(displayNameTextbox);
            productGroupbox.Controls.Add(productIDSelection);
            productGroupbox.Controls.Add(productTypeDropdown);
            productGroupbox.Controls.Add(firmwareFileFormatLabel);
            productGroupbox.Controls.Add(internalZipStructureLabel);
            productGroupbox.Controls.Add(displayNameLabel);
            productGroupbox.Controls.Add(productIdLabel);
            productGroupbox.Controls.Add(productTypeLabel);
            productGroupbox.Location = new System.Drawing.Point(2, 87);
            productGroupbox.Name = "productGroupbox";
            productGroupbox.Size = new System.Drawing.Size(580, 304);
            productGroupbox.TabIndex = 1;
            productGroupbox.TabStop = false;
            productGroupbox.Text = "Product";
            // 
            // exetensionPeriodLabel
            // 
            exetensionPeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            exetensionPeriodLabel.BackColor = System.Drawing.SystemColors.Control;
            exetensionPeriodLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            exetensionPeriodLabel.Location = new System.Drawing.Point(437, 274);
            exetensionPeriodLabel.Name = "exetensionPeriodLabel";
            exetensionPeriodLabel.Size = new System.Drawing.Size(10, 22);
            exetensionPeriodLabel.TabIndex = 30;
            exetensionPeriodLabel.Text = ".";
            // 
            // targetLabel
            // 
            targetLabel.Location = new System.Drawing.Point(6, 105);
            targetLabel.Name = "targetLabel";
            targetLabel.Size = new System.Drawing.Size(140, 22);
            targetLabel.TabIndex = 29;
            targetLabel.Text = "Target:";
            targetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // targetTextbox
            // 
            targetTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            targetTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            targetTextbox.Location = new System.Drawing.Point(149, 107);
            targetTextbox.MaxLength = 30;
            targetTextbox.Name = "targetTextbox";
            targetTextbox.Size = new System.Drawing.Size(425, 22);
            targetTextbox.TabIndex = 28;
            targetTextbox.TextChanged += TargetTextbox_TextChanged;
            targetTextbox.KeyPress += TargetTextbox_KeyPress;
            // 
            // cpyProductBtn
            // 
            cpyProductBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cpyProductBtn.Location = new System.Drawing.Point(464, 49);
            cpyProductBtn.Name = "cpyProductBtn";
            cpyProductBtn.Size = new System.Drawing.Size(110, 24);
            cpyProductBtn.TabIndex = 27;
            cpyProductBtn.Text = "Copy Product";
            cpyProductBtn.UseVisualStyleBackColor = true;
            cpyProductBtn.Click += CpyProductBtn_Click;
            // 
            // hasVariantCheckbox
            // 
            hasVariantCheckbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            hasVariantCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            hasVariantCheckbox.Checked = true;
            hasVariantCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            hasVariantCheckbox.Location = new System.Drawing.Point(348, 79);
            hasVariantCheckbox.Name = "hasVariantCheckbox";
            hasVariantCheckbox.Size = new System.Drawing.Size(110, 22);
            hasVariantCheckbox.TabIndex = 26;
            hasVariantCheckbox.Text = "Has Variants:";
            hasVariantCheckbox.UseVisualStyleBackColor = true;
            // 
            // removeFirmwarePatternBtn
            // 
            removeFirmwarePatternBtn.Location = new System.Drawing.Point(6, 224);
            removeFirmwarePatternBtn.Name = "removeFirmwarePatternBtn";
            removeFirmwarePatternBtn.Size = new System.Drawing.Size(140, 23);
            removeFirmwarePatternBtn.TabIndex = 25;
            removeFirmwarePatternBtn.Text = "Remove File Format";
            removeFirmwarePatternBtn.UseVisualStyleBackColor = true;
            removeFirmwarePatternBtn.Click += RemoveFirmwarePatternBtn_Click;
            // 
            // addFirmwarePatternBtn
            // 
            addFirmwarePatternBtn.Location = new System.Drawing.Point(6, 192);
            addFirmwarePatternBtn.Name = "addFirmwarePatternBtn";
            addFirmwarePatternBtn.Size = new System.Drawing.Size(140, 23);
            addFirmwarePatternBtn.TabIndex = 24;
            addFirmwarePatternBtn.Text = "Add File Format";
            addFirmwarePatternBtn.UseVisualStyleBackColor = true;
            addFirmwarePatternBtn.Click += AddFirmwarePatternBtn_Click;
            // 
            // firmwareFileList
            // 
            firmwareFileList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            firmwareFileList.FormattingEnabled = true;
            firmwareFileList.ItemHeight = 16;
            firmwareFileList.Location = new System.Drawing.Point(149, 163);
            firmwareFileList.Name = "firmwareFileList";
            firmwareFileList.Size = new System.Drawing.Size(425, 84);
            firmwareFileList.TabIndex = 23;
            firmwareFileList.DataSourceChanged += FirmwareFileList_DataSourceChanged;
            // 
            // firmwareExtensionLabel
            // 
            firmwareExtensionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareExtensionLabel.Location = new System.Drawing.Point(434, 250);
            firmwareExtensionLabel.Name = "firmwareExtensionLabel";
            firmwareExtensionLabel.Size = new System.Drawing.Size(140, 22);
            firmwareExtensionLabel.TabIndex = 22;
            firmwareExtensionLabel.Text = "Extension:";
            firmwareExtensionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // firmwareEndsWithLabel
            // 
            firmwareEndsWithLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareEndsWithLabel.Location = new System.Drawing.Point(291, 250);
            firmwareEndsWithLabel.Name = "firmwareEndsWithLabel";
            firmwareEndsWithLabel.Size = new System.Drawing.Size(140, 22);
            firmwareEndsWithLabel.TabIndex = 21;
            firmwareEndsWithLabel.Text = "Ends With:";
            firmwareEndsWithLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // firmwareContainsLabel
            // 
            firmwareContainsLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareContainsLabel.Location = new System.Drawing.Point(148, 250);
            firmwareContainsLabel.Name = "firmwareContainsLabel";
            firmwareContainsLabel.Size = new System.Drawing.Size(140, 22);
            firmwareContainsLabel.TabIndex = 20;
            firmwareContainsLabel.Text = "Contains:";
            firmwareContainsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // firmwareStartsWithLabel
            // 
            firmwareStartsWithLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareStartsWithLabel.Location = new System.Drawing.Point(6, 250);
            firmwareStartsWithLabel.Name = "firmwareStartsWithLabel";
            firmwareStartsWithLabel.Size = new System.Drawing.Size(140, 22);
            firmwareStartsWithLabel.TabIndex = 19;
            firmwareStartsWithLabel.Text = "Starts With:";
            firmwareStartsWithLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // firmwareExtensionTextbox
            // 
            firmwareExtensionTextbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareExtensionTextbox.Location = new System.Drawing.Point(452, 274);
            firmwareExtensionTextbox.MaxLength = 5;
            firmwareExtensionTextbox.Name = "firmwareExtensionTextbox";
            firmwareExtensionTextbox.Size = new System.Drawing.Size(123, 22);
            firmwareExtensionTextbox.TabIndex = 18;
            firmwareExtensionTextbox.KeyPress += firmwarePatternKeyPress;
            // 
            // firmwareEndsWithTextbox
            // 
            firmwareEndsWithTextbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareEndsWithTextbox.Location = new System.Drawing.Point(292, 274);
            firmwareEndsWithTextbox.MaxLength = 10;
            firmwareEndsWithTextbox.Name = "firmwareEndsWithTextbox";
            firmwareEndsWithTextbox.Size = new System.Drawing.Size(140, 22);
            firmwareEndsWithTextbox.TabIndex = 17;
            firmwareEndsWithTextbox.KeyPress += firmwarePatternKeyPress;
            // 
            // firmwareContainsTextbox
            // 
            firmwareContainsTextbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareContainsTextbox.Location = new System.Drawing.Point(149, 274);
            firmwareContainsTextbox.MaxLength = 10;
            firmwareContainsTextbox.Name = "firmwareContainsTextbox";
            firmwareContainsTextbox.Size = new System.Drawing.Size(140, 22);
            firmwareContainsTextbox.TabIndex = 16;
            firmwareContainsTextbox.KeyPress += firmwarePatternKeyPress;
            // 
            // firmwareStartsWithTextbox
            // 
            firmwareStartsWithTextbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            firmwareStartsWithTextbox.Location = new System.Drawing.Point(6, 274);
            firmwareStartsWithTextbox.MaxLength = 10;
            firmwareStartsWithTextbox.Name = "firmwareStartsWithTextbox";
            firmwareStartsWithTextbox.Size = new System.Drawing.Size(140, 22);
            firmwareStartsWithTextbox.TabIndex = 15;
            firmwareStartsWithTextbox.KeyPress += firmwarePatternKeyPress;
            // 
            // acronymLabel
            // 
            acronymLabel.Location = new System.Drawing.Point(6, 79);
            acronymLabel.Name = "acronymLabel";
            acronymLabel.Size = new System.Drawing.Size(140, 22);
            acronymLabel.TabIndex = 14;
            acronymLabel.Text = "Acronym:";
            acronymLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // internalZipTextbox
            // 
            internalZipTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            internalZipTextbox.Enabled = false;
            internalZipTextbox.Location = new System.Drawing.Point(276, 134);
            internalZipTextbox.Name = "internalZipTextbox";
            internalZipTextbox.Size = new System.Drawing.Size(298, 22);
            internalZipTextbox.TabIndex = 13;
            // 
            // acronymTextbox
            // 
            acronymTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            acronymTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            acronymTextbox.Location = new System.Drawing.Point(149, 79);
            acronymTextbox.MaxLength = 10;
            acronymTextbox.Name = "acronymTextbox";
            acronymTextbox.Size = new System.Drawing.Size(193, 22);
            acronymTextbox.TabIndex = 12;
            acronymTextbox.TextChanged += AcronymTextbox_TextChanged;
            acronymTextbox.KeyPress += AcronymTextbox_KeyPress;
            // 
            // sfbSupportCheckbox
            // 
            sfbSupportCheckbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            sfbSupportCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            sfbSupportCheckbox.Checked = true;
            sfbSupportCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            sfbSupportCheckbox.Location = new System.Drawing.Point(464, 79);
            sfbSupportCheckbox.Name = "sfbSupportCheckbox";
            sfbSupportCheckbox.Size = new System.Drawing.Size(110, 22);
            sfbSupportCheckbox.TabIndex = 11;
            sfbSupportCheckbox.Text = "SFB Support:";
            sfbSupportCheckbox.UseVisualStyleBackColor = true;
            // 
            // internalZipDropdown
            // 
            internalZipDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            internalZipDropdown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            internalZipDropdown.FormattingEnabled = true;
            internalZipDropdown.Items.AddRange(new object[] { "None", "JD Monitor", "Custom" });
            internalZipDropdown.Location = new System.Drawing.Point(149, 134);
            internalZipDropdown.Name = "internalZipDropdown";
            internalZipDropdown.Size = new System.Drawing.Size(120, 22);
            internalZipDropdown.TabIndex = 10;
            internalZipDropdown.SelectedIndexChanged += InternalZipDropdown_SelectedIndexChanged;
            // 
            // displayNameTextbox
            // 
            displayNameTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            displayNameTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            displayNameTextbox.Location = new System.Drawing.Point(149, 49);
            displayNameTextbox.MaxLength = 30;
            displayNameTextbox.Name = "displayNameTextbox";
            displayNameTextbox.Size = new System.Drawing.Size(309, 22);
            displayNameTextbox.TabIndex = 9;
            displayNameTextbox.TextChanged += DisplayNameTextbox_TextChanged;
            displayNameTextbox.KeyPress += DisplayNameTextbox_KeyPress;
            // 
            // productIDSelection
            // 
            productIDSelection.Location = new System.Drawing.Point(149, 19);
            productIDSelection.Maximum = new decimal(new int[] { 510, 0, 0, 0 });
            productIDSelection.Name = "productIDSelection";
            productIDSelection.Size = new System.Drawing.Size(120, 22);
            productIDSelection.TabIndex = 8;
            productIDSelection.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            productIDSelection.ValueChanged += ProductIDSelection_ValueChanged;
            // 
            // productTypeDropdown
            // 
            productTypeDropdown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            productTypeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            productTypeDropdown.FormattingEnabled = true;
            productTypeDropdown.Items.AddRange(new object[] { "No Version", "Shell Version", "Variant Version" });
            productTypeDropdown.Location = new System.Drawing.Point(374, 17);
            productTypeDropdown.Name = "productTypeDropdown";
            productTypeDropdown.Size = new System.Drawing.Size(200, 24);
            productTypeDropdown.TabIndex = 7;
            productTypeDropdown.SelectedIndexChanged += ProductTypeDropdown_SelectedIndexChanged;
            // 
            // firmwareFileFormatLabel
            // 
            firmwareFileFormatLabel.Location = new System.Drawing.Point(2, 163);
            firmwareFileFormatLabel.Name = "firmwareFileFormatLabel";
            firmwareFileFormatLabel.Size = new System.Drawing.Size(568, 22);
            firmwareFileFormatLabel.TabIndex = 6;
            firmwareFileFormatLabel.Text = "Firmware Name Format:";
            firmwareFileFormatLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // internalZipStructureLabel
            // 
            internalZipStructureLabel.Location = new System.Drawing.Point(6, 134);
            internalZipStructureLabel.Name = "internalZipStructureLabel";
            internalZipStructureLabel.Size = new System.Drawing.Size(140, 22);
            internalZipStructureLabel.TabIndex = 5;
            internalZipStructureLabel.Text = "Internal Zip Structure:";
            internalZipStructureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayNameLabel
            // 
            displayNameLabel.Location = new System.Drawing.Point(6, 49);
            displayNameLabel.Name = "displayNameLabel";
            displayNameLabel.Size = new System.Drawing.Size(140, 22);
            displayNameLabel.TabIndex = 3;
            displayNameLabel.Text = "Display Name:";
            displayNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productIdLabel
            // 
            productIdLabel.Location = new System.Drawing.Point(6, 19);
            productIdLabel.Name = "productIdLabel";
            productIdLabel.Size = new System.Drawing.Size(140, 22);
            productIdLabel.TabIndex = 2;
            productIdLabel.Text = "Product ID:";
            productIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productTypeLabel
            // 
            productTypeLabel.Location = new System.Drawing.Point(273, 19);
            productTypeLabel.Name = "productTypeLabel";
            productTypeLabel.Size = new System.Drawing.Size(100, 22);
            productTypeLabel.TabIndex = 1;
            productTypeLabel.Text = "Product Type:";
            productTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addProductBtn
            // 
            addProductBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            addProductBtn.Location = new System.Drawing.Point(8, 399);
            addProductBtn.Name = "addProductBtn";
            addProductBtn.Size = new System.Drawing.Size(140, 23);
            addProductBtn.TabIndex = 2;
            addProductBtn.Text = "Add Product";
            addProductBtn.UseVisualStyleBackColor = true;
            addProductBtn.Click += AddProductBtn_Click;
            // 
            // messageTextbox
            // 
            messageTextbox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            messageTextbox.Location = new System.Drawing.Point(150, 400);
            messageTextbox.Name = "messageTextbox";
            messageTextbox.ReadOnly = true;
            messageTextbox.Size = new System.Drawing.Size(426, 22);
            messageTextbox.TabIndex = 3;
            // 
            // ProductManager
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(584, 428);
            Controls.Add(messageTextbox);
            Controls.Add(addProductBtn);
            Controls.Add(productGroupbox);
            Controls.Add(productTypeGroupbox);
            Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProductManager";
            Text = "Product Manager";
            Load += ProductManager_Load;
            productTypeGroupbox.ResumeLayout(false);
            productTypeGroupbox.PerformLayout();
            productGroupbox.ResumeLayout(false);
            productGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)productIDSelection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox productTypeGroupbox;
        private System.Windows.Forms.ComboBox version2Dropdown;
        private System.Windows.Forms.TextBox versionEndingTextbox;
        private System.Windows.Forms.TextBox versionMiddleTextbox;
        private System.Windows.Forms.TextBox versionStartTextbox;
        private System.Windows.Forms.ComboBox version1Dropdown;
        private System.Windows.Forms.Label versionPatternLabel;
        private System.Windows.Forms.Label productTypeNameLabel;
        private System.Windows.Forms.TextBox productTypeNameTextbox;
        private System.Windows.Forms.GroupBox productGroupbox;
        private System.Windows.Forms.Label firmwareFileFormatLabel;
        private System.Windows.Forms.Label internalZipStructureLabel;
        private System.Windows.Forms.Label displayNameLabel;
        private System.Windows.Forms.Label productIdLabel;
        private System.Windows.Forms.Label productTypeLabel;
        private System.Windows.Forms.TextBox displayNameTextbox;
        private System.Windows.Forms.NumericUpDown productIDSelection;
        private System.Windows.Forms.ComboBox productTypeDropdown;
        private System.Windows.Forms.TextBox internalZipTextbox;
        private System.Windows.Forms.TextBox acronymTextbox;
        private System.Windows.Forms.CheckBox sfbSupportCheckbox;
        private System.Windows.Forms.ComboBox internalZipDropdown;
        private System.Windows.Forms.Label acronymLabel;
        private System.Windows.Forms.Label firmwareExtensionLabel;
        private System.Windows.Forms.Label firmwareEndsWithLabel;
        private System.Windows.Forms.Label firmwareContainsLabel;
        private System.Windows.Forms.Label firmwareStartsWithLabel;
        private System.Windows.Forms.TextBox firmwareExtensionTextbox;
        private System.Windows.Forms.TextBox firmwareEndsWithTextbox;
        private System.Windows.Forms.TextBox firmwareContainsTextbox;
        private System.Windows.Forms.TextBox firmwareStartsWithTextbox;
        private System.Windows.Forms.ListBox firmwareFileList;
        private System.Windows.Forms.Button addFirmwarePatternBtn;
        private System.Windows.Forms.Button removeFirmwarePatternBtn;
        private System.Windows.Forms.Button addProductBtn;
        private System.Windows.Forms.TextBox messageTextbox;
        private System.Windows.Forms.CheckBox hasVariantCheckbox;
        private System.Windows.Forms.Button cpyProductBtn;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.TextBox targetTextbox;
        private System.Windows.Forms.Label exetensionPeriodLabel;
    }
}
