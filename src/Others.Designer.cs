namespace Sunny.Tools
{
    partial class Others
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Others));
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ToLower = new System.Windows.Forms.Button();
            this.btn_ToUpper = new System.Windows.Forms.Button();
            this.txt_UpperString = new System.Windows.Forms.TextBox();
            this.txt_LowerString = new System.Windows.Forms.TextBox();
            this.gb_TimeZoneConvert = new System.Windows.Forms.GroupBox();
            this.tb_FromTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ToTimes = new System.Windows.Forms.RichTextBox();
            this.checkBox_From_PST = new System.Windows.Forms.CheckBox();
            this.checkBox_From_UTC = new System.Windows.Forms.CheckBox();
            this.checkBox_From_Local = new System.Windows.Forms.CheckBox();
            this.checkBoxCombo_ToTimeZones = new PresentationControls.CheckBoxComboBox();
            this.btn_CleanToTimeZones = new System.Windows.Forms.Button();
            this.btn_Convert = new System.Windows.Forms.Button();
            this.btn_GetCurrentTime = new System.Windows.Forms.Button();
            this.comBox_FromTimeZone = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_To_Local = new System.Windows.Forms.CheckBox();
            this.checkBox_To_UTC = new System.Windows.Forms.CheckBox();
            this.checkBox_To_PST = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gb_TimeZoneConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_ToLower);
            this.groupBox1.Controls.Add(this.btn_ToUpper);
            this.groupBox1.Controls.Add(this.txt_UpperString);
            this.groupBox1.Controls.Add(this.txt_LowerString);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1100, 209);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lower<->Upper";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Upper:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Lower:";
            // 
            // btn_ToLower
            // 
            this.btn_ToLower.Image = ((System.Drawing.Image)(resources.GetObject("btn_ToLower.Image")));
            this.btn_ToLower.Location = new System.Drawing.Point(427, 64);
            this.btn_ToLower.Name = "btn_ToLower";
            this.btn_ToLower.Size = new System.Drawing.Size(22, 76);
            this.btn_ToLower.TabIndex = 3;
            this.btn_ToLower.UseVisualStyleBackColor = true;
            this.btn_ToLower.Click += new System.EventHandler(this.btn_ToLower_Click);
            // 
            // btn_ToUpper
            // 
            this.btn_ToUpper.Image = ((System.Drawing.Image)(resources.GetObject("btn_ToUpper.Image")));
            this.btn_ToUpper.Location = new System.Drawing.Point(317, 65);
            this.btn_ToUpper.Name = "btn_ToUpper";
            this.btn_ToUpper.Size = new System.Drawing.Size(24, 76);
            this.btn_ToUpper.TabIndex = 2;
            this.btn_ToUpper.UseVisualStyleBackColor = true;
            this.btn_ToUpper.Click += new System.EventHandler(this.btn_ToUpper_Click);
            // 
            // txt_UpperString
            // 
            this.txt_UpperString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_UpperString.Location = new System.Drawing.Point(81, 146);
            this.txt_UpperString.Multiline = true;
            this.txt_UpperString.Name = "txt_UpperString";
            this.txt_UpperString.Size = new System.Drawing.Size(1013, 54);
            this.txt_UpperString.TabIndex = 4;
            // 
            // txt_LowerString
            // 
            this.txt_LowerString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_LowerString.Location = new System.Drawing.Point(81, 17);
            this.txt_LowerString.Multiline = true;
            this.txt_LowerString.Name = "txt_LowerString";
            this.txt_LowerString.Size = new System.Drawing.Size(1013, 45);
            this.txt_LowerString.TabIndex = 1;
            // 
            // gb_TimeZoneConvert
            // 
            this.gb_TimeZoneConvert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_TimeZoneConvert.Controls.Add(this.tb_FromTime);
            this.gb_TimeZoneConvert.Controls.Add(this.label5);
            this.gb_TimeZoneConvert.Controls.Add(this.tb_ToTimes);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_To_PST);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_From_PST);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_To_UTC);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_From_UTC);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_To_Local);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBox_From_Local);
            this.gb_TimeZoneConvert.Controls.Add(this.checkBoxCombo_ToTimeZones);
            this.gb_TimeZoneConvert.Controls.Add(this.btn_CleanToTimeZones);
            this.gb_TimeZoneConvert.Controls.Add(this.btn_Convert);
            this.gb_TimeZoneConvert.Controls.Add(this.btn_GetCurrentTime);
            this.gb_TimeZoneConvert.Controls.Add(this.comBox_FromTimeZone);
            this.gb_TimeZoneConvert.Controls.Add(this.label6);
            this.gb_TimeZoneConvert.Controls.Add(this.label4);
            this.gb_TimeZoneConvert.Controls.Add(this.label3);
            this.gb_TimeZoneConvert.Location = new System.Drawing.Point(12, 237);
            this.gb_TimeZoneConvert.Name = "gb_TimeZoneConvert";
            this.gb_TimeZoneConvert.Size = new System.Drawing.Size(1100, 236);
            this.gb_TimeZoneConvert.TabIndex = 1;
            this.gb_TimeZoneConvert.TabStop = false;
            this.gb_TimeZoneConvert.Text = "Time Zone Convert";
            // 
            // tb_FromTime
            // 
            this.tb_FromTime.Location = new System.Drawing.Point(759, 25);
            this.tb_FromTime.Name = "tb_FromTime";
            this.tb_FromTime.Size = new System.Drawing.Size(202, 20);
            this.tb_FromTime.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(699, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "From Time:";
            // 
            // tb_ToTimes
            // 
            this.tb_ToTimes.DetectUrls = false;
            this.tb_ToTimes.Location = new System.Drawing.Point(113, 93);
            this.tb_ToTimes.Name = "tb_ToTimes";
            this.tb_ToTimes.ReadOnly = true;
            this.tb_ToTimes.Size = new System.Drawing.Size(848, 133);
            this.tb_ToTimes.TabIndex = 14;
            this.tb_ToTimes.Text = "";
            // 
            // checkBox_From_PST
            // 
            this.checkBox_From_PST.AutoSize = true;
            this.checkBox_From_PST.Location = new System.Drawing.Point(618, 28);
            this.checkBox_From_PST.Name = "checkBox_From_PST";
            this.checkBox_From_PST.Size = new System.Drawing.Size(47, 17);
            this.checkBox_From_PST.TabIndex = 8;
            this.checkBox_From_PST.Text = "PST";
            this.checkBox_From_PST.UseVisualStyleBackColor = true;
            this.checkBox_From_PST.CheckedChanged += new System.EventHandler(this.checkBox_From_TimeZone_CheckedChanged);
            // 
            // checkBox_From_UTC
            // 
            this.checkBox_From_UTC.AutoSize = true;
            this.checkBox_From_UTC.Location = new System.Drawing.Point(569, 28);
            this.checkBox_From_UTC.Name = "checkBox_From_UTC";
            this.checkBox_From_UTC.Size = new System.Drawing.Size(48, 17);
            this.checkBox_From_UTC.TabIndex = 7;
            this.checkBox_From_UTC.Text = "UTC";
            this.checkBox_From_UTC.UseVisualStyleBackColor = true;
            this.checkBox_From_UTC.CheckedChanged += new System.EventHandler(this.checkBox_From_TimeZone_CheckedChanged);
            // 
            // checkBox_From_Local
            // 
            this.checkBox_From_Local.AutoSize = true;
            this.checkBox_From_Local.Location = new System.Drawing.Point(516, 28);
            this.checkBox_From_Local.Name = "checkBox_From_Local";
            this.checkBox_From_Local.Size = new System.Drawing.Size(52, 17);
            this.checkBox_From_Local.TabIndex = 6;
            this.checkBox_From_Local.Text = "Local";
            this.checkBox_From_Local.UseVisualStyleBackColor = true;
            this.checkBox_From_Local.CheckedChanged += new System.EventHandler(this.checkBox_From_TimeZone_CheckedChanged);
            // 
            // checkBoxCombo_ToTimeZones
            // 
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxCombo_ToTimeZones.CheckBoxProperties = checkBoxProperties1;
            this.checkBoxCombo_ToTimeZones.DisplayMemberSingleItem = "";
            this.checkBoxCombo_ToTimeZones.FormattingEnabled = true;
            this.checkBoxCombo_ToTimeZones.Location = new System.Drawing.Point(113, 61);
            this.checkBoxCombo_ToTimeZones.Name = "checkBoxCombo_ToTimeZones";
            this.checkBoxCombo_ToTimeZones.Size = new System.Drawing.Size(399, 21);
            this.checkBoxCombo_ToTimeZones.TabIndex = 11;
            // 
            // btn_CleanToTimeZones
            // 
            this.btn_CleanToTimeZones.Location = new System.Drawing.Point(702, 60);
            this.btn_CleanToTimeZones.Name = "btn_CleanToTimeZones";
            this.btn_CleanToTimeZones.Size = new System.Drawing.Size(134, 23);
            this.btn_CleanToTimeZones.TabIndex = 12;
            this.btn_CleanToTimeZones.Text = "Clean To Time Zones";
            this.btn_CleanToTimeZones.UseVisualStyleBackColor = true;
            this.btn_CleanToTimeZones.Click += new System.EventHandler(this.btn_CleanToTimeZones_Click);
            // 
            // btn_Convert
            // 
            this.btn_Convert.Location = new System.Drawing.Point(983, 59);
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.Size = new System.Drawing.Size(96, 23);
            this.btn_Convert.TabIndex = 13;
            this.btn_Convert.Text = "Convert";
            this.btn_Convert.UseVisualStyleBackColor = true;
            this.btn_Convert.Click += new System.EventHandler(this.btn_Convert_Click);
            // 
            // btn_GetCurrentTime
            // 
            this.btn_GetCurrentTime.Location = new System.Drawing.Point(983, 24);
            this.btn_GetCurrentTime.Name = "btn_GetCurrentTime";
            this.btn_GetCurrentTime.Size = new System.Drawing.Size(96, 23);
            this.btn_GetCurrentTime.TabIndex = 10;
            this.btn_GetCurrentTime.Text = "Get Current Time";
            this.btn_GetCurrentTime.UseVisualStyleBackColor = true;
            this.btn_GetCurrentTime.Click += new System.EventHandler(this.btn_GetCurrentTime_Click);
            // 
            // comBox_FromTimeZone
            // 
            this.comBox_FromTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_FromTimeZone.FormattingEnabled = true;
            this.comBox_FromTimeZone.Location = new System.Drawing.Point(113, 24);
            this.comBox_FromTimeZone.Name = "comBox_FromTimeZone";
            this.comBox_FromTimeZone.Size = new System.Drawing.Size(399, 21);
            this.comBox_FromTimeZone.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "From Time Zone:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "To Times:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "To Time Zones:";
            // 
            // checkBox_To_Local
            // 
            this.checkBox_To_Local.AutoSize = true;
            this.checkBox_To_Local.Checked = true;
            this.checkBox_To_Local.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_To_Local.Location = new System.Drawing.Point(516, 64);
            this.checkBox_To_Local.Name = "checkBox_To_Local";
            this.checkBox_To_Local.Size = new System.Drawing.Size(52, 17);
            this.checkBox_To_Local.TabIndex = 6;
            this.checkBox_To_Local.Text = "Local";
            this.checkBox_To_Local.UseVisualStyleBackColor = true;
            this.checkBox_To_Local.CheckedChanged += new System.EventHandler(this.checkBox_To_TimeZone_CheckedChanged);
            // 
            // checkBox_To_UTC
            // 
            this.checkBox_To_UTC.AutoSize = true;
            this.checkBox_To_UTC.Location = new System.Drawing.Point(569, 64);
            this.checkBox_To_UTC.Name = "checkBox_To_UTC";
            this.checkBox_To_UTC.Size = new System.Drawing.Size(48, 17);
            this.checkBox_To_UTC.TabIndex = 7;
            this.checkBox_To_UTC.Text = "UTC";
            this.checkBox_To_UTC.UseVisualStyleBackColor = true;
            this.checkBox_To_UTC.CheckedChanged += new System.EventHandler(this.checkBox_To_TimeZone_CheckedChanged);
            // 
            // checkBox_To_PST
            // 
            this.checkBox_To_PST.AutoSize = true;
            this.checkBox_To_PST.Location = new System.Drawing.Point(618, 64);
            this.checkBox_To_PST.Name = "checkBox_To_PST";
            this.checkBox_To_PST.Size = new System.Drawing.Size(47, 17);
            this.checkBox_To_PST.TabIndex = 8;
            this.checkBox_To_PST.Text = "PST";
            this.checkBox_To_PST.UseVisualStyleBackColor = true;
            this.checkBox_To_PST.CheckedChanged += new System.EventHandler(this.checkBox_To_TimeZone_CheckedChanged);
            // 
            // Others
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 641);
            this.Controls.Add(this.gb_TimeZoneConvert);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Others";
            this.Text = "Others";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_TimeZoneConvert.ResumeLayout(false);
            this.gb_TimeZoneConvert.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_LowerString;
        private System.Windows.Forms.TextBox txt_UpperString;
        private System.Windows.Forms.Button btn_ToUpper;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_ToLower;
        private System.Windows.Forms.GroupBox gb_TimeZoneConvert;
        private System.Windows.Forms.Button btn_GetCurrentTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Convert;
        private System.Windows.Forms.ComboBox comBox_FromTimeZone;
        private System.Windows.Forms.Label label6;
        private PresentationControls.CheckBoxComboBox checkBoxCombo_ToTimeZones;
        private System.Windows.Forms.RichTextBox tb_ToTimes;
        private System.Windows.Forms.Button btn_CleanToTimeZones;
        private System.Windows.Forms.CheckBox checkBox_From_PST;
        private System.Windows.Forms.CheckBox checkBox_From_UTC;
        private System.Windows.Forms.CheckBox checkBox_From_Local;
        private System.Windows.Forms.TextBox tb_FromTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_To_PST;
        private System.Windows.Forms.CheckBox checkBox_To_UTC;
        private System.Windows.Forms.CheckBox checkBox_To_Local;
    }
}
