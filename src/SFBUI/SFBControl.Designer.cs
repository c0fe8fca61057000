namespace SFBUI
{
    partial class SFBControl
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
            this.storageInfoGroupbox = new System.Windows.Forms.GroupBox();
            this.selectedFsLabel = new System.Windows.Forms.Label();
            this.freeSpacetextbox = new System.Windows.Forms.TextBox();
            this.usedSpaceTextbox = new System.Windows.Forms.TextBox();
            this.totalSpacetextbox = new System.Windows.Forms.TextBox();
            this.refreshBtn = new System.Windows.Forms.Button();
            this.sfbDropdown = new System.Windows.Forms.ComboBox();
            this.totalSpaceLabel = new System.Windows.Forms.Label();
            this.freeLabel = new System.Windows.Forms.Label();
            this.usedLabel = new System.Windows.Forms.Label();
            this.fileManagerGroupbox = new System.Windows.Forms.GroupBox();
            this.selectAndSendFilesbtn = new System.Windows.Forms.Button();
            this.sendFilesBtn = new System.Windows.Forms.Button();
            this.removePcFileButton = new System.Windows.Forms.Button();
            this.addPcFilesBtn = new System.Windows.Forms.Button();
            this.pcFilesListbox = new System.Windows.Forms.ListBox();
            this.recieveFilesBtn = new System.Windows.Forms.Button();
            this.delFileBtn = new System.Windows.Forms.Button();
            this.renameFileGroupbox = new System.Windows.Forms.GroupBox();
            this.renameFileBtn = new System.Windows.Forms.Button();
            this.renameTextbox = new System.Windows.Forms.TextBox();
            this.fileStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.processTextbox = new System.Windows.Forms.TextBox();
            this.cancelTransferBtn = new System.Windows.Forms.Button();
            this.errorMsgTextbox = new System.Windows.Forms.TextBox();
            this.statusTextbox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.fileStructGroupBox = new System.Windows.Forms.GroupBox();
            this.fileStructureGrid = new System.Windows.Forms.DataGridView();
            this.backbtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.byteLabel = new System.Windows.Forms.Label();
            this.preveiwBytes = new System.Windows.Forms.NumericUpDown();
            this.fileBrowser = new System.Windows.Forms.OpenFileDialog();
            this.selectedDeviceGroupbox = new System.Windows.Forms.GroupBox();
            this.quickReceiveBtn = new System.Windows.Forms.Button();
            this.maintainFolderStructureCheckbox = new System.Windows.Forms.CheckBox();
            this.sideControlsPanel = new System.Windows.Forms.Panel();
            this.folderExplorerPanel = new System.Windows.Forms.Panel();
            this.storageInfoGroupbox.SuspendLayout();
            this.fileManagerGroupbox.SuspendLayout();
            this.renameFileGroupbox.SuspendLayout();
            this.fileStatusGroupBox.SuspendLayout();
            this.fileStructGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileStructureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preveiwBytes)).BeginInit();
            this.selectedDeviceGroupbox.SuspendLayout();
            this.sideControlsPanel.SuspendLayout();
            this.folderExplorerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // storageInfoGroupbox
            // 
            this.storageInfoGroupbox.Controls.Add(this.selectedFsLabel);
            this.storageInfoGroupbox.Controls.Add(this.freeSpacetextbox);
            this.storageInfoGroupbox.Controls.Add(this.usedSpaceTextbox);
            this.storageInfoGroupbox.Controls.Add(this.totalSpacetextbox);
            this.storageInfoGroupbox.Controls.Add(this.refreshBtn);
            this.storageInfoGroupbox.Controls.Add(this.sfbDropdown);
            this.storageInfoGroupbox.Controls.Add(this.totalSpaceLabel);
            this.storageInfoGroupbox.Controls.Add(this.freeLabel);
            this.storageInfoGroupbox.Controls.Add(this.usedLabel);
            this.storageInfoGroupbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.storageInfoGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.storageInfoGroupbox.Location = new System.Drawing.Point(5, 0);
            this.storageInfoGroupbox.Margin = new System.Windows.Forms.Padding(0);
            this.storageInfoGroupbox.Name = "storageInfoGroupbox";
            this.storageInfoGroupbox.Padding = new System.Windows.Forms.Padding(0);
            this.storageInfoGroupbox.Size = new System.Drawing.Size(293, 105);
            this.storageInfoGroupbox.TabIndex = 0;
            this.storageInfoGroupbox.TabStop = false;
            this.storageInfoGroupbox.Text = "Storage Info";
            // 
            // selectedFsLabel
            // 
            this.selectedFsLabel.Location = new System.Drawing.Point(103, 21);
            this.selectedFsLabel.Name = "selectedFsLabel";
            this.selectedFsLabel.Size = new System.Drawing.Size(40, 24);
            this.selectedFsLabel.TabIndex = 15;
            this.selectedFsLabel.Text = "Drive:";
            this.selectedFsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // freeSpacetextbox
            // 
            this.freeSpacetextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeSpacetextbox.Location = new System.Drawing.Point(199, 76);
            this.freeSpacetextbox.Margin = new System.Windows.Forms.Padding(4);
            this.freeSpacetextbox.Name = "freeSpacetextbox";
            this.freeSpacetextbox.ReadOnly = true;
            this.freeSpacetextbox.Size = new System.Drawing.Size(90, 22);
            this.freeSpacetextbox.TabIndex = 14;
            // 
            // usedSpaceTextbox
            // 
            this.usedSpaceTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedSpaceTextbox.Location = new System.Drawing.Point(103, 76);
            this.usedSpaceTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.usedSpaceTextbox.Name = "usedSpaceTextbox";
            this.usedSpaceTextbox.ReadOnly = true;
            this.usedSpaceTextbox.Size = new System.Drawing.Size(90, 22);
            this.usedSpaceTextbox.TabIndex = 13;
            // 
            // totalSpacetextbox
            // 
            this.totalSpacetextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSpacetextbox.Location = new System.Drawing.Point(7, 76);
            this.totalSpacetextbox.Margin = new System.Windows.Forms.Padding(4);
            this.totalSpacetextbox.Name = "totalSpacetextbox";
            this.totalSpacetextbox.ReadOnly = true;
            this.totalSpacetextbox.Size = new System.Drawing.Size(90, 22);
            this.totalSpacetextbox.TabIndex = 12;
            // 
            // refreshBtn
            // 
            this.refreshBtn.Location = new System.Drawing.Point(7, 22);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(90, 22);
            this.refreshBtn.TabIndex = 9;
            this.refreshBtn.Text = "Get File Info";
            this.refreshBtn.UseVisualStyleBackColor = true;
            this.refreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // sfbDropdown
            // 
            this.sfbDropdown.FormattingEnabled = true;
            this.sfbDropdown.Location = new System.Drawing.Point(144, 21);
            this.sfbDropdown.Margin = new System.Windows.Forms.Padding(4);
            this.sfbDropdown.Name = "sfbDropdown";
            this.sfbDropdown.Size = new System.Drawing.Size(145, 24);
            this.sfbDropdown.TabIndex = 8;
            this.sfbDropdown.SelectedIndexChanged += new System.EventHandler(this.SfbDropdown_SelectedIndexChanged);
            // 
            // totalSpaceLabel
            // 
            this.totalSpaceLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSpaceLabel.Location = new System.Drawing.Point(7, 52);
            this.totalSpaceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.totalSpaceLabel.Name = "totalSpaceLabel";
            this.totalSpaceLabel.Size = new System.Drawing.Size(90, 20);
            this.totalSpaceLabel.TabIndex = 7;
            this.totalSpaceLabel.Text = "Total Space:";
            this.totalSpaceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // freeLabel
            // 
            this.freeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeLabel.Location = new System.Drawing.Point(199, 52);
            this.freeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.freeLabel.Name = "freeLabel";
            this.freeLabel.Size = new System.Drawing.Size(90, 20);
            this.freeLabel.TabIndex = 6;
            this.freeLabel.Text = "Free Space:";
            this.freeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // usedLabel
            // 
            this.usedLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedLabel.Location = new System.Drawing.Point(103, 52);
            this.usedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.usedLabel.Name = "usedLabel";
            this.usedLabel.Size = new System.Drawing.Size(90, 20);
            this.usedLabel.TabIndex = 4;
            this.usedLabel.Text = "Used Space:";
            this.usedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fileManagerGroupbox
            // 
            this.fileManagerGroupbox.Controls.Add(this.selectAndSendFilesbtn);
            this.fileManagerGroupbox.Controls.Add(this.sendFilesBtn);
            this.fileManagerGroupbox.Controls.Add(this.removePcFileButton);
            this.fileManagerGroupbox.Controls.Add(this.addPcFilesBtn);
            this.fileManagerGroupbox.Controls.Add(this.pcFilesListbox);
            this.fileManagerGroupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileManagerGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileManagerGroupbox.Location = new System.Drawing.Point(5, 271);
            this.fileManagerGroupbox.Margin = new System.Windows.Forms.Padding(0);
            this.fileManagerGroupbox.Name = "fileManagerGroupbox";
            this.fileManagerGroupbox.Padding = new System.Windows.Forms.Padding(0);
            this.fileManagerGroupbox.Size = new System.Drawing.Size(293, 169);
            this.fileManagerGroupbox.TabIndex = 1;
            this.fileManagerGroupbox.TabStop = false;
            this.fileManagerGroupbox.Text = "Selected Computer Files:";
            // 
            // selectAndSendFilesbtn
            // 
            this.selectAndSendFilesbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.selectAndSendFilesbtn.Location = new System.Drawing.Point(3, 144);
            this.selectAndSendFilesbtn.Name = "selectAndSendFilesbtn";
            this.selectAndSendFilesbtn.Size = new System.Drawing.Size(286, 23);
            this.selectAndSendFilesbtn.TabIndex = 9;
            this.selectAndSendFilesbtn.Text = "Select and Send Files";
            this.selectAndSendFilesbtn.UseVisualStyleBackColor = true;
            this.selectAndSendFilesbtn.Click += new System.EventHandler(this.SelectAndSendFilesbtn_Click);
            // 
            // sendFilesBtn
            // 
            this.sendFilesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sendFilesBtn.Location = new System.Drawing.Point(3, 120);
            this.sendFilesBtn.Name = "sendFilesBtn";
            this.sendFilesBtn.Size = new System.Drawing.Size(286, 23);
            this.sendFilesBtn.TabIndex = 7;
            this.sendFilesBtn.Text = "Send Files to Current Directory";
            this.sendFilesBtn.UseVisualStyleBackColor = true;
            this.sendFilesBtn.Click += new System.EventHandler(this.SendFilesBtn_Click);
            // 
            // removePcFileButton
            // 
            this.removePcFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removePcFileButton.Enabled = false;
            this.removePcFileButton.Location = new System.Drawing.Point(149, 97);
            this.removePcFileButton.Name = "removePcFileButton";
            this.removePcFileButton.Size = new System.Drawing.Size(140, 22);
            this.removePcFileButton.TabIndex = 3;
            this.removePcFileButton.Text = "Remove Files";
            this.removePcFileButton.UseVisualStyleBackColor = true;
            this.removePcFileButton.Click += new System.EventHandler(this.RemovePcFileButton_Click);
            // 
            // addPcFilesBtn
            // 
            this.addPcFilesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addPcFilesBtn.Location = new System.Drawing.Point(3, 97);
            this.addPcFilesBtn.Name = "addPcFilesBtn";
            this.addPcFilesBtn.Size = new System.Drawing.Size(140, 22);
            this.addPcFilesBtn.TabIndex = 2;
            this.addPcFilesBtn.Text = "Add Files";
            this.addPcFilesBtn.UseVisualStyleBackColor = true;
            this.addPcFilesBtn.Click += new System.EventHandler(this.AddPcFilesBtn_Click);
            // 
            // pcFilesListbox
            // 
            this.pcFilesListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pcFilesListbox.FormattingEnabled = true;
            this.pcFilesListbox.IntegralHeight = false;
            this.pcFilesListbox.ItemHeight = 16;
            this.pcFilesListbox.Location = new System.Drawing.Point(3, 18);
            this.pcFilesListbox.Name = "pcFilesListbox";
            this.pcFilesListbox.Size = new System.Drawing.Size(286, 78);
            this.pcFilesListbox.TabIndex = 0;
            this.pcFilesListbox.SelectedIndexChanged += new System.EventHandler(this.PcFilesListbox_SelectedIndexChanged);
            // 
            // recieveFilesBtn
            // 
            this.recieveFilesBtn.Location = new System.Drawing.Point(157, 79);
            this.recieveFilesBtn.Name = "recieveFilesBtn";
            this.recieveFilesBtn.Size = new System.Drawing.Size(132, 25);
            this.recieveFilesBtn.TabIndex = 8;
            this.recieveFilesBtn.Text = "Save Files to PC";
            this.recieveFilesBtn.UseVisualStyleBackColor = true;
            this.recieveFilesBtn.Click += new System.EventHandler(this.RecieveFilesBtn_Click);
            // 
            // delFileBtn
            // 
            this.delFileBtn.Location = new System.Drawing.Point(7, 21);
            this.delFileBtn.Margin = new System.Windows.Forms.Padding(4);
            this.delFileBtn.Name = "delFileBtn";
            this.delFileBtn.Size = new System.Drawing.Size(98, 22);
            this.delFileBtn.TabIndex = 0;
            this.delFileBtn.Text = "Delete Files";
            this.delFileBtn.UseVisualStyleBackColor = true;
            this.delFileBtn.Click += new System.EventHandler(this.DelFileBtn_Click);
            // 
            // renameFileGroupbox
            // 
            this.renameFileGroupbox.Controls.Add(this.renameFileBtn);
            this.renameFileGroupbox.Controls.Add(this.renameTextbox);
            this.renameFileGroupbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.renameFileGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renameFileGroupbox.Location = new System.Drawing.Point(5, 105);
            this.renameFileGroupbox.Margin = new System.Windows.Forms.Padding(0);
            this.renameFileGroupbox.Name = "renameFileGroupbox";
            this.renameFileGroupbox.Padding = new System.Windows.Forms.Padding(0);
            this.renameFileGroupbox.Size = new System.Drawing.Size(293, 56);
            this.renameFileGroupbox.TabIndex = 0;
            this.renameFileGroupbox.TabStop = false;
            this.renameFileGroupbox.Text = "Rename Selected File";
            // 
            // renameFileBtn
            // 
            this.renameFileBtn.Location = new System.Drawing.Point(200, 23);
            this.renameFileBtn.Margin = new System.Windows.Forms.Padding(4);
            this.renameFileBtn.Name = "renameFileBtn";
            this.renameFileBtn.Size = new System.Drawing.Size(89, 22);
            this.renameFileBtn.TabIndex = 5;
            this.renameFileBtn.Text = "Rename";
            this.renameFileBtn.UseVisualStyleBackColor = true;
            this.renameFileBtn.Click += new System.EventHandler(this.RenameFileBtn_Click);
            // 
            // renameTextbox
            // 
            this.renameTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renameTextbox.Location = new System.Drawing.Point(7, 23);
            this.renameTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.renameTextbox.MaxLength = MAX_FILENAME_SIZE;
            this.renameTextbox.Name = "renameTextbox";
            this.renameTextbox.Size = new System.Drawing.Size(188, 22);
            this.renameTextbox.TabIndex = 3;
            // 
            // fileStatusGroupBox
            // 
            this.fileStatusGroupBox.Controls.Add(this.processTextbox);
            this.fileStatusGroupBox.Controls.Add(this.cancelTransferBtn);
            this.fileStatusGroupBox.Controls.Add(this.errorMsgTextbox);
            this.fileStatusGroupBox.Controls.Add(this.statusTextbox);
            this.fileStatusGroupBox.Controls.Add(this.progressBar);
            this.fileStatusGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileStatusGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileStatusGroupBox.Location = new System.Drawing.Point(0, 345);
            this.fileStatusGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.fileStatusGroupBox.Name = "fileStatusGroupBox";
            this.fileStatusGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.fileStatusGroupBox.Size = new System.Drawing.Size(540, 95);
            this.fileStatusGroupBox.TabIndex = 0;
            this.fileStatusGroupBox.TabStop = false;
            this.fileStatusGroupBox.Text = "File Status";
            // 
            // processTextbox
            // 
            this.processTextbox.Location = new System.Drawing.Point(12, 67);
            this.processTextbox.Name = "processTextbox";
            this.processTextbox.ReadOnly = true;
            this.processTextbox.Size = new System.Drawing.Size(200, 22);
            this.processTextbox.TabIndex = 4;
            this.processTextbox.Text = "No Process Started";
            // 
            // cancelTransferBtn
            // 
            this.cancelTransferBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelTransferBtn.Location = new System.Drawing.Point(326, 39);
            this.cancelTransferBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelTransferBtn.Name = "cancelTransferBtn";
            this.cancelTransferBtn.Size = new System.Drawing.Size(200, 22);
            this.cancelTransferBtn.TabIndex = 3;
            this.cancelTransferBtn.Text = "Cancel Transfer";
            this.cancelTransferBtn.UseVisualStyleBackColor = true;
            this.cancelTransferBtn.Click += new System.EventHandler(this.CancelTransferBtn_Click);
            // 
            // errorMsgTextbox
            // 
            this.errorMsgTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.errorMsgTextbox.Location = new System.Drawing.Point(218, 67);
            this.errorMsgTextbox.Name = "errorMsgTextbox";
            this.errorMsgTextbox.ReadOnly = true;
            this.errorMsgTextbox.Size = new System.Drawing.Size(308, 22);
            this.errorMsgTextbox.TabIndex = 2;
            // 
            // statusTextbox
            // 
            this.statusTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextbox.Location = new System.Drawing.Point(12, 39);
            this.statusTextbox.Name = "statusTextbox";
            this.statusTextbox.ReadOnly = true;
            this.statusTextbox.Size = new System.Drawing.Size(307, 22);
            this.statusTextbox.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 22);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(514, 11);
            this.progressBar.TabIndex = 0;
            // 
            // fileStructGroupBox
            // 
            this.fileStructGroupBox.Controls.Add(this.fileStructureGrid);
            this.fileStructGroupBox.Controls.Add(this.folderExplorerPanel);
            this.fileStructGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileStructGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileStructGroupBox.Location = new System.Drawing.Point(0, 0);
            this.fileStructGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.fileStructGroupBox.Name = "fileStructGroupBox";
            this.fileStructGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.fileStructGroupBox.Size = new System.Drawing.Size(540, 345);
            this.fileStructGroupBox.TabIndex = 0;
            this.fileStructGroupBox.TabStop = false;
            this.fileStructGroupBox.Text = "File Structure";
            // 
            // fileStructureGrid
            // 
            this.fileStructureGrid.AllowUserToResizeRows = false;
            this.fileStructureGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fileStructureGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileStructureGrid.Location = new System.Drawing.Point(4, 19);
            this.fileStructureGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 40);
            this.fileStructureGrid.Name = "fileStructureGrid";
            this.fileStructureGrid.ReadOnly = true;
            this.fileStructureGrid.RowHeadersWidth = 62;
            this.fileStructureGrid.RowTemplate.ReadOnly = true;
            this.fileStructureGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fileStructureGrid.Size = new System.Drawing.Size(532, 288);
            this.fileStructureGrid.TabIndex = 1;
            this.fileStructureGrid.SelectionChanged += new System.EventHandler(this.FileStructureGrid_SelectionChanged);
            // 
            // backbtn
            // 
            this.backbtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.backbtn.Enabled = false;
            this.backbtn.Location = new System.Drawing.Point(0, 4);
            this.backbtn.Margin = new System.Windows.Forms.Padding(4);
            this.backbtn.Name = "backbtn";
            this.backbtn.Size = new System.Drawing.Size(200, 28);
            this.backbtn.TabIndex = 0;
            this.backbtn.Text = "Back";
            this.backbtn.UseVisualStyleBackColor = true;
            this.backbtn.Click += new System.EventHandler(this.Backbtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.nextBtn.Enabled = false;
            this.nextBtn.Location = new System.Drawing.Point(332, 4);
            this.nextBtn.Margin = new System.Windows.Forms.Padding(4);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(200, 28);
            this.nextBtn.TabIndex = 0;
            this.nextBtn.Text = "Enter Directory";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // byteLabel
            // 
            this.byteLabel.Location = new System.Drawing.Point(7, 49);
            this.byteLabel.Name = "byteLabel";
            this.byteLabel.Size = new System.Drawing.Size(98, 22);
            this.byteLabel.TabIndex = 10;
            this.byteLabel.Text = "Preview Bytes:";
            this.byteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // preveiwBytes
            // 
            this.preveiwBytes.Location = new System.Drawing.Point(114, 49);
            this.preveiwBytes.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.preveiwBytes.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.preveiwBytes.Name = "preveiwBytes";
            this.preveiwBytes.Size = new System.Drawing.Size(175, 22);
            this.preveiwBytes.TabIndex = 9;
            this.preveiwBytes.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.preveiwBytes.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // fileBrowser
            // 
            this.fileBrowser.Multiselect = true;
            // 
            // selectedDeviceGroupbox
            // 
            this.selectedDeviceGroupbox.Controls.Add(this.quickReceiveBtn);
            this.selectedDeviceGroupbox.Controls.Add(this.maintainFolderStructureCheckbox);
            this.selectedDeviceGroupbox.Controls.Add(this.byteLabel);
            this.selectedDeviceGroupbox.Controls.Add(this.delFileBtn);
            this.selectedDeviceGroupbox.Controls.Add(this.preveiwBytes);
            this.selectedDeviceGroupbox.Controls.Add(this.recieveFilesBtn);
            this.selectedDeviceGroupbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedDeviceGroupbox.Location = new System.Drawing.Point(5, 161);
            this.selectedDeviceGroupbox.Margin = new System.Windows.Forms.Padding(0);
            this.selectedDeviceGroupbox.Name = "selectedDeviceGroupbox";
            this.selectedDeviceGroupbox.Padding = new System.Windows.Forms.Padding(0);
            this.selectedDeviceGroupbox.Size = new System.Drawing.Size(293, 110);
            this.selectedDeviceGroupbox.TabIndex = 2;
            this.selectedDeviceGroupbox.TabStop = false;
            this.selectedDeviceGroupbox.Text = "Selected Device Files:";
            // 
            // quickReceiveBtn
            // 
            this.quickReceiveBtn.Location = new System.Drawing.Point(7, 79);
            this.quickReceiveBtn.Name = "quickReceiveBtn";
            this.quickReceiveBtn.Size = new System.Drawing.Size(136, 25);
            this.quickReceiveBtn.TabIndex = 13;
            this.quickReceiveBtn.Text = "Quick Save to PC";
            this.quickReceiveBtn.UseVisualStyleBackColor = true;
            this.quickReceiveBtn.Click += new System.EventHandler(this.RecieveFilesBtn_Click);
            // 
            // maintainFolderStructureCheckbox
            // 
            this.maintainFolderStructureCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.maintainFolderStructureCheckbox.Checked = true;
            this.maintainFolderStructureCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.maintainFolderStructureCheckbox.Location = new System.Drawing.Point(111, 21);
            this.maintainFolderStructureCheckbox.Name = "maintainFolderStructureCheckbox";
            this.maintainFolderStructureCheckbox.Size = new System.Drawing.Size(178, 22);
            this.maintainFolderStructureCheckbox.TabIndex = 12;
            this.maintainFolderStructureCheckbox.Text = "Maintain Folder Structure";
            this.maintainFolderStructureCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.maintainFolderStructureCheckbox.UseVisualStyleBackColor = true;
            // 
            // sideControlsPanel
            // 
            this.sideControlsPanel.Controls.Add(this.fileManagerGroupbox);
            this.sideControlsPanel.Controls.Add(this.selectedDeviceGroupbox);
            this.sideControlsPanel.Controls.Add(this.renameFileGroupbox);
            this.sideControlsPanel.Controls.Add(this.storageInfoGroupbox);
            this.sideControlsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.sideControlsPanel.Location = new System.Drawing.Point(540, 0);
            this.sideControlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sideControlsPanel.Name = "sideControlsPanel";
            this.sideControlsPanel.Padding = new System.Windows.Forms.Padding(5, 0, 2, 0);
            this.sideControlsPanel.Size = new System.Drawing.Size(300, 440);
            this.sideControlsPanel.TabIndex = 3;
            // 
            // folderExplorerPanel
            // 
            this.folderExplorerPanel.Controls.Add(this.nextBtn);
            this.folderExplorerPanel.Controls.Add(this.backbtn);
            this.folderExplorerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.folderExplorerPanel.Location = new System.Drawing.Point(4, 307);
            this.folderExplorerPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.folderExplorerPanel.Name = "folderExplorerPanel";
            this.folderExplorerPanel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.folderExplorerPanel.Size = new System.Drawing.Size(532, 34);
            this.folderExplorerPanel.TabIndex = 2;
            // 
            // SFBControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fileStructGroupBox);
            this.Controls.Add(this.fileStatusGroupBox);
            this.Controls.Add(this.sideControlsPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "SFBControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.SFBControl_Load);
            this.storageInfoGroupbox.ResumeLayout(false);
            this.storageInfoGroupbox.PerformLayout();
            this.fileManagerGroupbox.ResumeLayout(false);
            this.renameFileGroupbox.ResumeLayout(false);
            this.renameFileGroupbox.PerformLayout();
            this.fileStatusGroupBox.ResumeLayout(false);
            this.fileStatusGroupBox.PerformLayout();
            this.fileStructGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileStructureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preveiwBytes)).EndInit();
            this.selectedDeviceGroupbox.ResumeLayout(false);
            this.sideControlsPanel.ResumeLayout(false);
            this.folderExplorerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox storageInfoGroupbox;
        private System.Windows.Forms.ComboBox sfbDropdown;
        private System.Windows.Forms.Label totalSpaceLabel;
        private System.Windows.Forms.Label freeLabel;
        private System.Windows.Forms.Label usedLabel;
        private System.Windows.Forms.GroupBox fileManagerGroupbox;
        private System.Windows.Forms.GroupBox renameFileGroupbox;
        private System.Windows.Forms.Button delFileBtn;
        private System.Windows.Forms.Button renameFileBtn;
        private System.Windows.Forms.TextBox renameTextbox;
        private System.Windows.Forms.GroupBox fileStatusGroupBox;
        private System.Windows.Forms.GroupBox fileStructGroupBox;
        private System.Windows.Forms.Button backbtn;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.TextBox freeSpacetextbox;
        private System.Windows.Forms.TextBox usedSpaceTextbox;
        private System.Windows.Forms.TextBox totalSpacetextbox;
        private System.Windows.Forms.Button refreshBtn;
        private System.Windows.Forms.DataGridView fileStructureGrid;
        private System.Windows.Forms.ListBox pcFilesListbox;
        private System.Windows.Forms.Button removePcFileButton;
        private System.Windows.Forms.Button addPcFilesBtn;
        private System.Windows.Forms.Button recieveFilesBtn;
        private System.Windows.Forms.Button sendFilesBtn;
        private System.Windows.Forms.TextBox errorMsgTextbox;
        private System.Windows.Forms.TextBox statusTextbox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button cancelTransferBtn;
        private System.Windows.Forms.TextBox processTextbox;
        private System.Windows.Forms.OpenFileDialog fileBrowser;
        private System.Windows.Forms.Button selectAndSendFilesbtn;
        private System.Windows.Forms.Label byteLabel;
        private System.Windows.Forms.NumericUpDown preveiwBytes;
        private System.Windows.Forms.GroupBox selectedDeviceGroupbox;
        private System.Windows.Forms.Label selectedFsLabel;
        private System.Windows.Forms.CheckBox maintainFolderStructureCheckbox;
        private System.Windows.Forms.Button quickReceiveBtn;
        private System.Windows.Forms.Panel sideControlsPanel;
        private System.Windows.Forms.Panel folderExplorerPanel;
    }
}
