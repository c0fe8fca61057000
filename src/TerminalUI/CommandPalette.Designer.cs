namespace TerminalUI
{
    partial class CommandPalette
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
            this.deviceOutputCommandsGroupbox = new System.Windows.Forms.GroupBox();
            this.enableDebugBtn = new System.Windows.Forms.Button();
            this.bluetoothDebugEnableBtn = new System.Windows.Forms.Button();
            this.debugOutputLabel = new System.Windows.Forms.Label();
            this.dumpOutputBtn = new System.Windows.Forms.Button();
            this.canOuputLabel = new System.Windows.Forms.Label();
            this.echoBtn = new System.Windows.Forms.Button();
            this.disableCanOutput = new System.Windows.Forms.Button();
            this.disableEchoBtn = new System.Windows.Forms.Button();
            this.enableCanOutputBtn = new System.Windows.Forms.Button();
            this.clearDebugOutBtn = new System.Windows.Forms.Button();
            this.extendedSatInfoLabel = new System.Windows.Forms.Label();
            this.echoModeLabel = new System.Windows.Forms.Label();
            this.logTimestampLabel = new System.Windows.Forms.Label();
            this.enableLogTimeStampsBtn = new System.Windows.Forms.Button();
            this.disableSatInfoBtn = new System.Windows.Forms.Button();
            this.disableLogTimeStampsBtn = new System.Windows.Forms.Button();
            this.enableSatInfoBtn = new System.Windows.Forms.Button();
            this.clearSavedBtn = new System.Windows.Forms.Button();
            this.terminalOptionsGroupbox = new System.Windows.Forms.GroupBox();
            this.deviceSettingCommands = new System.Windows.Forms.GroupBox();
            this.ls_brigeEnableDisable = new System.Windows.Forms.Label();
            this.disableBridgeBtn = new System.Windows.Forms.Button();
            this.enableBridgeBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.rebootBtn = new System.Windows.Forms.Button();
            this.updateIMUbtn = new System.Windows.Forms.Button();
            this.updateGPSbtn = new System.Windows.Forms.Button();
            this.updateGroupbox = new System.Windows.Forms.GroupBox();
            this.deviceOutputCommandsGroupbox.SuspendLayout();
            this.terminalOptionsGroupbox.SuspendLayout();
            this.deviceSettingCommands.SuspendLayout();
            this.updateGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceOutputCommandsGroupbox
            // 
            this.deviceOutputCommandsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableDebugBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.bluetoothDebugEnableBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.debugOutputLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.dumpOutputBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.canOuputLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.echoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableCanOutput);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableEchoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableCanOutputBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.clearDebugOutBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.extendedSatInfoLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.echoModeLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.logTimestampLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableLogTimeStampsBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableSatInfoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableLogTimeStampsBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableSatInfoBtn);
            this.deviceOutputCommandsGroupbox.Location = new System.Drawing.Point(6, 2);
            this.deviceOutputCommandsGroupbox.Name = "deviceOutputCommandsGroupbox";
            this.deviceOutputCommandsGroupbox.Size = new System.Drawing.Size(272, 239);
            this.deviceOutputCommandsGroupbox.TabIndex = 27;
            this.deviceOutputCommandsGroupbox.TabStop = false;
            this.deviceOutputCommandsGroupbox.Text = "Device Output";
            // 
            // enableDebugBtn
            // 
            this.enableDebugBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableDebugBtn.Location = new System.Drawing.Point(10, 22);
            this.enableDebugBtn.Margin = new System.Windows.Forms.Padding(4);
            this.enableDebugBtn.Name = "enableDebugBtn";
            this.enableDebugBtn.Size = new System.Drawing.Size(251, 24);
            this.enableDebugBtn.TabIndex = 25;
            this.enableDebugBtn.Text = "Enable USB Debug Output";
            this.enableDebugBtn.UseVisualStyleBackColor = true;
            this.enableDebugBtn.Click += new System.EventHandler(this.EnableDebugBtn_Click);
            // 
            // bluetoothDebugEnableBtn
            // 
            this.bluetoothDebugEnableBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bluetoothDebugEnableBtn.Location = new System.Drawing.Point(10, 52);
            this.bluetoothDebugEnableBtn.Margin = new System.Windows.Forms.Padding(4);
            this.bluetoothDebugEnableBtn.Name = "bluetoothDebugEnableBtn";
            this.bluetoothDebugEnableBtn.Size = new System.Drawing.Size(251, 24);
            this.bluetoothDebugEnableBtn.TabIndex = 26;
            this.bluetoothDebugEnableBtn.Text = "Enable Bluetooth Debug Output";
            this.bluetoothDebugEnableBtn.UseVisualStyleBackColor = true;
            this.bluetoothDebugEnableBtn.Click += new System.EventHandler(this.BluetoothDebugEnableBtn_Click);
            // 
            // debugOutputLabel
            // 
            this.debugOutputLabel.Location = new System.Drawing.Point(10, 85);
            this.debugOutputLabel.Name = "debugOutputLabel";
            this.debugOutputLabel.Size = new System.Drawing.Size(115, 22);
            this.debugOutputLabel.TabIndex = 13;
            this.debugOutputLabel.Text = "Debug Output:";
            this.debugOutputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dumpOutputBtn
            // 
            this.dumpOutputBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dumpOutputBtn.Location = new System.Drawing.Point(133, 84);
            this.dumpOutputBtn.Margin = new System.Windows.Forms.Padding(4);
            this.dumpOutputBtn.Name = "dumpOutputBtn";
            this.dumpOutputBtn.Size = new System.Drawing.Size(60, 24);
            this.dumpOutputBtn.TabIndex = 0;
            this.dumpOutputBtn.Text = "All";
            this.dumpOutputBtn.UseVisualStyleBackColor = true;
            this.dumpOutputBtn.Click += new System.EventHandler(this.DumpOutputBtn_Click);
            // 
            // canOuputLabel
            // 
            this.canOuputLabel.Location = new System.Drawing.Point(10, 209);
            this.canOuputLabel.Name = "canOuputLabel";
            this.canOuputLabel.Size = new System.Drawing.Size(115, 22);
            this.canOuputLabel.TabIndex = 24;
            this.canOuputLabel.Text = "CAN Output:";
            this.canOuputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // echoBtn
            // 
            this.echoBtn.Location = new System.Drawing.Point(133, 115);
            this.echoBtn.Name = "echoBtn";
            this.echoBtn.Size = new System.Drawing.Size(60, 24);
            this.echoBtn.TabIndex = 9;
            this.echoBtn.Text = "On";
            this.echoBtn.UseVisualStyleBackColor = true;
            this.echoBtn.Click += new System.EventHandler(this.EchoBtn_Click);
            // 
            // disableCanOutput
            // 
            this.disableCanOutput.Location = new System.Drawing.Point(201, 208);
            this.disableCanOutput.Name = "disableCanOutput";
            this.disableCanOutput.Size = new System.Drawing.Size(60, 24);
            this.disableCanOutput.TabIndex = 23;
            this.disableCanOutput.Text = "Off";
            this.disableCanOutput.UseVisualStyleBackColor = true;
            this.disableCanOutput.Click += new System.EventHandler(this.DisableCanOutput_Click);
            // 
            // disableEchoBtn
            // 
            this.disableEchoBtn.Location = new System.Drawing.Point(201, 115);
            this.disableEchoBtn.Name = "disableEchoBtn";
            this.disableEchoBtn.Size = new System.Drawing.Size(60, 24);
            this.disableEchoBtn.TabIndex = 10;
            this.disableEchoBtn.Text = "Off";
            this.disableEchoBtn.UseVisualStyleBackColor = true;
            this.disableEchoBtn.Click += new System.EventHandler(this.DisableEchoBtn_Click);
            // 
            // enableCanOutputBtn
            // 
            this.enableCanOutputBtn.Location = new System.Drawing.Point(133, 208);
            this.enableCanOutputBtn.Name = "enableCanOutputBtn";
            this.enableCanOutputBtn.Size = new System.Drawing.Size(60, 24);
            this.enableCanOutputBtn.TabIndex = 22;
            this.enableCanOutputBtn.Text = "On";
            this.enableCanOutputBtn.UseVisualStyleBackColor = true;
            this.enableCanOutputBtn.Click += new System.EventHandler(this.EnableCanOutputBtn_Click);
            // 
            // clearDebugOutBtn
            // 
            this.clearDebugOutBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearDebugOutBtn.Location = new System.Drawing.Point(201, 84);
            this.clearDebugOutBtn.Margin = new System.Windows.Forms.Padding(4);
            this.clearDebugOutBtn.Name = "clearDebugOutBtn";
            this.clearDebugOutBtn.Size = new System.Drawing.Size(60, 24);
            this.clearDebugOutBtn.TabIndex = 12;
            this.clearDebugOutBtn.Text = "Nothing";
            this.clearDebugOutBtn.UseVisualStyleBackColor = true;
            this.clearDebugOutBtn.Click += new System.EventHandler(this.ClearDebugOutBtn_Click);
            // 
            // extendedSatInfoLabel
            // 
            this.extendedSatInfoLabel.Location = new System.Drawing.Point(7, 178);
            this.extendedSatInfoLabel.Name = "extendedSatInfoLabel";
            this.extendedSatInfoLabel.Size = new System.Drawing.Size(118, 22);
            this.extendedSatInfoLabel.TabIndex = 20;
            this.extendedSatInfoLabel.Text = "Extended Sat Info:";
            this.extendedSatInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // echoModeLabel
            // 
            this.echoModeLabel.Location = new System.Drawing.Point(10, 116);
            this.echoModeLabel.Name = "echoModeLabel";
            this.echoModeLabel.Size = new System.Drawing.Size(115, 22);
            this.echoModeLabel.TabIndex = 14;
            this.echoModeLabel.Text = "Echo Mode:";
            this.echoModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // logTimestampLabel
            // 
            this.logTimestampLabel.Location = new System.Drawing.Point(10, 147);
            this.logTimestampLabel.Name = "logTimestampLabel";
            this.logTimestampLabel.Size = new System.Drawing.Size(115, 22);
            this.logTimestampLabel.TabIndex = 19;
            this.logTimestampLabel.Text = "Log Timestamps:";
            this.logTimestampLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // enableLogTimeStampsBtn
            // 
            this.enableLogTimeStampsBtn.Location = new System.Drawing.Point(133, 146);
            this.enableLogTimeStampsBtn.Name = "enableLogTimeStampsBtn";
            this.enableLogTimeStampsBtn.Size = new System.Drawing.Size(60, 24);
            this.enableLogTimeStampsBtn.TabIndex = 15;
            this.enableLogTimeStampsBtn.Text = "On";
            this.enableLogTimeStampsBtn.UseVisualStyleBackColor = true;
            this.enableLogTimeStampsBtn.Click += new System.EventHandler(this.EnableLogTimeStampsBtn_Click);
            // 
            // disableSatInfoBtn
            // 
            this.disableSatInfoBtn.Location = new System.Drawing.Point(201, 177);
            this.disableSatInfoBtn.Name = "disableSatInfoBtn";
            this.disableSatInfoBtn.Size = new System.Drawing.Size(60, 24);
            this.disableSatInfoBtn.TabIndex = 18;
            this.disableSatInfoBtn.Text = "Off";
            this.disableSatInfoBtn.UseVisualStyleBackColor = true;
            this.disableSatInfoBtn.Click += new System.EventHandler(this.DisableSatInfoBtn_Click);
            // 
            // disableLogTimeStampsBtn
            // 
            this.disableLogTimeStampsBtn.Location = new System.Drawing.Point(201, 146);
            this.disableLogTimeStampsBtn.Name = "disableLogTimeStampsBtn";
            this.disableLogTimeStampsBtn.Size = new System.Drawing.Size(60, 24);
            this.disableLogTimeStampsBtn.TabIndex = 16;
            this.disableLogTimeStampsBtn.Text = "Off";
            this.disableLogTimeStampsBtn.UseVisualStyleBackColor = true;
            this.disableLogTimeStampsBtn.Click += new System.EventHandler(this.DisableLogTimeStampsBtn_Click);
            // 
            // enableSatInfoBtn
            // 
            this.enableSatInfoBtn.Location = new System.Drawing.Point(133, 177);
            this.enableSatInfoBtn.Name = "enableSatInfoBtn";
            this.enableSatInfoBtn.Size = new System.Drawing.Size(60, 24);
            this.enableSatInfoBtn.TabIndex = 17;
            this.enableSatInfoBtn.Text = "On";
            this.enableSatInfoBtn.UseVisualStyleBackColor = true;
            this.enableSatInfoBtn.Click += new System.EventHandler(this.EnableSatInfoBtn_Click);
            // 
            // clearSavedBtn
            // 
            this.clearSavedBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearSavedBtn.Location = new System.Drawing.Point(10, 22);
            this.clearSavedBtn.Margin = new System.Windows.Forms.Padding(4);
            this.clearSavedBtn.Name = "clearSavedBtn";
            this.clearSavedBtn.Size = new System.Drawing.Size(251, 24);
            this.clearSavedBtn.TabIndex = 28;
            this.clearSavedBtn.Text = "Clear All Saved Commands";
            this.clearSavedBtn.UseVisualStyleBackColor = true;
            this.clearSavedBtn.Click += new System.EventHandler(this.ClearSavedBtn_Click);
            // 
            // terminalOptionsGroupbox
            // 
            this.terminalOptionsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalOptionsGroupbox.Controls.Add(this.clearSavedBtn);
            this.terminalOptionsGroupbox.Location = new System.Drawing.Point(6, 404);
            this.terminalOptionsGroupbox.Name = "terminalOptionsGroupbox";
            this.terminalOptionsGroupbox.Size = new System.Drawing.Size(272, 55);
            this.terminalOptionsGroupbox.TabIndex = 29;
            this.terminalOptionsGroupbox.TabStop = false;
            this.terminalOptionsGroupbox.Text = "Terminal Options";
            // 
            // deviceSettingCommands
            // 
            this.deviceSettingCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceSettingCommands.Controls.Add(this.ls_brigeEnableDisable);
            this.deviceSettingCommands.Controls.Add(this.disableBridgeBtn);
            this.deviceSettingCommands.Controls.Add(this.enableBridgeBtn);
            this.deviceSettingCommands.Controls.Add(this.saveBtn);
            this.deviceSettingCommands.Controls.Add(this.rebootBtn);
            this.deviceSettingCommands.Location = new System.Drawing.Point(6, 242);
            this.deviceSettingCommands.Name = "deviceSettingCommands";
            this.deviceSettingCommands.Size = new System.Drawing.Size(272, 105);
            this.deviceSettingCommands.TabIndex = 30;
            this.deviceSettingCommands.TabStop = false;
            this.deviceSettingCommands.Text = "Device Options";
            // 
            // ls_brigeEnableDisable
            // 
            this.ls_brigeEnableDisable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ls_brigeEnableDisable.Location = new System.Drawing.Point(10, 18);
            this.ls_brigeEnableDisable.Name = "ls_brigeEnableDisable";
            this.ls_brigeEnableDisable.Size = new System.Drawing.Size(111, 22);
            this.ls_brigeEnableDisable.TabIndex = 20;
            this.ls_brigeEnableDisable.Text = "Bridge:";
            this.ls_brigeEnableDisable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // disableBridgeBtn
            // 
            this.disableBridgeBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disableBridgeBtn.Location = new System.Drawing.Point(201, 17);
            this.disableBridgeBtn.Name = "disableBridgeBtn";
            this.disableBridgeBtn.Size = new System.Drawing.Size(60, 24);
            this.disableBridgeBtn.TabIndex = 19;
            this.disableBridgeBtn.Text = "Disable";
            this.disableBridgeBtn.UseVisualStyleBackColor = true;
            this.disableBridgeBtn.Click += new System.EventHandler(this.DisableBridgeBtn_Click);
            // 
            // enableBridgeBtn
            // 
            this.enableBridgeBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableBridgeBtn.Location = new System.Drawing.Point(133, 17);
            this.enableBridgeBtn.Name = "enableBridgeBtn";
            this.enableBridgeBtn.Size = new System.Drawing.Size(60, 24);
            this.enableBridgeBtn.TabIndex = 18;
            this.enableBridgeBtn.Text = "Enable";
            this.enableBridgeBtn.UseVisualStyleBackColor = true;
            this.enableBridgeBtn.Click += new System.EventHandler(this.EnableBridgeBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(10, 46);
            this.saveBtn.Margin = new System.Windows.Forms.Padding(4);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(251, 24);
            this.saveBtn.TabIndex = 5;
            this.saveBtn.Text = "Save Config";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // rebootBtn
            // 
            this.rebootBtn.Enabled = false;
            this.rebootBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rebootBtn.Location = new System.Drawing.Point(10, 75);
            this.rebootBtn.Margin = new System.Windows.Forms.Padding(4);
            this.rebootBtn.Name = "rebootBtn";
            this.rebootBtn.Size = new System.Drawing.Size(251, 24);
            this.rebootBtn.TabIndex = 4;
            this.rebootBtn.Text = "Reboot Device";
            this.rebootBtn.UseVisualStyleBackColor = true;
            this.rebootBtn.Click += new System.EventHandler(this.RebootBtn_Click);
            // 
            // updateIMUbtn
            // 
            this.updateIMUbtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateIMUbtn.Location = new System.Drawing.Point(10, 20);
            this.updateIMUbtn.Margin = new System.Windows.Forms.Padding(4);
            this.updateIMUbtn.Name = "updateIMUbtn";
            this.updateIMUbtn.Size = new System.Drawing.Size(120, 24);
            this.updateIMUbtn.TabIndex = 21;
            this.updateIMUbtn.Text = "Update IMU";
            this.updateIMUbtn.UseVisualStyleBackColor = true;
            this.updateIMUbtn.Click += new System.EventHandler(this.updateIMUbtn_Click);
            // 
            // updateGPSbtn
            // 
            this.updateGPSbtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateGPSbtn.Location = new System.Drawing.Point(141, 20);
            this.updateGPSbtn.Margin = new System.Windows.Forms.Padding(4);
            this.updateGPSbtn.Name = "updateGPSbtn";
            this.updateGPSbtn.Size = new System.Drawing.Size(120, 24);
            this.updateGPSbtn.TabIndex = 22;
            this.updateGPSbtn.Text = "Update GPS";
            this.updateGPSbtn.UseVisualStyleBackColor = true;
            this.updateGPSbtn.Click += new System.EventHandler(this.updateGPSbtn_Click);
            // 
            // updateGroupbox
            // 
            this.updateGroupbox.Controls.Add(this.updateIMUbtn);
            this.updateGroupbox.Controls.Add(this.updateGPSbtn);
            this.updateGroupbox.Location = new System.Drawing.Point(6, 348);
            this.updateGroupbox.Name = "updateGroupbox";
            this.updateGroupbox.Size = new System.Drawing.Size(272, 55);
            this.updateGroupbox.TabIndex = 31;
            this.updateGroupbox.TabStop = false;
            this.updateGroupbox.Text = "Update Peripherals";
            // 
            // CommandPalette
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 461);
            this.Controls.Add(this.updateGroupbox);
            this.Controls.Add(this.deviceSettingCommands);
            this.Controls.Add(this.terminalOptionsGroupbox);
            this.Controls.Add(this.deviceOutputCommandsGroupbox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "CommandPalette";
            this.Text = "Command Palette";
            this.Load += new System.EventHandler(this.CommandPalette_Load);
            this.deviceOutputCommandsGroupbox.ResumeLayout(false);
            this.terminalOptionsGroupbox.ResumeLayout(false);
            this.deviceSettingCommands.ResumeLayout(false);
            this.updateGroupbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox deviceOutputCommandsGroupbox;
        private System.Windows.Forms.Label debugOutputLabel;
        private System.Windows.Forms.Button dumpOutputBtn;
        private System.Windows.Forms.Label canOuputLabel;
        private System.Windows.Forms.Button echoBtn;
        private System.Windows.Forms.Button disableCanOutput;
        private System.Windows.Forms.Button disableEchoBtn;
        private System.Windows.Forms.Button enableCanOutputBtn;
        private System.Windows.Forms.Button clearDebugOutBtn;
        private System.Windows.Forms.Label extendedSatInfoLabel;
        private System.Windows.Forms.Label echoModeLabel;
        private System.Windows.Forms.Label logTimestampLabel;
        private System.Windows.Forms.Button enableLogTimeStampsBtn;
        private System.Windows.Forms.Button disableSatInfoBtn;
        private System.Windows.Forms.Button disableLogTimeStampsBtn;
        private System.Windows.Forms.Button enableSatInfoBtn;
        private System.Windows.Forms.Button clearSavedBtn;
        private System.Windows.Forms.GroupBox terminalOptionsGroupbox;
        private System.Windows.Forms.Button enableDebugBtn;
        private System.Windows.Forms.Button bluetoothDebugEnableBtn;
        private System.Windows.Forms.GroupBox deviceSettingCommands;
        private System.Windows.Forms.Button rebootBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Label ls_brigeEnableDisable;
        private System.Windows.Forms.Button disableBridgeBtn;
        private System.Windows.Forms.Button enableBridgeBtn;
        private System.Windows.Forms.Button updateIMUbtn;
        private System.Windows.Forms.Button updateGPSbtn;
        private System.Windows.Forms.GroupBox updateGroupbox;
    }
}
