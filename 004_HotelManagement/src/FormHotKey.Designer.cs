namespace HotelManagement
{
    partial class FormHotKey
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
            this.lblCallOut = new System.Windows.Forms.Label();
            this.txtCallOut = new System.Windows.Forms.TextBox();
            this.lblCallAnswer = new System.Windows.Forms.Label();
            this.txtCallAnswer = new System.Windows.Forms.TextBox();
            this.lblCallTransfer = new System.Windows.Forms.Label();
            this.txtCallTransfer = new System.Windows.Forms.TextBox();
            this.lblCallBusyTransfer = new System.Windows.Forms.Label();
            this.txtCallBusyTransfer = new System.Windows.Forms.TextBox();
            this.lblCallRetrieve = new System.Windows.Forms.Label();
            this.txtCallRetrieve = new System.Windows.Forms.TextBox();
            this.lblCallHangup = new System.Windows.Forms.Label();
            this.txtCallHangup = new System.Windows.Forms.TextBox();
            this.lblCallConference = new System.Windows.Forms.Label();
            this.txtCallConference = new System.Windows.Forms.TextBox();
            this.lblCallHold = new System.Windows.Forms.Label();
            this.txtCallHold = new System.Windows.Forms.TextBox();
            this.lblCallRestore = new System.Windows.Forms.Label();
            this.txtCallRestore = new System.Windows.Forms.TextBox();
            this.lblCallIntrusion = new System.Windows.Forms.Label();
            this.txtCallIntrusion = new System.Windows.Forms.TextBox();
            this.lblCallDemolitions = new System.Windows.Forms.Label();
            this.txtCallDemolitions = new System.Windows.Forms.TextBox();
            this.lblIncomingCallAnswer = new System.Windows.Forms.Label();
            this.txtIncomingCallAnswer = new System.Windows.Forms.TextBox();
            this.lblIncomingCallQueue = new System.Windows.Forms.Label();
            this.txtIncomingCallQueue = new System.Windows.Forms.TextBox();
            this.lblCTC = new System.Windows.Forms.Label();
            this.txtCTC = new System.Windows.Forms.TextBox();
            this.lblAddC = new System.Windows.Forms.Label();
            this.txtAddC = new System.Windows.Forms.TextBox();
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
            // lblCallOut
            // 
            this.lblCallOut.AutoSize = true;
            this.lblCallOut.Location = new System.Drawing.Point(20, 48);
            this.lblCallOut.Text = "外呼：";
            this.lblCallOut.Name = "lblCallOut";
            // 
            // txtCallOut
            // 
            this.txtCallOut.Location = new System.Drawing.Point(105, 45);
            this.txtCallOut.Size = new System.Drawing.Size(110, 21);
            this.txtCallOut.ReadOnly = true;
            this.txtCallOut.BackColor = System.Drawing.Color.White;
            this.txtCallOut.Name = "txtCallOut";
            this.txtCallOut.TabIndex = 1;
            this.txtCallOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallAnswer
            // 
            this.lblCallAnswer.AutoSize = true;
            this.lblCallAnswer.Location = new System.Drawing.Point(20, 83);
            this.lblCallAnswer.Text = "应答：";
            this.lblCallAnswer.Name = "lblCallAnswer";
            // 
            // txtCallAnswer
            // 
            this.txtCallAnswer.Location = new System.Drawing.Point(105, 80);
            this.txtCallAnswer.Size = new System.Drawing.Size(110, 21);
            this.txtCallAnswer.ReadOnly = true;
            this.txtCallAnswer.BackColor = System.Drawing.Color.White;
            this.txtCallAnswer.Name = "txtCallAnswer";
            this.txtCallAnswer.TabIndex = 3;
            this.txtCallAnswer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallTransfer
            // 
            this.lblCallTransfer.AutoSize = true;
            this.lblCallTransfer.Location = new System.Drawing.Point(20, 118);
            this.lblCallTransfer.Text = "转接：";
            this.lblCallTransfer.Name = "lblCallTransfer";
            // 
            // txtCallTransfer
            // 
            this.txtCallTransfer.Location = new System.Drawing.Point(105, 115);
            this.txtCallTransfer.Size = new System.Drawing.Size(110, 21);
            this.txtCallTransfer.ReadOnly = true;
            this.txtCallTransfer.BackColor = System.Drawing.Color.White;
            this.txtCallTransfer.Name = "txtCallTransfer";
            this.txtCallTransfer.TabIndex = 5;
            this.txtCallTransfer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallBusyTransfer
            // 
            this.lblCallBusyTransfer.AutoSize = true;
            this.lblCallBusyTransfer.Location = new System.Drawing.Point(20, 153);
            this.lblCallBusyTransfer.Text = "盲转：";
            this.lblCallBusyTransfer.Name = "lblCallBusyTransfer";
            // 
            // txtCallBusyTransfer
            // 
            this.txtCallBusyTransfer.Location = new System.Drawing.Point(105, 150);
            this.txtCallBusyTransfer.Size = new System.Drawing.Size(110, 21);
            this.txtCallBusyTransfer.ReadOnly = true;
            this.txtCallBusyTransfer.BackColor = System.Drawing.Color.White;
            this.txtCallBusyTransfer.Name = "txtCallBusyTransfer";
            this.txtCallBusyTransfer.TabIndex = 7;
            this.txtCallBusyTransfer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallRetrieve
            // 
            this.lblCallRetrieve.AutoSize = true;
            this.lblCallRetrieve.Location = new System.Drawing.Point(20, 188);
            this.lblCallRetrieve.Text = "取回：";
            this.lblCallRetrieve.Name = "lblCallRetrieve";
            // 
            // txtCallRetrieve
            // 
            this.txtCallRetrieve.Location = new System.Drawing.Point(105, 185);
            this.txtCallRetrieve.Size = new System.Drawing.Size(110, 21);
            this.txtCallRetrieve.ReadOnly = true;
            this.txtCallRetrieve.BackColor = System.Drawing.Color.White;
            this.txtCallRetrieve.Name = "txtCallRetrieve";
            this.txtCallRetrieve.TabIndex = 9;
            this.txtCallRetrieve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallHangup
            // 
            this.lblCallHangup.AutoSize = true;
            this.lblCallHangup.Location = new System.Drawing.Point(20, 223);
            this.lblCallHangup.Text = "挂机：";
            this.lblCallHangup.Name = "lblCallHangup";
            // 
            // txtCallHangup
            // 
            this.txtCallHangup.Location = new System.Drawing.Point(105, 220);
            this.txtCallHangup.Size = new System.Drawing.Size(110, 21);
            this.txtCallHangup.ReadOnly = true;
            this.txtCallHangup.BackColor = System.Drawing.Color.White;
            this.txtCallHangup.Name = "txtCallHangup";
            this.txtCallHangup.TabIndex = 11;
            this.txtCallHangup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallConference
            // 
            this.lblCallConference.AutoSize = true;
            this.lblCallConference.Location = new System.Drawing.Point(20, 258);
            this.lblCallConference.Text = "三方通话：";
            this.lblCallConference.Name = "lblCallConference";
            // 
            // txtCallConference
            // 
            this.txtCallConference.Location = new System.Drawing.Point(105, 255);
            this.txtCallConference.Size = new System.Drawing.Size(110, 21);
            this.txtCallConference.ReadOnly = true;
            this.txtCallConference.BackColor = System.Drawing.Color.White;
            this.txtCallConference.Name = "txtCallConference";
            this.txtCallConference.TabIndex = 13;
            this.txtCallConference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallHold
            // 
            this.lblCallHold.AutoSize = true;
            this.lblCallHold.Location = new System.Drawing.Point(20, 293);
            this.lblCallHold.Text = "保持：";
            this.lblCallHold.Name = "lblCallHold";
            // 
            // txtCallHold
            // 
            this.txtCallHold.Location = new System.Drawing.Point(105, 290);
            this.txtCallHold.Size = new System.Drawing.Size(110, 21);
            this.txtCallHold.ReadOnly = true;
            this.txtCallHold.BackColor = System.Drawing.Color.White;
            this.txtCallHold.Name = "txtCallHold";
            this.txtCallHold.TabIndex = 15;
            this.txtCallHold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallRestore
            // 
            this.lblCallRestore.AutoSize = true;
            this.lblCallRestore.Location = new System.Drawing.Point(250, 48);
            this.lblCallRestore.Text = "恢复：";
            this.lblCallRestore.Name = "lblCallRestore";
            // 
            // txtCallRestore
            // 
            this.txtCallRestore.Location = new System.Drawing.Point(335, 45);
            this.txtCallRestore.Size = new System.Drawing.Size(110, 21);
            this.txtCallRestore.ReadOnly = true;
            this.txtCallRestore.BackColor = System.Drawing.Color.White;
            this.txtCallRestore.Name = "txtCallRestore";
            this.txtCallRestore.TabIndex = 17;
            this.txtCallRestore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallIntrusion
            // 
            this.lblCallIntrusion.AutoSize = true;
            this.lblCallIntrusion.Location = new System.Drawing.Point(250, 83);
            this.lblCallIntrusion.Text = "强插：";
            this.lblCallIntrusion.Name = "lblCallIntrusion";
            // 
            // txtCallIntrusion
            // 
            this.txtCallIntrusion.Location = new System.Drawing.Point(335, 80);
            this.txtCallIntrusion.Size = new System.Drawing.Size(110, 21);
            this.txtCallIntrusion.ReadOnly = true;
            this.txtCallIntrusion.BackColor = System.Drawing.Color.White;
            this.txtCallIntrusion.Name = "txtCallIntrusion";
            this.txtCallIntrusion.TabIndex = 19;
            this.txtCallIntrusion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCallDemolitions
            // 
            this.lblCallDemolitions.AutoSize = true;
            this.lblCallDemolitions.Location = new System.Drawing.Point(250, 118);
            this.lblCallDemolitions.Text = "强拆：";
            this.lblCallDemolitions.Name = "lblCallDemolitions";
            // 
            // txtCallDemolitions
            // 
            this.txtCallDemolitions.Location = new System.Drawing.Point(335, 115);
            this.txtCallDemolitions.Size = new System.Drawing.Size(110, 21);
            this.txtCallDemolitions.ReadOnly = true;
            this.txtCallDemolitions.BackColor = System.Drawing.Color.White;
            this.txtCallDemolitions.Name = "txtCallDemolitions";
            this.txtCallDemolitions.TabIndex = 21;
            this.txtCallDemolitions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblIncomingCallAnswer
            // 
            this.lblIncomingCallAnswer.AutoSize = true;
            this.lblIncomingCallAnswer.Location = new System.Drawing.Point(250, 153);
            this.lblIncomingCallAnswer.Text = "来电应答：";
            this.lblIncomingCallAnswer.Name = "lblIncomingCallAnswer";
            // 
            // txtIncomingCallAnswer
            // 
            this.txtIncomingCallAnswer.Location = new System.Drawing.Point(335, 150);
            this.txtIncomingCallAnswer.Size = new System.Drawing.Size(110, 21);
            this.txtIncomingCallAnswer.ReadOnly = true;
            this.txtIncomingCallAnswer.BackColor = System.Drawing.Color.White;
            this.txtIncomingCallAnswer.Name = "txtIncomingCallAnswer";
            this.txtIncomingCallAnswer.TabIndex = 23;
            this.txtIncomingCallAnswer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblIncomingCallQueue
            // 
            this.lblIncomingCallQueue.AutoSize = true;
            this.lblIncomingCallQueue.Location = new System.Drawing.Point(250, 188);
            this.lblIncomingCallQueue.Text = "来电排队：";
            this.lblIncomingCallQueue.Name = "lblIncomingCallQueue";
            // 
            // txtIncomingCallQueue
            // 
            this.txtIncomingCallQueue.Location = new System.Drawing.Point(335, 185);
            this.txtIncomingCallQueue.Size = new System.Drawing.Size(110, 21);
            this.txtIncomingCallQueue.ReadOnly = true;
            this.txtIncomingCallQueue.BackColor = System.Drawing.Color.White;
            this.txtIncomingCallQueue.Name = "txtIncomingCallQueue";
            this.txtIncomingCallQueue.TabIndex = 25;
            this.txtIncomingCallQueue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblCTC
            // 
            this.lblCTC.AutoSize = true;
            this.lblCTC.Location = new System.Drawing.Point(250, 223);
            this.lblCTC.Text = "多人会议：";
            this.lblCTC.Name = "lblCTC";
            // 
            // txtCTC
            // 
            this.txtCTC.Location = new System.Drawing.Point(335, 220);
            this.txtCTC.Size = new System.Drawing.Size(110, 21);
            this.txtCTC.ReadOnly = true;
            this.txtCTC.BackColor = System.Drawing.Color.White;
            this.txtCTC.Name = "txtCTC";
            this.txtCTC.TabIndex = 27;
            this.txtCTC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblAddC
            // 
            this.lblAddC.AutoSize = true;
            this.lblAddC.Location = new System.Drawing.Point(250, 258);
            this.lblAddC.Text = "添加成员：";
            this.lblAddC.Name = "lblAddC";
            // 
            // txtAddC
            // 
            this.txtAddC.Location = new System.Drawing.Point(335, 255);
            this.txtAddC.Size = new System.Drawing.Size(110, 21);
            this.txtAddC.ReadOnly = true;
            this.txtAddC.BackColor = System.Drawing.Color.White;
            this.txtAddC.Name = "txtAddC";
            this.txtAddC.TabIndex = 29;
            this.txtAddC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // FormHotKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 250);
            this.ClientSize = new System.Drawing.Size(480, 330);
            this.Controls.Add(this.txtAddC);
            this.Controls.Add(this.lblAddC);
            this.Controls.Add(this.txtCTC);
            this.Controls.Add(this.lblCTC);
            this.Controls.Add(this.txtIncomingCallQueue);
            this.Controls.Add(this.lblIncomingCallQueue);
            this.Controls.Add(this.txtIncomingCallAnswer);
            this.Controls.Add(this.lblIncomingCallAnswer);
            this.Controls.Add(this.txtCallDemolitions);
            this.Controls.Add(this.lblCallDemolitions);
            this.Controls.Add(this.txtCallIntrusion);
            this.Controls.Add(this.lblCallIntrusion);
            this.Controls.Add(this.txtCallRestore);
            this.Controls.Add(this.lblCallRestore);
            this.Controls.Add(this.txtCallHold);
            this.Controls.Add(this.lblCallHold);
            this.Controls.Add(this.txtCallConference);
            this.Controls.Add(this.lblCallConference);
            this.Controls.Add(this.txtCallHangup);
            this.Controls.Add(this.lblCallHangup);
            this.Controls.Add(this.txtCallRetrieve);
            this.Controls.Add(this.lblCallRetrieve);
            this.Controls.Add(this.txtCallBusyTransfer);
            this.Controls.Add(this.lblCallBusyTransfer);
            this.Controls.Add(this.txtCallTransfer);
            this.Controls.Add(this.lblCallTransfer);
            this.Controls.Add(this.txtCallAnswer);
            this.Controls.Add(this.lblCallAnswer);
            this.Controls.Add(this.txtCallOut);
            this.Controls.Add(this.lblCallOut);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHotKey";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷键设置";
            this.Load += new System.EventHandler(this.FormHotKey_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.Label lblCallOut;
        private System.Windows.Forms.TextBox txtCallOut;
        private System.Windows.Forms.Label lblCallAnswer;
        private System.Windows.Forms.TextBox txtCallAnswer;
        private System.Windows.Forms.Label lblCallTransfer;
        private System.Windows.Forms.TextBox txtCallTransfer;
        private System.Windows.Forms.Label lblCallBusyTransfer;
        private System.Windows.Forms.TextBox txtCallBusyTransfer;
        private System.Windows.Forms.Label lblCallRetrieve;
        private System.Windows.Forms.TextBox txtCallRetrieve;
        private System.Windows.Forms.Label lblCallHangup;
        private System.Windows.Forms.TextBox txtCallHangup;
        private System.Windows.Forms.Label lblCallConference;
        private System.Windows.Forms.TextBox txtCallConference;
        private System.Windows.Forms.Label lblCallHold;
        private System.Windows.Forms.TextBox txtCallHold;
        private System.Windows.Forms.Label lblCallRestore;
        private System.Windows.Forms.TextBox txtCallRestore;
        private System.Windows.Forms.Label lblCallIntrusion;
        private System.Windows.Forms.TextBox txtCallIntrusion;
        private System.Windows.Forms.Label lblCallDemolitions;
        private System.Windows.Forms.TextBox txtCallDemolitions;
        private System.Windows.Forms.Label lblIncomingCallAnswer;
        private System.Windows.Forms.TextBox txtIncomingCallAnswer;
        private System.Windows.Forms.Label lblIncomingCallQueue;
        private System.Windows.Forms.TextBox txtIncomingCallQueue;
        private System.Windows.Forms.Label lblCTC;
        private System.Windows.Forms.TextBox txtCTC;
        private System.Windows.Forms.Label lblAddC;
        private System.Windows.Forms.TextBox txtAddC;
    }
}
