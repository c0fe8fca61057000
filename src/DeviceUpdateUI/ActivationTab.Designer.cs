namespace DeviceUpdateUI
{
    partial class ActivationTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bridgeActivationPanel = new System.Windows.Forms.Panel();
            this.refreshBridgeActivationsBtn = new System.Windows.Forms.Button();
            this.bridgeActivationLabel = new System.Windows.Forms.Label();
            this.sendBridgeActivationBtn = new System.Windows.Forms.Button();
            this.serialNumberTextbox = new System.Windows.Forms.Label();
            this.activationCodeLabel = new System.Windows.Forms.Label();
            this.activationTextbox = new System.Windows.Forms.TextBox();
            this.bridgeActivationsBox = new System.Windows.Forms.ListBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.bridgeActivationsSplitter = new GardatixLoggerUILib.VisualSplitter();
            this.terraStarSplitter = new GardatixLoggerUILib.VisualSplitter();
            this.NovatelActivations = new System.Windows.Forms.Panel();
            this.rtkUnlockPanel = new System.Windows.Forms.Panel();
            this.rtkUnlockLabel = new System.Windows.Forms.Label();
            this.rtkUnlockIndicator = new System.Windows.Forms.PictureBox();
            this.refreshTerraStarBtn = new System.Windows.Forms.Button();
            this.terrastarPanel = new System.Windows.Forms.Panel();
            this.regionLockTextbox = new System.Windows.Forms.Label();
            this.rtkAssistIndicator = new System.Windows.Forms.PictureBox();
            this.terrastarCProIndicator = new System.Windows.Forms.PictureBox();
            this.timeLeftTextbox = new System.Windows.Forms.Label();
            this.expiryDateTextbox = new System.Windows.Forms.Label();
            this.regionLockLabel = new System.Windows.Forms.Label();
            this.timeLeftLabel = new System.Windows.Forms.Label();
            this.expiryDateLabel = new System.Windows.Forms.Label();
            this.rtkAssistLabel = new System.Windows.Forms.Label();
            this.terrastarCProLabel = new System.Windows.Forms.Label();
            this.sendOEMActivationBtn = new System.Windows.Forms.Button();
            this.oemSerialNumberTextbox = new System.Windows.Forms.Label();
            this.oemActiationCodeLabel = new System.Windows.Forms.Label();
            this.oemActivationCodeTextbox = new System.Windows.Forms.TextBox();
            this.oemSerialNumberLabel = new System.Windows.Forms.Label();
            this.terrastarActivationLabel = new System.Windows.Forms.Label();
            this.bridgeActivationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bridgeActivationsSplitter)).BeginInit();
            this.bridgeActivationsSplitter.Panel1.SuspendLayout();
            this.bridgeActivationsSplitter.Panel2.SuspendLayout();
            this.bridgeActivationsSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terraStarSplitter)).BeginInit();
            this.terraStarSplitter.Panel1.SuspendLayout();
            this.terraStarSplitter.SuspendLayout();
            this.NovatelActivations.SuspendLayout();
            this.rtkUnlockPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtkUnlockIndicator)).BeginInit();
            this.terrastarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtkAssistIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terrastarCProIndicator)).BeginInit();
            this.SuspendLayout();
            // 
            // bridgeActivationPanel
            // 
            this.bridgeActivationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bridgeActivationPanel.Controls.Add(this.refreshBridgeActivationsBtn);
            this.bridgeActivationPanel.Controls.Add(this.bridgeActivationLabel);
            this.bridgeActivationPanel.Controls.Add(this.sendBridgeActivationBtn);
            this.bridgeActivationPanel.Controls.Add(this.serialNumberTextbox);
            this.bridgeActivationPanel.Controls.Add(this.activationCodeLabel);
            this.bridgeActivationPanel.Controls.Add(this.activationTextbox);
            this.bridgeActivationPanel.Controls.Add(this.bridgeActivationsBox);
            this.bridgeActivationPanel.Controls.Add(this.serialNumberLabel);
            this.bridgeActivationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bridgeActivationPanel.Location = new System.Drawing.Point(0, 0);
            this.bridgeActivationPanel.Name = "bridgeActivationPanel";
            this.bridgeActivationPanel.Size = new System.Drawing.Size(421, 440);
            this.bridgeActivationPanel.TabIndex = 0;
            // 
            // refreshBridgeActivationsBtn
            // 
            this.refreshBridgeActivationsBtn.Location = new System.Drawing.Point(10, 65);
            this.refreshBridgeActivationsBtn.Name = "refreshBridgeActivationsBtn";
            this.refreshBridgeActivationsBtn.Size = new System.Drawing.Size(119, 24);
            this.refreshBridgeActivationsBtn.TabIndex = 9;
            this.refreshBridgeActivationsBtn.Text = "Refresh";
            this.refreshBridgeActivationsBtn.UseVisualStyleBackColor = true;
            this.refreshBridgeActivationsBtn.Click += new System.EventHandler(this.RefreshBridgeActivationsBtn_Click);
            // 
            // bridgeActivationLabel
            // 
            this.bridgeActivationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bridgeActivationLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bridgeActivationLabel.Location = new System.Drawing.Point(10, 100);
            this.bridgeActivationLabel.Name = "bridgeActivationLabel";
            this.bridgeActivationLabel.Size = new System.Drawing.Size(401, 25);
            this.bridgeActivationLabel.TabIndex = 6;
            this.bridgeActivationLabel.Text = "Bridge and Monitor Activations";
            this.bridgeActivationLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // sendBridgeActivationBtn
            // 
            this.sendBridgeActivationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sendBridgeActivationBtn.Location = new System.Drawing.Point(135, 65);
            this.sendBridgeActivationBtn.Name = "sendBridgeActivationBtn";
            this.sendBridgeActivationBtn.Size = new System.Drawing.Size(276, 24);
            this.sendBridgeActivationBtn.TabIndex = 5;
            this.sendBridgeActivationBtn.Text = "Send Code";
            this.sendBridgeActivationBtn.UseVisualStyleBackColor = true;
            this.sendBridgeActivationBtn.Click += new System.EventHandler(this.SendBridgeActivationBtn_Click);
            // 
            // serialNumberTextbox
            // 
            this.serialNumberTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberTextbox.Location = new System.Drawing.Point(135, 10);
            this.serialNumberTextbox.Name = "serialNumberTextbox";
            this.serialNumberTextbox.Size = new System.Drawing.Size(276, 22);
            this.serialNumberTextbox.TabIndex = 4;
            this.serialNumberTextbox.Text = "7777777777777777";
            this.serialNumberTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.serialNumberTextbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SerialNumberTextbox_MouseClick);
            // 
            // activationCodeLabel
            // 
            this.activationCodeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activationCodeLabel.Location = new System.Drawing.Point(10, 40);
            this.activationCodeLabel.Name = "activationCodeLabel";
            this.activationCodeLabel.Size = new System.Drawing.Size(120, 22);
            this.activationCodeLabel.TabIndex = 3;
            this.activationCodeLabel.Text = "Activation Code:";
            this.activationCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // activationTextbox
            // 
            this.activationTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.activationTextbox.Location = new System.Drawing.Point(135, 40);
            this.activationTextbox.Name = "activationTextbox";
            this.activationTextbox.Size = new System.Drawing.Size(276, 22);
            this.activationTextbox.TabIndex = 2;
            this.activationTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.activationTextbox_KeyUp);
            // 
            // bridgeActivationsBox
            // 
            this.bridgeActivationsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bridgeActivationsBox.FormattingEnabled = true;
            this.bridgeActivationsBox.IntegralHeight = false;
            this.bridgeActivationsBox.ItemHeight = 16;
            this.bridgeActivationsBox.Location = new System.Drawing.Point(10, 130);
            this.bridgeActivationsBox.Name = "bridgeActivationsBox";
            this.bridgeActivationsBox.Size = new System.Drawing.Size(401, 300);
            this.bridgeActivationsBox.TabIndex = 1;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLabel.Location = new System.Drawing.Point(10, 10);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(120, 22);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number:";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bridgeActivationsSplitter
            // 
            this.bridgeActivationsSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bridgeActivationsSplitter.Location = new System.Drawing.Point(0, 0);
            this.bridgeActivationsSplitter.Name = "bridgeActivationsSplitter";
            // 
            // bridgeActivationsSplitter.Panel1
            // 
            this.bridgeActivationsSplitter.Panel1.Controls.Add(this.bridgeActivationPanel);
            this.bridgeActivationsSplitter.Panel1MinSize = 290;
            // 
            // bridgeActivationsSplitter.Panel2
            // 
            this.bridgeActivationsSplitter.Panel2.Controls.Add(this.terraStarSplitter);
            this.bridgeActivationsSplitter.Panel2MinSize = 315;
            this.bridgeActivationsSplitter.Size = new System.Drawing.Size(840, 440);
            this.bridgeActivationsSplitter.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.bridgeActivationsSplitter.SplitterDistance = 421;
            this.bridgeActivationsSplitter.SplitterThickness = 3;
            this.bridgeActivationsSplitter.SplitterWidth = 6;
            this.bridgeActivationsSplitter.TabIndex = 1;
            // 
            // terraStarSplitter
            // 
            this.terraStarSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terraStarSplitter.Location = new System.Drawing.Point(0, 0);
            this.terraStarSplitter.Name = "terraStarSplitter";
            // 
            // terraStarSplitter.Panel1
            // 
            this.terraStarSplitter.Panel1.Controls.Add(this.NovatelActivations);
            this.terraStarSplitter.Panel2Collapsed = true;
            this.terraStarSplitter.Size = new System.Drawing.Size(413, 440);
            this.terraStarSplitter.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.terraStarSplitter.SplitterDistance = 352;
            this.terraStarSplitter.SplitterThickness = 3;
            this.terraStarSplitter.SplitterWidth = 6;
            this.terraStarSplitter.TabIndex = 0;
            // 
            // NovatelActivations
            // 
            this.NovatelActivations.Controls.Add(this.rtkUnlockPanel);
            this.NovatelActivations.Controls.Add(this.refreshTerraStarBtn);
            this.NovatelActivations.Controls.Add(this.terrastarPanel);
            this.NovatelActivations.Controls.Add(this.sendOEMActivationBtn);
            this.NovatelActivations.Controls.Add(this.oemSerialNumberTextbox);
            this.NovatelActivations.Controls.Add(this.oemActiationCodeLabel);
            this.NovatelActivations.Controls.Add(this.oemActivationCodeTextbox);
            this.NovatelActivations.Controls.Add(this.oemSerialNumberLabel);
            this.NovatelActivations.Controls.Add(this.terrastarActivationLabel);
            this.NovatelActivations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NovatelActivations.Location = new System.Drawing.Point(0, 0);
            this.NovatelActivations.Name = "NovatelActivations";
            this.NovatelActivations.Size = new System.Drawing.Size(413, 440);
            this.NovatelActivations.TabIndex = 0;
            // 
            // rtkUnlockPanel
            // 
            this.rtkUnlockPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtkUnlockPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtkUnlockPanel.Controls.Add(this.rtkUnlockLabel);
            this.rtkUnlockPanel.Controls.Add(this.rtkUnlockIndicator);
            this.rtkUnlockPanel.Location = new System.Drawing.Point(10, 125);
            this.rtkUnlockPanel.Name = "rtkUnlockPanel";
            this.rtkUnlockPanel.Size = new System.Drawing.Size(393, 35);
            this.rtkUnlockPanel.TabIndex = 17;
            // 
            // rtkUnlockLabel
            // 
            this.rtkUnlockLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtkUnlockLabel.Location = new System.Drawing.Point(10, 5);
            this.rtkUnlockLabel.Name = "rtkUnlockLabel";
            this.rtkUnlockLabel.Size = new System.Drawing.Size(115, 22);
            this.rtkUnlockLabel.TabIndex = 15;
            this.rtkUnlockLabel.Text = "RTK Unlock:";
            this.rtkUnlockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtkUnlockIndicator
            // 
            this.rtkUnlockIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtkUnlockIndicator.Location = new System.Drawing.Point(125, 5);
            this.rtkUnlockIndicator.Name = "rtkUnlockIndicator";
            this.rtkUnlockIndicator.Size = new System.Drawing.Size(40, 22);
            this.rtkUnlockIndicator.TabIndex = 16;
            this.rtkUnlockIndicator.TabStop = false;
            // 
            // refreshTerraStarBtn
            // 
            this.refreshTerraStarBtn.Location = new System.Drawing.Point(10, 85);
            this.refreshTerraStarBtn.Name = "refreshTerraStarBtn";
            this.refreshTerraStarBtn.Size = new System.Drawing.Size(119, 24);
            this.refreshTerraStarBtn.TabIndex = 14;
            this.refreshTerraStarBtn.Text = "Refresh";
            this.refreshTerraStarBtn.UseVisualStyleBackColor = true;
            this.refreshTerraStarBtn.Click += new System.EventHandler(this.RefreshTerraStarBtn_Click);
            // 
            // terrastarPanel
            // 
            this.terrastarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terrastarPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.terrastarPanel.Controls.Add(this.regionLockTextbox);
            this.terrastarPanel.Controls.Add(this.rtkAssistIndicator);
            this.terrastarPanel.Controls.Add(this.terrastarCProIndicator);
            this.terrastarPanel.Controls.Add(this.timeLeftTextbox);
            this.terrastarPanel.Controls.Add(this.expiryDateTextbox);
            this.terrastarPanel.Controls.Add(this.regionLockLabel);
            this.terrastarPanel.Controls.Add(this.timeLeftLabel);
            this.terrastarPanel.Controls.Add(this.expiryDateLabel);
            this.terrastarPanel.Controls.Add(this.rtkAssistLabel);
            this.terrastarPanel.Controls.Add(this.terrastarCProLabel);
            this.terrastarPanel.Location = new System.Drawing.Point(10, 170);
            this.terrastarPanel.Name = "terrastarPanel";
            this.terrastarPanel.Size = new System.Drawing.Size(393, 130);
            this.terrastarPanel.TabIndex = 13;
            // 
            // regionLockTextbox
            // 
            this.regionLockTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.regionLockTextbox.Location = new System.Drawing.Point(125, 100);
            this.regionLockTextbox.Name = "regionLockTextbox";
            this.regionLockTextbox.Size = new System.Drawing.Size(258, 22);
            this.regionLockTextbox.TabIndex = 10;
            this.regionLockTextbox.Text = "Land Use Only";
            this.regionLockTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtkAssistIndicator
            // 
            this.rtkAssistIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rtkAssistIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtkAssistIndicator.Location = new System.Drawing.Point(343, 10);
            this.rtkAssistIndicator.Name = "rtkAssistIndicator";
            this.rtkAssistIndicator.Size = new System.Drawing.Size(40, 22);
            this.rtkAssistIndicator.TabIndex = 9;
            this.rtkAssistIndicator.TabStop = false;
            // 
            // terrastarCProIndicator
            // 
            this.terrastarCProIndicator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.terrastarCProIndicator.Location = new System.Drawing.Point(125, 10);
            this.terrastarCProIndicator.Name = "terrastarCProIndicator";
            this.terrastarCProIndicator.Size = new System.Drawing.Size(40, 22);
            this.terrastarCProIndicator.TabIndex = 8;
            this.terrastarCProIndicator.TabStop = false;
            // 
            // timeLeftTextbox
            // 
            this.timeLeftTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLeftTextbox.Location = new System.Drawing.Point(125, 70);
            this.timeLeftTextbox.Name = "timeLeftTextbox";
            this.timeLeftTextbox.Size = new System.Drawing.Size(258, 22);
            this.timeLeftTextbox.TabIndex = 7;
            this.timeLeftTextbox.Text = "999 year(s)";
            this.timeLeftTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expiryDateTextbox
            // 
            this.expiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expiryDateTextbox.Location = new System.Drawing.Point(125, 40);
            this.expiryDateTextbox.Name = "expiryDateTextbox";
            this.expiryDateTextbox.Size = new System.Drawing.Size(258, 22);
            this.expiryDateTextbox.TabIndex = 6;
            this.expiryDateTextbox.Text = "Feb 6th, 2026";
            this.expiryDateTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // regionLockLabel
            // 
            this.regionLockLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.regionLockLabel.Location = new System.Drawing.Point(10, 100);
            this.regionLockLabel.Name = "regionLockLabel";
            this.regionLockLabel.Size = new System.Drawing.Size(115, 22);
            this.regionLockLabel.TabIndex = 5;
            this.regionLockLabel.Text = "Region Lock:";
            this.regionLockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeLeftLabel
            // 
            this.timeLeftLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeLeftLabel.Location = new System.Drawing.Point(10, 70);
            this.timeLeftLabel.Name = "timeLeftLabel";
            this.timeLeftLabel.Size = new System.Drawing.Size(115, 22);
            this.timeLeftLabel.TabIndex = 4;
            this.timeLeftLabel.Text = "Time Left:";
            this.timeLeftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // expiryDateLabel
            // 
            this.expiryDateLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expiryDateLabel.Location = new System.Drawing.Point(10, 40);
            this.expiryDateLabel.Name = "expiryDateLabel";
            this.expiryDateLabel.Size = new System.Drawing.Size(115, 22);
            this.expiryDateLabel.TabIndex = 3;
            this.expiryDateLabel.Text = "Expiry Date:";
            this.expiryDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rtkAssistLabel
            // 
            this.rtkAssistLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rtkAssistLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtkAssistLabel.Location = new System.Drawing.Point(258, 10);
            this.rtkAssistLabel.Name = "rtkAssistLabel";
            this.rtkAssistLabel.Size = new System.Drawing.Size(85, 22);
            this.rtkAssistLabel.TabIndex = 1;
            this.rtkAssistLabel.Text = "RTK Assist:";
            this.rtkAssistLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // terrastarCProLabel
            // 
            this.terrastarCProLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terrastarCProLabel.Location = new System.Drawing.Point(10, 10);
            this.terrastarCProLabel.Name = "terrastarCProLabel";
            this.terrastarCProLabel.Size = new System.Drawing.Size(115, 22);
            this.terrastarCProLabel.TabIndex = 0;
            this.terrastarCProLabel.Text = "TerraStar-C Pro:";
            this.terrastarCProLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sendOEMActivationBtn
            // 
            this.sendOEMActivationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sendOEMActivationBtn.Location = new System.Drawing.Point(135, 85);
            this.sendOEMActivationBtn.Name = "sendOEMActivationBtn";
            this.sendOEMActivationBtn.Size = new System.Drawing.Size(268, 24);
            this.sendOEMActivationBtn.TabIndex = 12;
            this.sendOEMActivationBtn.Text = "Send Code";
            this.sendOEMActivationBtn.UseVisualStyleBackColor = true;
            this.sendOEMActivationBtn.Click += new System.EventHandler(this.SendOEMActivationBtn_Click);
            // 
            // oemSerialNumberTextbox
            // 
            this.oemSerialNumberTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oemSerialNumberTextbox.Location = new System.Drawing.Point(135, 35);
            this.oemSerialNumberTextbox.Name = "oemSerialNumberTextbox";
            this.oemSerialNumberTextbox.Size = new System.Drawing.Size(268, 22);
            this.oemSerialNumberTextbox.TabIndex = 11;
            this.oemSerialNumberTextbox.Text = "DMGW25050070H";
            this.oemSerialNumberTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.oemSerialNumberTextbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OemSerialNumberTextbox_MouseClick);
            // 
            // oemActiationCodeLabel
            // 
            this.oemActiationCodeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oemActiationCodeLabel.Location = new System.Drawing.Point(10, 60);
            this.oemActiationCodeLabel.Name = "oemActiationCodeLabel";
            this.oemActiationCodeLabel.Size = new System.Drawing.Size(120, 22);
            this.oemActiationCodeLabel.TabIndex = 10;
            this.oemActiationCodeLabel.Text = "Activation Code:";
            this.oemActiationCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oemActivationCodeTextbox
            // 
            this.oemActivationCodeTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oemActivationCodeTextbox.Location = new System.Drawing.Point(135, 60);
            this.oemActivationCodeTextbox.Name = "oemActivationCodeTextbox";
            this.oemActivationCodeTextbox.Size = new System.Drawing.Size(268, 22);
            this.oemActivationCodeTextbox.TabIndex = 9;
            this.oemActivationCodeTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.oemActivationCodeTextbox_KeyUp);
            // 
            // oemSerialNumberLabel
            // 
            this.oemSerialNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oemSerialNumberLabel.Location = new System.Drawing.Point(10, 35);
            this.oemSerialNumberLabel.Name = "oemSerialNumberLabel";
            this.oemSerialNumberLabel.Size = new System.Drawing.Size(120, 22);
            this.oemSerialNumberLabel.TabIndex = 8;
            this.oemSerialNumberLabel.Text = "Serial Number:";
            this.oemSerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // terrastarActivationLabel
            // 
            this.terrastarActivationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terrastarActivationLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terrastarActivationLabel.Location = new System.Drawing.Point(10, 5);
            this.terrastarActivationLabel.Name = "terrastarActivationLabel";
            this.terrastarActivationLabel.Size = new System.Drawing.Size(393, 25);
            this.terrastarActivationLabel.TabIndex = 7;
            this.terrastarActivationLabel.Text = "TerraStar Activations";
            this.terrastarActivationLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ActivationTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bridgeActivationsSplitter);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "ActivationTab";
            this.Size = new System.Drawing.Size(840, 440);
            this.bridgeActivationPanel.ResumeLayout(false);
            this.bridgeActivationPanel.PerformLayout();
            this.bridgeActivationsSplitter.Panel1.ResumeLayout(false);
            this.bridgeActivationsSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bridgeActivationsSplitter)).EndInit();
            this.bridgeActivationsSplitter.ResumeLayout(false);
            this.terraStarSplitter.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terraStarSplitter)).EndInit();
            this.terraStarSplitter.ResumeLayout(false);
            this.NovatelActivations.ResumeLayout(false);
            this.NovatelActivations.PerformLayout();
            this.rtkUnlockPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rtkUnlockIndicator)).EndInit();
            this.terrastarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rtkAssistIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terrastarCProIndicator)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel bridgeActivationPanel;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label serialNumberTextbox;
        private System.Windows.Forms.Label activationCodeLabel;
        private System.Windows.Forms.TextBox activationTextbox;
        private System.Windows.Forms.ListBox bridgeActivationsBox;
        private System.Windows.Forms.Button sendBridgeActivationBtn;
        private GardatixLoggerUILib.VisualSplitter bridgeActivationsSplitter;
        private GardatixLoggerUILib.VisualSplitter terraStarSplitter;
        private System.Windows.Forms.Label bridgeActivationLabel;
        private System.Windows.Forms.Panel NovatelActivations;
        private System.Windows.Forms.Label terrastarActivationLabel;
        private System.Windows.Forms.Button sendOEMActivationBtn;
        private System.Windows.Forms.Label oemSerialNumberTextbox;
        private System.Windows.Forms.Label oemActiationCodeLabel;
        private System.Windows.Forms.TextBox oemActivationCodeTextbox;
        private System.Windows.Forms.Label oemSerialNumberLabel;
        private System.Windows.Forms.Panel terrastarPanel;
        private System.Windows.Forms.Label rtkAssistLabel;
        private System.Windows.Forms.Label terrastarCProLabel;
        private System.Windows.Forms.Label regionLockLabel;
        private System.Windows.Forms.Label timeLeftLabel;
        private System.Windows.Forms.Label expiryDateLabel;
        private System.Windows.Forms.Label expiryDateTextbox;
        private System.Windows.Forms.Label regionLockTextbox;
        private System.Windows.Forms.PictureBox rtkAssistIndicator;
        private System.Windows.Forms.PictureBox terrastarCProIndicator;
        private System.Windows.Forms.Label timeLeftTextbox;
        private System.Windows.Forms.Button refreshBridgeActivationsBtn;
        private System.Windows.Forms.Button refreshTerraStarBtn;
        private System.Windows.Forms.PictureBox rtkUnlockIndicator;
        private System.Windows.Forms.Label rtkUnlockLabel;
        private System.Windows.Forms.Panel rtkUnlockPanel;
    }
}
