namespace HotelManagement
{
    partial class FormExtConfig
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
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.lblPhoneIPAddress = new System.Windows.Forms.Label();
            this.txtPhoneIPAddress = new System.Windows.Forms.TextBox();
            this.lblPhoneUserName = new System.Windows.Forms.Label();
            this.txtPhoneUserName = new System.Windows.Forms.TextBox();
            this.lblPhonePassWord = new System.Windows.Forms.Label();
            this.txtPhonePassWord = new System.Windows.Forms.TextBox();
            this.lblExtensionNum = new System.Windows.Forms.Label();
            this.txtExtensionNum = new System.Windows.Forms.TextBox();
            this.lblPhoneMode = new System.Windows.Forms.Label();
            this.cbPhoneMode = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbSave });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // lblPhoneIPAddress
            // 
            this.lblPhoneIPAddress.AutoSize = true;
            this.lblPhoneIPAddress.Location = new System.Drawing.Point(30, 48);
            this.lblPhoneIPAddress.Name = "lblPhoneIPAddress";
            this.lblPhoneIPAddress.Text = "话机IP：";
            // 
            // txtPhoneIPAddress
            // 
            this.txtPhoneIPAddress.Location = new System.Drawing.Point(110, 45);
            this.txtPhoneIPAddress.Name = "txtPhoneIPAddress";
            this.txtPhoneIPAddress.Size = new System.Drawing.Size(160, 21);
            this.txtPhoneIPAddress.TabIndex = 0;
            // 
            // lblPhoneUserName
            // 
            this.lblPhoneUserName.AutoSize = true;
            this.lblPhoneUserName.Location = new System.Drawing.Point(30, 83);
            this.lblPhoneUserName.Name = "lblPhoneUserName";
            this.lblPhoneUserName.Text = "用户名：";
            // 
            // txtPhoneUserName
            // 
            this.txtPhoneUserName.Location = new System.Drawing.Point(110, 80);
            this.txtPhoneUserName.Name = "txtPhoneUserName";
            this.txtPhoneUserName.Size = new System.Drawing.Size(160, 21);
            this.txtPhoneUserName.TabIndex = 1;
            // 
            // lblPhonePassWord
            // 
            this.lblPhonePassWord.AutoSize = true;
            this.lblPhonePassWord.Location = new System.Drawing.Point(30, 118);
            this.lblPhonePassWord.Name = "lblPhonePassWord";
            this.lblPhonePassWord.Text = "密码：";
            // 
            // txtPhonePassWord
            // 
            this.txtPhonePassWord.Location = new System.Drawing.Point(110, 115);
            this.txtPhonePassWord.Name = "txtPhonePassWord";
            this.txtPhonePassWord.Size = new System.Drawing.Size(160, 21);
            this.txtPhonePassWord.TabIndex = 2;
            this.txtPhonePassWord.PasswordChar = '*';
            // 
            // lblExtensionNum
            // 
            this.lblExtensionNum.AutoSize = true;
            this.lblExtensionNum.Location = new System.Drawing.Point(30, 153);
            this.lblExtensionNum.Name = "lblExtensionNum";
            this.lblExtensionNum.Text = "分机号码：";
            // 
            // txtExtensionNum
            // 
            this.txtExtensionNum.Location = new System.Drawing.Point(110, 150);
            this.txtExtensionNum.Name = "txtExtensionNum";
            this.txtExtensionNum.Size = new System.Drawing.Size(160, 21);
            this.txtExtensionNum.TabIndex = 3;
            // 
            // lblPhoneMode
            // 
            this.lblPhoneMode.AutoSize = true;
            this.lblPhoneMode.Location = new System.Drawing.Point(30, 188);
            this.lblPhoneMode.Name = "lblPhoneMode";
            this.lblPhoneMode.Text = "话机模式：";
            // 
            // cbPhoneMode
            // 
            this.cbPhoneMode.Location = new System.Drawing.Point(110, 185);
            this.cbPhoneMode.Name = "cbPhoneMode";
            this.cbPhoneMode.Size = new System.Drawing.Size(160, 21);
            this.cbPhoneMode.TabIndex = 4;
            this.cbPhoneMode.Items.AddRange(new object[] { "SPEAKER", "HEADSET" });
            // 
            // FormExtConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(310, 235);
            this.Controls.Add(this.txtPhoneIPAddress);
            this.Controls.Add(this.lblPhoneIPAddress);
            this.Controls.Add(this.txtPhoneUserName);
            this.Controls.Add(this.lblPhoneUserName);
            this.Controls.Add(this.txtPhonePassWord);
            this.Controls.Add(this.lblPhonePassWord);
            this.Controls.Add(this.txtExtensionNum);
            this.Controls.Add(this.lblExtensionNum);
            this.Controls.Add(this.cbPhoneMode);
            this.Controls.Add(this.lblPhoneMode);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExtConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分机设置";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripButton tsbSave;
        protected System.Windows.Forms.Label lblPhoneIPAddress;
        protected System.Windows.Forms.TextBox txtPhoneIPAddress;
        protected System.Windows.Forms.Label lblPhoneUserName;
        protected System.Windows.Forms.TextBox txtPhoneUserName;
        protected System.Windows.Forms.Label lblPhonePassWord;
        protected System.Windows.Forms.TextBox txtPhonePassWord;
        protected System.Windows.Forms.Label lblExtensionNum;
        protected System.Windows.Forms.TextBox txtExtensionNum;
        protected System.Windows.Forms.Label lblPhoneMode;
        protected System.Windows.Forms.ComboBox cbPhoneMode;
    }
}
