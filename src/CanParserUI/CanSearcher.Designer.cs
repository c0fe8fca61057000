namespace CanParserUI
{
    partial class CanSearcher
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
        private void InitializeComponent() {
            this.pgnListBox = new System.Windows.Forms.ListBox();
            this.keyedDataListbox = new System.Windows.Forms.ListBox();
            this.dataParsingGroupbox = new System.Windows.Forms.GroupBox();
            this.eighthLengthLabel = new System.Windows.Forms.Label();
            this.seventhLengthLabel = new System.Windows.Forms.Label();
            this.sixthLengthLabel = new System.Windows.Forms.Label();
            this.fifthLengthLabel = new System.Windows.Forms.Label();
            this.fourthLengthLabel = new System.Windows.Forms.Label();
            this.thirdLengthLabel = new System.Windows.Forms.Label();
            this.secondLengthLabel = new System.Windows.Forms.Label();
            this.firstLengthLabel = new System.Windows.Forms.Label();
            this.keyDataLabel = new System.Windows.Forms.Label();
            this.littleEndianRadio = new System.Windows.Forms.RadioButton();
            this.bigEndianRadio = new System.Windows.Forms.RadioButton();
            this.eigthDataLength = new System.Windows.Forms.NumericUpDown();
            this.seventhDataLength = new System.Windows.Forms.NumericUpDown();
            this.sixthDataLength = new System.Windows.Forms.NumericUpDown();
            this.fifthDataLength = new System.Windows.Forms.NumericUpDown();
            this.fourthDataLength = new System.Windows.Forms.NumericUpDown();
            this.thirdDataLength = new System.Windows.Forms.NumericUpDown();
            this.secondDataLength = new System.Windows.Forms.NumericUpDown();
            this.firstDataLength = new System.Windows.Forms.NumericUpDown();
            this.keyDataLength = new System.Windows.Forms.NumericUpDown();
            this.filteredDataGroupBox = new System.Windows.Forms.ListBox();
            this.filterTextbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.generatePGNResultsBtn = new System.Windows.Forms.Button();
            this.dataParsingGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eigthDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seventhDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sixthDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fifthDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourthDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDataLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDataLength)).BeginInit();
            this.SuspendLayout();
            // 
            // pgnListBox
            // 
            this.pgnListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pgnListBox.FormattingEnabled = true;
            this.pgnListBox.IntegralHeight = false;
            this.pgnListBox.ItemHeight = 16;
            this.pgnListBox.Location = new System.Drawing.Point(0, 105);
            this.pgnListBox.Name = "pgnListBox";
            this.pgnListBox.Size = new System.Drawing.Size(180, 255);
            this.pgnListBox.Sorted = true;
            this.pgnListBox.TabIndex = 0;
            this.pgnListBox.SelectedIndexChanged += new System.EventHandler(this.pgnListBox_SelectedIndexChanged);
            // 
            // keyedDataListbox
            // 
            this.keyedDataListbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.keyedDataListbox.FormattingEnabled = true;
            this.keyedDataListbox.IntegralHeight = false;
            this.keyedDataListbox.ItemHeight = 16;
            this.keyedDataListbox.Location = new System.Drawing.Point(185, 105);
            this.keyedDataListbox.Name = "keyedDataListbox";
            this.keyedDataListbox.Size = new System.Drawing.Size(80, 255);
            this.keyedDataListbox.Sorted = true;
            this.keyedDataListbox.TabIndex = 1;
            this.keyedDataListbox.SelectedIndexChanged += new System.EventHandler(this.keyedDataListbox_SelectedIndexChanged);
            // 
            // dataParsingGroupbox
            // 
            this.dataParsingGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataParsingGroupbox.Controls.Add(this.eighthLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.seventhLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.sixthLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.fifthLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.fourthLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.thirdLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.secondLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.firstLengthLabel);
            this.dataParsingGroupbox.Controls.Add(this.keyDataLabel);
            this.dataParsingGroupbox.Controls.Add(this.littleEndianRadio);
            this.dataParsingGroupbox.Controls.Add(this.bigEndianRadio);
            this.dataParsingGroupbox.Controls.Add(this.eigthDataLength);
            this.dataParsingGroupbox.Controls.Add(this.seventhDataLength);
            this.dataParsingGroupbox.Controls.Add(this.sixthDataLength);
            this.dataParsingGroupbox.Controls.Add(this.fifthDataLength);
            this.dataParsingGroupbox.Controls.Add(this.fourthDataLength);
            this.dataParsingGroupbox.Controls.Add(this.thirdDataLength);
            this.dataParsingGroupbox.Controls.Add(this.secondDataLength);
            this.dataParsingGroupbox.Controls.Add(this.firstDataLength);
            this.dataParsingGroupbox.Controls.Add(this.keyDataLength);
            this.dataParsingGroupbox.Location = new System.Drawing.Point(0, 0);
            this.dataParsingGroupbox.Name = "dataParsingGroupbox";
            this.dataParsingGroupbox.Size = new System.Drawing.Size(580, 70);
            this.dataParsingGroupbox.TabIndex = 2;
            this.dataParsingGroupbox.TabStop = false;
            this.dataParsingGroupbox.Text = "Data Length";
            // 
            // eighthLengthLabel
            // 
            this.eighthLengthLabel.Location = new System.Drawing.Point(350, 22);
            this.eighthLengthLabel.Name = "eighthLengthLabel";
            this.eighthLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.eighthLengthLabel.TabIndex = 19;
            this.eighthLengthLabel.Text = "8th";
            this.eighthLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // seventhLengthLabel
            // 
            this.seventhLengthLabel.Location = new System.Drawing.Point(310, 22);
            this.seventhLengthLabel.Name = "seventhLengthLabel";
            this.seventhLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.seventhLengthLabel.TabIndex = 18;
            this.seventhLengthLabel.Text = "7th";
            this.seventhLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // sixthLengthLabel
            // 
            this.sixthLengthLabel.Location = new System.Drawing.Point(270, 22);
            this.sixthLengthLabel.Name = "sixthLengthLabel";
            this.sixthLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.sixthLengthLabel.TabIndex = 17;
            this.sixthLengthLabel.Text = "6th";
            this.sixthLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // fifthLengthLabel
            // 
            this.fifthLengthLabel.Location = new System.Drawing.Point(229, 22);
            this.fifthLengthLabel.Name = "fifthLengthLabel";
            this.fifthLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.fifthLengthLabel.TabIndex = 16;
            this.fifthLengthLabel.Text = "5th";
            this.fifthLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // fourthLengthLabel
            // 
            this.fourthLengthLabel.Location = new System.Drawing.Point(190, 22);
            this.fourthLengthLabel.Name = "fourthLengthLabel";
            this.fourthLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.fourthLengthLabel.TabIndex = 15;
            this.fourthLengthLabel.Text = "4th";
            this.fourthLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // thirdLengthLabel
            // 
            this.thirdLengthLabel.Location = new System.Drawing.Point(150, 22);
            this.thirdLengthLabel.Name = "thirdLengthLabel";
            this.thirdLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.thirdLengthLabel.TabIndex = 14;
            this.thirdLengthLabel.Text = "3rd";
            this.thirdLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // secondLengthLabel
            // 
            this.secondLengthLabel.Location = new System.Drawing.Point(110, 22);
            this.secondLengthLabel.Name = "secondLengthLabel";
            this.secondLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.secondLengthLabel.TabIndex = 13;
            this.secondLengthLabel.Text = "2nd";
            this.secondLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // firstLengthLabel
            // 
            this.firstLengthLabel.Location = new System.Drawing.Point(70, 22);
            this.firstLengthLabel.Name = "firstLengthLabel";
            this.firstLengthLabel.Size = new System.Drawing.Size(35, 16);
            this.firstLengthLabel.TabIndex = 12;
            this.firstLengthLabel.Text = "1st";
            this.firstLengthLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // keyDataLabel
            // 
            this.keyDataLabel.Location = new System.Drawing.Point(4, 22);
            this.keyDataLabel.Name = "keyDataLabel";
            this.keyDataLabel.Size = new System.Drawing.Size(61, 16);
            this.keyDataLabel.TabIndex = 11;
            this.keyDataLabel.Text = "Key Data";
            this.keyDataLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // littleEndianRadio
            // 
            this.littleEndianRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.littleEndianRadio.Location = new System.Drawing.Point(475, 15);
            this.littleEndianRadio.Name = "littleEndianRadio";
            this.littleEndianRadio.Size = new System.Drawing.Size(100, 20);
            this.littleEndianRadio.TabIndex = 2;
            this.littleEndianRadio.Text = "Little Endian";
            this.littleEndianRadio.UseVisualStyleBackColor = true;
            // 
            // bigEndianRadio
            // 
            this.bigEndianRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bigEndianRadio.Checked = true;
            this.bigEndianRadio.Location = new System.Drawing.Point(475, 40);
            this.bigEndianRadio.Name = "bigEndianRadio";
            this.bigEndianRadio.Size = new System.Drawing.Size(100, 20);
            this.bigEndianRadio.TabIndex = 3;
            this.bigEndianRadio.TabStop = true;
            this.bigEndianRadio.Text = "Big Endian";
            this.bigEndianRadio.UseVisualStyleBackColor = true;
            // 
            // eigthDataLength
            // 
            this.eigthDataLength.Location = new System.Drawing.Point(350, 40);
            this.eigthDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.eigthDataLength.Name = "eigthDataLength";
            this.eigthDataLength.Size = new System.Drawing.Size(35, 22);
            this.eigthDataLength.TabIndex = 10;
            // 
            // seventhDataLength
            // 
            this.seventhDataLength.Location = new System.Drawing.Point(310, 40);
            this.seventhDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.seventhDataLength.Name = "seventhDataLength";
            this.seventhDataLength.Size = new System.Drawing.Size(35, 22);
            this.seventhDataLength.TabIndex = 9;
            // 
            // sixthDataLength
            // 
            this.sixthDataLength.Location = new System.Drawing.Point(270, 40);
            this.sixthDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.sixthDataLength.Name = "sixthDataLength";
            this.sixthDataLength.Size = new System.Drawing.Size(35, 22);
            this.sixthDataLength.TabIndex = 8;
            // 
            // fifthDataLength
            // 
            this.fifthDataLength.Location = new System.Drawing.Point(230, 40);
            this.fifthDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.fifthDataLength.Name = "fifthDataLength";
            this.fifthDataLength.Size = new System.Drawing.Size(35, 22);
            this.fifthDataLength.TabIndex = 5;
            // 
            // fourthDataLength
            // 
            this.fourthDataLength.Location = new System.Drawing.Point(190, 40);
            this.fourthDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.fourthDataLength.Name = "fourthDataLength";
            this.fourthDataLength.Size = new System.Drawing.Size(35, 22);
            this.fourthDataLength.TabIndex = 4;
            // 
            // thirdDataLength
            // 
            this.thirdDataLength.Location = new System.Drawing.Point(150, 40);
            this.thirdDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.thirdDataLength.Name = "thirdDataLength";
            this.thirdDataLength.Size = new System.Drawing.Size(35, 22);
            this.thirdDataLength.TabIndex = 3;
            // 
            // secondDataLength
            // 
            this.secondDataLength.Location = new System.Drawing.Point(110, 40);
            this.secondDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.secondDataLength.Name = "secondDataLength";
            this.secondDataLength.Size = new System.Drawing.Size(35, 22);
            this.secondDataLength.TabIndex = 2;
            // 
            // firstDataLength
            // 
            this.firstDataLength.Location = new System.Drawing.Point(70, 40);
            this.firstDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.firstDataLength.Name = "firstDataLength";
            this.firstDataLength.Size = new System.Drawing.Size(35, 22);
            this.firstDataLength.TabIndex = 1;
            // 
            // keyDataLength
            // 
            this.keyDataLength.Location = new System.Drawing.Point(5, 40);
            this.keyDataLength.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.keyDataLength.Name = "keyDataLength";
            this.keyDataLength.Size = new System.Drawing.Size(60, 22);
            this.keyDataLength.TabIndex = 0;
            this.keyDataLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // filteredDataGroupBox
            // 
            this.filteredDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filteredDataGroupBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filteredDataGroupBox.FormattingEnabled = true;
            this.filteredDataGroupBox.IntegralHeight = false;
            this.filteredDataGroupBox.Location = new System.Drawing.Point(270, 105);
            this.filteredDataGroupBox.Name = "filteredDataGroupBox";
            this.filteredDataGroupBox.Size = new System.Drawing.Size(310, 255);
            this.filteredDataGroupBox.Sorted = true;
            this.filteredDataGroupBox.TabIndex = 3;
            this.filteredDataGroupBox.SelectedIndexChanged += new System.EventHandler(this.filteredDataGroupBox_SelectedIndexChanged);
            // 
            // filterTextbox
            // 
            this.filterTextbox.Location = new System.Drawing.Point(270, 77);
            this.filterTextbox.Name = "filterTextbox";
            this.filterTextbox.Size = new System.Drawing.Size(310, 22);
            this.filterTextbox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(185, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "Value Filter:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generatePGNResultsBtn
            // 
            this.generatePGNResultsBtn.Location = new System.Drawing.Point(0, 76);
            this.generatePGNResultsBtn.Name = "generatePGNResultsBtn";
            this.generatePGNResultsBtn.Size = new System.Drawing.Size(180, 23);
            this.generatePGNResultsBtn.TabIndex = 6;
            this.generatePGNResultsBtn.Text = "Set Filter";
            this.generatePGNResultsBtn.UseVisualStyleBackColor = true;
            this.generatePGNResultsBtn.Click += new System.EventHandler(this.generatePGNResultsBtn_Click);
            // 
            // CanSearcher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.generatePGNResultsBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.filterTextbox);
            this.Controls.Add(this.filteredDataGroupBox);
            this.Controls.Add(this.dataParsingGroupbox);
            this.Controls.Add(this.keyedDataListbox);
            this.Controls.Add(this.pgnListBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CanSearcher";
            this.Text = "Can Log Searcher";
            this.Load += new System.EventHandler(this.CanSearcher_Load);
            this.dataParsingGroupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eigthDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seventhDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sixthDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fifthDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourthDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstDataLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keyDataLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox pgnListBox;
        private System.Windows.Forms.ListBox keyedDataListbox;
        private System.Windows.Forms.GroupBox dataParsingGroupbox;
        private System.Windows.Forms.RadioButton bigEndianRadio;
        private System.Windows.Forms.RadioButton littleEndianRadio;
        private System.Windows.Forms.NumericUpDown fifthDataLength;
        private System.Windows.Forms.NumericUpDown fourthDataLength;
        private System.Windows.Forms.NumericUpDown thirdDataLength;
        private System.Windows.Forms.NumericUpDown secondDataLength;
        private System.Windows.Forms.NumericUpDown firstDataLength;
        private System.Windows.Forms.NumericUpDown keyDataLength;
        private System.Windows.Forms.NumericUpDown eigthDataLength;
        private System.Windows.Forms.NumericUpDown seventhDataLength;
        private System.Windows.Forms.NumericUpDown sixthDataLength;
        private System.Windows.Forms.Label firstLengthLabel;
        private System.Windows.Forms.Label keyDataLabel;
        private System.Windows.Forms.ListBox filteredDataGroupBox;
        private System.Windows.Forms.Label eighthLengthLabel;
        private System.Windows.Forms.Label seventhLengthLabel;
        private System.Windows.Forms.Label sixthLengthLabel;
        private System.Windows.Forms.Label fifthLengthLabel;
        private System.Windows.Forms.Label fourthLengthLabel;
        private System.Windows.Forms.Label thirdLengthLabel;
        private System.Windows.Forms.Label secondLengthLabel;
        private System.Windows.Forms.TextBox filterTextbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button generatePGNResultsBtn;
    }
}
