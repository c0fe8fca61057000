/*
 * Shows a file's text in an editable preview box, with its name in a read-only box above, and lets
 * the user reset the text or send an edited copy back. FileData and FileName store their values
 * and push them into the controls, and the Load handler applies the stored values again. The
 * stored starting text is the baseline that sending compares against and that reset restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SFBUI
{
    public class SFBPreviewForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Panel bottomPanel;
        private Button sendEditButton;
        private Panel centerPanel;
        private RichTextBox previewFileTextbox;
        private Button resetBtn;
        private Panel panel1;
        private TextBox fileNameTextbox;
        /// <summary>
        /// Baseline text; only FileData replaces it.
        /// </summary>
        private String startingFileData = "";
        private String _fileName = "";
        public String FileData
        {
            get => startingFileData;
            set
            {
                // Setting a new baseline also overwrites the preview box, so any unsent edits are
                // lost.
                startingFileData = value;
                try
                {
                    previewFileTextbox.Text = startingFileData;
                }
                catch (ArgumentNullException e)
                {
                    //do nothing
                }
            }
        }

        public String FileName
        {
            set
            {

                _fileName = value;
                try
                {
                    fileNameTextbox.Text = value;
                }
                catch (ArgumentNullException e)
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Carries the file name and the edited text with every CRLF pair turned into LF.
        /// </summary>
        public event Action<string, String> SendEditedFile;

        public SFBPreviewForm()
        {
            InitializeComponent();
        }

        private void SFBPreviewForm_Load(object sender, EventArgs e)
        {
            previewFileTextbox.Text = startingFileData;
            fileNameTextbox.Text = _fileName;
        }

        private void SendEditButton_Click(object sender, EventArgs e)
        {
            // Texts that differ only in line endings count as unchanged, so no event is raised for
            // them.
            if (FileDataMatches(startingFileData, previewFileTextbox.Text))
            {
                MessageBox.Show("Cannot send edited file. No changes were made to the preview file.", "Warning: No Changes Detected");
                return;
            }
            //Send Edited file to file send window to be resent
            SendEditedFile?.Invoke(_fileName, previewFileTextbox.Text.Replace("\r\n", "\n"));
        }

        private bool FileDataMatches(String startingData, String outputData)
        {
            // Both sides become LF-only before comparing: "a\r\nb" and "a\nb" both become "a\nb"
            // and match.
            return startingData.Replace("\r\n", "\n").Equals(outputData.Replace("\r\n", "\n"));
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // Only the box changes; no event is raised and the baseline stays the same.
            previewFileTextbox.Text = startingFileData;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it was created and disposal comes
            // from Dispose() rather than a finalizer.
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
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.resetBtn = new System.Windows.Forms.Button();
            this.sendEditButton = new System.Windows.Forms.Button();
            this.centerPanel = new System.Windows.Forms.Panel();
            this.previewFileTextbox = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fileNameTextbox = new System.Windows.Forms.TextBox();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.resetBtn);
            this.bottomPanel.Controls.Add(this.sendEditButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 381);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 5);
            this.bottomPanel.Size = new System.Drawing.Size(324, 30);
            this.bottomPanel.TabIndex = 0;
            // 
            // resetBtn
            // 
            this.resetBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.resetBtn.Location = new System.Drawing.Point(10, 0);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(150, 25);
            this.resetBtn.TabIndex = 1;
            this.resetBtn.Text = "Reset Text";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // sendEditButton
            // 
            this.sendEditButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.sendEditButton.Location = new System.Drawing.Point(164, 0);
            this.sendEditButton.Name = "sendEditButton";
            this.sendEditButton.Size = new System.Drawing.Size(150, 25);
            this.sendEditButton.TabIndex = 0;
            this.sendEditButton.Text = "Send Back Edit";
            this.sendEditButton.UseVisualStyleBackColor = true;
            this.sendEditButton.Click += new System.EventHandler(this.SendEditButton_Click);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.previewFileTextbox);
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerPanel.Location = new System.Drawing.Point(0, 28);
            this.centerPanel.Margin = new System.Windows.Forms.Padding(10);
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.Padding = new System.Windows.Forms.Padding(10);
            this.centerPanel.Size = new System.Drawing.Size(324, 353);
            this.centerPanel.TabIndex = 1;
            // 
            // previewFileTextbox
            // 
            this.previewFileTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewFileTextbox.Location = new System.Drawing.Point(10, 10);
            this.previewFileTextbox.Margin = new System.Windows.Forms.Padding(10);
            this.previewFileTextbox.Name = "previewFileTextbox";
            this.previewFileTextbox.Size = new System.Drawing.Size(304, 333);
            this.previewFileTextbox.TabIndex = 0;
            this.previewFileTextbox.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fileNameTextbox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 5, 10, 0);
            this.panel1.Size = new System.Drawing.Size(324, 28);
            this.panel1.TabIndex = 1;
            // 
            // fileNameTextbox
            // 
            this.fileNameTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileNameTextbox.Location = new System.Drawing.Point(10, 5);
            this.fileNameTextbox.Name = "fileNameTextbox";
            this.fileNameTextbox.ReadOnly = true;
            this.fileNameTextbox.Size = new System.Drawing.Size(304, 22);
            this.fileNameTextbox.TabIndex = 0;
            // 
            // SFBPreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(324, 411);
            this.Controls.Add(this.centerPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 200);
            this.Name = "SFBPreviewForm";
            this.Text = "File Preview";
            this.Load += new System.EventHandler(this.SFBPreviewForm_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
