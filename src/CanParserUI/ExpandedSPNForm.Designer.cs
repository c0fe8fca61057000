namespace CanParserUI {
    partial class ExpandedSPNForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.spnLabel = new System.Windows.Forms.Label();
            this.numberTextbox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextbox = new System.Windows.Forms.TextBox();
            this.descriptionTextbox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.typeTextbox = new System.Windows.Forms.TextBox();
            this.slotNameTextbox = new System.Windows.Forms.TextBox();
            this.slotLabel = new System.Windows.Forms.Label();
            this.dataRangeTextbox = new System.Windows.Forms.TextBox();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.startBitTextbox = new System.Windows.Forms.TextBox();
            this.startBitLabel = new System.Windows.Forms.Label();
            this.spnLengthLabel = new System.Windows.Forms.Label();
            this.spnLengthTextbox = new System.Windows.Forms.TextBox();
            this.scaleTextbox = new System.Windows.Forms.TextBox();
            this.offsetTextbox = new System.Windows.Forms.TextBox();
            this.finalValueTextbox = new System.Windows.Forms.TextBox();
            this.rawValueTextbox = new System.Windows.Forms.TextBox();
            this.rawValueLabel = new System.Windows.Forms.Label();
            this.parsedValuelabel = new System.Windows.Forms.Label();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.scaleLabel = new System.Windows.Forms.Label();
            this.slotIdTextbox = new System.Windows.Forms.TextBox();
            this.notesLabel = new System.Windows.Forms.Label();
            this.notesTextbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // spnLabel
            // 
            this.spnLabel.Location = new System.Drawing.Point(7, 5);
            this.spnLabel.Name = "spnLabel";
            this.spnLabel.Size = new System.Drawing.Size(50, 22);
            this.spnLabel.TabIndex = 0;
            this.spnLabel.Text = "SPN:";
            this.spnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numberTextbox
            // 
            this.numberTextbox.Location = new System.Drawing.Point(57, 5);
            this.numberTextbox.Name = "numberTextbox";
            this.numberTextbox.ReadOnly = true;
            this.numberTextbox.Size = new System.Drawing.Size(50, 22);
            this.numberTextbox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(7, 35);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(50, 22);
            this.nameLabel.TabIndex = 2;
            this.nameLabel.Text = "Name:";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameTextbox
            // 
            this.nameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextbox.Location = new System.Drawing.Point(57, 35);
            this.nameTextbox.Name = "nameTextbox";
            this.nameTextbox.ReadOnly = true;
            this.nameTextbox.Size = new System.Drawing.Size(200, 22);
            this.nameTextbox.TabIndex = 3;
            // 
            // descriptionTextbox
            // 
            this.descriptionTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextbox.Location = new System.Drawing.Point(7, 230);
            this.descriptionTextbox.Multiline = true;
            this.descriptionTextbox.Name = "descriptionTextbox";
            this.descriptionTextbox.ReadOnly = true;
            this.descriptionTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextbox.Size = new System.Drawing.Size(250, 40);
            this.descriptionTextbox.TabIndex = 5;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(7, 210);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(250, 20);
            this.descriptionLabel.TabIndex = 6;
            this.descriptionLabel.Text = "Description:";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // typeTextbox
            // 
            this.typeTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.typeTextbox.Location = new System.Drawing.Point(112, 5);
            this.typeTextbox.Name = "typeTextbox";
            this.typeTextbox.ReadOnly = true;
            this.typeTextbox.Size = new System.Drawing.Size(145, 22);
            this.typeTextbox.TabIndex = 8;
            // 
            // slotNameTextbox
            // 
            this.slotNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slotNameTextbox.Location = new System.Drawing.Point(112, 185);
            this.slotNameTextbox.Name = "slotNameTextbox";
            this.slotNameTextbox.ReadOnly = true;
            this.slotNameTextbox.Size = new System.Drawing.Size(145, 22);
            this.slotNameTextbox.TabIndex = 10;
            // 
            // slotLabel
            // 
            this.slotLabel.Location = new System.Drawing.Point(7, 185);
            this.slotLabel.Name = "slotLabel";
            this.slotLabel.Size = new System.Drawing.Size(50, 22);
            this.slotLabel.TabIndex = 9;
            this.slotLabel.Text = "Slot:";
            this.slotLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataRangeTextbox
            // 
            this.dataRangeTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataRangeTextbox.Location = new System.Drawing.Point(57, 155);
            this.dataRangeTextbox.Name = "dataRangeTextbox";
            this.dataRangeTextbox.ReadOnly = true;
            this.dataRangeTextbox.Size = new System.Drawing.Size(200, 22);
            this.dataRangeTextbox.TabIndex = 12;
            // 
            // rangeLabel
            // 
            this.rangeLabel.Location = new System.Drawing.Point(7, 155);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(50, 22);
            this.rangeLabel.TabIndex = 11;
            this.rangeLabel.Text = "Range:";
            this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startBitTextbox
            // 
            this.startBitTextbox.Location = new System.Drawing.Point(7, 80);
            this.startBitTextbox.Name = "startBitTextbox";
            this.startBitTextbox.ReadOnly = true;
            this.startBitTextbox.Size = new System.Drawing.Size(80, 22);
            this.startBitTextbox.TabIndex = 16;
            // 
            // startBitLabel
            // 
            this.startBitLabel.Location = new System.Drawing.Point(7, 60);
            this.startBitLabel.Name = "startBitLabel";
            this.startBitLabel.Size = new System.Drawing.Size(80, 20);
            this.startBitLabel.TabIndex = 17;
            this.startBitLabel.Text = "Start Bit";
            this.startBitLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // spnLengthLabel
            // 
            this.spnLengthLabel.Location = new System.Drawing.Point(92, 60);
            this.spnLengthLabel.Name = "spnLengthLabel";
            this.spnLengthLabel.Size = new System.Drawing.Size(80, 20);
            this.spnLengthLabel.TabIndex = 18;
            this.spnLengthLabel.Text = "SPN Length";
            this.spnLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // spnLengthTextbox
            // 
            this.spnLengthTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnLengthTextbox.Location = new System.Drawing.Point(92, 80);
            this.spnLengthTextbox.Name = "spnLengthTextbox";
            this.spnLengthTextbox.ReadOnly = true;
            this.spnLengthTextbox.Size = new System.Drawing.Size(80, 22);
            this.spnLengthTextbox.TabIndex = 19;
            // 
            // scaleTextbox
            // 
            this.scaleTextbox.Location = new System.Drawing.Point(7, 125);
            this.scaleTextbox.Name = "scaleTextbox";
            this.scaleTextbox.ReadOnly = true;
            this.scaleTextbox.Size = new System.Drawing.Size(80, 22);
            this.scaleTextbox.TabIndex = 21;
            // 
            // offsetTextbox
            // 
            this.offsetTextbox.Location = new System.Drawing.Point(92, 125);
            this.offsetTextbox.Name = "offsetTextbox";
            this.offsetTextbox.ReadOnly = true;
            this.offsetTextbox.Size = new System.Drawing.Size(80, 22);
            this.offsetTextbox.TabIndex = 22;
            // 
            // finalValueTextbox
            // 
            this.finalValueTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finalValueTextbox.Location = new System.Drawing.Point(177, 125);
            this.finalValueTextbox.Name = "finalValueTextbox";
            this.finalValueTextbox.ReadOnly = true;
            this.finalValueTextbox.Size = new System.Drawing.Size(80, 22);
            this.finalValueTextbox.TabIndex = 23;
            // 
            // rawValueTextbox
            // 
            this.rawValueTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rawValueTextbox.Location = new System.Drawing.Point(177, 80);
            this.rawValueTextbox.Name = "rawValueTextbox";
            this.rawValueTextbox.ReadOnly = true;
            this.rawValueTextbox.Size = new System.Drawing.Size(80, 22);
            this.rawValueTextbox.TabIndex = 24;
            // 
            // rawValueLabel
            // 
            this.rawValueLabel.Location = new System.Drawing.Point(177, 60);
            this.rawValueLabel.Name = "rawValueLabel";
            this.rawValueLabel.Size = new System.Drawing.Size(80, 20);
            this.rawValueLabel.TabIndex = 25;
            this.rawValueLabel.Text = "Raw Value";
            this.rawValueLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // parsedValuelabel
            // 
            this.parsedValuelabel.Location = new System.Drawing.Point(177, 105);
            this.parsedValuelabel.Name = "parsedValuelabel";
            this.parsedValuelabel.Size = new System.Drawing.Size(80, 20);
            this.parsedValuelabel.TabIndex = 28;
            this.parsedValuelabel.Text = "Final Value";
            this.parsedValuelabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // offsetLabel
            // 
            this.offsetLabel.Location = new System.Drawing.Point(92, 105);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(80, 20);
            this.offsetLabel.TabIndex = 27;
            this.offsetLabel.Text = "Offset";
            this.offsetLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // scaleLabel
            // 
            this.scaleLabel.Location = new System.Drawing.Point(7, 105);
            this.scaleLabel.Name = "scaleLabel";
            this.scaleLabel.Size = new System.Drawing.Size(80, 20);
            this.scaleLabel.TabIndex = 26;
            this.scaleLabel.Text = "Scale";
            this.scaleLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // slotIdTextbox
            // 
            this.slotIdTextbox.Location = new System.Drawing.Point(57, 185);
            this.slotIdTextbox.Name = "slotIdTextbox";
            this.slotIdTextbox.ReadOnly = true;
            this.slotIdTextbox.Size = new System.Drawing.Size(50, 22);
            this.slotIdTextbox.TabIndex = 29;
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(7, 270);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(250, 20);
            this.notesLabel.TabIndex = 31;
            this.notesLabel.Text = "Notes:";
            this.notesLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // notesTextbox
            // 
            this.notesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesTextbox.Location = new System.Drawing.Point(7, 290);
            this.notesTextbox.Multiline = true;
            this.notesTextbox.Name = "notesTextbox";
            this.notesTextbox.ReadOnly = true;
            this.notesTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextbox.Size = new System.Drawing.Size(250, 45);
            this.notesTextbox.TabIndex = 30;
            // 
            // ExpandedSPNForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(264, 341);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.notesTextbox);
            this.Controls.Add(this.slotIdTextbox);
            this.Controls.Add(this.parsedValuelabel);
            this.Controls.Add(this.offsetLabel);
            this.Controls.Add(this.scaleLabel);
            this.Controls.Add(this.rawValueLabel);
            this.Controls.Add(this.rawValueTextbox);
            this.Controls.Add(this.finalValueTextbox);
            this.Controls.Add(this.offsetTextbox);
            this.Controls.Add(this.scaleTextbox);
            this.Controls.Add(this.spnLengthTextbox);
            this.Controls.Add(this.spnLengthLabel);
            this.Controls.Add(this.startBitLabel);
            this.Controls.Add(this.startBitTextbox);
            this.Controls.Add(this.dataRangeTextbox);
            this.Controls.Add(this.rangeLabel);
            this.Controls.Add(this.slotNameTextbox);
            this.Controls.Add(this.slotLabel);
            this.Controls.Add(this.typeTextbox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextbox);
            this.Controls.Add(this.nameTextbox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.numberTextbox);
            this.Controls.Add(this.spnLabel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpandedSPNForm";
            this.Text = "Expanded SPN Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label spnLabel;
        private System.Windows.Forms.TextBox numberTextbox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextbox;
        private System.Windows.Forms.TextBox descriptionTextbox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox typeTextbox;
        private System.Windows.Forms.TextBox slotNameTextbox;
        private System.Windows.Forms.Label slotLabel;
        private System.Windows.Forms.TextBox dataRangeTextbox;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.TextBox startBitTextbox;
        private System.Windows.Forms.Label startBitLabel;
        private System.Windows.Forms.Label spnLengthLabel;
        private System.Windows.Forms.TextBox spnLengthTextbox;
        private System.Windows.Forms.TextBox scaleTextbox;
        private System.Windows.Forms.TextBox offsetTextbox;
        private System.Windows.Forms.TextBox finalValueTextbox;
        private System.Windows.Forms.TextBox rawValueTextbox;
        private System.Windows.Forms.Label rawValueLabel;
        private System.Windows.Forms.Label parsedValuelabel;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.Label scaleLabel;
        private System.Windows.Forms.TextBox slotIdTextbox;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.TextBox notesTextbox;
    }
}
