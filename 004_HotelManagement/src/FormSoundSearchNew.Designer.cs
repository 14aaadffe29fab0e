namespace HotelManagement
{
    partial class FormSoundSearchNew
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

        private void InitializeComponent()
        {
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.dgvRecord = new System.Windows.Forms.DataGridView();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExtensionNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CallNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CallDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordingPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(15, 19);
            this.lblNumber.Text = "号码：";
            this.lblNumber.Name = "lblNumber";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(55, 15);
            this.txtNumber.Size = new System.Drawing.Size(100, 21);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.TabIndex = 1;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(170, 19);
            this.lblTime.Text = "时间：";
            this.lblTime.Name = "lblTime";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(210, 15);
            this.dtpStart.Size = new System.Drawing.Size(140, 21);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(353, 19);
            this.lblTo.Text = "—";
            this.lblTo.Name = "lblTo";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(370, 15);
            this.dtpEnd.Size = new System.Drawing.Size(140, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(520, 13);
            this.btnSearch.Size = new System.Drawing.Size(60, 25);
            this.btnSearch.Text = "查询";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(590, 13);
            this.btnPlay.Size = new System.Drawing.Size(60, 25);
            this.btnPlay.Text = "播放";
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.TabIndex = 7;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // dgvRecord
            // 
            this.dgvRecord.AllowUserToAddRows = false;
            this.dgvRecord.AllowUserToDeleteRows = false;
            this.dgvRecord.ReadOnly = true;
            this.dgvRecord.RowHeadersVisible = false;
            this.dgvRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecord.MultiSelect = false;
            this.dgvRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvRecord.Location = new System.Drawing.Point(15, 45);
            this.dgvRecord.Size = new System.Drawing.Size(640, 330);
            this.dgvRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.StartTime, this.ExtensionNum, this.CallNumber, this.CallDuration, this.RecordingPath });
            this.dgvRecord.Name = "dgvRecord";
            this.StartTime.DataPropertyName = "StartTime";
            this.StartTime.HeaderText = "开始时间";
            this.StartTime.Name = "StartTime";
            this.StartTime.Width = 140;
            this.ExtensionNum.DataPropertyName = "ExtensionNum";
            this.ExtensionNum.HeaderText = "分机号码";
            this.ExtensionNum.Name = "ExtensionNum";
            this.ExtensionNum.Width = 90;
            this.CallNumber.DataPropertyName = "CallNumber";
            this.CallNumber.HeaderText = "对方号码";
            this.CallNumber.Name = "CallNumber";
            this.CallNumber.Width = 110;
            this.CallDuration.DataPropertyName = "CallDuration";
            this.CallDuration.HeaderText = "时长(秒)";
            this.CallDuration.Name = "CallDuration";
            this.CallDuration.Width = 70;
            this.RecordingPath.DataPropertyName = "RecordingPath";
            this.RecordingPath.HeaderText = "录音文件";
            this.RecordingPath.Name = "RecordingPath";
            this.RecordingPath.Width = 210;
            this.dgvRecord.TabIndex = 8;
            // 
            // FormSoundSearchNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(670, 390);
            this.Controls.Add(this.dgvRecord);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.lblNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSoundSearchNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录音查询";
            this.Load += new System.EventHandler(this.FormSoundSearchNew_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.DataGridView dgvRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExtensionNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CallNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn CallDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordingPath;
    }
}
