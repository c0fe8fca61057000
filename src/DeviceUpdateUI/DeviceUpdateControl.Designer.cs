namespace DeviceUpdateUI
{
    partial class DeviceUpdateControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.machineInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.simIdLabel = new System.Windows.Forms.Label();
            this.simIdDisplayLabel = new System.Windows.Forms.Label();
            this.btNameLabel = new System.Windows.Forms.Label();
            this.btNameDisplayLabel = new System.Windows.Forms.Label();
            this.gpsVersionLabel = new System.Windows.Forms.Label();
            this.displayGpsVersionLabel = new System.Windows.Forms.Label();
            this.helperVersionLabel = new System.Windows.Forms.Label();
            this.displayHelperVersionLabel = new System.Windows.Forms.Label();
            this.imuVersionLabel = new System.Windows.Forms.Label();
            this.displayImuVersionLabel = new System.Windows.Forms.Label();
            this.dobLabel = new System.Windows.Forms.Label();
            this.deviceModeLabel = new System.Windows.Forms.Label();
            this.machineTypeLabel = new System.Windows.Forms.Label();
            this.productTypeLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.getMachineInfoBtn = new System.Windows.Forms.Button();
            this.currentVersionLabel = new System.Windows.Forms.Label();
            this.displayProductTypeLabel = new System.Windows.Forms.Label();
            this.uidLabel = new System.Windows.Forms.Label();
            this.displayDeviceModeLabel = new System.Windows.Forms.Label();
            this.displayMachineTypeLabel = new System.Windows.Forms.Label();
            this.RDPEnabledLabel = new System.Windows.Forms.Label();
            this.displayDobLabel = new System.Windows.Forms.Label();
            this.displayRDPEnableLabel = new System.Windows.Forms.Label();
            this.displaySerialNumberLabel = new System.Windows.Forms.Label();
            this.displayUidLabel = new System.Windows.Forms.Label();
            this.displayCurrentVersionLabel = new System.Windows.Forms.Label();
            this.checkUpdatesGroupBox = new System.Windows.Forms.GroupBox();
            this.addProductBtn = new System.Windows.Forms.Button();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.cancelFileTransferBtn = new System.Windows.Forms.Button();
            this.pauseContinueDownloadBtn = new System.Windows.Forms.Button();
            this.uploadProgressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.advancedUpdateGroupbox = new System.Windows.Forms.GroupBox();
            this.defaultCheckbox = new System.Windows.Forms.CheckBox();
            this.unzipDownloadBtn = new System.Windows.Forms.Button();
            this.startUploadTextbox = new System.Windows.Forms.TextBox();
            this.checkForUpdatesTextbox = new System.Windows.Forms.TextBox();
            this.startUploadBtn = new System.Windows.Forms.Button();
            this.checkForUpdatesBtn = new System.Windows.Forms.Button();
            this.updateFileInfo1 = new UpdateFileInfo();
            this.machineInfoGroupBox.SuspendLayout();
            this.checkUpdatesGroupBox.SuspendLayout();
            this.updatePanel.SuspendLayout();
            this.advancedUpdateGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // machineInfoGroupBox
            // 
            this.machineInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.machineInfoGroupBox.Controls.Add(this.simIdLabel);
            this.machineInfoGroupBox.Controls.Add(this.simIdDisplayLabel);
            this.machineInfoGroupBox.Controls.Add(this.btNameLabel);
            this.machineInfoGroupBox.Controls.Add(this.btNameDisplayLabel);
            this.machineInfoGroupBox.Controls.Add(this.gpsVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayGpsVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.helperVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayHelperVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.imuVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayImuVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.dobLabel);
            this.machineInfoGroupBox.Controls.Add(this.deviceModeLabel);
            this.machineInfoGroupBox.Controls.Add(this.machineTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.productTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.serialNumberLabel);
            this.machineInfoGroupBox.Controls.Add(this.getMachineInfoBtn);
            this.machineInfoGroupBox.Controls.Add(this.currentVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayProductTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.uidLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayDeviceModeLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayMachineTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.RDPEnabledLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayDobLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayRDPEnableLabel);
            this.machineInfoGroupBox.Controls.Add(this.displaySerialNumberLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayUidLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayCurrentVersionLabel);
            this.machineInfoGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineInfoGroupBox.Location = new System.Drawing.Point(0, 0);
            this.machineInfoGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.machineInfoGroupBox.Name = "machineInfoGroupBox";
            this.machineInfoGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.machineInfoGroupBox.Size = new System.Drawing.Size(300, 440);
            this.machineInfoGroupBox.TabIndex = 0;
            this.machineInfoGroupBox.TabStop = false;
            this.machineInfoGroupBox.Text = "Device Information";
            // 
            // simIdLabel
            // 
            this.simIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simIdLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simIdLabel.Location = new System.Drawing.Point(131, 362);
            this.simIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simIdLabel.Name = "simIdLabel";
            this.simIdLabel.Size = new System.Drawing.Size(160, 22);
            this.simIdLabel.TabIndex = 28;
            this.simIdLabel.Text = "Unknown";
            // 
            // simIdDisplayLabel
            // 
            this.simIdDisplayLabel.Location = new System.Drawing.Point(10, 362);
            this.simIdDisplayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simIdDisplayLabel.Name = "simIdDisplayLabel";
            this.simIdDisplayLabel.Size = new System.Drawing.Size(115, 22);
            this.simIdDisplayLabel.TabIndex = 27;
            this.simIdDisplayLabel.Text = "SIM ID:";
            this.simIdDisplayLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btNameLabel
            // 
            this.btNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btNameLabel.Location = new System.Drawing.Point(131, 26);
            this.btNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btNameLabel.Name = "btNameLabel";
            this.btNameLabel.Size = new System.Drawing.Size(160, 22);
            this.btNameLabel.TabIndex = 25;
            this.btNameLabel.Text = "Unknown";
            // 
            // btNameDisplayLabel
            // 
            this.btNameDisplayLabel.Location = new System.Drawing.Point(10, 26);
            this.btNameDisplayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btNameDisplayLabel.Name = "btNameDisplayLabel";
            this.btNameDisplayLabel.Size = new System.Drawing.Size(115, 22);
            this.btNameDisplayLabel.TabIndex = 26;
            this.btNameDisplayLabel.Text = "Bluetooth Name:";
            this.btNameDisplayLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gpsVersionLabel
            // 
            this.gpsVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpsVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpsVersionLabel.Location = new System.Drawing.Point(131, 222);
            this.gpsVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.gpsVersionLabel.Name = "gpsVersionLabel";
            this.gpsVersionLabel.Size = new System.Drawing.Size(160, 22);
            this.gpsVersionLabel.TabIndex = 24;
            this.gpsVersionLabel.Text = "Unknown";
            // 
            // displayGpsVersionLabel
            // 
            this.displayGpsVersionLabel.Location = new System.Drawing.Point(10, 222);
            this.displayGpsVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayGpsVersionLabel.Name = "displayGpsVersionLabel";
            this.displayGpsVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayGpsVersionLabel.TabIndex = 23;
            this.displayGpsVersionLabel.Text = "GPS Version:";
            this.displayGpsVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // helperVersionLabel
            // 
            this.helperVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helperVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helperVersionLabel.Location = new System.Drawing.Point(131, 278);
            this.helperVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.helperVersionLabel.Name = "helperVersionLabel";
            this.helperVersionLabel.Size = new System.Drawing.Size(160, 22);
            this.helperVersionLabel.TabIndex = 22;
            this.helperVersionLabel.Text = "Unknown";
            // 
            // displayHelperVersionLabel
            // 
            this.displayHelperVersionLabel.Location = new System.Drawing.Point(10, 278);
            this.displayHelperVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayHelperVersionLabel.Name = "displayHelperVersionLabel";
            this.displayHelperVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayHelperVersionLabel.TabIndex = 21;
            this.displayHelperVersionLabel.Text = "Helper Version:";
            this.displayHelperVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // imuVersionLabel
            // 
            this.imuVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imuVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imuVersionLabel.Location = new System.Drawing.Point(131, 250);
            this.imuVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.imuVersionLabel.Name = "imuVersionLabel";
            this.imuVersionLabel.Size = new System.Drawing.Size(160, 22);
            this.imuVersionLabel.TabIndex = 20;
            this.imuVersionLabel.Text = "Unknown";
            // 
            // displayImuVersionLabel
            // 
            this.displayImuVersionLabel.Location = new System.Drawing.Point(10, 250);
            this.displayImuVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayImuVersionLabel.Name = "displayImuVersionLabel";
            this.displayImuVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayImuVersionLabel.TabIndex = 19;
            this.displayImuVersionLabel.Text = "INS Version:";
            this.displayImuVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dobLabel
            // 
            this.dobLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dobLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dobLabel.Location = new System.Drawing.Point(131, 138);
            this.dobLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dobLabel.Name = "dobLabel";
            this.dobLabel.Size = new System.Drawing.Size(160, 22);
            this.dobLabel.TabIndex = 2;
            this.dobLabel.Text = "Unknown";
            // 
            // deviceModeLabel
            // 
            this.deviceModeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceModeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceModeLabel.Location = new System.Drawing.Point(131, 82);
            this.deviceModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.deviceModeLabel.Name = "deviceModeLabel";
            this.deviceModeLabel.Size = new System.Drawing.Size(160, 22);
            this.deviceModeLabel.TabIndex = 13;
            this.deviceModeLabel.Text = "Unknown";
            // 
            // machineTypeLabel
            // 
            this.machineTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.machineTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineTypeLabel.Location = new System.Drawing.Point(131, 110);
            this.machineTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.machineTypeLabel.Name = "machineTypeLabel";
            this.machineTypeLabel.Size = new System.Drawing.Size(160, 22);
            this.machineTypeLabel.TabIndex = 5;
            this.machineTypeLabel.Text = "Unknown";
            // 
            // productTypeLabel
            // 
            this.productTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productTypeLabel.Location = new System.Drawing.Point(131, 54);
            this.productTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.productTypeLabel.Name = "productTypeLabel";
            this.productTypeLabel.Size = new System.Drawing.Size(160, 22);
            this.productTypeLabel.TabIndex = 3;
            this.productTypeLabel.Text = "Unknown";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLabel.Location = new System.Drawing.Point(131, 166);
            this.serialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(160, 22);
            this.serialNumberLabel.TabIndex = 4;
            this.serialNumberLabel.Text = "Unknown";
            this.serialNumberLabel.DoubleClick += new System.EventHandler(this.SerialNumberLabel_DoubleClick);
            // 
            // getMachineInfoBtn
            // 
            this.getMachineInfoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getMachineInfoBtn.Location = new System.Drawing.Point(13, 404);
            this.getMachineInfoBtn.Margin = new System.Windows.Forms.Padding(4);
            this.getMachineInfoBtn.Name = "getMachineInfoBtn";
            this.getMachineInfoBtn.Size = new System.Drawing.Size(278, 28);
            this.getMachineInfoBtn.TabIndex = 0;
            this.getMachineInfoBtn.Text = "Get Device Information";
            this.getMachineInfoBtn.UseVisualStyleBackColor = true;
            this.getMachineInfoBtn.Click += new System.EventHandler(this.GetMachineInfoBtn_Click);
            // 
            // currentVersionLabel
            // 
            this.currentVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentVersionLabel.Location = new System.Drawing.Point(131, 194);
            this.currentVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currentVersionLabel.Name = "currentVersionLabel";
            this.currentVersionLabel.Size = new System.Drawing.Size(160, 22);
            this.currentVersionLabel.TabIndex = 16;
            this.currentVersionLabel.Text = "Unknown";
            // 
            // displayProductTypeLabel
            // 
            this.displayProductTypeLabel.Location = new System.Drawing.Point(10, 54);
            this.displayProductTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayProductTypeLabel.Name = "displayProductTypeLabel";
            this.displayProductTypeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayProductTypeLabel.TabIndex = 9;
            this.displayProductTypeLabel.Text = "Product Type:";
            this.displayProductTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // uidLabel
            // 
            this.uidLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uidLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uidLabel.Location = new System.Drawing.Point(131, 306);
            this.uidLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uidLabel.Name = "uidLabel";
            this.uidLabel.Size = new System.Drawing.Size(160, 22);
            this.uidLabel.TabIndex = 18;
            this.uidLabel.Text = "Unknown";
            // 
            // displayDeviceModeLabel
            // 
            this.displayDeviceModeLabel.Location = new System.Drawing.Point(10, 82);
            this.displayDeviceModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayDeviceModeLabel.Name = "displayDeviceModeLabel";
            this.displayDeviceModeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayDeviceModeLabel.TabIndex = 10;
            this.displayDeviceModeLabel.Text = "Device Mode:";
            this.displayDeviceModeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // displayMachineTypeLabel
            // 
            this.displayMachineTypeLabel.Location = new System.Drawing.Point(10, 110);
            this.displayMachineTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayMachineTypeLabel.Name = "displayMachineTypeLabel";
            this.displayMachineTypeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayMachineTypeLabel.TabIndex = 11;
            this.displayMachineTypeLabel.Text = "Machine Variant:";
            this.displayMachineTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RDPEnabledLabel
            // 
            this.RDPEnabledLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RDPEnabledLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RDPEnabledLabel.Location = new System.Drawing.Point(131, 334);
            this.RDPEnabledLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RDPEnabledLabel.Name = "RDPEnabledLabel";
            this.RDPEnabledLabel.Size = new System.Drawing.Size(160, 22);
            this.RDPEnabledLabel.TabIndex = 17;
            this.RDPEnabledLabel.Text = "Unknown";
            // 
            // displayDobLabel
            // 
            this.displayDobLabel.Location = new System.Drawing.Point(10, 138);
            this.displayDobLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayDobLabel.Name = "displayDobLabel";
            this.displayDobLabel.Size = new System.Drawing.Size(115, 22);
            this.displayDobLabel.TabIndex = 6;
            this.displayDobLabel.Text = "Manufactured:";
            this.displayDobLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // displayRDPEnableLabel
            // 
            this.displayRDPEnableLabel.Location = new System.Drawing.Point(10, 334);
            this.displayRDPEnableLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayRDPEnableLabel.Name = "displayRDPEnableLabel";
            this.displayRDPEnableLabel.Size = new System.Drawing.Size(115, 22);
            this.displayRDPEnableLabel.TabIndex = 12;
            this.displayRDPEnableLabel.Text = "RDP:";
            this.displayRDPEnableLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // displaySerialNumberLabel
            // 
            this.displaySerialNumberLabel.Location = new System.Drawing.Point(10, 166);
            this.displaySerialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displaySerialNumberLabel.Name = "displaySerialNumberLabel";
            this.displaySerialNumberLabel.Size = new System.Drawing.Size(115, 22);
            this.displaySerialNumberLabel.TabIndex = 8;
            this.displaySerialNumberLabel.Text = "Serial Number:";
            this.displaySerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // displayUidLabel
            // 
            this.displayUidLabel.Location = new System.Drawing.Point(10, 306);
            this.displayUidLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayUidLabel.Name = "displayUidLabel";
            this.displayUidLabel.Size = new System.Drawing.Size(115, 22);
            this.displayUidLabel.TabIndex = 1;
            this.displayUidLabel.Text = "UID:";
            this.displayUidLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // displayCurrentVersionLabel
            // 
            this.displayCurrentVersionLabel.Location = new System.Drawing.Point(10, 194);
            this.displayCurrentVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayCurrentVersionLabel.Name = "displayCurrentVersionLabel";
            this.displayCurrentVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayCurrentVersionLabel.TabIndex = 14;
            this.displayCurrentVersionLabel.Text = "Device Version:";
            this.displayCurrentVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkUpdatesGroupBox
            // 
            this.checkUpdatesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUpdatesGroupBox.Controls.Add(this.addProductBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.updatePanel);
            this.checkUpdatesGroupBox.Controls.Add(this.advancedUpdateGroupbox);
            this.checkUpdatesGroupBox.Controls.Add(this.unzipDownloadBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.startUploadTextbox);
            this.checkUpdatesGroupBox.Controls.Add(this.checkForUpdatesTextbox);
            this.checkUpdatesGroupBox.Controls.Add(this.startUploadBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.checkForUpdatesBtn);
            this.checkUpdatesGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkUpdatesGroupBox.Location = new System.Drawing.Point(308, 0);
            this.checkUpdatesGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.checkUpdatesGroupBox.Name = "checkUpdatesGroupBox";
            this.checkUpdatesGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.checkUpdatesGroupBox.Size = new System.Drawing.Size(532, 436);
            this.checkUpdatesGroupBox.TabIndex = 1;
            this.checkUpdatesGroupBox.TabStop = false;
            // 
            // addProductBtn
            // 
            this.addProductBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addProductBtn.Location = new System.Drawing.Point(327, 409);
            this.addProductBtn.Name = "addProductBtn";
            this.addProductBtn.Size = new System.Drawing.Size(200, 23);
            this.addProductBtn.TabIndex = 11;
            this.addProductBtn.Text = "Add Product";
            this.addProductBtn.UseVisualStyleBackColor = true;
            this.addProductBtn.Visible = false;
            this.addProductBtn.Click += new System.EventHandler(this.AddProductBtn_Click);
            // 
            // updatePanel
            // 
            this.updatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.updatePanel.Controls.Add(this.cancelFileTransferBtn);
            this.updatePanel.Controls.Add(this.pauseContinueDownloadBtn);
            this.updatePanel.Controls.Add(this.uploadProgressLabel);
            this.updatePanel.Controls.Add(this.progressBar);
            this.updatePanel.Location = new System.Drawing.Point(5, 275);
            this.updatePanel.Name = "updatePanel";
            this.updatePanel.Size = new System.Drawing.Size(522, 130);
            this.updatePanel.TabIndex = 10;
            // 
            // cancelFileTransferBtn
            // 
            this.cancelFileTransferBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelFileTransferBtn.Location = new System.Drawing.Point(322, 100);
            this.cancelFileTransferBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelFileTransferBtn.Name = "cancelFileTransferBtn";
            this.cancelFileTransferBtn.Size = new System.Drawing.Size(200, 28);
            this.cancelFileTransferBtn.TabIndex = 3;
            this.cancelFileTransferBtn.Text = "Cancel File Transfer";
            this.cancelFileTransferBtn.UseVisualStyleBackColor = true;
            this.cancelFileTransferBtn.Click += new System.EventHandler(this.CancelFileTransferBtn_Click);
            // 
            // pauseContinueDownloadBtn
            // 
            this.pauseContinueDownloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pauseContinueDownloadBtn.Location = new System.Drawing.Point(0, 100);
            this.pauseContinueDownloadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pauseContinueDownloadBtn.Name = "pauseContinueDownloadBtn";
            this.pauseContinueDownloadBtn.Size = new System.Drawing.Size(200, 28);
            this.pauseContinueDownloadBtn.TabIndex = 2;
            this.pauseContinueDownloadBtn.Text = "Pause Transfer";
            this.pauseContinueDownloadBtn.UseVisualStyleBackColor = true;
            this.pauseContinueDownloadBtn.Click += new System.EventHandler(this.PauseContinueDownloadBtn_Click);
            // 
            // uploadProgressLabel
            // 
            this.uploadProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadProgressLabel.Location = new System.Drawing.Point(1, 3);
            this.uploadProgressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uploadProgressLabel.Name = "uploadProgressLabel";
            this.uploadProgressLabel.Size = new System.Drawing.Size(520, 73);
            this.uploadProgressLabel.TabIndex = 8;
            this.uploadProgressLabel.Text = "Check For Updates";
            this.uploadProgressLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 80);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(522, 16);
            this.progressBar.TabIndex = 7;
            // 
            // advancedUpdateGroupbox
            // 
            this.advancedUpdateGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedUpdateGroupbox.Controls.Add(this.updateFileInfo1);
            this.advancedUpdateGroupbox.Controls.Add(this.defaultCheckbox);
            this.advancedUpdateGroupbox.Location = new System.Drawing.Point(5, 130);
            this.advancedUpdateGroupbox.Name = "advancedUpdateGroupbox";
            this.advancedUpdateGroupbox.Size = new System.Drawing.Size(522, 140);
            this.advancedUpdateGroupbox.TabIndex = 10;
            this.advancedUpdateGroupbox.TabStop = false;
            this.advancedUpdateGroupbox.Text = "Update File Selection";
            // 
            // defaultCheckbox
            // 
            this.defaultCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultCheckbox.BackColor = System.Drawing.SystemColors.Window;
            this.defaultCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.defaultCheckbox.Checked = true;
            this.defaultCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultCheckbox.Location = new System.Drawing.Point(299, 0);
            this.defaultCheckbox.Name = "defaultCheckbox";
            this.defaultCheckbox.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.defaultCheckbox.Size = new System.Drawing.Size(223, 21);
            this.defaultCheckbox.TabIndex = 1;
            this.defaultCheckbox.Text = "Use Recommended Selection";
            this.defaultCheckbox.UseVisualStyleBackColor = false;
            this.defaultCheckbox.CheckedChanged += new System.EventHandler(this.DefaultCheckbox_CheckedChanged);
            // 
            // unzipDownloadBtn
            // 
            this.unzipDownloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unzipDownloadBtn.Enabled = false;
            this.unzipDownloadBtn.Location = new System.Drawing.Point(327, 100);
            this.unzipDownloadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.unzipDownloadBtn.Name = "unzipDownloadBtn";
            this.unzipDownloadBtn.Size = new System.Drawing.Size(200, 24);
            this.unzipDownloadBtn.TabIndex = 9;
            this.unzipDownloadBtn.Text = "Save Update to Drive";
            this.unzipDownloadBtn.UseVisualStyleBackColor = true;
            this.unzipDownloadBtn.Click += new System.EventHandler(this.SaveFilesBtn_Click);
            // 
            // startUploadTextbox
            // 
            this.startUploadTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startUploadTextbox.Location = new System.Drawing.Point(5, 75);
            this.startUploadTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.startUploadTextbox.Name = "startUploadTextbox";
            this.startUploadTextbox.ReadOnly = true;
            this.startUploadTextbox.Size = new System.Drawing.Size(522, 22);
            this.startUploadTextbox.TabIndex = 6;
            this.startUploadTextbox.TabStop = false;
            // 
            // checkForUpdatesTextbox
            // 
            this.checkForUpdatesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkForUpdatesTextbox.Location = new System.Drawing.Point(5, 15);
            this.checkForUpdatesTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.checkForUpdatesTextbox.Name = "checkForUpdatesTextbox";
            this.checkForUpdatesTextbox.ReadOnly = true;
            this.checkForUpdatesTextbox.Size = new System.Drawing.Size(522, 22);
            this.checkForUpdatesTextbox.TabIndex = 5;
            this.checkForUpdatesTextbox.TabStop = false;
            // 
            // startUploadBtn
            // 
            this.startUploadBtn.Enabled = false;
            this.startUploadBtn.Location = new System.Drawing.Point(5, 100);
            this.startUploadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.startUploadBtn.Name = "startUploadBtn";
            this.startUploadBtn.Size = new System.Drawing.Size(200, 24);
            this.startUploadBtn.TabIndex = 1;
            this.startUploadBtn.Text = "Start Upload to Device";
            this.startUploadBtn.UseVisualStyleBackColor = true;
            this.startUploadBtn.Click += new System.EventHandler(this.StartUpload);
            // 
            // checkForUpdatesBtn
            // 
            this.checkForUpdatesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkForUpdatesBtn.Location = new System.Drawing.Point(5, 40);
            this.checkForUpdatesBtn.Margin = new System.Windows.Forms.Padding(4);
            this.checkForUpdatesBtn.Name = "checkForUpdatesBtn";
            this.checkForUpdatesBtn.Size = new System.Drawing.Size(522, 24);
            this.checkForUpdatesBtn.TabIndex = 0;
            this.checkForUpdatesBtn.Text = "Select Update";
            this.checkForUpdatesBtn.UseVisualStyleBackColor = true;
            this.checkForUpdatesBtn.Click += new System.EventHandler(this.CheckUpdateBtn_Click);
            // 
            // updateFileInfo1
            // 
            this.updateFileInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.updateFileInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updateFileInfo1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateFileInfo1.Location = new System.Drawing.Point(5, 22);
            this.updateFileInfo1.Margin = new System.Windows.Forms.Padding(4);
            this.updateFileInfo1.MinimumSize = new System.Drawing.Size(2, 30);
            this.updateFileInfo1.Name = "updateFileInfo1";
            this.updateFileInfo1.Size = new System.Drawing.Size(515, 111);
            this.updateFileInfo1.TabIndex = 0;
            // 
            // DeviceUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkUpdatesGroupBox);
            this.Controls.Add(this.machineInfoGroupBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "DeviceUpdateControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.MachineInfoControl_Load);
            this.machineInfoGroupBox.ResumeLayout(false);
            this.checkUpdatesGroupBox.ResumeLayout(false);
            this.checkUpdatesGroupBox.PerformLayout();
            this.updatePanel.ResumeLayout(false);
            this.advancedUpdateGroupbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox machineInfoGroupBox;
        private System.Windows.Forms.GroupBox checkUpdatesGroupBox;
        private System.Windows.Forms.Label currentVersionLabel;
        private System.Windows.Forms.Label displayCurrentVersionLabel;
        private System.Windows.Forms.Label deviceModeLabel;
        private System.Windows.Forms.Label displayRDPEnableLabel;
        private System.Windows.Forms.Label displayMachineTypeLabel;
        private System.Windows.Forms.Label displayDeviceModeLabel;
        private System.Windows.Forms.Label displayProductTypeLabel;
        private System.Windows.Forms.Label displaySerialNumberLabel;
        private System.Windows.Forms.Label displayDobLabel;
        private System.Windows.Forms.Label machineTypeLabel;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label productTypeLabel;
        private System.Windows.Forms.Label dobLabel;
        private System.Windows.Forms.Label displayUidLabel;
        private System.Windows.Forms.Button getMachineInfoBtn;
        private System.Windows.Forms.Label uploadProgressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox startUploadTextbox;
        private System.Windows.Forms.TextBox checkForUpdatesTextbox;
        private System.Windows.Forms.Button cancelFileTransferBtn;
        private System.Windows.Forms.Button pauseContinueDownloadBtn;
        private System.Windows.Forms.Button startUploadBtn;
        private System.Windows.Forms.Button checkForUpdatesBtn;
        private System.Windows.Forms.Label uidLabel;
        private System.Windows.Forms.Label RDPEnabledLabel;
        private System.Windows.Forms.Button unzipDownloadBtn;
        private System.Windows.Forms.Panel updatePanel;
        private System.Windows.Forms.Label helperVersionLabel;
        private System.Windows.Forms.Label displayHelperVersionLabel;
        private System.Windows.Forms.Label imuVersionLabel;
        private System.Windows.Forms.Label displayImuVersionLabel;
        private System.Windows.Forms.Label gpsVersionLabel;
        private System.Windows.Forms.Label displayGpsVersionLabel;
        private System.Windows.Forms.GroupBox advancedUpdateGroupbox;
        private System.Windows.Forms.CheckBox defaultCheckbox;
        private System.Windows.Forms.Button addProductBtn;
        private System.Windows.Forms.Label btNameLabel;
        private System.Windows.Forms.Label btNameDisplayLabel;
        private System.Windows.Forms.Label simIdLabel;
        private System.Windows.Forms.Label simIdDisplayLabel;
        private UpdateFileInfo updateFileInfo1;
    }
}
