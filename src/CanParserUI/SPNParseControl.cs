/*
 * Shows one SPN decoded from a data payload in a bordered, read-only panel. SetSPN wraps the SPN
 * and its bytes in a ParsedSPNData, fills the number, name, raw and display boxes, and stores that
 * parse result. The SPN button later passes the same stored result to a detail form.
 */
using GenericUILib;
using PCANToolbox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CanParserUI {
    public class SPNParseControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Replaced on each SetSPN call; every expanded form opened after that call receives this
        /// same object.
        /// </summary>
        private ParsedSPNData _setSPN;
        private IContainer components;
        private TextBox spnNameTextbox;
        private TextBox spnNumber;
        private Label label1;
        private Label label2;
        private TextBox spnRawValueTextbox;
        private TextBox spnParsedValueTextbox;
        private Button expandSpnBtn;
        private ToolTip spnToolTip;

        public SPNParseControl() {
            InitializeComponent();
        }

        public void SetSPN(SPN spn, byte[] data) {
            this._setSPN = new ParsedSPNData(spn, data);

            this.spnNumber.Text = spn.Id.ToString();
            this.spnNameTextbox.Text = spn.Name;
            this.spnRawValueTextbox.Text = this._setSPN.UnparsedValue.ToString();
            this.spnParsedValueTextbox.Text = this._setSPN.GetDisplayValue();
        }

        private void expandSpnBtn_Click(object sender, EventArgs e) {
            // Show is modeless, so each click opens another form and earlier ones stay open.
            ExpandedSPNForm form = new ExpandedSPNForm();
            form.Show();
            PositionForms.PositionChildForm(this, form, PositionForms.PositionStage.BelowCenter);
            form.SetSPN(this._setSPN);
        }

        protected override void Dispose(bool disposing) {
            // The component container, which owns the tooltip, is released only on an explicit
            // Dispose and not from a finalizer.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.spnNameTextbox = new TextBox();
            this.spnNumber = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.spnRawValueTextbox = new TextBox();
            this.spnParsedValueTextbox = new TextBox();
            this.expandSpnBtn = new Button();
            this.spnToolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // spnNameTextbox
            // 
            this.spnNameTextbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.spnNameTextbox.Location = new Point(5, 30);
            this.spnNameTextbox.Name = "spnNameTextbox";
            this.spnNameTextbox.ReadOnly = true;
            this.spnNameTextbox.Size = new Size(165, 22);
            this.spnNameTextbox.TabIndex = 0;
            // 
            // spnNumber
            // 
            this.spnNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.spnNumber.Location = new Point(60, 5);
            this.spnNumber.Name = "spnNumber";
            this.spnNumber.ReadOnly = true;
            this.spnNumber.Size = new Size(110, 22);
            this.spnNumber.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new Point(5, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Raw Value:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 22);
            this.label2.TabIndex = 4;
            this.label2.Text = "Value:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // spnRawValueTextbox
            // 
            this.spnRawValueTextbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.spnRawValueTextbox.Location = new Point(90, 55);
            this.spnRawValueTextbox.Name = "spnRawValueTextbox";
            this.spnRawValueTextbox.ReadOnly = true;
            this.spnRawValueTextbox.Size = new Size(80, 22);
            this.spnRawValueTextbox.TabIndex = 5;
            // 
            // spnParsedValueTextbox
            // 
            this.spnParsedValueTextbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.spnParsedValueTextbox.Location = new Point(60, 80);
            this.spnParsedValueTextbox.Name = "spnParsedValueTextbox";
            this.spnParsedValueTextbox.ReadOnly = true;
            this.spnParsedValueTextbox.Size = new Size(110, 22);
            this.spnParsedValueTextbox.TabIndex = 6;
            // 
            // expandSpnBtn
            // 
            this.expandSpnBtn.Location = new Point(5, 4);
            this.expandSpnBtn.Name = "expandSpnBtn";
            this.expandSpnBtn.Size = new Size(50, 23);
            this.expandSpnBtn.TabIndex = 7;
            this.expandSpnBtn.Text = "SPN:";
            this.expandSpnBtn.TextAlign = ContentAlignment.MiddleRight;
            this.spnToolTip.SetToolTip(this.expandSpnBtn, "Left Click to Expand SPN Specific Info");
            this.expandSpnBtn.UseVisualStyleBackColor = true;
            this.expandSpnBtn.Click += new EventHandler(this.expandSpnBtn_Click);
            // 
            // SPNParseControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.expandSpnBtn);
            this.Controls.Add(this.spnParsedValueTextbox);
            this.Controls.Add(this.spnRawValueTextbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.spnNumber);
            this.Controls.Add(this.spnNameTextbox);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "SPNParseControl";
            this.Size = new Size(175, 105);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
