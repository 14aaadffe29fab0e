namespace HotelManagement
{
    partial class FormLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnServerSetup = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lb_TypeName = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btnLogin1 = new System.Windows.Forms.Button();
            this.lb_JiFeiTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(97, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 30;
            this.label3.Text = "密   码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(96, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 19);
            this.label4.TabIndex = 29;
            this.label4.Text = "用户名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::HotelManagement.Properties.Resources.button0;
            this.btnExit.Location = new System.Drawing.Point(168, 185);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 26);
            this.btnExit.TabIndex = 31;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "取 消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnServerSetup
            // 
            this.btnServerSetup.BackgroundImage = global::HotelManagement.Properties.Resources.button0;
            this.btnServerSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnServerSetup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnServerSetup.ForeColor = System.Drawing.Color.White;
            this.btnServerSetup.Location = new System.Drawing.Point(244, 185);
            this.btnServerSetup.Name = "btnServerSetup";
            this.btnServerSetup.Size = new System.Drawing.Size(77, 26);
            this.btnServerSetup.TabIndex = 32;
            this.btnServerSetup.TabStop = false;
            this.btnServerSetup.Text = "服务器设置";
            this.btnServerSetup.UseVisualStyleBackColor = true;
            this.btnServerSetup.Click += new System.EventHandler(this.btnServerSetup_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Image = global::HotelManagement.Properties.Resources.button0;
            this.btnLogin.Location = new System.Drawing.Point(92, 185);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(70, 26);
            this.btnLogin.TabIndex = 33;
            this.btnLogin.TabStop = false;
            this.btnLogin.Text = "登 录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lb_TypeName
            // 
            this.lb_TypeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_TypeName.AutoSize = true;
            this.lb_TypeName.BackColor = System.Drawing.Color.Transparent;
            this.lb_TypeName.Font = new System.Drawing.Font("微软雅黑", 12.15F);
            this.lb_TypeName.ForeColor = System.Drawing.SystemColors.Control;
            this.lb_TypeName.Location = new System.Drawing.Point(323, 62);
            this.lb_TypeName.Name = "lb_TypeName";
            this.lb_TypeName.Size = new System.Drawing.Size(78, 23);
            this.lb_TypeName.TabIndex = 34;
            this.lb_TypeName.Text = "酒店管理";
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Location = new System.Drawing.Point(156, 149);
            this.txtPwd.MaxLength = 20;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(114, 14);
            this.txtPwd.TabIndex = 36;
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserName.Location = new System.Drawing.Point(156, 114);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(114, 14);
            this.txtUserName.TabIndex = 35;
            // 
            // btnLogin1
            // 
            this.btnLogin1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogin1.BackgroundImage")));
            this.btnLogin1.Location = new System.Drawing.Point(435, 149);
            this.btnLogin1.Name = "btnLogin1";
            this.btnLogin1.Size = new System.Drawing.Size(47, 25);
            this.btnLogin1.TabIndex = 37;
            this.btnLogin1.TabStop = false;
            this.btnLogin1.Text = "登录";
            this.btnLogin1.UseVisualStyleBackColor = true;
            this.btnLogin1.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lb_JiFeiTitle
            // 
            this.lb_JiFeiTitle.AutoSize = true;
            this.lb_JiFeiTitle.BackColor = System.Drawing.Color.Transparent;
            this.lb_JiFeiTitle.Font = new System.Drawing.Font("微软雅黑", 12.15F);
            this.lb_JiFeiTitle.ForeColor = System.Drawing.SystemColors.Control;
            this.lb_JiFeiTitle.Location = new System.Drawing.Point(14, 16);
            this.lb_JiFeiTitle.Name = "lb_JiFeiTitle";
            this.lb_JiFeiTitle.Size = new System.Drawing.Size(163, 23);
            this.lb_JiFeiTitle.TabIndex = 38;
            this.lb_JiFeiTitle.Text = "交换机通讯管理系统";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12.15F);
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(307, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 39;
            this.label1.Text = "Attendant";
            this.label1.Visible = false;
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnLogin1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::HotelManagement.Properties.Resources.登录页;
            this.ClientSize = new System.Drawing.Size(410, 242);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_JiFeiTitle);
            this.Controls.Add(this.btnLogin1);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lb_TypeName);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnServerSetup);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLogin";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormLogin";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnServerSetup;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lb_TypeName;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Button btnLogin1;
        private System.Windows.Forms.Label lb_JiFeiTitle;
        private System.Windows.Forms.Label label1;
    }
}
