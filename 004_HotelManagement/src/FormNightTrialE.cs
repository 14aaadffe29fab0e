/*
 * English-text counterpart of FormNightTrial: it reads and writes the same IsNightTrial,
 * NightTrialTime and NightTrialManually config keys, and after a successful write it raises the
 * same "&&NightTrial&&" token through SendEvent. It calls FormNightTrial.InNightWindow for its
 * window test, so both forms judge the schedule the same way. The flow matches: the constructor
 * loads the settings and calls setStatus, the buttons toggle the manual flag, the toolbar save
 * stores the checkbox and window, and closing offers to undo a manual start made here.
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

    public class FormNightTrialE : Form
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
        /// Tracks only manual starts made in this instance; the closing prompt depends on it.
        /// </summary>
        private bool isStart = false;

        // Methods
        public FormNightTrialE()
        {
            // Must come first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            this.cbstartup.Checked = this.appConfigManager.GetModel("IsNightTrial") == "true";
            // Called explicitly because assigning an unchanged Checked value raises no
            // CheckedChanged, which would leave panel1 enabled while the feature is off.
            this.cbstartup_CheckedChanged(null, null);
            string str = this.appConfigManager.GetModel("NightTrialTime");
            // Expects the "start,end" form written by tsbSave_Click, for example
            // "22:00:00,07:00:00"; reading index 1 needs the comma to be present.
            if (str.Length > 0)
            {
                this.dtpStartTime.Value = Convert.ToDateTime(str.Split(new char[] { ',' })[0]);
                this.dtpEndTime.Value = Convert.ToDateTime(str.Split(new char[] { ',' })[1]);
            }
            this.lblStatus.Text = this.appConfigManager.GetModel("NightTrialStatus");
            this.setStatus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The HH:mm:ss round trip drops the picker date, so the window check compares today's
            // date and the chosen times against the current clock.
            DateTime time = Convert.ToDateTime(this.dtpStartTime.Value.ToString("HH:mm:ss"));
            DateTime time2 = Convert.ToDateTime(this.dtpEndTime.Value.ToString("HH:mm:ss"));
            // The manual switch is accepted only outside the window, since inside it the scheduled
            // night trial already applies.
            if (!FormNightTrial.InNightWindow(time, time2))
            {
                AppConfig config = new AppConfig
                {
                    ItemKey = "NightTrialManually",
                    ItemValue = "true"
                };
                string msg = "";
                this.appConfigManager.Update(config, out msg);
                // Update signals failure through a non-empty out message.
                if (!(msg.Length > 0))
                {
                    this.SendEvent("&&NightTrial&&");
                    this.isStart = true;
                    this.lblStatus.Text = "Stop paying at night";
                    this.lblStatus.ForeColor = Color.Red;
                    MessageClass.ShowMessages("Manually opened success");
                }
                else
                {
                    MessageClass.ShowMessages("Manually open failed");
                }
            }
            else
            {
                MessageClass.ShowMessages("The current time is within the night trial time range Cannot be manually turned on");
            }
        }

        /// <summary>
        /// Writes "false" without checking the window, so it works at any time, including from the
        /// closing handler.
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
                this.lblStatus.Text = "Normal account";
                this.lblStatus.ForeColor = Color.Black;
                MessageClass.ShowMessages("Manually closed success");
            }
            else
            {
                MessageClass.ShowMessages("Manually closed failed");
            }
        }

        private void cbstartup_CheckedChanged(object sender, EventArgs e)
        {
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
        /// Any answer other than OK or Yes leaves the manual flag on in config, and the form still
        /// closes.
        /// </summary>
        private void FormNightTrial_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isStart)
            {
                DialogResult result = MessageClass.Confrim("The current night trial is being turned on manually", "提示", MessageBoxIcon.Question);
                if ((result == DialogResult.OK) || (result == DialogResult.Yes))
                {
                    this.button2_Click(null, null);
                }
            }
        }

        /// <summary>
        /// panel1 groups the pickers, both buttons and the status labels. The CheckedChanged,
        /// button Click, tsbSave Click and FormClosing handlers are all wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNightTrialE));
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
            this.label1.Size = new Size(0x1a9, 0x18);
            this.label1.TabIndex = 0x79;
            this.label1.Text = "After the night trial is started, hotel communication middleware will \r\nstop sending billing data such as bills to the wine management system.";
            this.cbstartup.AutoSize = true;
            this.cbstartup.Location = new Point(0x38, 0x5e);
            this.cbstartup.Name = "cbstartup";
            this.cbstartup.Size = new Size(0x48, 0x10);
            this.cbstartup.TabIndex = 0x7a;
            this.cbstartup.Text = "start up";
            this.cbstartup.UseVisualStyleBackColor = true;
            this.cbstartup.CheckedChanged += new EventHandler(this.cbstartup_CheckedChanged);
            this.dtpEndTime.CustomFormat = "HH:mm:ss";
            this.dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new Point(0xb1, 10);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new Size(0x56, 0x15);
            this.dtpEndTime.TabIndex = 0x11b;
            this.dtpEndTime.Value = new DateTime(0x7df, 3, 0x10, 0, 0, 0, 0);
            this.dtpStartTime.CustomFormat = "HH:mm:ss";
            this.dtpStartTime.Format = DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new Point(0x49, 10);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new Size(0x56, 0x15);
            this.dtpStartTime.TabIndex = 0x11a;
            this.dtpStartTime.Value = new DateTime(0x7df, 3, 0x10, 0, 0, 0, 0);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 0x0c);
            this.label2.TabIndex = 280;
            this.label2.Text = "Night time";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(160, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x11, 12);
            this.label3.TabIndex = 0x119;
            this.label3.Text = "—";
            this.button1.Image = Properties.Resources.start;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(4, 0x34);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x6f, 0x17);
            this.button1.TabIndex = 0x11c;
            this.button1.Text = "Manually Start";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Image = Properties.Resources.stop;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(0x75, 0x34);
            this.button2.Name = "button2";
            this.button2.Size = new Size(112, 0x17);
            this.button2.TabIndex = 0x11d;
            this.button2.Text = "Manually Close";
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
            this.label4.Size = new Size(0x5f, 0x0c);
            this.label4.TabIndex = 0x11e;
            this.label4.Text = "Current status:";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(0x68, 0x63);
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
            this.panel1.Location = new Point(0x33, 0x76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x121, 140);
            this.panel1.TabIndex = 0x120;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x20f, 0x19);
            this.toolStrip1.TabIndex = 0x13f;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbSave.Image = (Image) resources.GetObject("tsbSave.Image");
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(0x37, 0x16);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xd7, 0xe3, 250);
            base.ClientSize = new Size(0x20f, 0x108);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.cbstartup);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label8);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormNightTrialE";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Night trial";
            base.FormClosing += new FormClosingEventHandler(this.FormNightTrial_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Text and color are reset first, so each call fully recomputes the label. Red shows only
        /// when the feature is enabled and either the window contains the current time or the
        /// stored manual flag is "true". For example, enabled with 22:00 to 06:00, at 14:00 and
        /// flag "false", the label stays black.
        /// </summary>
        private void setStatus()
        {
            this.lblStatus.Text = "Normal account";
            this.lblStatus.ForeColor = Color.Black;
            if (this.cbstartup.Checked)
            {
                DateTime time = Convert.ToDateTime(this.dtpStartTime.Value.ToString("HH:mm:ss"));
                DateTime time2 = Convert.ToDateTime(this.dtpEndTime.Value.ToString("HH:mm:ss"));
                if (FormNightTrial.InNightWindow(time, time2))
                {
                    this.lblStatus.Text = "Stop paying at night";
                    this.lblStatus.ForeColor = Color.Red;
                }
                if (this.appConfigManager.GetModel("NightTrialManually") == "true")
                {
                    this.lblStatus.Text = "Stop paying at night";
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
            // The full picker values are compared, and an identical start and end is stored as an
            // empty string, meaning no window.
            config.ItemValue = (this.dtpStartTime.Value == this.dtpEndTime.Value) ? "" : (this.dtpStartTime.Value.ToString("HH:mm:ss") + "," + this.dtpEndTime.Value.ToString("HH:mm:ss"));
            this.appConfigManager.Update(config, out msg);
            // msg is overwritten by the second update, so only its outcome is checked.
            if (!(msg.Length > 0))
            {
                this.SendEvent("&&NightTrial&&");
                MessageClass.ShowMessages("save success");
            }
            else
            {
                MessageClass.ShowMessages("save failure");
            }
            // Runs after success or failure so the label matches whatever the config now holds.
            this.setStatus();
        }
    }
}
