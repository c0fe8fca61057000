namespace NtripUI
{
    partial class NTRIPControl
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
            this.gb_profiles = new System.Windows.Forms.GroupBox();
            this.lb_profiles = new System.Windows.Forms.ListBox();
            this.ls_name = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.b_newProfile = new System.Windows.Forms.Button();
            this.b_copyProfile = new System.Windows.Forms.Button();
            this.b_saveProfile = new System.Windows.Forms.Button();
            this.gb_caster = new System.Windows.Forms.GroupBox();
            this.ls_caster = new System.Windows.Forms.Label();
            this.tb_caster = new System.Windows.Forms.TextBox();
            this.ls_port = new System.Windows.Forms.Label();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.ls_user = new System.Windows.Forms.Label();
            this.tb_user = new System.Windows.Forms.TextBox();
            this.ls_password = new System.Windows.Forms.Label();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.ls_mountPoint = new System.Windows.Forms.Label();
            this.tb_mountPoint = new System.Windows.Forms.TextBox();
            this.b_getMountPoints = new System.Windows.Forms.Button();
            this.cb_manual = new System.Windows.Forms.CheckBox();
            this.ls_latitude = new System.Windows.Forms.Label();
            this.tb_latitude = new System.Windows.Forms.TextBox();
            this.ls_longitude = new System.Windows.Forms.Label();
            this.tb_longitude = new System.Windows.Forms.TextBox();
            this.ls_gga = new System.Windows.Forms.Label();
            this.cmb_gga = new System.Windows.Forms.ComboBox();
            this.dgv_mountPoints = new System.Windows.Forms.DataGridView();
            this.b_connect = new System.Windows.Forms.Button();
            this.l_status = new System.Windows.Forms.Label();
            this.lv_rtcm = new System.Windows.Forms.ListView();
            this.ch_id = new System.Windows.Forms.ColumnHeader();
            this.ch_name = new System.Windows.Forms.ColumnHeader();
            this.ch_count = new System.Windows.Forms.ColumnHeader();
            this.ch_length = new System.Windows.Forms.ColumnHeader();
            this.ch_message = new System.Windows.Forms.ColumnHeader();
            this.gb_profiles.SuspendLayout();
            this.gb_caster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mountPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_profiles
            // 
            this.gb_profiles.Controls.Add(this.lb_profiles);
            this.gb_profiles.Controls.Add(this.ls_name);
            this.gb_profiles.Controls.Add(this.tb_name);
            this.gb_profiles.Controls.Add(this.b_newProfile);
            this.gb_profiles.Controls.Add(this.b_copyProfile);
            this.gb_profiles.Controls.Add(this.b_saveProfile);
            this.gb_profiles.Location = new System.Drawing.Point(4, 2);
            this.gb_profiles.Name = "gb_profiles";
            this.gb_profiles.Size = new System.Drawing.Size(220, 306);
            this.gb_profiles.TabIndex = 0;
            this.gb_profiles.TabStop = false;
            this.gb_profiles.Text = "Profiles";
            // 
            // lb_profiles
            // 
            this.lb_profiles.IntegralHeight = false;
            this.lb_profiles.Location = new System.Drawing.Point(8, 20);
            this.lb_profiles.Name = "lb_profiles";
            this.lb_profiles.Size = new System.Drawing.Size(204, 208);
            this.lb_profiles.TabIndex = 0;
            this.lb_profiles.SelectedIndexChanged += new System.EventHandler(this.Lb_profiles_SelectedIndexChanged);
            // 
            // ls_name
            // 
            this.ls_name.AutoSize = true;
            this.ls_name.Location = new System.Drawing.Point(8, 241);
            this.ls_name.Name = "ls_name";
            this.ls_name.Size = new System.Drawing.Size(42, 16);
            this.ls_name.TabIndex = 1;
            this.ls_name.Text = "Name";
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(56, 238);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(156, 22);
            this.tb_name.TabIndex = 2;
            // 
            // b_newProfile
            // 
            this.b_newProfile.Location = new System.Drawing.Point(8, 270);
            this.b_newProfile.Name = "b_newProfile";
            this.b_newProfile.Size = new System.Drawing.Size(64, 26);
            this.b_newProfile.TabIndex = 3;
            this.b_newProfile.Text = "New";
            this.b_newProfile.UseVisualStyleBackColor = true;
            this.b_newProfile.Click += new System.EventHandler(this.B_newProfile_Click);
            // 
            // b_copyProfile
            // 
            this.b_copyProfile.Location = new System.Drawing.Point(78, 270);
            this.b_copyProfile.Name = "b_copyProfile";
            this.b_copyProfile.Size = new System.Drawing.Size(64, 26);
            this.b_copyProfile.TabIndex = 4;
            this.b_copyProfile.Text = "Copy";
            this.b_copyProfile.UseVisualStyleBackColor = true;
            this.b_copyProfile.Click += new System.EventHandler(this.B_copyProfile_Click);
            // 
            // b_saveProfile
            // 
            this.b_saveProfile.Location = new System.Drawing.Point(148, 270);
            this.b_saveProfile.Name = "b_saveProfile";
            this.b_saveProfile.Size = new System.Drawing.Size(64, 26);
            this.b_saveProfile.TabIndex = 5;
            this.b_saveProfile.Text = "Save";
            this.b_saveProfile.UseVisualStyleBackColor = true;
            this.b_saveProfile.Click += new System.EventHandler(this.B_saveProfile_Click);
            // 
            // gb_caster
            // 
            this.gb_caster.Controls.Add(this.ls_caster);
            this.gb_caster.Controls.Add(this.tb_caster);
            this.gb_caster.Controls.Add(this.ls_port);
            this.gb_caster.Controls.Add(this.tb_port);
            this.gb_caster.Controls.Add(this.ls_user);
            this.gb_caster.Controls.Add(this.tb_user);
            this.gb_caster.Controls.Add(this.ls_password);
            this.gb_caster.Controls.Add(this.tb_password);
            this.gb_caster.Controls.Add(this.ls_mountPoint);
            this.gb_caster.Controls.Add(this.tb_mountPoint);
            this.gb_caster.Controls.Add(this.b_getMountPoints);
            this.gb_caster.Controls.Add(this.cb_manual);
            this.gb_caster.Controls.Add(this.ls_latitude);
            this.gb_caster.Controls.Add(this.tb_latitude);
            this.gb_caster.Controls.Add(this.ls_longitude);
            this.gb_caster.Controls.Add(this.tb_longitude);
            this.gb_caster.Controls.Add(this.ls_gga);
            this.gb_caster.Controls.Add(this.cmb_gga);
            this.gb_caster.Location = new System.Drawing.Point(230, 2);
            this.gb_caster.Name = "gb_caster";
            this.gb_caster.Size = new System.Drawing.Size(300, 306);
            this.gb_caster.TabIndex = 1;
            this.gb_caster.TabStop = false;
            this.gb_caster.Text = "Caster";
            // 
            // ls_caster
            // 
            this.ls_caster.AutoSize = true;
            this.ls_caster.Location = new System.Drawing.Point(8, 23);
            this.ls_caster.Name = "ls_caster";
            this.ls_caster.Size = new System.Drawing.Size(57, 16);
            this.ls_caster.TabIndex = 0;
            this.ls_caster.Text = "Address";
            // 
            // tb_caster
            // 
            this.tb_caster.Location = new System.Drawing.Point(100, 20);
            this.tb_caster.Name = "tb_caster";
            this.tb_caster.Size = new System.Drawing.Size(190, 22);
            this.tb_caster.TabIndex = 1;
            // 
            // ls_port
            // 
            this.ls_port.AutoSize = true;
            this.ls_port.Location = new System.Drawing.Point(8, 51);
            this.ls_port.Name = "ls_port";
            this.ls_port.Size = new System.Drawing.Size(32, 16);
            this.ls_port.TabIndex = 2;
            this.ls_port.Text = "Port";
            // 
            // tb_port
            // 
            this.tb_port.Location = new System.Drawing.Point(100, 48);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new System.Drawing.Size(190, 22);
            this.tb_port.TabIndex = 3;
            // 
            // ls_user
            // 
            this.ls_user.AutoSize = true;
            this.ls_user.Location = new System.Drawing.Point(8, 79);
            this.ls_user.Name = "ls_user";
            this.ls_user.Size = new System.Drawing.Size(36, 16);
            this.ls_user.TabIndex = 4;
            this.ls_user.Text = "User";
            // 
            // tb_user
            // 
            this.tb_user.Location = new System.Drawing.Point(100, 76);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new System.Drawing.Size(190, 22);
            this.tb_user.TabIndex = 5;
            // 
            // ls_password
            // 
            this.ls_password.AutoSize = true;
            this.ls_password.Location = new System.Drawing.Point(8, 107);
            this.ls_password.Name = "ls_password";
            this.ls_password.Size = new System.Drawing.Size(68, 16);
            this.ls_password.TabIndex = 6;
            this.ls_password.Text = "Password";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(100, 104);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(190, 22);
            this.tb_password.TabIndex = 7;
            // 
            // ls_mountPoint
            // 
            this.ls_mountPoint.AutoSize = true;
            this.ls_mountPoint.Location = new System.Drawing.Point(8, 135);
            this.ls_mountPoint.Name = "ls_mountPoint";
            this.ls_mountPoint.Size = new System.Drawing.Size(80, 16);
            this.ls_mountPoint.TabIndex = 8;
            this.ls_mountPoint.Text = "Mount Point";
            // 
            // tb_mountPoint
            // 
            this.tb_mountPoint.Location = new System.Drawing.Point(100, 132);
            this.tb_mountPoint.Name = "tb_mountPoint";
            this.tb_mountPoint.Size = new System.Drawing.Size(190, 22);
            this.tb_mountPoint.TabIndex = 9;
            // 
            // b_getMountPoints
            // 
            this.b_getMountPoints.Location = new System.Drawing.Point(100, 160);
            this.b_getMountPoints.Name = "b_getMountPoints";
            this.b_getMountPoints.Size = new System.Drawing.Size(190, 26);
            this.b_getMountPoints.TabIndex = 10;
            this.b_getMountPoints.Text = "Get Mount Points";
            this.b_getMountPoints.UseVisualStyleBackColor = true;
            this.b_getMountPoints.Click += new System.EventHandler(this.B_getMountPoints_Click);
            // 
            // cb_manual
            // 
            this.cb_manual.AutoSize = true;
            this.cb_manual.Location = new System.Drawing.Point(8, 194);
            this.cb_manual.Name = "cb_manual";
            this.cb_manual.Size = new System.Drawing.Size(125, 20);
            this.cb_manual.TabIndex = 11;
            this.cb_manual.Text = "Manual Position";
            this.cb_manual.UseVisualStyleBackColor = true;
            // 
            // ls_latitude
            // 
            this.ls_latitude.AutoSize = true;
            this.ls_latitude.Location = new System.Drawing.Point(8, 223);
            this.ls_latitude.Name = "ls_latitude";
            this.ls_latitude.Size = new System.Drawing.Size(56, 16);
            this.ls_latitude.TabIndex = 12;
            this.ls_latitude.Text = "Latitude";
            // 
            // tb_latitude
            // 
            this.tb_latitude.Location = new System.Drawing.Point(100, 220);
            this.tb_latitude.Name = "tb_latitude";
            this.tb_latitude.Size = new System.Drawing.Size(190, 22);
            this.tb_latitude.TabIndex = 13;
            // 
            // ls_longitude
            // 
            this.ls_longitude.AutoSize = true;
            this.ls_longitude.Location = new System.Drawing.Point(8, 251);
            this.ls_longitude.Name = "ls_longitude";
            this.ls_longitude.Size = new System.Drawing.Size(67, 16);
            this.ls_longitude.TabIndex = 14;
            this.ls_longitude.Text = "Longitude";
            // 
            // tb_longitude
            // 
            this.tb_longitude.Location = new System.Drawing.Point(100, 248);
            this.tb_longitude.Name = "tb_longitude";
            this.tb_longitude.Size = new System.Drawing.Size(190, 22);
            this.tb_longitude.TabIndex = 15;
            // 
            // ls_gga
            // 
            this.ls_gga.AutoSize = true;
            this.ls_gga.Location = new System.Drawing.Point(8, 279);
            this.ls_gga.Name = "ls_gga";
            this.ls_gga.Size = new System.Drawing.Size(88, 16);
            this.ls_gga.TabIndex = 16;
            this.ls_gga.Text = "GGA every (s)";
            // 
            // cmb_gga
            // 
            this.cmb_gga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_gga.Location = new System.Drawing.Point(100, 276);
            this.cmb_gga.Name = "cmb_gga";
            this.cmb_gga.Size = new System.Drawing.Size(190, 24);
            this.cmb_gga.TabIndex = 17;
            // 
            // dgv_mountPoints
            // 
            this.dgv_mountPoints.AllowUserToAddRows = false;
            this.dgv_mountPoints.AllowUserToDeleteRows = false;
            this.dgv_mountPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_mountPoints.Location = new System.Drawing.Point(536, 8);
            this.dgv_mountPoints.MultiSelect = false;
            this.dgv_mountPoints.Name = "dgv_mountPoints";
            this.dgv_mountPoints.ReadOnly = true;
            this.dgv_mountPoints.RowHeadersVisible = false;
            this.dgv_mountPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_mountPoints.Size = new System.Drawing.Size(300, 300);
            this.dgv_mountPoints.TabIndex = 2;
            this.dgv_mountPoints.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_mountPoints_CellClick);
            // 
            // b_connect
            // 
            this.b_connect.Location = new System.Drawing.Point(4, 314);
            this.b_connect.Name = "b_connect";
            this.b_connect.Size = new System.Drawing.Size(120, 28);
            this.b_connect.TabIndex = 3;
            this.b_connect.Text = "Connect";
            this.b_connect.UseVisualStyleBackColor = true;
            this.b_connect.Click += new System.EventHandler(this.B_connect_Click);
            // 
            // l_status
            // 
            this.l_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_status.Location = new System.Drawing.Point(130, 314);
            this.l_status.Name = "l_status";
            this.l_status.Size = new System.Drawing.Size(706, 28);
            this.l_status.TabIndex = 4;
            this.l_status.Text = "Not connected";
            this.l_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lv_rtcm
            // 
            this.lv_rtcm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_rtcm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_id,
            this.ch_name,
            this.ch_count,
            this.ch_length,
            this.ch_message});
            this.lv_rtcm.FullRowSelect = true;
            this.lv_rtcm.HideSelection = false;
            this.lv_rtcm.Location = new System.Drawing.Point(4, 346);
            this.lv_rtcm.Name = "lv_rtcm";
            this.lv_rtcm.Size = new System.Drawing.Size(832, 90);
            this.lv_rtcm.TabIndex = 5;
            this.lv_rtcm.UseCompatibleStateImageBehavior = false;
            this.lv_rtcm.View = System.Windows.Forms.View.Details;
            // 
            // ch_id
            // 
            this.ch_id.Text = "Message";
            this.ch_id.Width = 70;
            // 
            // ch_name
            // 
            this.ch_name.Text = "Name";
            this.ch_name.Width = 150;
            // 
            // ch_count
            // 
            this.ch_count.Text = "Count";
            this.ch_count.Width = 60;
            // 
            // ch_length
            // 
            this.ch_length.Text = "Length";
            this.ch_length.Width = 60;
            // 
            // ch_message
            // 
            this.ch_message.Text = "Text";
            this.ch_message.Width = 480;
            // 
            // NTRIPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_profiles);
            this.Controls.Add(this.gb_caster);
            this.Controls.Add(this.dgv_mountPoints);
            this.Controls.Add(this.b_connect);
            this.Controls.Add(this.l_status);
            this.Controls.Add(this.lv_rtcm);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "NTRIPControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.gb_profiles.ResumeLayout(false);
            this.gb_profiles.PerformLayout();
            this.gb_caster.ResumeLayout(false);
            this.gb_caster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_mountPoints)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_profiles;
        private System.Windows.Forms.ListBox lb_profiles;
        private System.Windows.Forms.Label ls_name;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.Button b_newProfile;
        private System.Windows.Forms.Button b_copyProfile;
        private System.Windows.Forms.Button b_saveProfile;
        private System.Windows.Forms.GroupBox gb_caster;
        private System.Windows.Forms.Label ls_caster;
        private System.Windows.Forms.TextBox tb_caster;
        private System.Windows.Forms.Label ls_port;
        private System.Windows.Forms.TextBox tb_port;
        private System.Windows.Forms.Label ls_user;
        private System.Windows.Forms.TextBox tb_user;
        private System.Windows.Forms.Label ls_password;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.Label ls_mountPoint;
        private System.Windows.Forms.TextBox tb_mountPoint;
        private System.Windows.Forms.Button b_getMountPoints;
        private System.Windows.Forms.CheckBox cb_manual;
        private System.Windows.Forms.Label ls_latitude;
        private System.Windows.Forms.TextBox tb_latitude;
        private System.Windows.Forms.Label ls_longitude;
        private System.Windows.Forms.TextBox tb_longitude;
        private System.Windows.Forms.Label ls_gga;
        private System.Windows.Forms.ComboBox cmb_gga;
        private System.Windows.Forms.DataGridView dgv_mountPoints;
        private System.Windows.Forms.Button b_connect;
        private System.Windows.Forms.Label l_status;
        private System.Windows.Forms.ListView lv_rtcm;
        private System.Windows.Forms.ColumnHeader ch_id;
        private System.Windows.Forms.ColumnHeader ch_name;
        private System.Windows.Forms.ColumnHeader ch_count;
        private System.Windows.Forms.ColumnHeader ch_length;
        private System.Windows.Forms.ColumnHeader ch_message;
    }
}
