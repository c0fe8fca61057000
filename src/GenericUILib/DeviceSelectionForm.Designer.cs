namespace GenericUILib
{
    public partial class DeviceSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.machineVariantLabel = new System.Windows.Forms.Label();
            this.productTypeDropdown = new System.Windows.Forms.ComboBox();
            this.variantDropdown = new System.Windows.Forms.ComboBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.downloadBtn = new System.Windows.Forms.Button();
            this.folderBtn = new System.Windows.Forms.Button();
            this.updateUrlLabel = new System.Windows.Forms.Label();
            this.zipUrlTextbox = new System.Windows.Forms.TextBox();
            this.versionDropdown = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deviceTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeLabel.Location = new System.Drawing.Point(15, 92);
            this.deviceTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(110, 24);
            this.deviceTypeLabel.TabIndex = 0;
            this.deviceTypeLabel.Text = "Product Type:";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // machineVariantLabel
            // 
            this.machineVariantLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.machineVariantLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineVariantLabel.Location = new System.Drawing.Point(15, 128);
            this.machineVariantLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.machineVariantLabel.Name = "machineVariantLabel";
            this.machineVariantLabel.Size = new System.Drawing.Size(110, 24);
            this.machineVariantLabel.TabIndex = 1;
            this.machineVariantLabel.Text = "Machine Variant:";
            this.machineVariantLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productTypeDropdown
            // 
            this.productTypeDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.productTypeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.productTypeDropdown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productTypeDropdown.FormattingEnabled = true;
            this.productTypeDropdown.Location = new System.Drawing.Point(134, 92);
            this.productTypeDropdown.Margin = new System.Windows.Forms.Padding(4);
            this.productTypeDropdown.Name = "productTypeDropdown";
            this.productTypeDropdown.Size = new System.Drawing.Size(317, 24);
            this.productTypeDropdown.TabIndex = 2;
            this.productTypeDropdown.SelectedIndexChanged += new System.EventHandler(this.ProductTypeDropdown_SelectedIndexChanged);
            // 
            // variantDropdown
            // 
            this.variantDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.variantDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.variantDropdown.Enabled = false;
            this.variantDropdown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.variantDropdown.FormattingEnabled = true;
            this.variantDropdown.Location = new System.Drawing.Point(134, 128);
            this.variantDropdown.Margin = new System.Windows.Forms.Padding(4);
            this.variantDropdown.Name = "variantDropdown";
            this.variantDropdown.Size = new System.Drawing.Size(317, 24);
            this.variantDropdown.TabIndex = 3;
            this.variantDropdown.SelectedIndexChanged += new System.EventHandler(this.MachineTypeDropdown_SelectedIndexChanged);
            this.variantDropdown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VariantDropdown_MouseClick);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.cancelBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(361, 232);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(90, 24);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // instructionLabel
            // 
            this.instructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.instructionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionLabel.Location = new System.Drawing.Point(15, 11);
            this.instructionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(436, 67);
            this.instructionLabel.TabIndex = 6;
            this.instructionLabel.Text = "Please Enter the Product type you are trying to update:";
            this.instructionLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.versionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionLabel.Location = new System.Drawing.Point(15, 164);
            this.versionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(110, 24);
            this.versionLabel.TabIndex = 7;
            this.versionLabel.Text = "Version Found:";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // downloadBtn
            // 
            this.downloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadBtn.Enabled = false;
            this.downloadBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadBtn.Location = new System.Drawing.Point(361, 164);
            this.downloadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.downloadBtn.Name = "downloadBtn";
            this.downloadBtn.Size = new System.Drawing.Size(90, 24);
            this.downloadBtn.TabIndex = 11;
            this.downloadBtn.Text = "Download";
            this.downloadBtn.UseVisualStyleBackColor = true;
            this.downloadBtn.Click += new System.EventHandler(this.DownloadBtn_Click);
            // 
            // folderBtn
            // 
            this.folderBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.folderBtn.Enabled = false;
            this.folderBtn.Location = new System.Drawing.Point(133, 232);
            this.folderBtn.Name = "folderBtn";
            this.folderBtn.Size = new System.Drawing.Size(220, 24);
            this.folderBtn.TabIndex = 13;
            this.folderBtn.Text = "Select Update From Zip File";
            this.folderBtn.UseVisualStyleBackColor = true;
            this.folderBtn.Click += new System.EventHandler(this.FolderBtn_Click);
            // 
            // updateUrlLabel
            // 
            this.updateUrlLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.updateUrlLabel.Location = new System.Drawing.Point(15, 200);
            this.updateUrlLabel.Name = "updateUrlLabel";
            this.updateUrlLabel.Size = new System.Drawing.Size(110, 22);
            this.updateUrlLabel.TabIndex = 15;
            this.updateUrlLabel.Text = "Update Url:";
            this.updateUrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zipUrlTextbox
            // 
            this.zipUrlTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zipUrlTextbox.Location = new System.Drawing.Point(134, 200);
            this.zipUrlTextbox.Name = "zipUrlTextbox";
            this.zipUrlTextbox.ReadOnly = true;
            this.zipUrlTextbox.Size = new System.Drawing.Size(317, 22);
            this.zipUrlTextbox.TabIndex = 16;
            this.zipUrlTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZipUrlTextbox_KeyUp);
            this.zipUrlTextbox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZipUrlTextbox_MouseDoubleClick);
            // 
            // versionDropdown
            // 
            this.versionDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.versionDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.versionDropdown.Enabled = false;
            this.versionDropdown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionDropdown.FormattingEnabled = true;
            this.versionDropdown.Location = new System.Drawing.Point(134, 164);
            this.versionDropdown.Margin = new System.Windows.Forms.Padding(4);
            this.versionDropdown.Name = "versionDropdown";
            this.versionDropdown.Size = new System.Drawing.Size(219, 24);
            this.versionDropdown.TabIndex = 17;
            this.versionDropdown.SelectedIndexChanged += new System.EventHandler(this.VersionDropdown_SelectedIndexChanged);
            // 
            // DeviceSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 267);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.zipUrlTextbox);
            this.Controls.Add(this.downloadBtn);
            this.Controls.Add(this.folderBtn);
            this.Controls.Add(this.versionDropdown);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.updateUrlLabel);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.variantDropdown);
            this.Controls.Add(this.productTypeDropdown);
            this.Controls.Add(this.machineVariantLabel);
            this.Controls.Add(this.deviceTypeLabel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(475, 290);
            this.Name = "DeviceSelectionForm";
            this.Text = "Device Selection:";
            this.Load += new System.EventHandler(this.DeviceSelectionForm_Load);
            this.Shown += new System.EventHandler(this.DeviceSelectionForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label machineVariantLabel;
        private System.Windows.Forms.ComboBox productTypeDropdown;
        private System.Windows.Forms.ComboBox variantDropdown;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Button downloadBtn;
        private System.Windows.Forms.Button folderBtn;
        private System.Windows.Forms.Label updateUrlLabel;
        private System.Windows.Forms.TextBox zipUrlTextbox;
        private System.Windows.Forms.ComboBox versionDropdown;
    }
}
