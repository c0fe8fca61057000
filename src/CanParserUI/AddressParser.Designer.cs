using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GardatixLoggerUILib;

namespace CanParserUI
{
    public partial class AddressParser
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.addressListbox = new System.Windows.Forms.ListBox();
            this.ecuInstanceTextbox = new System.Windows.Forms.TextBox();
            this.ecuInstanceLabel = new System.Windows.Forms.Label();
            this.isSelfConfigurableTextbox = new System.Windows.Forms.TextBox();
            this.isSelfConfigurableLabel = new System.Windows.Forms.Label();
            this.deviceInstanceTextbox = new System.Windows.Forms.TextBox();
            this.functionInstanceTextbox = new System.Windows.Forms.TextBox();
            this.addressNotesTextbox = new System.Windows.Forms.TextBox();
            this.functionNotesTextbox = new System.Windows.Forms.TextBox();
            this.functionNameTextbox = new System.Windows.Forms.TextBox();
            this.functionNumTextbox = new System.Windows.Forms.TextBox();
            this.vehicleNameTextbox = new System.Windows.Forms.TextBox();
            this.addressNameTextbox = new System.Windows.Forms.TextBox();
            this.addressNumTextbox = new System.Windows.Forms.TextBox();
            this.vehicleNumTextbox = new System.Windows.Forms.TextBox();
            this.manufacturerNumTextbox = new System.Windows.Forms.TextBox();
            this.industryNumTextbox = new System.Windows.Forms.TextBox();
            this.manufacturerNameTextbox = new System.Windows.Forms.TextBox();
            this.industryNameTextbox = new System.Windows.Forms.TextBox();
            this.idAddressTextbox = new System.Windows.Forms.TextBox();
            this.vehicleLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.functionLabel = new System.Windows.Forms.Label();
            this.idAddLabel = new System.Windows.Forms.Label();
            this.manufacturerLabel = new System.Windows.Forms.Label();
            this.industryLabel = new System.Windows.Forms.Label();
            this.idTextbox = new System.Windows.Forms.TextBox();
            this.dataTextbox = new System.Windows.Forms.TextBox();
            this.idLabel = new System.Windows.Forms.Label();
            this.addressInfoPanel = new System.Windows.Forms.Panel();
            this.canAddressSplitter = new VisualSplitter();
            this.addressInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canAddressSplitter)).BeginInit();
            this.canAddressSplitter.Panel1.SuspendLayout();
            this.canAddressSplitter.Panel2.SuspendLayout();
            this.canAddressSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // addressListbox
            // 
            this.addressListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressListbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressListbox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressListbox.FormattingEnabled = true;
            this.addressListbox.IntegralHeight = false;
            this.addressListbox.Location = new System.Drawing.Point(0, 0);
            this.addressListbox.Margin = new System.Windows.Forms.Padding(4);
            this.addressListbox.Name = "addressListbox";
            this.addressListbox.Size = new System.Drawing.Size(145, 294);
            this.addressListbox.Sorted = true;
            this.addressListbox.TabIndex = 1;
            this.addressListbox.SelectedIndexChanged += new System.EventHandler(this.AddressListbox_SelectedIndexChanged);
            // 
            // ecuInstanceTextbox
            // 
            this.ecuInstanceTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecuInstanceTextbox.Location = new System.Drawing.Point(100, 30);
            this.ecuInstanceTextbox.Name = "ecuInstanceTextbox";
            this.ecuInstanceTextbox.ReadOnly = true;
            this.ecuInstanceTextbox.Size = new System.Drawing.Size(146, 22);
            this.ecuInstanceTextbox.TabIndex = 49;
            // 
            // ecuInstanceLabel
            // 
            this.ecuInstanceLabel.Location = new System.Drawing.Point(5, 30);
            this.ecuInstanceLabel.Name = "ecuInstanceLabel";
            this.ecuInstanceLabel.Size = new System.Drawing.Size(95, 22);
            this.ecuInstanceLabel.TabIndex = 48;
            this.ecuInstanceLabel.Text = "ECU Instance:";
            this.ecuInstanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // isSelfConfigurableTextbox
            // 
            this.isSelfConfigurableTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.isSelfConfigurableTextbox.Location = new System.Drawing.Point(155, 105);
            this.isSelfConfigurableTextbox.Name = "isSelfConfigurableTextbox";
            this.isSelfConfigurableTextbox.ReadOnly = true;
            this.isSelfConfigurableTextbox.Size = new System.Drawing.Size(91, 22);
            this.isSelfConfigurableTextbox.TabIndex = 47;
            // 
            // isSelfConfigurableLabel
            // 
            this.isSelfConfigurableLabel.Location = new System.Drawing.Point(5, 105);
            this.isSelfConfigurableLabel.Name = "isSelfConfigurableLabel";
            this.isSelfConfigurableLabel.Size = new System.Drawing.Size(145, 22);
            this.isSelfConfigurableLabel.TabIndex = 46;
            this.isSelfConfigurableLabel.Text = "Is Self Configurable:";
            this.isSelfConfigurableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deviceInstanceTextbox
            // 
            this.deviceInstanceTextbox.Location = new System.Drawing.Point(160, 225);
            this.deviceInstanceTextbox.Name = "deviceInstanceTextbox";
            this.deviceInstanceTextbox.ReadOnly = true;
            this.deviceInstanceTextbox.Size = new System.Drawing.Size(55, 22);
            this.deviceInstanceTextbox.TabIndex = 45;
            // 
            // functionInstanceTextbox
            // 
            this.functionInstanceTextbox.Location = new System.Drawing.Point(160, 250);
            this.functionInstanceTextbox.Name = "functionInstanceTextbox";
            this.functionInstanceTextbox.ReadOnly = true;
            this.functionInstanceTextbox.Size = new System.Drawing.Size(55, 22);
            this.functionInstanceTextbox.TabIndex = 44;
            // 
            // addressNotesTextbox
            // 
            this.addressNotesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressNotesTextbox.Location = new System.Drawing.Point(100, 155);
            this.addressNotesTextbox.Multiline = true;
            this.addressNotesTextbox.Name = "addressNotesTextbox";
            this.addressNotesTextbox.ReadOnly = true;
            this.addressNotesTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.addressNotesTextbox.Size = new System.Drawing.Size(146, 65);
            this.addressNotesTextbox.TabIndex = 43;
            // 
            // functionNotesTextbox
            // 
            this.functionNotesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.functionNotesTextbox.Location = new System.Drawing.Point(100, 275);
            this.functionNotesTextbox.Multiline = true;
            this.functionNotesTextbox.Name = "functionNotesTextbox";
            this.functionNotesTextbox.ReadOnly = true;
            this.functionNotesTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.functionNotesTextbox.Size = new System.Drawing.Size(146, 70);
            this.functionNotesTextbox.TabIndex = 42;
            // 
            // functionNameTextbox
            // 
            this.functionNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.functionNameTextbox.Location = new System.Drawing.Point(220, 250);
            this.functionNameTextbox.Name = "functionNameTextbox";
            this.functionNameTextbox.ReadOnly = true;
            this.functionNameTextbox.Size = new System.Drawing.Size(26, 22);
            this.functionNameTextbox.TabIndex = 41;
            // 
            // functionNumTextbox
            // 
            this.functionNumTextbox.Location = new System.Drawing.Point(100, 250);
            this.functionNumTextbox.Name = "functionNumTextbox";
            this.functionNumTextbox.ReadOnly = true;
            this.functionNumTextbox.Size = new System.Drawing.Size(55, 22);
            this.functionNumTextbox.TabIndex = 40;
            // 
            // vehicleNameTextbox
            // 
            this.vehicleNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vehicleNameTextbox.Location = new System.Drawing.Point(220, 225);
            this.vehicleNameTextbox.Name = "vehicleNameTextbox";
            this.vehicleNameTextbox.ReadOnly = true;
            this.vehicleNameTextbox.Size = new System.Drawing.Size(26, 22);
            this.vehicleNameTextbox.TabIndex = 39;
            // 
            // addressNameTextbox
            // 
            this.addressNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addressNameTextbox.Location = new System.Drawing.Point(155, 130);
            this.addressNameTextbox.Name = "addressNameTextbox";
            this.addressNameTextbox.ReadOnly = true;
            this.addressNameTextbox.Size = new System.Drawing.Size(91, 22);
            this.addressNameTextbox.TabIndex = 38;
            // 
            // addressNumTextbox
            // 
            this.addressNumTextbox.Location = new System.Drawing.Point(100, 130);
            this.addressNumTextbox.Name = "addressNumTextbox";
            this.addressNumTextbox.ReadOnly = true;
            this.addressNumTextbox.Size = new System.Drawing.Size(50, 22);
            this.addressNumTextbox.TabIndex = 37;
            // 
            // vehicleNumTextbox
            // 
            this.vehicleNumTextbox.Location = new System.Drawing.Point(100, 225);
            this.vehicleNumTextbox.Name = "vehicleNumTextbox";
            this.vehicleNumTextbox.ReadOnly = true;
            this.vehicleNumTextbox.Size = new System.Drawing.Size(55, 22);
            this.vehicleNumTextbox.TabIndex = 36;
            // 
            // manufacturerNumTextbox
            // 
            this.manufacturerNumTextbox.Location = new System.Drawing.Point(100, 80);
            this.manufacturerNumTextbox.Name = "manufacturerNumTextbox";
            this.manufacturerNumTextbox.ReadOnly = true;
            this.manufacturerNumTextbox.Size = new System.Drawing.Size(50, 22);
            this.manufacturerNumTextbox.TabIndex = 35;
            // 
            // industryNumTextbox
            // 
            this.industryNumTextbox.Location = new System.Drawing.Point(100, 55);
            this.industryNumTextbox.Name = "industryNumTextbox";
            this.industryNumTextbox.ReadOnly = true;
            this.industryNumTextbox.Size = new System.Drawing.Size(50, 22);
            this.industryNumTextbox.TabIndex = 34;
            // 
            // manufacturerNameTextbox
            // 
            this.manufacturerNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manufacturerNameTextbox.Location = new System.Drawing.Point(155, 80);
            this.manufacturerNameTextbox.Name = "manufacturerNameTextbox";
            this.manufacturerNameTextbox.ReadOnly = true;
            this.manufacturerNameTextbox.Size = new System.Drawing.Size(91, 22);
            this.manufacturerNameTextbox.TabIndex = 33;
            // 
            // industryNameTextbox
            // 
            this.industryNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.industryNameTextbox.Location = new System.Drawing.Point(155, 55);
            this.industryNameTextbox.Name = "industryNameTextbox";
            this.industryNameTextbox.ReadOnly = true;
            this.industryNameTextbox.Size = new System.Drawing.Size(91, 22);
            this.industryNameTextbox.TabIndex = 32;
            // 
            // idAddressTextbox
            // 
            this.idAddressTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.idAddressTextbox.Location = new System.Drawing.Point(100, 5);
            this.idAddressTextbox.Name = "idAddressTextbox";
            this.idAddressTextbox.ReadOnly = true;
            this.idAddressTextbox.Size = new System.Drawing.Size(146, 22);
            this.idAddressTextbox.TabIndex = 31;
            // 
            // vehicleLabel
            // 
            this.vehicleLabel.Location = new System.Drawing.Point(5, 225);
            this.vehicleLabel.Name = "vehicleLabel";
            this.vehicleLabel.Size = new System.Drawing.Size(95, 22);
            this.vehicleLabel.TabIndex = 30;
            this.vehicleLabel.Text = "Vehicle/Device:";
            this.vehicleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(5, 130);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(95, 22);
            this.addressLabel.TabIndex = 29;
            this.addressLabel.Text = "Address:";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // functionLabel
            // 
            this.functionLabel.Location = new System.Drawing.Point(5, 250);
            this.functionLabel.Name = "functionLabel";
            this.functionLabel.Size = new System.Drawing.Size(95, 22);
            this.functionLabel.TabIndex = 28;
            this.functionLabel.Text = "Function:";
            this.functionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // idAddLabel
            // 
            this.idAddLabel.Location = new System.Drawing.Point(5, 5);
            this.idAddLabel.Name = "idAddLabel";
            this.idAddLabel.Size = new System.Drawing.Size(95, 22);
            this.idAddLabel.TabIndex = 27;
            this.idAddLabel.Text = "ID Number:";
            this.idAddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel.Location = new System.Drawing.Point(5, 80);
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Size = new System.Drawing.Size(95, 22);
            this.manufacturerLabel.TabIndex = 26;
            this.manufacturerLabel.Text = "Manufacturer:";
            this.manufacturerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // industryLabel
            // 
            this.industryLabel.Location = new System.Drawing.Point(5, 55);
            this.industryLabel.Name = "industryLabel";
            this.industryLabel.Size = new System.Drawing.Size(95, 22);
            this.industryLabel.TabIndex = 25;
            this.industryLabel.Text = "Industry:";
            this.industryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // idTextbox
            // 
            this.idTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.idTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.idTextbox.Location = new System.Drawing.Point(67, 299);
            this.idTextbox.Name = "idTextbox";
            this.idTextbox.Size = new System.Drawing.Size(75, 22);
            this.idTextbox.TabIndex = 50;
            this.idTextbox.TextChanged += new System.EventHandler(this.Address_TextChange);
            // 
            // dataTextbox
            // 
            this.dataTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataTextbox.Location = new System.Drawing.Point(2, 324);
            this.dataTextbox.Name = "dataTextbox";
            this.dataTextbox.Size = new System.Drawing.Size(140, 22);
            this.dataTextbox.TabIndex = 51;
            this.dataTextbox.TextChanged += new System.EventHandler(this.Address_TextChange);
            // 
            // idLabel
            // 
            this.idLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.idLabel.Location = new System.Drawing.Point(2, 299);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(65, 22);
            this.idLabel.TabIndex = 52;
            this.idLabel.Text = "Message:";
            this.idLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressInfoPanel
            // 
            this.addressInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressInfoPanel.Controls.Add(this.addressNotesTextbox);
            this.addressInfoPanel.Controls.Add(this.industryLabel);
            this.addressInfoPanel.Controls.Add(this.manufacturerLabel);
            this.addressInfoPanel.Controls.Add(this.idAddLabel);
            this.addressInfoPanel.Controls.Add(this.functionNameTextbox);
            this.addressInfoPanel.Controls.Add(this.ecuInstanceTextbox);
            this.addressInfoPanel.Controls.Add(this.vehicleNameTextbox);
            this.addressInfoPanel.Controls.Add(this.functionLabel);
            this.addressInfoPanel.Controls.Add(this.ecuInstanceLabel);
            this.addressInfoPanel.Controls.Add(this.addressLabel);
            this.addressInfoPanel.Controls.Add(this.isSelfConfigurableTextbox);
            this.addressInfoPanel.Controls.Add(this.vehicleLabel);
            this.addressInfoPanel.Controls.Add(this.isSelfConfigurableLabel);
            this.addressInfoPanel.Controls.Add(this.idAddressTextbox);
            this.addressInfoPanel.Controls.Add(this.deviceInstanceTextbox);
            this.addressInfoPanel.Controls.Add(this.industryNameTextbox);
            this.addressInfoPanel.Controls.Add(this.functionInstanceTextbox);
            this.addressInfoPanel.Controls.Add(this.manufacturerNameTextbox);
            this.addressInfoPanel.Controls.Add(this.industryNumTextbox);
            this.addressInfoPanel.Controls.Add(this.functionNotesTextbox);
            this.addressInfoPanel.Controls.Add(this.manufacturerNumTextbox);
            this.addressInfoPanel.Controls.Add(this.vehicleNumTextbox);
            this.addressInfoPanel.Controls.Add(this.functionNumTextbox);
            this.addressInfoPanel.Controls.Add(this.addressNumTextbox);
            this.addressInfoPanel.Controls.Add(this.addressNameTextbox);
            this.addressInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.addressInfoPanel.Name = "addressInfoPanel";
            this.addressInfoPanel.Size = new System.Drawing.Size(251, 350);
            this.addressInfoPanel.TabIndex = 54;
            // 
            // canAddressSplitter
            // 
            this.canAddressSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canAddressSplitter.Location = new System.Drawing.Point(0, 0);
            this.canAddressSplitter.Name = "canAddressSplitter";
            // 
            // canAddressSplitter.Panel1
            // 
            this.canAddressSplitter.Panel1.Controls.Add(this.dataTextbox);
            this.canAddressSplitter.Panel1.Controls.Add(this.idTextbox);
            this.canAddressSplitter.Panel1.Controls.Add(this.idLabel);
            this.canAddressSplitter.Panel1.Controls.Add(this.addressListbox);
            this.canAddressSplitter.Panel1MinSize = 140;
            // 
            // canAddressSplitter.Panel2
            // 
            this.canAddressSplitter.Panel2.Controls.Add(this.addressInfoPanel);
            this.canAddressSplitter.Panel2MinSize = 240;
            this.canAddressSplitter.Size = new System.Drawing.Size(400, 350);
            this.canAddressSplitter.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.canAddressSplitter.SplitterDistance = 145;
            this.canAddressSplitter.SplitterThickness = 3;
            this.canAddressSplitter.TabIndex = 55;
            // 
            // AddressParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 350);
            this.Controls.Add(this.canAddressSplitter);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(400, 350);
            this.Name = "AddressParser";
            this.Text = "CAN Address Parser";
            this.addressInfoPanel.ResumeLayout(false);
            this.addressInfoPanel.PerformLayout();
            this.canAddressSplitter.Panel1.ResumeLayout(false);
            this.canAddressSplitter.Panel1.PerformLayout();
            this.canAddressSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.canAddressSplitter)).EndInit();
            this.canAddressSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ListBox addressListbox;
        private TextBox ecuInstanceTextbox;
        private Label ecuInstanceLabel;
        private TextBox isSelfConfigurableTextbox;
        private Label isSelfConfigurableLabel;
        private TextBox deviceInstanceTextbox;
        private TextBox functionInstanceTextbox;
        private TextBox addressNotesTextbox;
        private TextBox functionNotesTextbox;
        private TextBox functionNameTextbox;
        private TextBox functionNumTextbox;
        private TextBox vehicleNameTextbox;
        private TextBox addressNameTextbox;
        private TextBox addressNumTextbox;
        private TextBox vehicleNumTextbox;
        private TextBox manufacturerNumTextbox;
        private TextBox industryNumTextbox;
        private TextBox manufacturerNameTextbox;
        private TextBox industryNameTextbox;
        private TextBox idAddressTextbox;
        private Label vehicleLabel;
        private Label addressLabel;
        private Label functionLabel;
        private Label idAddLabel;
        private Label manufacturerLabel;
        private Label industryLabel;
        private TextBox idTextbox;
        private TextBox dataTextbox;
        private Label idLabel;
        private Panel addressInfoPanel;
        private VisualSplitter canAddressSplitter;
    }
}
