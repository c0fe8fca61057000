namespace DeviceUpdateUI
{
    partial class UpdateFileInfo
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
            this.filesChecklist = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // filesChecklist
            // 
            this.filesChecklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.filesChecklist.CheckOnClick = true;
            this.filesChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesChecklist.FormattingEnabled = true;
            this.filesChecklist.IntegralHeight = false;
            this.filesChecklist.Name = "filesChecklist";
            this.filesChecklist.TabIndex = 0;
            // 
            // UpdateFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filesChecklist);
            this.Name = "UpdateFileInfo";
            this.Size = new System.Drawing.Size(515, 111);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox filesChecklist;
    }
}
