namespace CanParserUI
{
    partial class ExpandedPGNForm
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
            this.extendedDatapageTextbox = new System.Windows.Forms.TextBox();
            this.datapageTextbox = new System.Windows.Forms.TextBox();
            this.pduSpecificTextbox = new System.Windows.Forms.TextBox();
            this.pduFormatTextbox = new System.Windows.Forms.TextBox();
            this.pgnFormatTextbox = new System.Windows.Forms.TextBox();
            this.pgnNumTextbox = new System.Windows.Forms.TextBox();
            this.pgnNotesTextbox = new System.Windows.Forms.TextBox();
            this.pgnNameTextbox = new System.Windows.Forms.TextBox();
            this.pgnAcronymTextbox = new System.Windows.Forms.TextBox();
            this.pgnLabel = new System.Windows.Forms.Label();
            this.pgnNoteLabel = new System.Windows.Forms.Label();
            this.pgnNameLabel = new System.Windows.Forms.Label();
            this.spnNotesLabel = new System.Windows.Forms.Label();
            this.spnDocumentLabel = new System.Windows.Forms.Label();
            this.spnNotesTextbox = new System.Windows.Forms.TextBox();
            this.spnIdsListbox = new System.Windows.Forms.ListBox();
            this.spnDocumentTextbox = new System.Windows.Forms.TextBox();
            this.spnNameTextbox = new System.Windows.Forms.TextBox();
            this.spnIdsLabel = new System.Windows.Forms.Label();
            this.spnLabel = new System.Windows.Forms.Label();
            this.pgnFormatLabel = new System.Windows.Forms.Label();
            this.pduFormatLabel = new System.Windows.Forms.Label();
            this.pduSpecificLabel = new System.Windows.Forms.Label();
            this.dataPageLabel = new System.Windows.Forms.Label();
            this.extendedDataPageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // extendedDatapageTextbox
            // 
            this.extendedDatapageTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.extendedDatapageTextbox.Location = new System.Drawing.Point(225, 90);
            this.extendedDatapageTextbox.Name = "extendedDatapageTextbox";
            this.extendedDatapageTextbox.ReadOnly = true;
            this.extendedDatapageTextbox.Size = new System.Drawing.Size(50, 22);
            this.extendedDatapageTextbox.TabIndex = 71;
            // 
            // datapageTextbox
            // 
            this.datapageTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.datapageTextbox.Location = new System.Drawing.Point(170, 90);
            this.datapageTextbox.Name = "datapageTextbox";
            this.datapageTextbox.ReadOnly = true;
            this.datapageTextbox.Size = new System.Drawing.Size(50, 22);
            this.datapageTextbox.TabIndex = 69;
            // 
            // pduSpecificTextbox
            // 
            this.pduSpecificTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pduSpecificTextbox.Location = new System.Drawing.Point(115, 90);
            this.pduSpecificTextbox.Name = "pduSpecificTextbox";
            this.pduSpecificTextbox.ReadOnly = true;
            this.pduSpecificTextbox.Size = new System.Drawing.Size(50, 22);
            this.pduSpecificTextbox.TabIndex = 66;
            // 
            // pduFormatTextbox
            // 
            this.pduFormatTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pduFormatTextbox.Location = new System.Drawing.Point(60, 90);
            this.pduFormatTextbox.Name = "pduFormatTextbox";
            this.pduFormatTextbox.ReadOnly = true;
            this.pduFormatTextbox.Size = new System.Drawing.Size(50, 22);
            this.pduFormatTextbox.TabIndex = 64;
            // 
            // pgnFormatTextbox
            // 
            this.pgnFormatTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pgnFormatTextbox.Location = new System.Drawing.Point(5, 90);
            this.pgnFormatTextbox.Name = "pgnFormatTextbox";
            this.pgnFormatTextbox.ReadOnly = true;
            this.pgnFormatTextbox.Size = new System.Drawing.Size(50, 22);
            this.pgnFormatTextbox.TabIndex = 62;
            // 
            // pgnNumTextbox
            // 
            this.pgnNumTextbox.Location = new System.Drawing.Point(55, 5);
            this.pgnNumTextbox.Name = "pgnNumTextbox";
            this.pgnNumTextbox.ReadOnly = true;
            this.pgnNumTextbox.Size = new System.Drawing.Size(95, 22);
            this.pgnNumTextbox.TabIndex = 60;
            // 
            // pgnNotesTextbox
            // 
            this.pgnNotesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgnNotesTextbox.Location = new System.Drawing.Point(55, 120);
            this.pgnNotesTextbox.Multiline = true;
            this.pgnNotesTextbox.Name = "pgnNotesTextbox";
            this.pgnNotesTextbox.ReadOnly = true;
            this.pgnNotesTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pgnNotesTextbox.Size = new System.Drawing.Size(225, 65);
            this.pgnNotesTextbox.TabIndex = 59;
            // 
            // pgnNameTextbox
            // 
            this.pgnNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgnNameTextbox.Location = new System.Drawing.Point(55, 30);
            this.pgnNameTextbox.Name = "pgnNameTextbox";
            this.pgnNameTextbox.ReadOnly = true;
            this.pgnNameTextbox.Size = new System.Drawing.Size(225, 22);
            this.pgnNameTextbox.TabIndex = 58;
            // 
            // pgnAcronymTextbox
            // 
            this.pgnAcronymTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgnAcronymTextbox.Location = new System.Drawing.Point(155, 5);
            this.pgnAcronymTextbox.Name = "pgnAcronymTextbox";
            this.pgnAcronymTextbox.ReadOnly = true;
            this.pgnAcronymTextbox.Size = new System.Drawing.Size(125, 22);
            this.pgnAcronymTextbox.TabIndex = 57;
            // 
            // pgnLabel
            // 
            this.pgnLabel.Location = new System.Drawing.Point(5, 5);
            this.pgnLabel.Name = "pgnLabel";
            this.pgnLabel.Size = new System.Drawing.Size(50, 20);
            this.pgnLabel.TabIndex = 56;
            this.pgnLabel.Text = "PGN:";
            this.pgnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pgnNoteLabel
            // 
            this.pgnNoteLabel.Location = new System.Drawing.Point(5, 120);
            this.pgnNoteLabel.Name = "pgnNoteLabel";
            this.pgnNoteLabel.Size = new System.Drawing.Size(50, 20);
            this.pgnNoteLabel.TabIndex = 55;
            this.pgnNoteLabel.Text = "Notes:";
            this.pgnNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pgnNameLabel
            // 
            this.pgnNameLabel.Location = new System.Drawing.Point(5, 30);
            this.pgnNameLabel.Name = "pgnNameLabel";
            this.pgnNameLabel.Size = new System.Drawing.Size(50, 20);
            this.pgnNameLabel.TabIndex = 54;
            this.pgnNameLabel.Text = "Name:";
            this.pgnNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnNotesLabel
            // 
            this.spnNotesLabel.Location = new System.Drawing.Point(5, 305);
            this.spnNotesLabel.Name = "spnNotesLabel";
            this.spnNotesLabel.Size = new System.Drawing.Size(55, 20);
            this.spnNotesLabel.TabIndex = 80;
            this.spnNotesLabel.Text = "Notes:";
            this.spnNotesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnDocumentLabel
            // 
            this.spnDocumentLabel.Location = new System.Drawing.Point(55, 275);
            this.spnDocumentLabel.Name = "spnDocumentLabel";
            this.spnDocumentLabel.Size = new System.Drawing.Size(70, 20);
            this.spnDocumentLabel.TabIndex = 79;
            this.spnDocumentLabel.Text = "Document:";
            this.spnDocumentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnNotesTextbox
            // 
            this.spnNotesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnNotesTextbox.Location = new System.Drawing.Point(60, 305);
            this.spnNotesTextbox.Multiline = true;
            this.spnNotesTextbox.Name = "spnNotesTextbox";
            this.spnNotesTextbox.ReadOnly = true;
            this.spnNotesTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.spnNotesTextbox.Size = new System.Drawing.Size(220, 50);
            this.spnNotesTextbox.TabIndex = 78;
            // 
            // spnIdsListbox
            // 
            this.spnIdsListbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnIdsListbox.FormattingEnabled = true;
            this.spnIdsListbox.IntegralHeight = false;
            this.spnIdsListbox.ItemHeight = 16;
            this.spnIdsListbox.Location = new System.Drawing.Point(55, 190);
            this.spnIdsListbox.Name = "spnIdsListbox";
            this.spnIdsListbox.ScrollAlwaysVisible = true;
            this.spnIdsListbox.Size = new System.Drawing.Size(225, 50);
            this.spnIdsListbox.TabIndex = 77;
            this.spnIdsListbox.SelectedIndexChanged += new System.EventHandler(this.SpnIdsListbox_SelectedIndexChanged);
            // 
            // spnDocumentTextbox
            // 
            this.spnDocumentTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnDocumentTextbox.Location = new System.Drawing.Point(125, 275);
            this.spnDocumentTextbox.Name = "spnDocumentTextbox";
            this.spnDocumentTextbox.ReadOnly = true;
            this.spnDocumentTextbox.Size = new System.Drawing.Size(155, 22);
            this.spnDocumentTextbox.TabIndex = 76;
            // 
            // spnNameTextbox
            // 
            this.spnNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnNameTextbox.Location = new System.Drawing.Point(55, 245);
            this.spnNameTextbox.Name = "spnNameTextbox";
            this.spnNameTextbox.ReadOnly = true;
            this.spnNameTextbox.Size = new System.Drawing.Size(225, 22);
            this.spnNameTextbox.TabIndex = 75;
            // 
            // spnIdsLabel
            // 
            this.spnIdsLabel.Location = new System.Drawing.Point(5, 190);
            this.spnIdsLabel.Name = "spnIdsLabel";
            this.spnIdsLabel.Size = new System.Drawing.Size(50, 20);
            this.spnIdsLabel.TabIndex = 73;
            this.spnIdsLabel.Text = "SPNs:";
            this.spnIdsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnLabel
            // 
            this.spnLabel.Location = new System.Drawing.Point(5, 245);
            this.spnLabel.Name = "spnLabel";
            this.spnLabel.Size = new System.Drawing.Size(50, 20);
            this.spnLabel.TabIndex = 72;
            this.spnLabel.Text = "SPN:";
            this.spnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pgnFormatLabel
            // 
            this.pgnFormatLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pgnFormatLabel.Location = new System.Drawing.Point(5, 55);
            this.pgnFormatLabel.Name = "pgnFormatLabel";
            this.pgnFormatLabel.Size = new System.Drawing.Size(50, 35);
            this.pgnFormatLabel.TabIndex = 81;
            this.pgnFormatLabel.Text = "PGN Format";
            this.pgnFormatLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pduFormatLabel
            // 
            this.pduFormatLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pduFormatLabel.Location = new System.Drawing.Point(60, 55);
            this.pduFormatLabel.Name = "pduFormatLabel";
            this.pduFormatLabel.Size = new System.Drawing.Size(50, 35);
            this.pduFormatLabel.TabIndex = 82;
            this.pduFormatLabel.Text = "PDU Format";
            this.pduFormatLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pduSpecificLabel
            // 
            this.pduSpecificLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pduSpecificLabel.Location = new System.Drawing.Point(113, 55);
            this.pduSpecificLabel.Name = "pduSpecificLabel";
            this.pduSpecificLabel.Size = new System.Drawing.Size(54, 35);
            this.pduSpecificLabel.TabIndex = 83;
            this.pduSpecificLabel.Text = "PDU Specific";
            this.pduSpecificLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dataPageLabel
            // 
            this.dataPageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataPageLabel.Location = new System.Drawing.Point(170, 55);
            this.dataPageLabel.Name = "dataPageLabel";
            this.dataPageLabel.Size = new System.Drawing.Size(50, 35);
            this.dataPageLabel.TabIndex = 84;
            this.dataPageLabel.Text = "DP";
            this.dataPageLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // extendedDataPageLabel
            // 
            this.extendedDataPageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.extendedDataPageLabel.Location = new System.Drawing.Point(225, 55);
            this.extendedDataPageLabel.Name = "extendedDataPageLabel";
            this.extendedDataPageLabel.Size = new System.Drawing.Size(50, 35);
            this.extendedDataPageLabel.TabIndex = 85;
            this.extendedDataPageLabel.Text = "EDP";
            this.extendedDataPageLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ExpandedPGNForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.extendedDataPageLabel);
            this.Controls.Add(this.dataPageLabel);
            this.Controls.Add(this.pduSpecificLabel);
            this.Controls.Add(this.pduFormatLabel);
            this.Controls.Add(this.pgnFormatLabel);
            this.Controls.Add(this.spnNotesLabel);
            this.Controls.Add(this.spnDocumentLabel);
            this.Controls.Add(this.spnNotesTextbox);
            this.Controls.Add(this.spnIdsListbox);
            this.Controls.Add(this.spnDocumentTextbox);
            this.Controls.Add(this.spnNameTextbox);
            this.Controls.Add(this.spnIdsLabel);
            this.Controls.Add(this.spnLabel);
            this.Controls.Add(this.extendedDatapageTextbox);
            this.Controls.Add(this.datapageTextbox);
            this.Controls.Add(this.pduSpecificTextbox);
            this.Controls.Add(this.pduFormatTextbox);
            this.Controls.Add(this.pgnFormatTextbox);
            this.Controls.Add(this.pgnNumTextbox);
            this.Controls.Add(this.pgnNotesTextbox);
            this.Controls.Add(this.pgnNameTextbox);
            this.Controls.Add(this.pgnAcronymTextbox);
            this.Controls.Add(this.pgnLabel);
            this.Controls.Add(this.pgnNoteLabel);
            this.Controls.Add(this.pgnNameLabel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpandedPGNForm";
            this.Text = "Expanded PGN Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox extendedDatapageTextbox;
        private System.Windows.Forms.TextBox datapageTextbox;
        private System.Windows.Forms.TextBox pduSpecificTextbox;
        private System.Windows.Forms.TextBox pduFormatTextbox;
        private System.Windows.Forms.TextBox pgnFormatTextbox;
        private System.Windows.Forms.TextBox pgnNumTextbox;
        private System.Windows.Forms.TextBox pgnNotesTextbox;
        private System.Windows.Forms.TextBox pgnNameTextbox;
        private System.Windows.Forms.TextBox pgnAcronymTextbox;
        private System.Windows.Forms.Label pgnLabel;
        private System.Windows.Forms.Label pgnNoteLabel;
        private System.Windows.Forms.Label pgnNameLabel;
        private System.Windows.Forms.Label spnNotesLabel;
        private System.Windows.Forms.Label spnDocumentLabel;
        private System.Windows.Forms.TextBox spnNotesTextbox;
        private System.Windows.Forms.ListBox spnIdsListbox;
        private System.Windows.Forms.TextBox spnDocumentTextbox;
        private System.Windows.Forms.TextBox spnNameTextbox;
        private System.Windows.Forms.Label spnIdsLabel;
        private System.Windows.Forms.Label spnLabel;
        private System.Windows.Forms.Label pgnFormatLabel;
        private System.Windows.Forms.Label pduFormatLabel;
        private System.Windows.Forms.Label pduSpecificLabel;
        private System.Windows.Forms.Label dataPageLabel;
        private System.Windows.Forms.Label extendedDataPageLabel;
    }
}
