namespace HotelManagement
{
    partial class FormMainWakeRecord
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFJHM = new System.Windows.Forms.TextBox();
            this.dgvWakeRecord = new System.Windows.Forms.DataGridView();
            this.ExtensionNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WakeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WakeResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWakeRecord)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(361, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(52, 22);
            this.tsbSearch.Text = "查询";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Text = "开始日期";
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(71, 35);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.TabIndex = 2;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(190, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Text = "结束日期";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(249, 35);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.TabIndex = 4;
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(368, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.AutoSize = true;
            this.label3.Text = "房间号码";
            // 
            // txtFJHM
            // 
            this.txtFJHM.Location = new System.Drawing.Point(427, 35);
            this.txtFJHM.Name = "txtFJHM";
            this.txtFJHM.Size = new System.Drawing.Size(110, 21);
            this.txtFJHM.TabIndex = 6;
            // 
            // dgvWakeRecord
            // 
            this.dgvWakeRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExtensionNum,
            this.EmployeeName,
            this.WakeDate,
            this.WakeResult});
            this.dgvWakeRecord.Location = new System.Drawing.Point(12, 70);
            this.dgvWakeRecord.Name = "dgvWakeRecord";
            this.dgvWakeRecord.Size = new System.Drawing.Size(536, 318);
            this.dgvWakeRecord.TabIndex = 20;
            this.dgvWakeRecord.AllowUserToAddRows = false;
            this.dgvWakeRecord.AllowUserToDeleteRows = false;
            this.dgvWakeRecord.ReadOnly = true;
            this.dgvWakeRecord.AutoGenerateColumns = false;
            this.dgvWakeRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvWakeRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWakeRecord.RowHeadersVisible = false;
            this.dgvWakeRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWakeRecord.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // ExtensionNum
            // 
            this.ExtensionNum.Name = "ExtensionNum";
            this.ExtensionNum.DataPropertyName = "ExtensionNum";
            this.ExtensionNum.Width = 90;
            this.ExtensionNum.HeaderText = "房间号码";
            // 
            // EmployeeName
            // 
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.Width = 100;
            this.EmployeeName.HeaderText = "客人姓名";
            // 
            // WakeDate
            // 
            this.WakeDate.Name = "WakeDate";
            this.WakeDate.DataPropertyName = "WakeDate";
            this.WakeDate.Width = 150;
            this.WakeDate.HeaderText = "叫醒时间";
            // 
            // WakeResult
            // 
            this.WakeResult.Name = "WakeResult";
            this.WakeResult.DataPropertyName = "WakeResult";
            this.WakeResult.Width = 150;
            this.WakeResult.HeaderText = "叫醒结果";
            // 
            // FormMainWakeRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(227)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.dgvWakeRecord);
            this.Controls.Add(this.txtFJHM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "FormMainWakeRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "叫醒记录";
            this.Load += new System.EventHandler(this.FormMainWakeRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWakeRecord)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFJHM;
        private System.Windows.Forms.DataGridView dgvWakeRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExtensionNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WakeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn WakeResult;
    }
}
