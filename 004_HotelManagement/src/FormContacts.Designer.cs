namespace HotelManagement
{
    partial class FormContacts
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.lblContactName = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblDepartmentName = new System.Windows.Forms.Label();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.lblJobTitle = new System.Windows.Forms.Label();
            this.txtJobTitle = new System.Windows.Forms.TextBox();
            this.lblOfficePhone = new System.Windows.Forms.Label();
            this.txtOfficePhone = new System.Windows.Forms.TextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.TextBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OfficePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobilePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdd, this.tsbSave, this.tsbDelete });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "新增";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Location = new System.Drawing.Point(15, 43);
            this.lblContactName.Text = "姓名：";
            this.lblContactName.Name = "lblContactName";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(85, 40);
            this.txtContactName.Size = new System.Drawing.Size(110, 21);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.TabIndex = 1;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(205, 43);
            this.lblCompanyName.Text = "公司：";
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(275, 40);
            this.txtCompanyName.Size = new System.Drawing.Size(110, 21);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.TabIndex = 3;
            // 
            // lblDepartmentName
            // 
            this.lblDepartmentName.AutoSize = true;
            this.lblDepartmentName.Location = new System.Drawing.Point(395, 43);
            this.lblDepartmentName.Text = "部门：";
            this.lblDepartmentName.Name = "lblDepartmentName";
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.Location = new System.Drawing.Point(465, 40);
            this.txtDepartmentName.Size = new System.Drawing.Size(110, 21);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.TabIndex = 5;
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.AutoSize = true;
            this.lblJobTitle.Location = new System.Drawing.Point(585, 43);
            this.lblJobTitle.Text = "职务：";
            this.lblJobTitle.Name = "lblJobTitle";
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Location = new System.Drawing.Point(655, 40);
            this.txtJobTitle.Size = new System.Drawing.Size(110, 21);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.TabIndex = 7;
            // 
            // lblOfficePhone
            // 
            this.lblOfficePhone.AutoSize = true;
            this.lblOfficePhone.Location = new System.Drawing.Point(15, 75);
            this.lblOfficePhone.Text = "办公电话：";
            this.lblOfficePhone.Name = "lblOfficePhone";
            // 
            // txtOfficePhone
            // 
            this.txtOfficePhone.Location = new System.Drawing.Point(85, 72);
            this.txtOfficePhone.Size = new System.Drawing.Size(110, 21);
            this.txtOfficePhone.Name = "txtOfficePhone";
            this.txtOfficePhone.TabIndex = 9;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(205, 75);
            this.lblMobilePhone.Text = "手机：";
            this.lblMobilePhone.Name = "lblMobilePhone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(275, 72);
            this.txtMobilePhone.Size = new System.Drawing.Size(110, 21);
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.TabIndex = 11;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(395, 75);
            this.lblMail.Text = "邮箱：";
            this.lblMail.Name = "lblMail";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(465, 72);
            this.txtMail.Size = new System.Drawing.Size(110, 21);
            this.txtMail.Name = "txtMail";
            this.txtMail.TabIndex = 13;
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.ReadOnly = true;
            this.dgvContacts.RowHeadersVisible = false;
            this.dgvContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.BackgroundColor = System.Drawing.Color.White;
            this.dgvContacts.Location = new System.Drawing.Point(15, 110);
            this.dgvContacts.Size = new System.Drawing.Size(750, 300);
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID, this.ContactName, this.CompanyName, this.DepartmentName, this.JobTitle, this.OfficePhone, this.MobilePhone, this.Mail });
            this.dgvContacts.Name = "dgvContacts";
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            this.ContactName.DataPropertyName = "ContactName";
            this.ContactName.HeaderText = "姓名";
            this.ContactName.Name = "ContactName";
            this.ContactName.Width = 100;
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "公司";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Width = 100;
            this.DepartmentName.DataPropertyName = "DepartmentName";
            this.DepartmentName.HeaderText = "部门";
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Width = 100;
            this.JobTitle.DataPropertyName = "JobTitle";
            this.JobTitle.HeaderText = "职务";
            this.JobTitle.Name = "JobTitle";
            this.JobTitle.Width = 100;
            this.OfficePhone.DataPropertyName = "OfficePhone";
            this.OfficePhone.HeaderText = "办公电话";
            this.OfficePhone.Name = "OfficePhone";
            this.OfficePhone.Width = 100;
            this.MobilePhone.DataPropertyName = "MobilePhone";
            this.MobilePhone.HeaderText = "手机";
            this.MobilePhone.Name = "MobilePhone";
            this.MobilePhone.Width = 100;
            this.Mail.DataPropertyName = "Mail";
            this.Mail.HeaderText = "邮箱";
            this.Mail.Name = "Mail";
            this.Mail.Width = 100;
            this.dgvContacts.TabIndex = 14;
            this.dgvContacts.SelectionChanged += new System.EventHandler(this.dgvContacts_SelectionChanged);
            // 
            // FormContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(780, 425);
            this.Controls.Add(this.dgvContacts);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.lblMail);
            this.Controls.Add(this.txtMobilePhone);
            this.Controls.Add(this.lblMobilePhone);
            this.Controls.Add(this.txtOfficePhone);
            this.Controls.Add(this.lblOfficePhone);
            this.Controls.Add(this.txtJobTitle);
            this.Controls.Add(this.lblJobTitle);
            this.Controls.Add(this.txtDepartmentName);
            this.Controls.Add(this.lblDepartmentName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContacts";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人通讯录";
            this.Load += new System.EventHandler(this.FormContacts_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.Label lblContactName;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblDepartmentName;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label lblJobTitle;
        private System.Windows.Forms.TextBox txtJobTitle;
        private System.Windows.Forms.Label lblOfficePhone;
        private System.Windows.Forms.TextBox txtOfficePhone;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.TextBox txtMobilePhone;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn OfficePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobilePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail;
    }
}
