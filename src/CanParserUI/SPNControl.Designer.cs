namespace CanParserUI
{
    partial class SPNControl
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
            this.spnNameLabel = new System.Windows.Forms.Label();
            this.spnNameTextbox = new System.Windows.Forms.TextBox();
            this.spnDescriptionLabel = new System.Windows.Forms.Label();
            this.spnDataRangeLabel = new System.Windows.Forms.Label();
            this.spnValueLabel = new System.Windows.Forms.Label();
            this.dataLocationLabel = new System.Windows.Forms.Label();
            this.spnDescriptionTextbox = new System.Windows.Forms.TextBox();
            this.spnDataRangeTextbox = new System.Windows.Forms.TextBox();
            this.spnValueTextbox = new System.Windows.Forms.TextBox();
            this.spnDataLocationTextbox = new System.Windows.Forms.TextBox();
            this.spnCalculationTextbox = new System.Windows.Forms.TextBox();
            this.spnCalculationLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // spnNameLabel
            // 
            this.spnNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spnNameLabel.Location = new System.Drawing.Point(0, 4);
            this.spnNameLabel.Name = "spnNameLabel";
            this.spnNameLabel.Size = new System.Drawing.Size(90, 22);
            this.spnNameLabel.TabIndex = 0;
            this.spnNameLabel.Text = "SPN Name:";
            this.spnNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnNameTextbox
            // 
            this.spnNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnNameTextbox.Location = new System.Drawing.Point(90, 4);
            this.spnNameTextbox.Name = "spnNameTextbox";
            this.spnNameTextbox.ReadOnly = true;
            this.spnNameTextbox.Size = new System.Drawing.Size(160, 22);
            this.spnNameTextbox.TabIndex = 1;
            // 
            // spnDescriptionLabel
            // 
            this.spnDescriptionLabel.Location = new System.Drawing.Point(0, 64);
            this.spnDescriptionLabel.Name = "spnDescriptionLabel";
            this.spnDescriptionLabel.Size = new System.Drawing.Size(90, 22);
            this.spnDescriptionLabel.TabIndex = 2;
            this.spnDescriptionLabel.Text = "Description:";
            this.spnDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnDataRangeLabel
            // 
            this.spnDataRangeLabel.Location = new System.Drawing.Point(0, 154);
            this.spnDataRangeLabel.Name = "spnDataRangeLabel";
            this.spnDataRangeLabel.Size = new System.Drawing.Size(90, 22);
            this.spnDataRangeLabel.TabIndex = 4;
            this.spnDataRangeLabel.Text = "Data Range:";
            this.spnDataRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnValueLabel
            // 
            this.spnValueLabel.Location = new System.Drawing.Point(0, 34);
            this.spnValueLabel.Name = "spnValueLabel";
            this.spnValueLabel.Size = new System.Drawing.Size(90, 22);
            this.spnValueLabel.TabIndex = 5;
            this.spnValueLabel.Text = "Value:";
            this.spnValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataLocationLabel
            // 
            this.dataLocationLabel.Location = new System.Drawing.Point(0, 184);
            this.dataLocationLabel.Name = "dataLocationLabel";
            this.dataLocationLabel.Size = new System.Drawing.Size(90, 22);
            this.dataLocationLabel.TabIndex = 6;
            this.dataLocationLabel.Text = "Data Position:";
            this.dataLocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnDescriptionTextbox
            // 
            this.spnDescriptionTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnDescriptionTextbox.Location = new System.Drawing.Point(90, 64);
            this.spnDescriptionTextbox.Multiline = true;
            this.spnDescriptionTextbox.Name = "spnDescriptionTextbox";
            this.spnDescriptionTextbox.ReadOnly = true;
            this.spnDescriptionTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.spnDescriptionTextbox.Size = new System.Drawing.Size(160, 50);
            this.spnDescriptionTextbox.TabIndex = 7;
            // 
            // spnDataRangeTextbox
            // 
            this.spnDataRangeTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnDataRangeTextbox.Location = new System.Drawing.Point(90, 154);
            this.spnDataRangeTextbox.Name = "spnDataRangeTextbox";
            this.spnDataRangeTextbox.ReadOnly = true;
            this.spnDataRangeTextbox.Size = new System.Drawing.Size(160, 22);
            this.spnDataRangeTextbox.TabIndex = 9;
            // 
            // spnValueTextbox
            // 
            this.spnValueTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnValueTextbox.Location = new System.Drawing.Point(90, 34);
            this.spnValueTextbox.Name = "spnValueTextbox";
            this.spnValueTextbox.ReadOnly = true;
            this.spnValueTextbox.Size = new System.Drawing.Size(160, 22);
            this.spnValueTextbox.TabIndex = 10;
            // 
            // spnDataLocationTextbox
            // 
            this.spnDataLocationTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnDataLocationTextbox.Location = new System.Drawing.Point(90, 184);
            this.spnDataLocationTextbox.Name = "spnDataLocationTextbox";
            this.spnDataLocationTextbox.ReadOnly = true;
            this.spnDataLocationTextbox.Size = new System.Drawing.Size(160, 22);
            this.spnDataLocationTextbox.TabIndex = 11;
            // 
            // spnCalculationTextbox
            // 
            this.spnCalculationTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spnCalculationTextbox.Location = new System.Drawing.Point(90, 124);
            this.spnCalculationTextbox.Name = "spnCalculationTextbox";
            this.spnCalculationTextbox.ReadOnly = true;
            this.spnCalculationTextbox.Size = new System.Drawing.Size(160, 22);
            this.spnCalculationTextbox.TabIndex = 13;
            // 
            // spnCalculationLabel
            // 
            this.spnCalculationLabel.Location = new System.Drawing.Point(0, 124);
            this.spnCalculationLabel.Name = "spnCalculationLabel";
            this.spnCalculationLabel.Size = new System.Drawing.Size(90, 22);
            this.spnCalculationLabel.TabIndex = 12;
            this.spnCalculationLabel.Text = "Calculation:";
            this.spnCalculationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SPNControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.spnCalculationTextbox);
            this.Controls.Add(this.spnCalculationLabel);
            this.Controls.Add(this.spnDataLocationTextbox);
            this.Controls.Add(this.spnValueTextbox);
            this.Controls.Add(this.spnDataRangeTextbox);
            this.Controls.Add(this.spnDescriptionTextbox);
            this.Controls.Add(this.dataLocationLabel);
            this.Controls.Add(this.spnValueLabel);
            this.Controls.Add(this.spnDataRangeLabel);
            this.Controls.Add(this.spnDescriptionLabel);
            this.Controls.Add(this.spnNameTextbox);
            this.Controls.Add(this.spnNameLabel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SPNControl";
            this.Size = new System.Drawing.Size(250, 210);
            this.Load += new System.EventHandler(this.SPNControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label spnNameLabel;
        private System.Windows.Forms.TextBox spnNameTextbox;
        private System.Windows.Forms.Label spnDescriptionLabel;
        private System.Windows.Forms.Label spnDataRangeLabel;
        private System.Windows.Forms.Label spnValueLabel;
        private System.Windows.Forms.Label dataLocationLabel;
        private System.Windows.Forms.TextBox spnDescriptionTextbox;
        private System.Windows.Forms.TextBox spnDataRangeTextbox;
        private System.Windows.Forms.TextBox spnValueTextbox;
        private System.Windows.Forms.TextBox spnDataLocationTextbox;
        private System.Windows.Forms.TextBox spnCalculationTextbox;
        private System.Windows.Forms.Label spnCalculationLabel;
    }
}
