namespace CanParserUI
{
    partial class CANFullMessageParser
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
            pgnNameTextbox = new System.Windows.Forms.TextBox();
            pgnNameLabel = new System.Windows.Forms.Label();
            spnCollectionPanel = new System.Windows.Forms.Panel();
            msgDataTextbox = new System.Windows.Forms.TextBox();
            msgDataLabel = new System.Windows.Forms.Label();
            linkedSpnTextbox = new System.Windows.Forms.TextBox();
            linkedSpnsLabel = new System.Windows.Forms.Label();
            parsedSpnsLabel = new System.Windows.Forms.Label();
            parsedSpnTextbox = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // pgnNameTextbox
            // 
            pgnNameTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pgnNameTextbox.Location = new System.Drawing.Point(105, 5);
            pgnNameTextbox.Name = "pgnNameTextbox";
            pgnNameTextbox.ReadOnly = true;
            pgnNameTextbox.Size = new System.Drawing.Size(175, 22);
            pgnNameTextbox.TabIndex = 9;
            // 
            // pgnNameLabel
            // 
            pgnNameLabel.Location = new System.Drawing.Point(5, 5);
            pgnNameLabel.Name = "pgnNameLabel";
            pgnNameLabel.Size = new System.Drawing.Size(100, 22);
            pgnNameLabel.TabIndex = 8;
            pgnNameLabel.Text = "PGN Name:";
            pgnNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnCollectionPanel
            // 
            spnCollectionPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            spnCollectionPanel.AutoScroll = true;
            spnCollectionPanel.Location = new System.Drawing.Point(2, 105);
            spnCollectionPanel.Name = "spnCollectionPanel";
            spnCollectionPanel.Size = new System.Drawing.Size(280, 355);
            spnCollectionPanel.TabIndex = 10;
            spnCollectionPanel.Scroll += spnCollectionPanel_UpdateSPN;
            spnCollectionPanel.Resize += spnCollectionPanel_UpdateSPN;
            // 
            // msgDataTextbox
            // 
            msgDataTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            msgDataTextbox.Location = new System.Drawing.Point(105, 30);
            msgDataTextbox.Name = "msgDataTextbox";
            msgDataTextbox.ReadOnly = true;
            msgDataTextbox.Size = new System.Drawing.Size(175, 22);
            msgDataTextbox.TabIndex = 12;
            // 
            // msgDataLabel
            // 
            msgDataLabel.Location = new System.Drawing.Point(5, 30);
            msgDataLabel.Name = "msgDataLabel";
            msgDataLabel.Size = new System.Drawing.Size(100, 22);
            msgDataLabel.TabIndex = 11;
            msgDataLabel.Text = "Message Data:";
            msgDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedSpnTextbox
            // 
            linkedSpnTextbox.Location = new System.Drawing.Point(5, 75);
            linkedSpnTextbox.Name = "linkedSpnTextbox";
            linkedSpnTextbox.ReadOnly = true;
            linkedSpnTextbox.Size = new System.Drawing.Size(135, 22);
            linkedSpnTextbox.TabIndex = 14;
            // 
            // linkedSpnsLabel
            // 
            linkedSpnsLabel.Location = new System.Drawing.Point(5, 60);
            linkedSpnsLabel.Name = "linkedSpnsLabel";
            linkedSpnsLabel.Size = new System.Drawing.Size(135, 15);
            linkedSpnsLabel.TabIndex = 13;
            linkedSpnsLabel.Text = "Linked SPNs:";
            linkedSpnsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // parsedSpnsLabel
            // 
            parsedSpnsLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            parsedSpnsLabel.Location = new System.Drawing.Point(145, 60);
            parsedSpnsLabel.Name = "parsedSpnsLabel";
            parsedSpnsLabel.Size = new System.Drawing.Size(135, 15);
            parsedSpnsLabel.TabIndex = 15;
            parsedSpnsLabel.Text = "Parsed SPNs:";
            parsedSpnsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // parsedSpnTextbox
            // 
            parsedSpnTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            parsedSpnTextbox.Location = new System.Drawing.Point(145, 75);
            parsedSpnTextbox.Name = "parsedSpnTextbox";
            parsedSpnTextbox.ReadOnly = true;
            parsedSpnTextbox.Size = new System.Drawing.Size(135, 22);
            parsedSpnTextbox.TabIndex = 16;
            // 
            // CANFullMessageParser
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(284, 461);
            Controls.Add(parsedSpnTextbox);
            Controls.Add(parsedSpnsLabel);
            Controls.Add(linkedSpnTextbox);
            Controls.Add(linkedSpnsLabel);
            Controls.Add(msgDataTextbox);
            Controls.Add(msgDataLabel);
            Controls.Add(spnCollectionPanel);
            Controls.Add(pgnNameTextbox);
            Controls.Add(pgnNameLabel);
            Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(300, 300);
            Name = "CANFullMessageParser";
            Text = "CANFullMessageParser";
            FormClosing += CANFullMessageParser_FormClosing;
            Load += CANFullMessageParser_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox pgnNameTextbox;
        private System.Windows.Forms.Label pgnNameLabel;
        private System.Windows.Forms.Panel spnCollectionPanel;
        private System.Windows.Forms.TextBox msgDataTextbox;
        private System.Windows.Forms.Label msgDataLabel;
        private System.Windows.Forms.TextBox linkedSpnTextbox;
        private System.Windows.Forms.Label linkedSpnsLabel;
        private System.Windows.Forms.Label parsedSpnsLabel;
        private System.Windows.Forms.TextBox parsedSpnTextbox;
    }
}
