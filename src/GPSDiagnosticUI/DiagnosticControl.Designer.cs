namespace GPSDiagnosticUI
{
    partial class DiagnosticControl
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
            this.sp_map = new ScottPlot.FormsPlot();
            this.b_resetAll = new System.Windows.Forms.Button();
            this.sp_driftSmall = new ScottPlot.FormsPlot();
            this.tlp_a_driftControl = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_b_drift = new System.Windows.Forms.TableLayoutPanel();
            this.sp_driftLarge = new ScottPlot.FormsPlot();
            this.tlp_b_controlMap = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_controls = new System.Windows.Forms.TableLayoutPanel();
            this.l_validUpdates = new System.Windows.Forms.Label();
            this.ls_validData = new System.Windows.Forms.Label();
            this.l_heading = new System.Windows.Forms.Label();
            this.ls_Info = new System.Windows.Forms.Label();
            this.ls_longitude = new System.Windows.Forms.Label();
            this.ls_velocity = new System.Windows.Forms.Label();
            this.l_latitude = new System.Windows.Forms.Label();
            this.l_longitude = new System.Windows.Forms.Label();
            this.l_velocity = new System.Windows.Forms.Label();
            this.ls_heading = new System.Windows.Forms.Label();
            this.ls_satellites = new System.Windows.Forms.Label();
            this.l_sats = new System.Windows.Forms.Label();
            this.ls_satVisibility = new System.Windows.Forms.Label();
            this.l_satVisibility = new System.Windows.Forms.Label();
            this.l_correctionAge = new System.Windows.Forms.Label();
            this.l_correctionState = new System.Windows.Forms.Label();
            this.ls_correctionAge = new System.Windows.Forms.Label();
            this.ls_positionAccuracy = new System.Windows.Forms.Label();
            this.ls_correctionState = new System.Windows.Forms.Label();
            this.ls_latitude = new System.Windows.Forms.Label();
            this.l_positionAccuracy = new System.Windows.Forms.Label();
            this.tlp_c_reset = new System.Windows.Forms.TableLayoutPanel();
            this.b_enable = new System.Windows.Forms.Button();
            this.tlp_a_driftControl.SuspendLayout();
            this.tlp_b_drift.SuspendLayout();
            this.tlp_b_controlMap.SuspendLayout();
            this.tlp_controls.SuspendLayout();
            this.tlp_c_reset.SuspendLayout();
            this.SuspendLayout();
            // 
            // sp_map
            // 
            this.sp_map.AutoSize = true;
            this.sp_map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sp_map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_map.Location = new System.Drawing.Point(0, 269);
            this.sp_map.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.sp_map.Name = "sp_map";
            this.sp_map.Size = new System.Drawing.Size(479, 164);
            this.sp_map.TabIndex = 20;
            // 
            // b_resetAll
            // 
            this.b_resetAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_resetAll.Enabled = false;
            this.b_resetAll.Location = new System.Drawing.Point(311, 0);
            this.b_resetAll.Margin = new System.Windows.Forms.Padding(0);
            this.b_resetAll.Name = "b_resetAll";
            this.b_resetAll.Size = new System.Drawing.Size(168, 22);
            this.b_resetAll.TabIndex = 0;
            this.b_resetAll.Text = "Reset All";
            this.b_resetAll.UseVisualStyleBackColor = true;
            this.b_resetAll.Click += new System.EventHandler(this.B_resetAll_Click);
            // 
            // sp_driftSmall
            // 
            this.sp_driftSmall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sp_driftSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_driftSmall.Location = new System.Drawing.Point(0, 0);
            this.sp_driftSmall.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.sp_driftSmall.Name = "sp_driftSmall";
            this.sp_driftSmall.Size = new System.Drawing.Size(352, 215);
            this.sp_driftSmall.TabIndex = 16;
            // 
            // tlp_a_driftControl
            // 
            this.tlp_a_driftControl.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tlp_a_driftControl.ColumnCount = 2;
            this.tlp_a_driftControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.35925F));
            this.tlp_a_driftControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.64075F));
            this.tlp_a_driftControl.Controls.Add(this.tlp_b_drift, 0, 0);
            this.tlp_a_driftControl.Controls.Add(this.tlp_b_controlMap, 1, 0);
            this.tlp_a_driftControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_a_driftControl.Location = new System.Drawing.Point(0, 0);
            this.tlp_a_driftControl.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_a_driftControl.Name = "tlp_a_driftControl";
            this.tlp_a_driftControl.RowCount = 1;
            this.tlp_a_driftControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_a_driftControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 808F));
            this.tlp_a_driftControl.Size = new System.Drawing.Size(840, 440);
            this.tlp_a_driftControl.TabIndex = 17;
            // 
            // tlp_b_drift
            // 
            this.tlp_b_drift.ColumnCount = 1;
            this.tlp_b_drift.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_b_drift.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_b_drift.Controls.Add(this.sp_driftSmall, 0, 0);
            this.tlp_b_drift.Controls.Add(this.sp_driftLarge, 0, 1);
            this.tlp_b_drift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_b_drift.Location = new System.Drawing.Point(3, 3);
            this.tlp_b_drift.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_b_drift.Name = "tlp_b_drift";
            this.tlp_b_drift.RowCount = 2;
            this.tlp_b_drift.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_b_drift.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_b_drift.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_b_drift.Size = new System.Drawing.Size(352, 434);
            this.tlp_b_drift.TabIndex = 22;
            // 
            // sp_driftLarge
            // 
            this.sp_driftLarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sp_driftLarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_driftLarge.Location = new System.Drawing.Point(0, 219);
            this.sp_driftLarge.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.sp_driftLarge.Name = "sp_driftLarge";
            this.sp_driftLarge.Size = new System.Drawing.Size(352, 215);
            this.sp_driftLarge.TabIndex = 17;
            // 
            // tlp_b_controlMap
            // 
            this.tlp_b_controlMap.ColumnCount = 1;
            this.tlp_b_controlMap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_b_controlMap.Controls.Add(this.tlp_controls, 0, 1);
            this.tlp_b_controlMap.Controls.Add(this.tlp_c_reset, 0, 0);
            this.tlp_b_controlMap.Controls.Add(this.sp_map, 0, 2);
            this.tlp_b_controlMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_b_controlMap.Location = new System.Drawing.Point(358, 3);
            this.tlp_b_controlMap.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_b_controlMap.Name = "tlp_b_controlMap";
            this.tlp_b_controlMap.RowCount = 4;
            this.tlp_b_controlMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp_b_controlMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 241F));
            this.tlp_b_controlMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_b_controlMap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlp_b_controlMap.Size = new System.Drawing.Size(479, 434);
            this.tlp_b_controlMap.TabIndex = 23;
            // 
            // tlp_controls
            // 
            this.tlp_controls.ColumnCount = 2;
            this.tlp_controls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_controls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_controls.Controls.Add(this.l_validUpdates, 1, 1);
            this.tlp_controls.Controls.Add(this.ls_validData, 0, 1);
            this.tlp_controls.Controls.Add(this.l_heading, 1, 5);
            this.tlp_controls.Controls.Add(this.ls_Info, 0, 0);
            this.tlp_controls.Controls.Add(this.ls_longitude, 0, 3);
            this.tlp_controls.Controls.Add(this.ls_velocity, 0, 4);
            this.tlp_controls.Controls.Add(this.l_latitude, 1, 2);
            this.tlp_controls.Controls.Add(this.l_longitude, 1, 3);
            this.tlp_controls.Controls.Add(this.l_velocity, 1, 4);
            this.tlp_controls.Controls.Add(this.ls_heading, 0, 5);
            this.tlp_controls.Controls.Add(this.ls_satellites, 0, 6);
            this.tlp_controls.Controls.Add(this.l_sats, 1, 6);
            this.tlp_controls.Controls.Add(this.ls_satVisibility, 0, 7);
            this.tlp_controls.Controls.Add(this.l_satVisibility, 1, 7);
            this.tlp_controls.Controls.Add(this.l_correctionAge, 1, 8);
            this.tlp_controls.Controls.Add(this.l_correctionState, 1, 9);
            this.tlp_controls.Controls.Add(this.ls_correctionAge, 0, 8);
            this.tlp_controls.Controls.Add(this.ls_positionAccuracy, 0, 10);
            this.tlp_controls.Controls.Add(this.ls_correctionState, 0, 9);
            this.tlp_controls.Controls.Add(this.ls_latitude, 0, 2);
            this.tlp_controls.Controls.Add(this.l_positionAccuracy, 1, 10);
            this.tlp_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_controls.Location = new System.Drawing.Point(0, 24);
            this.tlp_controls.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_controls.Name = "tlp_controls";
            this.tlp_controls.RowCount = 11;
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlp_controls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_controls.Size = new System.Drawing.Size(479, 241);
            this.tlp_controls.TabIndex = 21;
            // 
            // l_validUpdates
            // 
            this.l_validUpdates.AutoSize = true;
            this.l_validUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_validUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_validUpdates.Location = new System.Drawing.Point(114, 21);
            this.l_validUpdates.Margin = new System.Windows.Forms.Padding(0);
            this.l_validUpdates.Name = "l_validUpdates";
            this.l_validUpdates.Size = new System.Drawing.Size(365, 21);
            this.l_validUpdates.TabIndex = 19;
            this.l_validUpdates.Text = "0";
            this.l_validUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_validData
            // 
            this.ls_validData.AutoSize = true;
            this.ls_validData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_validData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_validData.Location = new System.Drawing.Point(0, 21);
            this.ls_validData.Margin = new System.Windows.Forms.Padding(0);
            this.ls_validData.Name = "ls_validData";
            this.ls_validData.Size = new System.Drawing.Size(114, 21);
            this.ls_validData.TabIndex = 19;
            this.ls_validData.Text = "Valid Data Count:";
            this.ls_validData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_heading
            // 
            this.l_heading.AutoSize = true;
            this.l_heading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_heading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_heading.Location = new System.Drawing.Point(114, 105);
            this.l_heading.Margin = new System.Windows.Forms.Padding(0);
            this.l_heading.Name = "l_heading";
            this.l_heading.Size = new System.Drawing.Size(365, 21);
            this.l_heading.TabIndex = 8;
            this.l_heading.Text = "0 deg (N)";
            this.l_heading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_Info
            // 
            this.ls_Info.AutoSize = true;
            this.ls_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlp_controls.SetColumnSpan(this.ls_Info, 2);
            this.ls_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_Info.Location = new System.Drawing.Point(0, 0);
            this.ls_Info.Margin = new System.Windows.Forms.Padding(0);
            this.ls_Info.Name = "ls_Info";
            this.ls_Info.Size = new System.Drawing.Size(479, 21);
            this.ls_Info.TabIndex = 6;
            this.ls_Info.Text = "Raw GNSS Position Data:";
            this.ls_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_longitude
            // 
            this.ls_longitude.AutoSize = true;
            this.ls_longitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_longitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_longitude.Location = new System.Drawing.Point(0, 63);
            this.ls_longitude.Margin = new System.Windows.Forms.Padding(0);
            this.ls_longitude.Name = "ls_longitude";
            this.ls_longitude.Size = new System.Drawing.Size(114, 21);
            this.ls_longitude.TabIndex = 1;
            this.ls_longitude.Text = "Longitude";
            this.ls_longitude.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_velocity
            // 
            this.ls_velocity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_velocity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_velocity.Location = new System.Drawing.Point(0, 84);
            this.ls_velocity.Margin = new System.Windows.Forms.Padding(0);
            this.ls_velocity.Name = "ls_velocity";
            this.ls_velocity.Size = new System.Drawing.Size(114, 21);
            this.ls_velocity.TabIndex = 2;
            this.ls_velocity.Text = "Velocity";
            this.ls_velocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_latitude
            // 
            this.l_latitude.AutoSize = true;
            this.l_latitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_latitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_latitude.Location = new System.Drawing.Point(114, 42);
            this.l_latitude.Margin = new System.Windows.Forms.Padding(0);
            this.l_latitude.Name = "l_latitude";
            this.l_latitude.Size = new System.Drawing.Size(365, 21);
            this.l_latitude.TabIndex = 3;
            this.l_latitude.Text = "0.000 deg";
            this.l_latitude.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_longitude
            // 
            this.l_longitude.AutoSize = true;
            this.l_longitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_longitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_longitude.Location = new System.Drawing.Point(114, 63);
            this.l_longitude.Margin = new System.Windows.Forms.Padding(0);
            this.l_longitude.Name = "l_longitude";
            this.l_longitude.Size = new System.Drawing.Size(365, 21);
            this.l_longitude.TabIndex = 4;
            this.l_longitude.Text = "0.000 deg";
            this.l_longitude.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_velocity
            // 
            this.l_velocity.AutoSize = true;
            this.l_velocity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_velocity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_velocity.Location = new System.Drawing.Point(114, 84);
            this.l_velocity.Margin = new System.Windows.Forms.Padding(0);
            this.l_velocity.Name = "l_velocity";
            this.l_velocity.Size = new System.Drawing.Size(365, 21);
            this.l_velocity.TabIndex = 5;
            this.l_velocity.Text = "0.0 m/s";
            this.l_velocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_heading
            // 
            this.ls_heading.AutoSize = true;
            this.ls_heading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_heading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_heading.Location = new System.Drawing.Point(0, 105);
            this.ls_heading.Margin = new System.Windows.Forms.Padding(0);
            this.ls_heading.Name = "ls_heading";
            this.ls_heading.Size = new System.Drawing.Size(114, 21);
            this.ls_heading.TabIndex = 9;
            this.ls_heading.Text = "Heading";
            this.ls_heading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_satellites
            // 
            this.ls_satellites.AutoSize = true;
            this.ls_satellites.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_satellites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_satellites.Location = new System.Drawing.Point(0, 126);
            this.ls_satellites.Margin = new System.Windows.Forms.Padding(0);
            this.ls_satellites.Name = "ls_satellites";
            this.ls_satellites.Size = new System.Drawing.Size(114, 21);
            this.ls_satellites.TabIndex = 7;
            this.ls_satellites.Text = "# of Satellites";
            this.ls_satellites.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_sats
            // 
            this.l_sats.AutoSize = true;
            this.l_sats.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_sats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_sats.Location = new System.Drawing.Point(114, 126);
            this.l_sats.Margin = new System.Windows.Forms.Padding(0);
            this.l_sats.Name = "l_sats";
            this.l_sats.Size = new System.Drawing.Size(365, 21);
            this.l_sats.TabIndex = 10;
            this.l_sats.Text = "0";
            this.l_sats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_satVisibility
            // 
            this.ls_satVisibility.AutoSize = true;
            this.ls_satVisibility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_satVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_satVisibility.Location = new System.Drawing.Point(0, 147);
            this.ls_satVisibility.Margin = new System.Windows.Forms.Padding(0);
            this.ls_satVisibility.Name = "ls_satVisibility";
            this.ls_satVisibility.Size = new System.Drawing.Size(114, 21);
            this.ls_satVisibility.TabIndex = 14;
            this.ls_satVisibility.Text = "Satellite Visibility";
            this.ls_satVisibility.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_satVisibility
            // 
            this.l_satVisibility.AutoSize = true;
            this.l_satVisibility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_satVisibility.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_satVisibility.Location = new System.Drawing.Point(114, 147);
            this.l_satVisibility.Margin = new System.Windows.Forms.Padding(0);
            this.l_satVisibility.Name = "l_satVisibility";
            this.l_satVisibility.Size = new System.Drawing.Size(365, 21);
            this.l_satVisibility.TabIndex = 18;
            this.l_satVisibility.Text = "0";
            this.l_satVisibility.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_correctionAge
            // 
            this.l_correctionAge.AutoSize = true;
            this.l_correctionAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_correctionAge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_correctionAge.Location = new System.Drawing.Point(114, 168);
            this.l_correctionAge.Margin = new System.Windows.Forms.Padding(0);
            this.l_correctionAge.Name = "l_correctionAge";
            this.l_correctionAge.Size = new System.Drawing.Size(365, 21);
            this.l_correctionAge.TabIndex = 15;
            this.l_correctionAge.Text = "> 999 seconds";
            this.l_correctionAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_correctionState
            // 
            this.l_correctionState.AutoSize = true;
            this.l_correctionState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_correctionState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_correctionState.Location = new System.Drawing.Point(114, 189);
            this.l_correctionState.Margin = new System.Windows.Forms.Padding(0);
            this.l_correctionState.Name = "l_correctionState";
            this.l_correctionState.Size = new System.Drawing.Size(365, 21);
            this.l_correctionState.TabIndex = 16;
            this.l_correctionState.Text = "NONE";
            this.l_correctionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_correctionAge
            // 
            this.ls_correctionAge.AutoSize = true;
            this.ls_correctionAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_correctionAge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_correctionAge.Location = new System.Drawing.Point(0, 168);
            this.ls_correctionAge.Margin = new System.Windows.Forms.Padding(0);
            this.ls_correctionAge.Name = "ls_correctionAge";
            this.ls_correctionAge.Size = new System.Drawing.Size(114, 21);
            this.ls_correctionAge.TabIndex = 11;
            this.ls_correctionAge.Text = "Correction Age";
            this.ls_correctionAge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_positionAccuracy
            // 
            this.ls_positionAccuracy.AutoSize = true;
            this.ls_positionAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_positionAccuracy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_positionAccuracy.Location = new System.Drawing.Point(0, 210);
            this.ls_positionAccuracy.Margin = new System.Windows.Forms.Padding(0);
            this.ls_positionAccuracy.Name = "ls_positionAccuracy";
            this.ls_positionAccuracy.Size = new System.Drawing.Size(114, 31);
            this.ls_positionAccuracy.TabIndex = 13;
            this.ls_positionAccuracy.Text = "Position Accuracy";
            this.ls_positionAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_correctionState
            // 
            this.ls_correctionState.AutoSize = true;
            this.ls_correctionState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_correctionState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_correctionState.Location = new System.Drawing.Point(0, 189);
            this.ls_correctionState.Margin = new System.Windows.Forms.Padding(0);
            this.ls_correctionState.Name = "ls_correctionState";
            this.ls_correctionState.Size = new System.Drawing.Size(114, 21);
            this.ls_correctionState.TabIndex = 12;
            this.ls_correctionState.Text = "Correction State";
            this.ls_correctionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ls_latitude
            // 
            this.ls_latitude.AutoSize = true;
            this.ls_latitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ls_latitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ls_latitude.Location = new System.Drawing.Point(0, 42);
            this.ls_latitude.Margin = new System.Windows.Forms.Padding(0);
            this.ls_latitude.Name = "ls_latitude";
            this.ls_latitude.Size = new System.Drawing.Size(114, 21);
            this.ls_latitude.TabIndex = 0;
            this.ls_latitude.Text = "Latitude";
            this.ls_latitude.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_positionAccuracy
            // 
            this.l_positionAccuracy.AutoSize = true;
            this.l_positionAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_positionAccuracy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_positionAccuracy.Location = new System.Drawing.Point(114, 210);
            this.l_positionAccuracy.Margin = new System.Windows.Forms.Padding(0);
            this.l_positionAccuracy.Name = "l_positionAccuracy";
            this.l_positionAccuracy.Size = new System.Drawing.Size(365, 31);
            this.l_positionAccuracy.TabIndex = 17;
            this.l_positionAccuracy.Text = "Unknown";
            this.l_positionAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_c_reset
            // 
            this.tlp_c_reset.ColumnCount = 2;
            this.tlp_c_reset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.09636F));
            this.tlp_c_reset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.90364F));
            this.tlp_c_reset.Controls.Add(this.b_enable, 0, 0);
            this.tlp_c_reset.Controls.Add(this.b_resetAll, 1, 0);
            this.tlp_c_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_c_reset.Location = new System.Drawing.Point(0, 0);
            this.tlp_c_reset.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.tlp_c_reset.MinimumSize = new System.Drawing.Size(0, 22);
            this.tlp_c_reset.Name = "tlp_c_reset";
            this.tlp_c_reset.RowCount = 1;
            this.tlp_c_reset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_c_reset.Size = new System.Drawing.Size(479, 22);
            this.tlp_c_reset.TabIndex = 22;
            // 
            // b_enable
            // 
            this.b_enable.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.b_enable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_enable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_enable.Location = new System.Drawing.Point(0, 0);
            this.b_enable.Margin = new System.Windows.Forms.Padding(0);
            this.b_enable.Name = "b_enable";
            this.b_enable.Size = new System.Drawing.Size(311, 22);
            this.b_enable.TabIndex = 1;
            this.b_enable.Text = "Enable GNSS Diagnostics";
            this.b_enable.UseVisualStyleBackColor = false;
            this.b_enable.Click += new System.EventHandler(this.B_enable_Click);
            // 
            // DiagnosticControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_a_driftControl);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "DiagnosticControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.DiagnosticControl_Load);
            this.tlp_a_driftControl.ResumeLayout(false);
            this.tlp_b_drift.ResumeLayout(false);
            this.tlp_b_controlMap.ResumeLayout(false);
            this.tlp_b_controlMap.PerformLayout();
            this.tlp_controls.ResumeLayout(false);
            this.tlp_controls.PerformLayout();
            this.tlp_c_reset.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ScottPlot.FormsPlot sp_driftSmall;
        private System.Windows.Forms.TableLayoutPanel tlp_a_driftControl;
        private ScottPlot.FormsPlot sp_map;
        private System.Windows.Forms.TableLayoutPanel tlp_b_drift;
        private ScottPlot.FormsPlot sp_driftLarge;
        private System.Windows.Forms.TableLayoutPanel tlp_b_controlMap;
        private System.Windows.Forms.TableLayoutPanel tlp_controls;
        private System.Windows.Forms.Button b_resetAll;
        private System.Windows.Forms.Label ls_latitude;
        private System.Windows.Forms.Label ls_longitude;
        private System.Windows.Forms.Label ls_velocity;
        private System.Windows.Forms.Label l_latitude;
        private System.Windows.Forms.Label l_longitude;
        private System.Windows.Forms.Label l_velocity;
        private System.Windows.Forms.Label ls_Info;
        private System.Windows.Forms.Label l_heading;
        private System.Windows.Forms.Label ls_satellites;
        private System.Windows.Forms.Label l_correctionState;
        private System.Windows.Forms.Label ls_satVisibility;
        private System.Windows.Forms.Label l_sats;
        private System.Windows.Forms.Label ls_heading;
        private System.Windows.Forms.Label ls_correctionAge;
        private System.Windows.Forms.Label ls_correctionState;
        private System.Windows.Forms.Label ls_positionAccuracy;
        private System.Windows.Forms.Label l_correctionAge;
        private System.Windows.Forms.Label l_positionAccuracy;
        private System.Windows.Forms.Label l_satVisibility;
        private System.Windows.Forms.TableLayoutPanel tlp_c_reset;
        private System.Windows.Forms.Button b_enable;
        private System.Windows.Forms.Label l_validUpdates;
        private System.Windows.Forms.Label ls_validData;
    }
}
