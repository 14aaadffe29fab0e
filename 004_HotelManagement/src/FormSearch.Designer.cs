namespace HotelManagement
{
    partial class FormSearch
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
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.btnCall = new System.Windows.Forms.Button();
            this.btnBlindTransfer = new System.Windows.Forms.Button();
            this.btnRetrieve = new System.Windows.Forms.Button();
            this.ExtensionNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CallNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(15, 15);
            this.txtSearch.Size = new System.Drawing.Size(300, 21);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            this.dgvSearch.ReadOnly = true;
            this.dgvSearch.RowHeadersVisible = false;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearch.Location = new System.Drawing.Point(15, 45);
            this.dgvSearch.Size = new System.Drawing.Size(560, 300);
            this.dgvSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExtensionNum, this.CallNumber, this.ContactName, this.DepartmentName, this.JobTitle, this.State });
            this.dgvSearch.Name = "dgvSearch";
            this.ExtensionNum.DataPropertyName = "ExtensionNum";
            this.ExtensionNum.HeaderText = "号码";
            this.ExtensionNum.Name = "ExtensionNum";
            this.ExtensionNum.Width = 90;
            this.CallNumber.DataPropertyName = "CallNumber";
            this.CallNumber.HeaderText = "其它号码";
            this.CallNumber.Name = "CallNumber";
            this.CallNumber.Width = 100;
            this.ContactName.DataPropertyName = "ContactName";
            this.ContactName.HeaderText = "姓名";
            this.ContactName.Name = "ContactName";
            this.ContactName.Width = 100;
            this.DepartmentName.DataPropertyName = "DepartmentName";
            this.DepartmentName.HeaderText = "部门";
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Width = 110;
            this.JobTitle.DataPropertyName = "JobTitle";
            this.JobTitle.HeaderText = "职务";
            this.JobTitle.Name = "JobTitle";
            this.JobTitle.Width = 80;
            this.State.DataPropertyName = "State";
            this.State.HeaderText = "状态";
            this.State.Name = "State";
            this.State.Width = 70;
            this.dgvSearch.TabIndex = 1;
            // 
            // btnCall
            // 
            this.btnCall.Location = new System.Drawing.Point(320, 13);
            this.btnCall.Size = new System.Drawing.Size(75, 25);
            this.btnCall.Text = "呼叫";
            this.btnCall.Name = "btnCall";
            this.btnCall.TabIndex = 2;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnBlindTransfer
            // 
            this.btnBlindTransfer.Location = new System.Drawing.Point(405, 13);
            this.btnBlindTransfer.Size = new System.Drawing.Size(75, 25);
            this.btnBlindTransfer.Text = "盲转";
            this.btnBlindTransfer.Name = "btnBlindTransfer";
            this.btnBlindTransfer.TabIndex = 3;
            this.btnBlindTransfer.Click += new System.EventHandler(this.btnBlindTransfer_Click);
            // 
            // btnRetrieve
            // 
            this.btnRetrieve.Location = new System.Drawing.Point(490, 13);
            this.btnRetrieve.Size = new System.Drawing.Size(75, 25);
            this.btnRetrieve.Text = "取回";
            this.btnRetrieve.Name = "btnRetrieve";
            this.btnRetrieve.TabIndex = 4;
            this.btnRetrieve.Click += new System.EventHandler(this.btnRetrieve_Click);
            // 
            // FormSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(590, 360);
            this.Controls.Add(this.btnRetrieve);
            this.Controls.Add(this.btnBlindTransfer);
            this.Controls.Add(this.btnCall);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.txtSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearch";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "号码查找";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSearch_KeyDown);
            this.Load += new System.EventHandler(this.FormSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Button btnCall;
        private System.Windows.Forms.Button btnBlindTransfer;
        private System.Windows.Forms.Button btnRetrieve;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExtensionNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CallNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
    }
}
