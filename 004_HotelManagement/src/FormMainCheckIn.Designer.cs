namespace HotelManagement
{
    partial class FormMainCheckIn
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainCheckIn));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFJHM = new System.Windows.Forms.TextBox();
            this.txtRoomState = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpCheckInDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpCheckInTime = new System.Windows.Forms.DateTimePicker();
            this.numChargeLimit = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAndAdd = new System.Windows.Forms.ToolStripButton();
            this.cbDowngrade = new System.Windows.Forms.CheckBox();
            this.cbExtensionGrade = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtTeamNumber = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numChargeLimit)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "房间号码";
            // 
            // txtFJHM
            // 
            this.txtFJHM.Location = new System.Drawing.Point(176, 46);
            this.txtFJHM.Name = "txtFJHM";
            this.txtFJHM.Size = new System.Drawing.Size(147, 21);
            this.txtFJHM.TabIndex = 1;
            this.txtFJHM.TextChanged += new System.EventHandler(this.txtFJHM_TextChanged);
            // 
            // txtRoomState
            // 
            this.txtRoomState.Location = new System.Drawing.Point(176, 82);
            this.txtRoomState.Name = "txtRoomState";
            this.txtRoomState.ReadOnly = true;
            this.txtRoomState.Size = new System.Drawing.Size(147, 21);
            this.txtRoomState.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "房间状态";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(176, 119);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(147, 21);
            this.txtEmployeeName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(117, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "客人姓名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(117, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "分机等级";
            // 
            // dtpCheckInDate
            // 
            this.dtpCheckInDate.CustomFormat = "yyyy-MM-dd";
            this.dtpCheckInDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckInDate.Location = new System.Drawing.Point(176, 267);
            this.dtpCheckInDate.Name = "dtpCheckInDate";
            this.dtpCheckInDate.ShowUpDown = true;
            this.dtpCheckInDate.Size = new System.Drawing.Size(147, 21);
            this.dtpCheckInDate.TabIndex = 307;
            this.dtpCheckInDate.Value = new System.DateTime(2015, 1, 5, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(117, 272);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 308;
            this.label5.Text = "入住日期";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(117, 309);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 310;
            this.label6.Text = "入住时间";
            // 
            // dtpCheckInTime
            // 
            this.dtpCheckInTime.CustomFormat = "HH:mm:ss";
            this.dtpCheckInTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckInTime.Location = new System.Drawing.Point(176, 304);
            this.dtpCheckInTime.Name = "dtpCheckInTime";
            this.dtpCheckInTime.ShowUpDown = true;
            this.dtpCheckInTime.Size = new System.Drawing.Size(147, 21);
            this.dtpCheckInTime.TabIndex = 309;
            this.dtpCheckInTime.Value = new System.DateTime(2015, 1, 5, 0, 0, 0, 0);
            // 
            // numChargeLimit
            // 
            this.numChargeLimit.DecimalPlaces = 3;
            this.numChargeLimit.Location = new System.Drawing.Point(176, 341);
            this.numChargeLimit.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numChargeLimit.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.numChargeLimit.Name = "numChargeLimit";
            this.numChargeLimit.Size = new System.Drawing.Size(147, 21);
            this.numChargeLimit.TabIndex = 311;
            this.numChargeLimit.ValueChanged += new System.EventHandler(this.numChargeLimit_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(94, 344);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 312;
            this.label7.Text = "电话限额(元)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbSaveAndAdd});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(436, 25);
            this.toolStrip1.TabIndex = 313;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(52, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbSaveAndAdd
            // 
            this.tsbSaveAndAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveAndAdd.Image")));
            this.tsbSaveAndAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAndAdd.Name = "tsbSaveAndAdd";
            this.tsbSaveAndAdd.Size = new System.Drawing.Size(88, 22);
            this.tsbSaveAndAdd.Text = "保存并新增";
            this.tsbSaveAndAdd.Click += new System.EventHandler(this.tsbSaveAndAdd_Click);
            // 
            // cbDowngrade
            // 
            this.cbDowngrade.AutoSize = true;
            this.cbDowngrade.BackColor = System.Drawing.Color.Transparent;
            this.cbDowngrade.Checked = true;
            this.cbDowngrade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDowngrade.Location = new System.Drawing.Point(96, 377);
            this.cbDowngrade.Name = "cbDowngrade";
            this.cbDowngrade.Size = new System.Drawing.Size(156, 16);
            this.cbDowngrade.TabIndex = 314;
            this.cbDowngrade.Text = "超限后分机限制拨打外线";
            this.cbDowngrade.UseVisualStyleBackColor = false;
            // 
            // cbExtensionGrade
            // 
            this.cbExtensionGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtensionGrade.FormattingEnabled = true;
            this.cbExtensionGrade.Items.AddRange(new object[] {
            "内线",
            "市话",
            "国内长途",
            "国际长途"});
            this.cbExtensionGrade.Location = new System.Drawing.Point(176, 193);
            this.cbExtensionGrade.Name = "cbExtensionGrade";
            this.cbExtensionGrade.Size = new System.Drawing.Size(147, 20);
            this.cbExtensionGrade.TabIndex = 315;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 418);
            this.panel1.TabIndex = 316;
            this.panel1.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label8.Location = new System.Drawing.Point(161, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "保存中，请稍后……";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(92, 162);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(247, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            // 
            // txtTeamNumber
            // 
            this.txtTeamNumber.Location = new System.Drawing.Point(176, 156);
            this.txtTeamNumber.Name = "txtTeamNumber";
            this.txtTeamNumber.Size = new System.Drawing.Size(147, 21);
            this.txtTeamNumber.TabIndex = 318;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(117, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 317;
            this.label9.Text = "团队号码";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            "中文",
            "英文",
            "日文",
            "韩文"});
            this.cbLanguage.Location = new System.Drawing.Point(176, 229);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(147, 20);
            this.cbLanguage.TabIndex = 320;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(141, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 319;
            this.label10.Text = "语言";
            // 
            // FormMainCheckIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(227)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(436, 417);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtTeamNumber);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbExtensionGrade);
            this.Controls.Add(this.cbDowngrade);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numChargeLimit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpCheckInTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpCheckInDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEmployeeName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRoomState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFJHM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMainCheckIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入住";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainCheckIn_FormClosing);
            this.Load += new System.EventHandler(this.FormMainCheckIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numChargeLimit)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFJHM;
        private System.Windows.Forms.TextBox txtRoomState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpCheckInDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpCheckInTime;
        private System.Windows.Forms.NumericUpDown numChargeLimit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbSaveAndAdd;
        private System.Windows.Forms.CheckBox cbDowngrade;
        private System.Windows.Forms.ComboBox cbExtensionGrade;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtTeamNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label label10;

    }
}
