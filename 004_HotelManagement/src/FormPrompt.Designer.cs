namespace HotelManagement
{
    partial class FormPrompt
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
            this.cbTransferPrompt = new System.Windows.Forms.CheckBox();
            this.lblTransferPromptTime = new System.Windows.Forms.Label();
            this.txtTransferPromptTime = new System.Windows.Forms.TextBox();
            this.cbAntiHarass = new System.Windows.Forms.CheckBox();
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
            // cbTransferPrompt
            // 
            this.cbTransferPrompt.AutoSize = true;
            this.cbTransferPrompt.Location = new System.Drawing.Point(30, 45);
            this.cbTransferPrompt.Text = "启用转接提示";
            this.cbTransferPrompt.Name = "cbTransferPrompt";
            this.cbTransferPrompt.TabIndex = 0;
            // 
            // lblTransferPromptTime
            // 
            this.lblTransferPromptTime.AutoSize = true;
            this.lblTransferPromptTime.Location = new System.Drawing.Point(50, 78);
            this.lblTransferPromptTime.Text = "提示时间(分钟)：";
            this.lblTransferPromptTime.Name = "lblTransferPromptTime";
            // 
            // txtTransferPromptTime
            // 
            this.txtTransferPromptTime.Location = new System.Drawing.Point(170, 75);
            this.txtTransferPromptTime.Size = new System.Drawing.Size(80, 21);
            this.txtTransferPromptTime.Name = "txtTransferPromptTime";
            this.txtTransferPromptTime.TabIndex = 2;
            // 
            // cbAntiHarass
            // 
            this.cbAntiHarass.AutoSize = true;
            this.cbAntiHarass.Location = new System.Drawing.Point(30, 115);
            this.cbAntiHarass.Text = "启用防骚扰提醒";
            this.cbAntiHarass.Name = "cbAntiHarass";
            this.cbAntiHarass.TabIndex = 3;
            // 
            // FormPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(300, 155);
            this.Controls.Add(this.cbAntiHarass);
            this.Controls.Add(this.txtTransferPromptTime);
            this.Controls.Add(this.lblTransferPromptTime);
            this.Controls.Add(this.cbTransferPrompt);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrompt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能提示";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripButton tsbSave;
        protected System.Windows.Forms.CheckBox cbTransferPrompt;
        protected System.Windows.Forms.Label lblTransferPromptTime;
        protected System.Windows.Forms.TextBox txtTransferPromptTime;
        protected System.Windows.Forms.CheckBox cbAntiHarass;
    }
}
