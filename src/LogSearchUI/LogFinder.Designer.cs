using System;
using System.Windows.Forms;

namespace LogSearchUI
{
    partial class LogFinder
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
            this.targetDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeSearchGroupBox = new System.Windows.Forms.GroupBox();
            this.rangeTimeGroupbox = new System.Windows.Forms.GroupBox();
            this.toTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromDateLabel = new System.Windows.Forms.Label();
            this.fromTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateLabel = new System.Windows.Forms.Label();
            this.targetTimeGroupbox = new System.Windows.Forms.GroupBox();
            this.targetRadio = new System.Windows.Forms.RadioButton();
            this.rangeRadio = new System.Windows.Forms.RadioButton();
            this.timeZoneLabel = new System.Windows.Forms.Label();
            this.timeZoneOffset = new System.Windows.Forms.NumericUpDown();
            this.advancedSearchGroupbox = new System.Windows.Forms.GroupBox();
            this.occurrencesCheckbox = new System.Windows.Forms.CheckBox();
            this.exactMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.withinGroupBox = new System.Windows.Forms.GroupBox();
            this.wholeFileRadio = new System.Windows.Forms.RadioButton();
            this.bytesRadio = new System.Windows.Forms.RadioButton();
            this.linesRadio = new System.Windows.Forms.RadioButton();
            this.minRadio = new System.Windows.Forms.RadioButton();
            this.secondsRadio = new System.Windows.Forms.RadioButton();
            this.withinCount = new System.Windows.Forms.NumericUpDown();
            this.containExcludeCheckbox = new System.Windows.Forms.CheckBox();
            this.textSearchLabel = new System.Windows.Forms.Label();
            this.searchForTextBox = new System.Windows.Forms.TextBox();
            this.searchTimeRadio = new System.Windows.Forms.RadioButton();
            this.advancedTimeSearchRadio = new System.Windows.Forms.RadioButton();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.advancedSearchRadio = new System.Windows.Forms.RadioButton();
            this.searchBtn = new System.Windows.Forms.Button();
            this.resultsGroupBox = new System.Windows.Forms.GroupBox();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.resultFileName = new System.Windows.Forms.TextBox();
            this.searchProgressBar = new System.Windows.Forms.ProgressBar();
            this.occurencesLabel = new System.Windows.Forms.Label();
            this.timeSearchGroupBox.SuspendLayout();
            this.rangeTimeGroupbox.SuspendLayout();
            this.targetTimeGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneOffset)).BeginInit();
            this.advancedSearchGroupbox.SuspendLayout();
            this.withinGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.withinCount)).BeginInit();
            this.searchGroupBox.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // targetDateTimePicker
            // 
            this.targetDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.targetDateTimePicker.CustomFormat = "yyyy-MM-dd hh:mm:ss tt";
            this.targetDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.targetDateTimePicker.Location = new System.Drawing.Point(7, 22);
            this.targetDateTimePicker.Margin = new System.Windows.Forms.Padding(4);
            this.targetDateTimePicker.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.targetDateTimePicker.Name = "targetDateTimePicker";
            this.targetDateTimePicker.ShowUpDown = true;
            this.targetDateTimePicker.Size = new System.Drawing.Size(206, 22);
            this.targetDateTimePicker.TabIndex = 0;
            // 
            // timeSearchGroupBox
            // 
            this.timeSearchGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.timeSearchGroupBox.Controls.Add(this.rangeTimeGroupbox);
            this.timeSearchGroupBox.Controls.Add(this.targetTimeGroupbox);
            this.timeSearchGroupBox.Controls.Add(this.targetRadio);
            this.timeSearchGroupBox.Controls.Add(this.rangeRadio);
            this.timeSearchGroupBox.Controls.Add(this.timeZoneLabel);
            this.timeSearchGroupBox.Controls.Add(this.timeZoneOffset);
            this.timeSearchGroupBox.Location = new System.Drawing.Point(4, 4);
            this.timeSearchGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.timeSearchGroupBox.Name = "timeSearchGroupBox";
            this.timeSearchGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.timeSearchGroupBox.Size = new System.Drawing.Size(244, 287);
            this.timeSearchGroupBox.TabIndex = 1;
            this.timeSearchGroupBox.TabStop = false;
            this.timeSearchGroupBox.Text = "Time Search";
            // 
            // rangeTimeGroupbox
            // 
            this.rangeTimeGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeTimeGroupbox.Controls.Add(this.toTimePicker);
            this.rangeTimeGroupbox.Controls.Add(this.fromDateLabel);
            this.rangeTimeGroupbox.Controls.Add(this.fromTimePicker);
            this.rangeTimeGroupbox.Controls.Add(this.toDateLabel);
            this.rangeTimeGroupbox.Enabled = false;
            this.rangeTimeGroupbox.Location = new System.Drawing.Point(10, 160);
            this.rangeTimeGroupbox.Name = "rangeTimeGroupbox";
            this.rangeTimeGroupbox.Size = new System.Drawing.Size(220, 120);
            this.rangeTimeGroupbox.TabIndex = 7;
            this.rangeTimeGroupbox.TabStop = false;
            this.rangeTimeGroupbox.Text = "Range Date And Time:";
            // 
            // toTimePicker
            // 
            this.toTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toTimePicker.CustomFormat = "yyyy-MM-dd hh:mm:ss tt";
            this.toTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toTimePicker.Location = new System.Drawing.Point(7, 91);
            this.toTimePicker.Margin = new System.Windows.Forms.Padding(4);
            this.toTimePicker.Name = "toTimePicker";
            this.toTimePicker.ShowUpDown = true;
            this.toTimePicker.Size = new System.Drawing.Size(206, 22);
            this.toTimePicker.TabIndex = 3;
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fromDateLabel.Location = new System.Drawing.Point(7, 18);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(207, 21);
            this.fromDateLabel.TabIndex = 0;
            this.fromDateLabel.Text = "From:";
            this.fromDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fromTimePicker
            // 
            this.fromTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fromTimePicker.CustomFormat = "yyyy-MM-dd hh:mm:ss tt";
            this.fromTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromTimePicker.Location = new System.Drawing.Point(7, 42);
            this.fromTimePicker.Margin = new System.Windows.Forms.Padding(4);
            this.fromTimePicker.Name = "fromTimePicker";
            this.fromTimePicker.ShowUpDown = true;
            this.fromTimePicker.Size = new System.Drawing.Size(206, 22);
            this.fromTimePicker.TabIndex = 2;
            // 
            // toDateLabel
            // 
            this.toDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toDateLabel.Location = new System.Drawing.Point(7, 68);
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Size = new System.Drawing.Size(206, 19);
            this.toDateLabel.TabIndex = 1;
            this.toDateLabel.Text = "To:";
            this.toDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // targetTimeGroupbox
            // 
            this.targetTimeGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.targetTimeGroupbox.Controls.Add(this.targetDateTimePicker);
            this.targetTimeGroupbox.Location = new System.Drawing.Point(10, 96);
            this.targetTimeGroupbox.Name = "targetTimeGroupbox";
            this.targetTimeGroupbox.Size = new System.Drawing.Size(220, 57);
            this.targetTimeGroupbox.TabIndex = 6;
            this.targetTimeGroupbox.TabStop = false;
            this.targetTimeGroupbox.Text = "Target Date and Time:";
            // 
            // targetRadio
            // 
            this.targetRadio.Checked = true;
            this.targetRadio.Location = new System.Drawing.Point(10, 67);
            this.targetRadio.Name = "targetRadio";
            this.targetRadio.Size = new System.Drawing.Size(104, 20);
            this.targetRadio.TabIndex = 5;
            this.targetRadio.TabStop = true;
            this.targetRadio.Text = "Target";
            this.targetRadio.UseVisualStyleBackColor = true;
            this.targetRadio.CheckedChanged += new System.EventHandler(this.TargetRadio_CheckedChanged);
            // 
            // rangeRadio
            // 
            this.rangeRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeRadio.Location = new System.Drawing.Point(126, 67);
            this.rangeRadio.Name = "rangeRadio";
            this.rangeRadio.Size = new System.Drawing.Size(104, 20);
            this.rangeRadio.TabIndex = 4;
            this.rangeRadio.Text = "Range";
            this.rangeRadio.UseVisualStyleBackColor = true;
            this.rangeRadio.CheckedChanged += new System.EventHandler(this.TargetRadio_CheckedChanged);
            // 
            // timeZoneLabel
            // 
            this.timeZoneLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.timeZoneLabel.Location = new System.Drawing.Point(10, 20);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Size = new System.Drawing.Size(220, 16);
            this.timeZoneLabel.TabIndex = 3;
            this.timeZoneLabel.Text = "Time Zone (UTC Offset):";
            this.timeZoneLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // timeZoneOffset
            // 
            this.timeZoneOffset.Location = new System.Drawing.Point(10, 39);
            this.timeZoneOffset.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.timeZoneOffset.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.timeZoneOffset.Name = "timeZoneOffset";
            this.timeZoneOffset.Size = new System.Drawing.Size(220, 22);
            this.timeZoneOffset.TabIndex = 1;
            this.timeZoneOffset.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            // 
            // advancedSearchGroupbox
            // 
            this.advancedSearchGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedSearchGroupbox.Controls.Add(this.occurencesLabel);
            this.advancedSearchGroupbox.Controls.Add(this.occurrencesCheckbox);
            this.advancedSearchGroupbox.Controls.Add(this.exactMatchCheckBox);
            this.advancedSearchGroupbox.Controls.Add(this.withinGroupBox);
            this.advancedSearchGroupbox.Controls.Add(this.containExcludeCheckbox);
            this.advancedSearchGroupbox.Controls.Add(this.textSearchLabel);
            this.advancedSearchGroupbox.Controls.Add(this.searchForTextBox);
            this.advancedSearchGroupbox.Enabled = false;
            this.advancedSearchGroupbox.Location = new System.Drawing.Point(255, 4);
            this.advancedSearchGroupbox.Margin = new System.Windows.Forms.Padding(4);
            this.advancedSearchGroupbox.Name = "advancedSearchGroupbox";
            this.advancedSearchGroupbox.Padding = new System.Windows.Forms.Padding(4);
            this.advancedSearchGroupbox.Size = new System.Drawing.Size(581, 172);
            this.advancedSearchGroupbox.TabIndex = 2;
            this.advancedSearchGroupbox.TabStop = false;
            this.advancedSearchGroupbox.Text = "Advanced Search";
            // 
            // occurrencesCheckbox
            // 
            this.occurrencesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.occurrencesCheckbox.Location = new System.Drawing.Point(430, 11);
            this.occurrencesCheckbox.Name = "occurrencesCheckbox";
            this.occurrencesCheckbox.Size = new System.Drawing.Size(136, 20);
            this.occurrencesCheckbox.TabIndex = 7;
            this.occurrencesCheckbox.Text = "First";
            this.occurrencesCheckbox.UseVisualStyleBackColor = true;
            this.occurrencesCheckbox.CheckedChanged += new System.EventHandler(this.OccurrencesCheckbox_CheckedChanged);
            // 
            // exactMatchCheckBox
            // 
            this.exactMatchCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exactMatchCheckBox.AutoSize = true;
            this.exactMatchCheckBox.Location = new System.Drawing.Point(430, 37);
            this.exactMatchCheckBox.Name = "exactMatchCheckBox";
            this.exactMatchCheckBox.Size = new System.Drawing.Size(130, 20);
            this.exactMatchCheckBox.TabIndex = 6;
            this.exactMatchCheckBox.Text = "Match Exact Size";
            this.exactMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // withinGroupBox
            // 
            this.withinGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.withinGroupBox.Controls.Add(this.wholeFileRadio);
            this.withinGroupBox.Controls.Add(this.bytesRadio);
            this.withinGroupBox.Controls.Add(this.linesRadio);
            this.withinGroupBox.Controls.Add(this.minRadio);
            this.withinGroupBox.Controls.Add(this.secondsRadio);
            this.withinGroupBox.Controls.Add(this.withinCount);
            this.withinGroupBox.Location = new System.Drawing.Point(7, 84);
            this.withinGroupBox.Name = "withinGroupBox";
            this.withinGroupBox.Size = new System.Drawing.Size(559, 75);
            this.withinGroupBox.TabIndex = 5;
            this.withinGroupBox.TabStop = false;
            this.withinGroupBox.Text = "Within:";
            // 
            // wholeFileRadio
            // 
            this.wholeFileRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wholeFileRadio.Location = new System.Drawing.Point(395, 49);
            this.wholeFileRadio.Name = "wholeFileRadio";
            this.wholeFileRadio.Size = new System.Drawing.Size(99, 20);
            this.wholeFileRadio.TabIndex = 4;
            this.wholeFileRadio.Text = "Whole File";
            this.wholeFileRadio.UseVisualStyleBackColor = true;
            this.wholeFileRadio.CheckedChanged += new System.EventHandler(this.WholeFileRadio_CheckedChanged);
            // 
            // bytesRadio
            // 
            this.bytesRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bytesRadio.Location = new System.Drawing.Point(297, 49);
            this.bytesRadio.Name = "bytesRadio";
            this.bytesRadio.Size = new System.Drawing.Size(85, 20);
            this.bytesRadio.TabIndex = 3;
            this.bytesRadio.Text = "Bytes";
            this.bytesRadio.UseVisualStyleBackColor = true;
            // 
            // linesRadio
            // 
            this.linesRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linesRadio.Checked = true;
            this.linesRadio.Location = new System.Drawing.Point(199, 49);
            this.linesRadio.Name = "linesRadio";
            this.linesRadio.Size = new System.Drawing.Size(85, 20);
            this.linesRadio.TabIndex = 2;
            this.linesRadio.TabStop = true;
            this.linesRadio.Text = "Lines";
            this.linesRadio.UseVisualStyleBackColor = true;
            // 
            // minRadio
            // 
            this.minRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.minRadio.Location = new System.Drawing.Point(101, 49);
            this.minRadio.Name = "minRadio";
            this.minRadio.Size = new System.Drawing.Size(85, 20);
            this.minRadio.TabIndex = 1;
            this.minRadio.Text = "Minutes";
            this.minRadio.UseVisualStyleBackColor = true;
            // 
            // secondsRadio
            // 
            this.secondsRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondsRadio.Location = new System.Drawing.Point(3, 49);
            this.secondsRadio.Name = "secondsRadio";
            this.secondsRadio.Size = new System.Drawing.Size(85, 20);
            this.secondsRadio.TabIndex = 0;
            this.secondsRadio.Text = "Seconds";
            this.secondsRadio.UseVisualStyleBackColor = true;
            // 
            // withinCount
            // 
            this.withinCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.withinCount.Location = new System.Drawing.Point(3, 21);
            this.withinCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.withinCount.Name = "withinCount";
            this.withinCount.Size = new System.Drawing.Size(550, 22);
            this.withinCount.TabIndex = 3;
            this.withinCount.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.withinCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // containExcludeCheckbox
            // 
            this.containExcludeCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.containExcludeCheckbox.Checked = true;
            this.containExcludeCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.containExcludeCheckbox.Location = new System.Drawing.Point(277, 37);
            this.containExcludeCheckbox.Name = "containExcludeCheckbox";
            this.containExcludeCheckbox.Size = new System.Drawing.Size(147, 20);
            this.containExcludeCheckbox.TabIndex = 2;
            this.containExcludeCheckbox.Text = "Contains/Excludes";
            this.containExcludeCheckbox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.containExcludeCheckbox.UseVisualStyleBackColor = true;
            this.containExcludeCheckbox.CheckedChanged += new System.EventHandler(this.ContainExcludeCheckbox_CheckedChanged);
            // 
            // textSearchLabel
            // 
            this.textSearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textSearchLabel.Location = new System.Drawing.Point(10, 39);
            this.textSearchLabel.Name = "textSearchLabel";
            this.textSearchLabel.Size = new System.Drawing.Size(261, 16);
            this.textSearchLabel.TabIndex = 1;
            this.textSearchLabel.Text = "Search For File Containing:";
            this.textSearchLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // searchForTextBox
            // 
            this.searchForTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchForTextBox.Location = new System.Drawing.Point(10, 58);
            this.searchForTextBox.Name = "searchForTextBox";
            this.searchForTextBox.Size = new System.Drawing.Size(550, 22);
            this.searchForTextBox.TabIndex = 0;
            // 
            // searchTimeRadio
            // 
            this.searchTimeRadio.Checked = true;
            this.searchTimeRadio.Location = new System.Drawing.Point(10, 21);
            this.searchTimeRadio.Name = "searchTimeRadio";
            this.searchTimeRadio.Size = new System.Drawing.Size(223, 23);
            this.searchTimeRadio.TabIndex = 0;
            this.searchTimeRadio.TabStop = true;
            this.searchTimeRadio.Text = "Search For Time";
            this.searchTimeRadio.UseVisualStyleBackColor = true;
            this.searchTimeRadio.CheckedChanged += new System.EventHandler(this.SearchTimeRadio_CheckedChanged);
            // 
            // advancedTimeSearchRadio
            // 
            this.advancedTimeSearchRadio.Enabled = false;
            this.advancedTimeSearchRadio.Location = new System.Drawing.Point(10, 50);
            this.advancedTimeSearchRadio.Name = "advancedTimeSearchRadio";
            this.advancedTimeSearchRadio.Size = new System.Drawing.Size(223, 25);
            this.advancedTimeSearchRadio.TabIndex = 1;
            this.advancedTimeSearchRadio.Text = "Advanced Search Use Time";
            this.advancedTimeSearchRadio.UseVisualStyleBackColor = true;
            this.advancedTimeSearchRadio.CheckedChanged += new System.EventHandler(this.SearchTimeRadio_CheckedChanged);
            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.searchGroupBox.Controls.Add(this.advancedSearchRadio);
            this.searchGroupBox.Controls.Add(this.searchBtn);
            this.searchGroupBox.Controls.Add(this.searchTimeRadio);
            this.searchGroupBox.Controls.Add(this.advancedTimeSearchRadio);
            this.searchGroupBox.Location = new System.Drawing.Point(4, 298);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.Size = new System.Drawing.Size(244, 142);
            this.searchGroupBox.TabIndex = 2;
            this.searchGroupBox.TabStop = false;
            this.searchGroupBox.Text = "Search";
            // 
            // advancedSearchRadio
            // 
            this.advancedSearchRadio.Location = new System.Drawing.Point(10, 81);
            this.advancedSearchRadio.Name = "advancedSearchRadio";
            this.advancedSearchRadio.Size = new System.Drawing.Size(223, 25);
            this.advancedSearchRadio.TabIndex = 4;
            this.advancedSearchRadio.Text = "Search All Files";
            this.advancedSearchRadio.UseVisualStyleBackColor = true;
            this.advancedSearchRadio.CheckedChanged += new System.EventHandler(this.SearchTimeRadio_CheckedChanged);
            // 
            // searchBtn
            // 
            this.searchBtn.Location = new System.Drawing.Point(7, 112);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(223, 26);
            this.searchBtn.TabIndex = 3;
            this.searchBtn.Text = "Search";
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // resultsGroupBox
            // 
            this.resultsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsGroupBox.Controls.Add(this.outputTextBox);
            this.resultsGroupBox.Controls.Add(this.resultFileName);
            this.resultsGroupBox.Controls.Add(this.searchProgressBar);
            this.resultsGroupBox.Enabled = false;
            this.resultsGroupBox.Location = new System.Drawing.Point(255, 199);
            this.resultsGroupBox.Name = "resultsGroupBox";
            this.resultsGroupBox.Size = new System.Drawing.Size(581, 238);
            this.resultsGroupBox.TabIndex = 3;
            this.resultsGroupBox.TabStop = false;
            this.resultsGroupBox.Text = "Results";
            // 
            // outputTextBox
            // 
            this.outputTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputTextBox.Location = new System.Drawing.Point(10, 63);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.Size = new System.Drawing.Size(550, 121);
            this.outputTextBox.TabIndex = 2;
            // 
            // resultFileName
            // 
            this.resultFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.resultFileName.Location = new System.Drawing.Point(10, 22);
            this.resultFileName.Name = "resultFileName";
            this.resultFileName.ReadOnly = true;
            this.resultFileName.Size = new System.Drawing.Size(550, 22);
            this.resultFileName.TabIndex = 1;
            this.resultFileName.Text = "Sd card must be accessible, and any none standard names will be ignored.";
            // 
            // searchProgressBar
            // 
            this.searchProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.searchProgressBar.Location = new System.Drawing.Point(10, 204);
            this.searchProgressBar.Name = "searchProgressBar";
            this.searchProgressBar.Size = new System.Drawing.Size(550, 13);
            this.searchProgressBar.TabIndex = 0;
            // 
            // occurencesLabel
            // 
            this.occurencesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.occurencesLabel.Location = new System.Drawing.Point(277, 12);
            this.occurencesLabel.Name = "occurencesLabel";
            this.occurencesLabel.Size = new System.Drawing.Size(144, 16);
            this.occurencesLabel.TabIndex = 8;
            this.occurencesLabel.Text = "Occurences:";
            this.occurencesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LogFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultsGroupBox);
            this.Controls.Add(this.searchGroupBox);
            this.Controls.Add(this.advancedSearchGroupbox);
            this.Controls.Add(this.timeSearchGroupBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LogFinder";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.LogFinder_Load);
            this.timeSearchGroupBox.ResumeLayout(false);
            this.rangeTimeGroupbox.ResumeLayout(false);
            this.targetTimeGroupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneOffset)).EndInit();
            this.advancedSearchGroupbox.ResumeLayout(false);
            this.advancedSearchGroupbox.PerformLayout();
            this.withinGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.withinCount)).EndInit();
            this.searchGroupBox.ResumeLayout(false);
            this.resultsGroupBox.ResumeLayout(false);
            this.resultsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DateTimePicker targetDateTimePicker;
        private GroupBox timeSearchGroupBox;
        private GroupBox advancedSearchGroupbox;
        private Label timeZoneLabel;
        private NumericUpDown timeZoneOffset;
        private NumericUpDown withinCount;
        private CheckBox containExcludeCheckbox;
        private Label textSearchLabel;
        private TextBox searchForTextBox;
        private Button searchBtn;
        private GroupBox searchGroupBox;
        private RadioButton searchTimeRadio;
        private RadioButton advancedTimeSearchRadio;
        private GroupBox resultsGroupBox;
        private RadioButton advancedSearchRadio;
        private GroupBox withinGroupBox;
        private RadioButton minRadio;
        private RadioButton secondsRadio;
        private ProgressBar searchProgressBar;
        private RadioButton bytesRadio;
        private RadioButton linesRadio;
        private GroupBox rangeTimeGroupbox;
        private DateTimePicker toTimePicker;
        private Label fromDateLabel;
        private DateTimePicker fromTimePicker;
        private Label toDateLabel;
        private GroupBox targetTimeGroupbox;
        private RadioButton targetRadio;
        private RadioButton rangeRadio;
        private RadioButton wholeFileRadio;
        private TextBox outputTextBox;
        private TextBox resultFileName;
        private CheckBox exactMatchCheckBox;
        private CheckBox occurrencesCheckbox;
        private Label occurencesLabel;
    }
}
