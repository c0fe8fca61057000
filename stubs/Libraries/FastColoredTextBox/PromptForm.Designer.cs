// Stand-in for the FastColoredTextBox package's find and go-to dialogs (layout).
namespace FastColoredTextBoxNS
{
    partial class PromptForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.valueTextBox = new System.Windows.Forms.TextBox();
            this.acceptBtn = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // valueTextBox
            // 
            this.valueTextBox.Location = new System.Drawing.Point(12, 12);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new System.Drawing.Size(260, 20);
            this.valueTextBox.TabIndex = 0;
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(192, 40);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(80, 24);
            this.acceptBtn.TabIndex = 1;
            this.acceptBtn.Click += new System.EventHandler(this.AcceptBtn_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 44);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(170, 20);
            this.messageLabel.TabIndex = 2;
            // 
            // PromptForm
            // 
            this.AcceptButton = this.acceptBtn;
            this.ClientSize = new System.Drawing.Size(284, 74);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.valueTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PromptForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.Button acceptBtn;
        private System.Windows.Forms.Label messageLabel;
    }
}
