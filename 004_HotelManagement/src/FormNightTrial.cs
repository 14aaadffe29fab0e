/*
 * Lets an operator set a daily night-trial window and switch a manual night-trial flag, storing
 * each setting through AppConfigManager under IsNightTrial, NightTrialTime and NightTrialManually.
 * The constructor loads these keys into the checkbox and time pickers, then setStatus derives the
 * status label from them. The start, stop and save handlers write config and, when Update returns
 * an empty message, raise SendEvent with the "&&NightTrial&&" token so listeners can re-read the
 * settings. InNightWindow is shared with FormNightTrialE, and the closing handler can switch off a
 * manual start made from this form.
 */
namespace HotelManagement
{
    using TELSALIA.BillCommon.BusinessLogic.BLL;
    using TELSALIA.BillCommon.BusinessLogic.Common;
    using TELSALIA.BillCommon.Models.DataModel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormNightTrial : Form
    {
        private IContainer components = null;
        private Label label8;
        private Label label1;
        private CheckBox cbstartup;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private Label label2;
        private Label label3;
        private Button button1;
        private Button button2;
        private Label label4;
        private Label lblStatus;
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;

        // Events
        public event Action<string> SendEvent;

        // Fields
        private AppConfigManager appConfigManager = new AppConfigManager();
        /// <summary>
        /// True only after a successful manual start from this form and false after a successful
        /// manual stop; it is not loaded from config, so a manual flag left on by an earlier
        /// session does not trigger the closing prompt.
        /// </summary>
        private bool isStart = false;

        // Methods
        public FormNightTrial()
        {
            InitializeComponent();
            this.cbstartup.Checked = this.appConfigManager.GetModel("IsNightTrial") == "true";
            // Setting Checked raises CheckedChanged only when the value changes, so with a stored
            // false the handler would never run; calling it directly keeps panel1's enabled state
            // in step either way.
            this.cbstartup_CheckedChanged(null, null);
            string str = this.appConfigManager.GetModel("NightTrialTime");
            // NightTrialTime holds "start,end" in HH:mm:ss, for example "23:00:00,06:00:00"; an
            // empty value means no window was saved, and the pickers keep their designer defaults.
            if (str.Length > 0)
            {
                this.dtpStartTime.Value = Convert.ToDateTime(str.Split(new char[] { ',' })[0]);
                this.dtpEndTime.Value = Convert.ToDateTime(str.Split(new char[] { ',' })[1]);
            }
            this.lblStatus.Text = this.appConfigManager.GetModel("NightTrialStatus");
            this.setStatus();
        }

        /// <summary>
        /// Whether the clock lies strictly inside the night window; a start later than the end
        /// means the window runs past midnight.
        /// </summary>
        internal static bool InNightWindow(DateTime start, DateTime end)
        {
            // Both times carry today's date, so only the clock matters. For 22:00 to 06:00 the
            // second branch applies: 23:30 and 05:00 are inside, 12:00 is not. For 01:00 to 05:00
            // the first branch applies. The bounds are exclusive, and equal start and end always
            // give false.
            return (start <= end) ? ((DateTime.Now > start) && (DateTime.Now < end)) : ((DateTime.Now > start) || (DateTime.Now < end));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Reformatting through HH:mm:ss drops the picker's stored date, so the check uses
            // today's date with the chosen times.
            DateTime time = Convert.ToDateTime(this.dtpStartTime.Value.ToString("HH:mm:ss"));
            DateTime time2 = Convert.ToDateTime(this.dtpEndTime.Value.ToString("HH:mm:ss"));
            // A manual start is refused while the scheduled window is active.
            if (!InNightWindow(time, time2))
            {
                AppConfig config = new AppConfig
                {
                    ItemKey = "NightTrialManually",
                    ItemValue = "true"
                };
                string msg = "";
                this.appConfigManager.Update(config, out msg);
                if (!(msg.Length > 0))
                {
                    this.SendEvent("&&NightTrial&&");
                    this.isStart = true;
                    this.lblStatus.Text = "夜审中停止抛账";
                    this.lblStatus.ForeColor = Color.Red;
                    MessageClass.ShowMessages("手动开启成功");
                }
                else
                {
                    MessageClass.ShowMessages("手动开启失败");
                }
            }
            else
            {
                MessageClass.ShowMessages("当前时间在夜审时间范围内 不能手动开启");
            }
        }

        /// <summary>
        /// Clears the manual flag without checking the window or the checkbox; the closing handler
        /// also calls it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AppConfig config = new AppConfig
            {
                ItemKey = "NightTrialManually",
                ItemValue = "false"
            };
            string msg = "";
            this.appConfigManager.Update(config, out msg);
            if (!(msg.Length > 0))
            {
                this.SendEvent("&&NightTrial&&");
                this.isStart = false;
                this.lblStatus.Text = "正常抛账";
                this.lblStatus.ForeColor = Color.Black;
                MessageClass.ShowMessages("手动关闭成功");
            }
            else
            {
                MessageClass.ShowMessages("手动关闭失败");
            }
        }

        private void cbstartup_CheckedChanged(object sender, EventArgs e)
        {
            // panel1 holds both pickers and both buttons, so unchecking disables them all.
            this.panel1.Enabled = this.cbstartup.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form closes whatever the answer; OK or Yes only decides whether manual mode is
        /// switched off first.
        /// </summary>
        private void FormNightTrial_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isStart)
            {
                DialogResult result = MessageClass.Confrim("当前夜审正在手动开启中是否关闭", "提示", MessageBoxIcon.Question);
                if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                {
                    this.button2_Click(null, null);
                }
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNightTrial));
            this.label1 = new Label();
            this.cbstartup = new CheckBox();
            this.dtpEndTime = new DateTimePicker();
            this.dtpStartTime = new DateTimePicker();
            this.label2 = new Label();
            this.label3 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label8 = new Label();
            this.label4 = new Label();
            this.lblStatus = new Label();
            this.panel1 = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(70, 0x36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x191, 12);
            this.label1.TabIndex = 0x79;
            this.label1.Text = "启动夜审后，酒店通讯中间件将停止向酒管系统传送话单等结账数据信息。\r\n";
            this.cbstartup.AutoSize = true;
            this.cbstartup.Location = new Point(0x38, 0x58);
            this.cbstartup.Name = "cbstartup";
            this.cbstartup.Size = new Size(0x30, 0x10);
            this.cbstartup.TabIndex = 0x7a;
            this.cbstartup.Text = "启动";
            this.cbstartup.UseVisualStyleBackColor = true;
            this.cbstartup.CheckedChanged += new EventHandler(this.cbstartup_CheckedChanged);
            this.dtpEndTime.CustomFormat = "HH:mm:ss";
            this.dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new Point(0xa6, 10);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new Size(0x56, 0x15);
            this.dtpEndTime.TabIndex = 0x11b;
            this.dtpEndTime.Value = new DateTime(0x7df, 3, 0x10, 0, 0, 0, 0);
            this.dtpStartTime.CustomFormat = "HH:mm:ss";
            this.dtpStartTime.Format = DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new Point(0x3e, 10);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new Size(0x56, 0x15);
            this.dtpStartTime.TabIndex = 0x11a;
            this.dtpStartTime.Value = new DateTime(0x7df, 3, 0x10, 0, 0, 0, 0);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 280;
            this.label2.Text = "夜审时间";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x95, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x11, 12);
            this.label3.TabIndex = 0x119;
            this.label3.Text = "—";
            this.button1.Image = Properties.Resources.start;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(4, 0x34);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0x11c;
            this.button1.Text = "手动启动";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Image = Properties.Resources.stop;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(0x55, 0x34);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 0x17);
            this.button2.TabIndex = 0x11d;
            this.button2.Text = "手动关闭";
            this.button2.TextAlign = ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.label8.AutoSize = true;
            this.label8.Image = (Image) resources.GetObject("label8.Image");
            this.label8.Location = new Point(0x36, 0x36);
            this.label8.Name = "label8";
            this.label8.Size = new Size(11, 12);
            this.label8.TabIndex = 120;
            this.label8.Text = " ";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(4, 0x63);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 0x11e;
            this.label4.Text = "当前状态：";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(0x41, 0x63);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 12);
            this.lblStatus.TabIndex = 0x11f;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new Point(0x33, 0x70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x121, 140);
            this.panel1.TabIndex = 0x120;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x20a, 0x19);
            this.toolStrip1.TabIndex = 0x13f;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbSave.Image = (Image) resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(0x34, 0x16);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xd7, 0xe3, 250);
            base.ClientSize = new Size(0x20a, 0x102);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.cbstartup);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label8);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormNightTrial";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "夜审";
            base.FormClosing += new FormClosingEventHandler(this.FormNightTrial_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Starts from the normal black text. It turns red only when the feature is enabled and
        /// either the clock is inside the window or the stored NightTrialManually value is "true";
        /// with the checkbox clear, both conditions are ignored.
        /// </summary>
        private void setStatus()
        {
            this.lblStatus.Text = "正常抛账";
            this.lblStatus.ForeColor = Color.Black;
            if (this.cbstartup.Checked)
            {
                DateTime time = Convert.ToDateTime(this.dtpStartTime.Value.ToString("HH:mm:ss"));
                DateTime time2 = Convert.ToDateTime(this.dtpEndTime.Value.ToString("HH:mm:ss"));
                if (InNightWindow(time, time2))
                {
                    this.lblStatus.Text = "夜审中停止抛账";
                    this.lblStatus.ForeColor = Color.Red;
                }
                if (this.appConfigManager.GetModel("NightTrialManually") == "true")
                {
                    this.lblStatus.Text = "夜审中停止抛账";
                    this.lblStatus.ForeColor = Color.Red;
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            AppConfig config = new AppConfig
            {
                ItemKey = "IsNightTrial",
                ItemValue = this.cbstartup.Checked ? "true" : "false"
            };
            string msg = "";
            this.appConfigManager.Update(config, out msg);
            config = new AppConfig
            {
                ItemKey = "NightTrialTime"
            };
            // Equal start and end values are saved as an empty string, which the constructor skips
            // when loading.
            config.ItemValue = (this.dtpStartTime.Value == this.dtpEndTime.Value) ? "" : (this.dtpStartTime.Value.ToString("HH:mm:ss") + "," + this.dtpEndTime.Value.ToString("HH:mm:ss"));
            this.appConfigManager.Update(config, out msg);
            // msg is reused for both updates, so this check reflects the NightTrialTime update.
            if (!(msg.Length > 0))
            {
                this.SendEvent("&&NightTrial&&");
                MessageClass.ShowMessages("保存成功");
            }
            else
            {
                MessageClass.ShowMessages("保存失败");
            }
            this.setStatus();
        }
    }
}
