namespace CanParserUI
{
    partial class CanParser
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
            this.openLogBtn = new System.Windows.Forms.Button();
            this.idLabel = new System.Windows.Forms.Label();
            this.idTextbox = new System.Windows.Forms.TextBox();
            this.dataLabel = new System.Windows.Forms.Label();
            this.dataTextbox = new System.Windows.Forms.TextBox();
            this.addFrameBtn = new System.Windows.Forms.Button();
            this.framesLabel = new System.Windows.Forms.Label();
            this.frameListbox = new System.Windows.Forms.ListBox();
            this.spnLabel = new System.Windows.Forms.Label();
            this.spnPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addressParserBtn = new System.Windows.Forms.Button();
            this.parseMessageBtn = new System.Windows.Forms.Button();
            this.pgnInfoBtn = new System.Windows.Forms.Button();
            this.logSearcherBtn = new System.Windows.Forms.Button();
            this.openLogDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // openLogBtn
            // 
            this.openLogBtn.Location = new System.Drawing.Point(10, 10);
            this.openLogBtn.Name = "openLogBtn";
            this.openLogBtn.Size = new System.Drawing.Size(110, 26);
            this.openLogBtn.TabIndex = 0;
            this.openLogBtn.Text = "Open Log";
            this.openLogBtn.UseVisualStyleBackColor = true;
            this.openLogBtn.Click += new System.EventHandler(this.OpenLogBtn_Click);
            // 
            // idLabel
            // 
            this.idLabel.Location = new System.Drawing.Point(135, 12);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(30, 22);
            this.idLabel.TabIndex = 1;
            this.idLabel.Text = "ID:";
            this.idLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // idTextbox
            // 
            this.idTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.idTextbox.Location = new System.Drawing.Point(165, 12);
            this.idTextbox.Name = "idTextbox";
            this.idTextbox.Size = new System.Drawing.Size(90, 22);
            this.idTextbox.TabIndex = 2;
            // 
            // dataLabel
            // 
            this.dataLabel.Location = new System.Drawing.Point(265, 12);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(45, 22);
            this.dataLabel.TabIndex = 3;
            this.dataLabel.Text = "Data:";
            this.dataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataTextbox
            // 
            this.dataTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataTextbox.Location = new System.Drawing.Point(310, 12);
            this.dataTextbox.Name = "dataTextbox";
            this.dataTextbox.Size = new System.Drawing.Size(210, 22);
            this.dataTextbox.TabIndex = 4;
            // 
            // addFrameBtn
            // 
            this.addFrameBtn.Location = new System.Drawing.Point(530, 10);
            this.addFrameBtn.Name = "addFrameBtn";
            this.addFrameBtn.Size = new System.Drawing.Size(110, 26);
            this.addFrameBtn.TabIndex = 5;
            this.addFrameBtn.Text = "Add Frame";
            this.addFrameBtn.UseVisualStyleBackColor = true;
            this.addFrameBtn.Click += new System.EventHandler(this.AddFrameBtn_Click);
            // 
            // framesLabel
            // 
            this.framesLabel.Location = new System.Drawing.Point(10, 45);
            this.framesLabel.Name = "framesLabel";
            this.framesLabel.Size = new System.Drawing.Size(200, 22);
            this.framesLabel.TabIndex = 6;
            this.framesLabel.Text = "Frames:";
            this.framesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frameListbox
            // 
            this.frameListbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.frameListbox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frameListbox.FormattingEnabled = true;
            this.frameListbox.IntegralHeight = false;
            this.frameListbox.ItemHeight = 15;
            this.frameListbox.Location = new System.Drawing.Point(10, 67);
            this.frameListbox.Name = "frameListbox";
            this.frameListbox.Size = new System.Drawing.Size(400, 323);
            this.frameListbox.TabIndex = 7;
            this.frameListbox.SelectedIndexChanged += new System.EventHandler(this.FrameListbox_SelectedIndexChanged);
            // 
            // spnLabel
            // 
            this.spnLabel.Location = new System.Drawing.Point(420, 45);
            this.spnLabel.Name = "spnLabel";
            this.spnLabel.Size = new System.Drawing.Size(300, 22);
            this.spnLabel.TabIndex = 8;
            this.spnLabel.Text = "SPNs of the selected frame:";
            this.spnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spnPanel
            // 
            this.spnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spnPanel.AutoScroll = true;
            this.spnPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spnPanel.Location = new System.Drawing.Point(420, 67);
            this.spnPanel.Name = "spnPanel";
            this.spnPanel.Size = new System.Drawing.Size(410, 323);
            this.spnPanel.TabIndex = 9;
            // 
            // addressParserBtn
            // 
            this.addressParserBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addressParserBtn.Location = new System.Drawing.Point(10, 402);
            this.addressParserBtn.Name = "addressParserBtn";
            this.addressParserBtn.Size = new System.Drawing.Size(130, 26);
            this.addressParserBtn.TabIndex = 10;
            this.addressParserBtn.Text = "Address Parser";
            this.addressParserBtn.UseVisualStyleBackColor = true;
            this.addressParserBtn.Click += new System.EventHandler(this.AddressParserBtn_Click);
            // 
            // parseMessageBtn
            // 
            this.parseMessageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.parseMessageBtn.Location = new System.Drawing.Point(150, 402);
            this.parseMessageBtn.Name = "parseMessageBtn";
            this.parseMessageBtn.Size = new System.Drawing.Size(130, 26);
            this.parseMessageBtn.TabIndex = 11;
            this.parseMessageBtn.Text = "Parse Message";
            this.parseMessageBtn.UseVisualStyleBackColor = true;
            this.parseMessageBtn.Click += new System.EventHandler(this.ParseMessageBtn_Click);
            // 
            // pgnInfoBtn
            // 
            this.pgnInfoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pgnInfoBtn.Location = new System.Drawing.Point(290, 402);
            this.pgnInfoBtn.Name = "pgnInfoBtn";
            this.pgnInfoBtn.Size = new System.Drawing.Size(130, 26);
            this.pgnInfoBtn.TabIndex = 12;
            this.pgnInfoBtn.Text = "PGN Info";
            this.pgnInfoBtn.UseVisualStyleBackColor = true;
            this.pgnInfoBtn.Click += new System.EventHandler(this.PgnInfoBtn_Click);
            // 
            // logSearcherBtn
            // 
            this.logSearcherBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.logSearcherBtn.Location = new System.Drawing.Point(430, 402);
            this.logSearcherBtn.Name = "logSearcherBtn";
            this.logSearcherBtn.Size = new System.Drawing.Size(130, 26);
            this.logSearcherBtn.TabIndex = 13;
            this.logSearcherBtn.Text = "Log Searcher";
            this.logSearcherBtn.UseVisualStyleBackColor = true;
            this.logSearcherBtn.Click += new System.EventHandler(this.LogSearcherBtn_Click);
            // 
            // openLogDialog
            // 
            this.openLogDialog.Filter = "Log Files (*.txt;*.log)|*.txt;*.log|All Files (*.*)|*.*";
            // 
            // CanParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.openLogBtn);
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.idTextbox);
            this.Controls.Add(this.dataLabel);
            this.Controls.Add(this.dataTextbox);
            this.Controls.Add(this.addFrameBtn);
            this.Controls.Add(this.framesLabel);
            this.Controls.Add(this.frameListbox);
            this.Controls.Add(this.spnLabel);
            this.Controls.Add(this.spnPanel);
            this.Controls.Add(this.addressParserBtn);
            this.Controls.Add(this.parseMessageBtn);
            this.Controls.Add(this.pgnInfoBtn);
            this.Controls.Add(this.logSearcherBtn);
            this.Name = "CanParser";
            this.Size = new System.Drawing.Size(840, 440);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button openLogBtn;
        private System.Windows.Forms.Label idLabel;
        private System.Windows.Forms.TextBox idTextbox;
        private System.Windows.Forms.Label dataLabel;
        private System.Windows.Forms.TextBox dataTextbox;
        private System.Windows.Forms.Button addFrameBtn;
        private System.Windows.Forms.Label framesLabel;
        private System.Windows.Forms.ListBox frameListbox;
        private System.Windows.Forms.Label spnLabel;
        private System.Windows.Forms.FlowLayoutPanel spnPanel;
        private System.Windows.Forms.Button addressParserBtn;
        private System.Windows.Forms.Button parseMessageBtn;
        private System.Windows.Forms.Button pgnInfoBtn;
        private System.Windows.Forms.Button logSearcherBtn;
        private System.Windows.Forms.OpenFileDialog openLogDialog;
    }
}
