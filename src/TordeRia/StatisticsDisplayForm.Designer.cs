using System.Windows.Forms;

namespace TordeRia
{
    partial class StatisticsDisplayForm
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
            this.bytesSentPerSecondLabel = new System.Windows.Forms.Label();
            this.sendDataGroupbox = new System.Windows.Forms.GroupBox();
            this.linesReadPerSecondLabel = new System.Windows.Forms.Label();
            this.connectionGroupbox = new System.Windows.Forms.GroupBox();
            this.connectionTypeLabel = new System.Windows.Forms.Label();
            this.connectionTypeTextbox = new System.Windows.Forms.TextBox();
            this.linesLeftToSendLabel = new System.Windows.Forms.Label();
            this.bytesReadPerSecondLabel = new System.Windows.Forms.Label();
            this.processingGroupbox = new System.Windows.Forms.GroupBox();
            this.framesLeftToProcessLabel = new System.Windows.Forms.Label();
            this.fragmentsLeftToProcessLabel = new System.Windows.Forms.Label();
            this.linesProcessPerSecondLabel = new System.Windows.Forms.Label();
            this.readDataGroupbox = new System.Windows.Forms.GroupBox();
            this.bytesSentPerSecondTextbox = new System.Windows.Forms.TextBox();
            this.linesLeftToSendTextbox = new System.Windows.Forms.TextBox();
            this.bytesReadPerSecondTextbox = new System.Windows.Forms.TextBox();
            this.linesReadPerSecondTextbox = new System.Windows.Forms.TextBox();
            this.linesProcessedPerSecondTextbox = new System.Windows.Forms.TextBox();
            this.fragmentsLeftToProcessTextbox = new System.Windows.Forms.TextBox();
            this.framesLeftToProcessTextbox = new System.Windows.Forms.TextBox();
            this.connectionNameTextbox = new System.Windows.Forms.TextBox();
            this.connectionNameLabel = new System.Windows.Forms.Label();
            this.connectionStatusTextbox = new System.Windows.Forms.TextBox();
            this.connectionStatusLabel = new System.Windows.Forms.Label();
            this.sendDataGroupbox.SuspendLayout();
            this.connectionGroupbox.SuspendLayout();
            this.processingGroupbox.SuspendLayout();
            this.readDataGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bytesSentPerSecondLabel
            // 
            this.bytesSentPerSecondLabel.Location = new System.Drawing.Point(5, 20);
            this.bytesSentPerSecondLabel.Name = "bytesSentPerSecondLabel";
            this.bytesSentPerSecondLabel.Size = new System.Drawing.Size(150, 23);
            this.bytesSentPerSecondLabel.TabIndex = 0;
            this.bytesSentPerSecondLabel.Text = "Bytes Per Second:";
            this.bytesSentPerSecondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sendDataGroupbox
            // 
            this.sendDataGroupbox.Controls.Add(this.linesLeftToSendTextbox);
            this.sendDataGroupbox.Controls.Add(this.bytesSentPerSecondTextbox);
            this.sendDataGroupbox.Controls.Add(this.linesLeftToSendLabel);
            this.sendDataGroupbox.Controls.Add(this.bytesSentPerSecondLabel);
            this.sendDataGroupbox.Location = new System.Drawing.Point(0, 105);
            this.sendDataGroupbox.Name = "sendDataGroupbox";
            this.sendDataGroupbox.Size = new System.Drawing.Size(285, 75);
            this.sendDataGroupbox.TabIndex = 2;
            this.sendDataGroupbox.TabStop = false;
            this.sendDataGroupbox.Text = "Sending Data";
            // 
            // linesReadPerSecondLabel
            // 
            this.linesReadPerSecondLabel.Location = new System.Drawing.Point(5, 45);
            this.linesReadPerSecondLabel.Name = "linesReadPerSecondLabel";
            this.linesReadPerSecondLabel.Size = new System.Drawing.Size(150, 23);
            this.linesReadPerSecondLabel.TabIndex = 1;
            this.linesReadPerSecondLabel.Text = "Lines Per Second:";
            this.linesReadPerSecondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // connectionGroupbox
            // 
            this.connectionGroupbox.Controls.Add(this.connectionStatusTextbox);
            this.connectionGroupbox.Controls.Add(this.connectionStatusLabel);
            this.connectionGroupbox.Controls.Add(this.connectionNameTextbox);
            this.connectionGroupbox.Controls.Add(this.connectionNameLabel);
            this.connectionGroupbox.Controls.Add(this.connectionTypeTextbox);
            this.connectionGroupbox.Controls.Add(this.connectionTypeLabel);
            this.connectionGroupbox.Location = new System.Drawing.Point(0, 0);
            this.connectionGroupbox.Name = "connectionGroupbox";
            this.connectionGroupbox.Size = new System.Drawing.Size(285, 100);
            this.connectionGroupbox.TabIndex = 3;
            this.connectionGroupbox.TabStop = false;
            this.connectionGroupbox.Text = "Connection";
            // 
            // connectionTypeLabel
            // 
            this.connectionTypeLabel.Location = new System.Drawing.Point(5, 20);
            this.connectionTypeLabel.Name = "connectionTypeLabel";
            this.connectionTypeLabel.Size = new System.Drawing.Size(100, 23);
            this.connectionTypeLabel.TabIndex = 0;
            this.connectionTypeLabel.Text = "Type:";
            this.connectionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // connectionTypeTextbox
            // 
            this.connectionTypeTextbox.Location = new System.Drawing.Point(105, 20);
            this.connectionTypeTextbox.Name = "connectionTypeTextbox";
            this.connectionTypeTextbox.ReadOnly = true;
            this.connectionTypeTextbox.Size = new System.Drawing.Size(175, 22);
            this.connectionTypeTextbox.TabIndex = 1;
            // 
            // linesLeftToSendLabel
            // 
            this.linesLeftToSendLabel.Location = new System.Drawing.Point(5, 45);
            this.linesLeftToSendLabel.Name = "linesLeftToSendLabel";
            this.linesLeftToSendLabel.Size = new System.Drawing.Size(150, 23);
            this.linesLeftToSendLabel.TabIndex = 1;
            this.linesLeftToSendLabel.Text = "Lines In Queue:";
            this.linesLeftToSendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bytesReadPerSecondLabel
            // 
            this.bytesReadPerSecondLabel.Location = new System.Drawing.Point(5, 20);
            this.bytesReadPerSecondLabel.Name = "bytesReadPerSecondLabel";
            this.bytesReadPerSecondLabel.Size = new System.Drawing.Size(150, 23);
            this.bytesReadPerSecondLabel.TabIndex = 0;
            this.bytesReadPerSecondLabel.Text = "Bytes Per Second:";
            this.bytesReadPerSecondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // processingGroupbox
            // 
            this.processingGroupbox.Controls.Add(this.framesLeftToProcessTextbox);
            this.processingGroupbox.Controls.Add(this.linesProcessedPerSecondTextbox);
            this.processingGroupbox.Controls.Add(this.linesProcessPerSecondLabel);
            this.processingGroupbox.Controls.Add(this.framesLeftToProcessLabel);
            this.processingGroupbox.Location = new System.Drawing.Point(0, 290);
            this.processingGroupbox.Name = "processingGroupbox";
            this.processingGroupbox.Size = new System.Drawing.Size(285, 75);
            this.processingGroupbox.TabIndex = 5;
            this.processingGroupbox.TabStop = false;
            this.processingGroupbox.Text = "Processing Data";
            // 
            // framesLeftToProcessLabel
            // 
            this.framesLeftToProcessLabel.Location = new System.Drawing.Point(5, 45);
            this.framesLeftToProcessLabel.Name = "framesLeftToProcessLabel";
            this.framesLeftToProcessLabel.Size = new System.Drawing.Size(149, 23);
            this.framesLeftToProcessLabel.TabIndex = 1;
            this.framesLeftToProcessLabel.Text = "Frames to Process:";
            this.framesLeftToProcessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fragmentsLeftToProcessLabel
            // 
            this.fragmentsLeftToProcessLabel.Location = new System.Drawing.Point(5, 70);
            this.fragmentsLeftToProcessLabel.Name = "fragmentsLeftToProcessLabel";
            this.fragmentsLeftToProcessLabel.Size = new System.Drawing.Size(150, 23);
            this.fragmentsLeftToProcessLabel.TabIndex = 0;
            this.fragmentsLeftToProcessLabel.Text = "Fragments to Process:";
            this.fragmentsLeftToProcessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linesProcessPerSecondLabel
            // 
            this.linesProcessPerSecondLabel.Location = new System.Drawing.Point(5, 20);
            this.linesProcessPerSecondLabel.Name = "linesProcessPerSecondLabel";
            this.linesProcessPerSecondLabel.Size = new System.Drawing.Size(149, 23);
            this.linesProcessPerSecondLabel.TabIndex = 2;
            this.linesProcessPerSecondLabel.Text = "Lines Per Second:";
            this.linesProcessPerSecondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readDataGroupbox
            // 
            this.readDataGroupbox.Controls.Add(this.fragmentsLeftToProcessTextbox);
            this.readDataGroupbox.Controls.Add(this.linesReadPerSecondTextbox);
            this.readDataGroupbox.Controls.Add(this.bytesReadPerSecondTextbox);
            this.readDataGroupbox.Controls.Add(this.bytesReadPerSecondLabel);
            this.readDataGroupbox.Controls.Add(this.linesReadPerSecondLabel);
            this.readDataGroupbox.Controls.Add(this.fragmentsLeftToProcessLabel);
            this.readDataGroupbox.Location = new System.Drawing.Point(0, 185);
            this.readDataGroupbox.Name = "readDataGroupbox";
            this.readDataGroupbox.Size = new System.Drawing.Size(285, 100);
            this.readDataGroupbox.TabIndex = 4;
            this.readDataGroupbox.TabStop = false;
            this.readDataGroupbox.Text = "Reading Data";
            // 
            // bytesSentPerSecondTextbox
            // 
            this.bytesSentPerSecondTextbox.Location = new System.Drawing.Point(155, 20);
            this.bytesSentPerSecondTextbox.Name = "bytesSentPerSecondTextbox";
            this.bytesSentPerSecondTextbox.ReadOnly = true;
            this.bytesSentPerSecondTextbox.Size = new System.Drawing.Size(125, 22);
            this.bytesSentPerSecondTextbox.TabIndex = 2;
            // 
            // linesLeftToSendTextbox
            // 
            this.linesLeftToSendTextbox.Location = new System.Drawing.Point(155, 45);
            this.linesLeftToSendTextbox.Name = "linesLeftToSendTextbox";
            this.linesLeftToSendTextbox.ReadOnly = true;
            this.linesLeftToSendTextbox.Size = new System.Drawing.Size(125, 22);
            this.linesLeftToSendTextbox.TabIndex = 3;
            // 
            // bytesReadPerSecondTextbox
            // 
            this.bytesReadPerSecondTextbox.Location = new System.Drawing.Point(155, 20);
            this.bytesReadPerSecondTextbox.Name = "bytesReadPerSecondTextbox";
            this.bytesReadPerSecondTextbox.ReadOnly = true;
            this.bytesReadPerSecondTextbox.Size = new System.Drawing.Size(125, 22);
            this.bytesReadPerSecondTextbox.TabIndex = 3;
            // 
            // linesReadPerSecondTextbox
            // 
            this.linesReadPerSecondTextbox.Location = new System.Drawing.Point(155, 45);
            this.linesReadPerSecondTextbox.Name = "linesReadPerSecondTextbox";
            this.linesReadPerSecondTextbox.ReadOnly = true;
            this.linesReadPerSecondTextbox.Size = new System.Drawing.Size(125, 22);
            this.linesReadPerSecondTextbox.TabIndex = 4;
            // 
            // linesProcessedPerSecondTextbox
            // 
            this.linesProcessedPerSecondTextbox.Location = new System.Drawing.Point(155, 20);
            this.linesProcessedPerSecondTextbox.Name = "linesProcessedPerSecondTextbox";
            this.linesProcessedPerSecondTextbox.ReadOnly = true;
            this.linesProcessedPerSecondTextbox.Size = new System.Drawing.Size(125, 22);
            this.linesProcessedPerSecondTextbox.TabIndex = 5;
            // 
            // fragmentsLeftToProcessTextbox
            // 
            this.fragmentsLeftToProcessTextbox.Location = new System.Drawing.Point(155, 70);
            this.fragmentsLeftToProcessTextbox.Name = "fragmentsLeftToProcessTextbox";
            this.fragmentsLeftToProcessTextbox.ReadOnly = true;
            this.fragmentsLeftToProcessTextbox.Size = new System.Drawing.Size(125, 22);
            this.fragmentsLeftToProcessTextbox.TabIndex = 6;
            // 
            // framesLeftToProcessTextbox
            // 
            this.framesLeftToProcessTextbox.Location = new System.Drawing.Point(155, 45);
            this.framesLeftToProcessTextbox.Name = "framesLeftToProcessTextbox";
            this.framesLeftToProcessTextbox.ReadOnly = true;
            this.framesLeftToProcessTextbox.Size = new System.Drawing.Size(125, 22);
            this.framesLeftToProcessTextbox.TabIndex = 6;
            // 
            // connectionNameTextbox
            // 
            this.connectionNameTextbox.Location = new System.Drawing.Point(105, 45);
            this.connectionNameTextbox.Name = "connectionNameTextbox";
            this.connectionNameTextbox.ReadOnly = true;
            this.connectionNameTextbox.Size = new System.Drawing.Size(175, 22);
            this.connectionNameTextbox.TabIndex = 3;
            // 
            // connectionNameLabel
            // 
            this.connectionNameLabel.Location = new System.Drawing.Point(5, 45);
            this.connectionNameLabel.Name = "connectionNameLabel";
            this.connectionNameLabel.Size = new System.Drawing.Size(100, 23);
            this.connectionNameLabel.TabIndex = 2;
            this.connectionNameLabel.Text = "Name:";
            this.connectionNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // connectionStatusTextbox
            // 
            this.connectionStatusTextbox.Location = new System.Drawing.Point(105, 70);
            this.connectionStatusTextbox.Name = "connectionStatusTextbox";
            this.connectionStatusTextbox.ReadOnly = true;
            this.connectionStatusTextbox.Size = new System.Drawing.Size(175, 22);
            this.connectionStatusTextbox.TabIndex = 5;
            // 
            // connectionStatusLabel
            // 
            this.connectionStatusLabel.Location = new System.Drawing.Point(5, 70);
            this.connectionStatusLabel.Name = "connectionStatusLabel";
            this.connectionStatusLabel.Size = new System.Drawing.Size(100, 23);
            this.connectionStatusLabel.TabIndex = 4;
            this.connectionStatusLabel.Text = "Connected:";
            this.connectionStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatisticsDisplayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.processingGroupbox);
            this.Controls.Add(this.readDataGroupbox);
            this.Controls.Add(this.connectionGroupbox);
            this.Controls.Add(this.sendDataGroupbox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatisticsDisplayForm";
            this.Text = "Connection Statistics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatisticsDisplayForm_FormClosing);
            this.Load += new System.EventHandler(this.StatisticsDisplayForm_Load);
            this.sendDataGroupbox.ResumeLayout(false);
            this.sendDataGroupbox.PerformLayout();
            this.connectionGroupbox.ResumeLayout(false);
            this.connectionGroupbox.PerformLayout();
            this.processingGroupbox.ResumeLayout(false);
            this.processingGroupbox.PerformLayout();
            this.readDataGroupbox.ResumeLayout(false);
            this.readDataGroupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label bytesSentPerSecondLabel;
        private System.Windows.Forms.GroupBox sendDataGroupbox;
        private System.Windows.Forms.Label linesReadPerSecondLabel;
        private System.Windows.Forms.GroupBox connectionGroupbox;
        private System.Windows.Forms.Label connectionTypeLabel;
        private System.Windows.Forms.TextBox connectionTypeTextbox;
        private System.Windows.Forms.Label linesLeftToSendLabel;
        private System.Windows.Forms.Label bytesReadPerSecondLabel;
        private System.Windows.Forms.GroupBox processingGroupbox;
        private System.Windows.Forms.Label framesLeftToProcessLabel;
        private System.Windows.Forms.Label fragmentsLeftToProcessLabel;
        private System.Windows.Forms.Label linesProcessPerSecondLabel;
        private System.Windows.Forms.GroupBox readDataGroupbox;
        private System.Windows.Forms.TextBox linesLeftToSendTextbox;
        private System.Windows.Forms.TextBox bytesSentPerSecondTextbox;
        private System.Windows.Forms.TextBox bytesReadPerSecondTextbox;
        private System.Windows.Forms.TextBox linesProcessedPerSecondTextbox;
        private System.Windows.Forms.TextBox linesReadPerSecondTextbox;
        private System.Windows.Forms.TextBox fragmentsLeftToProcessTextbox;
        private System.Windows.Forms.TextBox framesLeftToProcessTextbox;
        private System.Windows.Forms.TextBox connectionNameTextbox;
        private System.Windows.Forms.Label connectionNameLabel;
        private System.Windows.Forms.TextBox connectionStatusTextbox;
        private System.Windows.Forms.Label connectionStatusLabel;
    }
}
