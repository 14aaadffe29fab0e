/*
 * Schedules wake-up calls for one or more room extensions, typed as a comma-separated list or
 * filled in from a team number. Comm looks up the record of the typed extension and shows its room
 * state, guest name, team number and current wake time; it runs on load and on every change of the
 * extension box. Saving turns the chosen date and minute into one time. Each matched record then
 * gets a pending wake cache row, in some PBX setups a wake record, and an updated record, and the
 * loop stops at the first failure. The configured PBX brand and mode decide whether SendEvent
 * carries one message per room or one combined message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;

namespace HotelManagement
{
    /// <summary>
    /// A dialog: callers read DialogResult OK once at least one room was saved, and may subscribe
    /// to SendEvent for the wake messages.
    /// </summary>
    public class FormMainOpenWake : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbSaveAndAdd;
        private TextBox txtFJHM;
        private Label label1;
        private TextBox txtRoomState;
        private Label label2;
        private TextBox txtEmployeeName;
        private Label label3;
        private Label label4;
        private Label label5;
        private DateTimePicker dtpWakeDate;
        private DateTimePicker dtpWakeTime;
        private Label label8;
        private Label label6;
        private TextBox txtTeamNumber;
        private Label label7;

        /// <summary>
        /// Reads records by extension or team number and writes the updated wake time back on save.
        /// </summary>
        private EmployeeManager employeeManager = new EmployeeManager();

        /// <summary>
        /// 原先的叫醒时间
        /// </summary>
        private string DeleteTime = "";

        /// <summary>
        /// 叫醒服务
        /// </summary>
        private WakeCacheRecordManager wakeCacheRecordManager = new WakeCacheRecordManager();

        /// <summary>
        /// The first row's Brand and Mode choose the time picker format and whether messages are
        /// sent per room.
        /// </summary>
        private UsingpbxManager usingpbxManager = new UsingpbxManager();

        /// <summary>
        /// Save adds one wake record per room in some setups, and for one configured brand reads
        /// the newest record still without a result.
        /// </summary>
        private WakeRecordManager wakeRecordManager = new WakeRecordManager();

        private AppConfigManager appConfigManager = new AppConfigManager();

        /// <summary>
        /// Becomes 1 once any room is saved, so closing the form in any way afterwards reports
        /// DialogResult.OK.
        /// </summary>
        private int isSave = 0;

        /// <summary>
        /// 是否允许执行txtTeamNumber的text事件
        /// </summary>
        private string isLoad = "true";

        /// <summary>
        /// 标记
        /// </summary>
        private int sss = 0;

        private IContainer components = null;

        /// <summary>
        /// 保存叫醒时间给服务段定时使用
        /// </summary>
        public event Action<string> SendEvent;

        public FormMainOpenWake()
        {
            InitializeComponent();
        }

        public FormMainOpenWake(int ss)
        {
            InitializeComponent();
            this.sss = ss;
        }

        /// <summary>
        /// Order matters: the extension is swapped first, because filling txtFJHM from
        /// FormMain._FJHMNUM raises TextChanged and runs Comm, which is then run once more
        /// directly.
        /// </summary>
        private void FormMainOpenWake_Load(object sender, EventArgs e)
        {
            if (sss != 0)
            {
                FormMain._FJHMNUM = FormMainOperator._FJHMNUM;//操作员界面双击打开叫醒的时候需要进行分机ID交换，FormMain更换操作员界面ID
            }

            #region 打开叫醒时间显示精确到分钟
            // An empty filter returns all rows and only the first one is read. When its brand
            // matches one of two values (the first only in mode S), the picker hides seconds
            // instead of showing a fixed ":00".
            List < Usingpbx> listUs=usingpbxManager.GetModelList("");
            if (listUs.Count > 0)
            {
                if ((listUs[0].Brand == "朗视" && listUs[0].Mode == "S") || listUs[0].Brand == "潮流")
                {
                    this.dtpWakeTime.CustomFormat = "HH:mm";
                }
            }
            #endregion

            CommMethod.TabStop(this.Controls);
            this.dtpWakeDate.Value = System.DateTime.Now;
            txtFJHM.Text = FormMain._FJHMNUM;
            this.Comm();

            // The English layout runs after the data is loaded, so it only changes texts, sizes
            // and label6.
            if (FormLogin._Language == "English")
            {
                this.Text = "Open The Wake Up";
                FormLogin.LoadAllControl(this.Controls, 119);
                this.ClientSize = new Size(478, 338);
                this.label6.AutoSize = true;
                this.label6.Location = new Point(79, 84);
                this.label6.Name = "label6";
                this.label6.Size = new Size(209, 12);
                this.label6.TabIndex = 331;
                this.label6.Text = "Description: Multiple room numbers separated by commas.";
            }
        }
        /// <summary>
        ///  公共部分
        /// </summary>
        private void Comm()
        {
            // Single quotes are doubled to keep the text inside the SQL literal. A list such as
            // "101,102" is matched as one extension, so it normally finds nothing and the else
            // branch blanks the fields, leaving the team number and DeleteTime as they were.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''"))); //如果为空则为新增记录
            if (list.Count > 0)
            {
                txtRoomState.Text = list[0].RoomState;
                txtEmployeeName.Text = list[0].EmployeeName;
                this.isLoad = "false";
                txtTeamNumber.Text = list[0].TeamNumber;
                this.isLoad = "true";
                // Both pickers take the same value: one shows its date, the other its time.
                if (list[0].WakeDate != null)
                {
                    dtpWakeDate.Value = list[0].WakeDate.Value;
                    dtpWakeTime.Value = list[0].WakeDate.Value;
                    DeleteTime = list[0].WakeDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            else
            {
                txtRoomState.Text = "";
                txtEmployeeName.Text = "";
                dtpWakeDate.Value = System.DateTime.Now;
                dtpWakeTime.Value = System.DateTime.Now;
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            save("save");
        }

        private void tsbSaveAndAdd_Click(object sender, EventArgs e)
        {
            save("add");
        }

        /// <summary>
        /// 保存方法
        /// </summary>
        /// <param name="saves">保存</param>
        private void save(string saves)
        {

            if (txtFJHM.Text.Length > 0)
            {
                // The dial attempts are stored as WakeNum; a non-numeric config value makes
                // Convert.ToInt32 throw a FormatException.
                int cfcs = 3;//初始拨打次数，默认为3次
                string cfcss = new AppConfigManager().GetModel("CFCS_Wineshop");
                if (!string.IsNullOrEmpty(cfcss))
                {
                    cfcs = Convert.ToInt32(cfcss);
                }

                int jgsj = 300;//拨打次数间隔，默认300毫秒
                string jgsjs = new AppConfigManager().GetModel("JGSJ_Wineshop");
                if (!string.IsNullOrEmpty(jgsjs))
                {
                    jgsj = Convert.ToInt32(jgsjs);
                }

                //2017-03-11增加判断是否是朗视服务器，叫醒时间精确到分钟
                string Brand = appConfigManager.GetModel("TFJPBXBrand");
                // Brand and WakeType come from app config, while Lang and LangDate below come from
                // the first Usingpbx row, so the two sources can choose different paths.
                string WakeType = appConfigManager.GetModel("TFJPBXMode");

                // Lang "true" means one message per room inside the loop instead of one combined
                // message after it. LangDate is only compared as a flag and never formats the
                // time: while it stays "HH:mm:ss", each room also gets a WakeRecord.
                string Lang = "false";
                string LangDate = "HH:mm:ss";
                List<Usingpbx> listUs = usingpbxManager.GetModelList("");
                if (listUs.Count > 0)
                {
                    if (listUs[0].Brand == "朗视")
                    {
                        LangDate = "HH:mm:00";
                        Lang = "true";
                    }

                }

                //2017-03-11增加判断是否是系统接口安全狗，叫醒时间精确到分钟
                string SafeNetNumber = appConfigManager.GetModel("SafeNetNumber");
                if (SafeNetNumber == "接口")
                {
                    LangDate = "HH:mm:00";
                }
                // Quotes are doubled before splitting, so each entry is ready for the IN list:
                // "101,102" becomes "'101','102'".
                string[] arrayfj = this.txtFJHM.Text.Replace("'", "''").Split(',');

                // Seconds are always cut to 00: a chosen day with picker time 07:30:45 gives
                // 07:30:00 on that day.
                DateTime dttime1 = Convert.ToDateTime(dtpWakeDate.Value.ToString("yyyy-MM-dd") + " " + dtpWakeTime.Value.ToString("HH:mm:00"));

                // Because of that cut, a time within the current minute is already past: at
                // 07:30:20, choosing 07:30 is refused.
                if (DateTime.Now > dttime1)
                {
                    MessageClass.ShowMessages("保存失败，设置叫醒时间不能早于当前时间");
                    return;
                }

                string remand = "";
                string errinfo = "";
                string valuefjs = "'" + string.Join("','", arrayfj) + "'";
                // Typed numbers without a record are skipped without a message; success is later
                // judged against the matched records, not the typed list.
                List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum in ({0})", valuefjs));
                if (list.Count == 0)
                {
                    MessageClass.ShowMessages("保存失败");
                    return;
                }

                // The rooms saved so far: a room that fails ends the loop, and the rooms before it
                // are still announced and the form marked saved below.
                List<string> saved = new List<string>();
                foreach (var info in list)
                {
                    #region 检查鼎信通达叫醒需要写入最后一次通达叫醒WakeRecord中的WakeResult还没处理，那么最后一次通达叫醒时间要跟保存的时间比对。

                    if (Brand == "鼎信通达")
                    {
                        // The newest WakeRecord for this room with an empty WakeResult blocks any
                        // earlier new time.
                        List<WakeRecord> lwr = wakeRecordManager.GetModels(string.Format("WakeResult='' and ExtensionNum='{0}' order by WakeRecordID desc", info.ExtensionNum.Replace("'", "''")));
                        if (lwr.Count > 0)
                        {
                            if (lwr[0].WakeDate > dttime1)
                            {
                                MessageClass.ShowMessages("保存失败，设置叫醒时间不能早于上一个叫醒时间");
                                break;
                            }
                        }
                    }
                    #endregion


                    errinfo = "";
                    // A record whose wake time is still in the future keeps it here; only an empty
                    // or past time is replaced.
                    if (info.WakeDate == null || info.WakeDate < System.DateTime.Now)
                    {
                        info.WakeDate = dttime1;
                    }

                    // Every room gets the same text, and after the loop remand is reused in the
                    // combined message.
                    remand = dttime1.ToString("yyyy-MM-dd HH:mm:ss");
                    WakeCacheRecord mode = new WakeCacheRecord();
                    mode.ExtensionNum = info.ExtensionNum;
                    mode.WakeNum = cfcs;
                    mode.WakeDate = Convert.ToDateTime(remand);
                    mode.WakeState = -1;   //叫醒状态 -1 待发送;
                    mode.ReservedFile = remand;

                    // Any non-zero return counts as failure, is logged and ends the loop before
                    // this room's record is updated.
                    int n = wakeCacheRecordManager.Add(mode, out errinfo);
                    if (n != 0)
                    {
                        LogWriter.Log.Error(mode.ExtensionNum + "：保存到数据失败；WakeDate:" + remand + "；WakeNum:" + cfcs.ToString());
                        MessageClass.ShowMessages("保存失败");
                        break;
                    }
                    LogWriter.Log.Error(mode.ExtensionNum + "：保存到数据成功；WakeDate:" + remand + "；WakeNum:" + cfcs.ToString());

                    if (LangDate == "HH:mm:ss")//非朗视的打开叫醒功能
                    {
                        WakeRecord model = new WakeRecord();
                        if (list != null && list.Count > 0)
                        {
                            model.EmployeeName = info.EmployeeName;
                            if (list[0].WakeDate != null)
                            {
                                model.WakeDate = Convert.ToDateTime(remand);
                            }
                        }
                        model.ExtensionNum = info.ExtensionNum;
                        // An empty WakeResult is what the newest-record check above looks for on a
                        // later save under that brand.
                        model.WakeResult = "";
                        model.ReservedFile = "";//入表叫醒锁（0：为已单次处理；-2：服务段锁制；）
                        int j = wakeRecordManager.Add(model, out errinfo);
                        if (j != 0)
                        {
                            MessageClass.ShowMessages("保存失败");
                            break;
                        }
                    }
                    else
                    {
                        // Two setups keep a still-future wake time on the record; all others
                        // overwrite it with the new time.
                        if (Brand == "鼎信通达")
                        {
                            if (info.WakeDate == null || info.WakeDate < System.DateTime.Now)
                            {
                                info.WakeDate = dttime1;
                            }
                        }
                        //朗视带P的打开叫醒仅在原叫醒时间为空或已过时才更新
                        else if (Brand == "朗视" && WakeType == "P")
                        {
                            if (info.WakeDate == null || info.WakeDate < System.DateTime.Now)
                            {
                                info.WakeDate = dttime1;
                            }
                        }
                        else
                        {
                            info.WakeDate = dttime1;
                        }
                    }
                    // Non-zero means failure; by then this room's cache row, and any wake record,
                    // are already added.
                    int num = employeeManager.Update_Wineshop(info, out errinfo);
                    if (num != 0)
                    {
                        MessageClass.ShowMessages("保存失败");
                        break;
                    }
                    //发送消息
                    if (Brand == "朗视" && WakeType == "P")
                    {

                    }
                    else
                    {
                        if (Lang == "true")
                        {
                            if (this.SendEvent != null)
                            {
                                this.SendEvent(string.Format("&&Wake&&{0},{1},{2}‖", info.ExtensionNum, DeleteTime, remand));
                            }
                        }
                    }
                    saved.Add(info.ExtensionNum);
                }
                // Only reached when the first room failed, whose message was already shown.
                if (saved.Count == 0)
                {
                    return;
                }
                // After a failed room only the rooms saved before it are announced.
                string rooms = saved.Count == list.Count ? txtFJHM.Text : string.Join(",", saved);

                // From here the form counts as saved even after a partial failure.
                isSave = 1;
                if (saved.Count == list.Count)
                {
                    MessageClass.ShowMessages("保存成功");
                }
                //发送消息
                if (Brand == "朗视" && WakeType == "P")
                {
                    // Commas become "|": rooms "101,102" and time T give "&&Wake&&101|102,T", with
                    // no previous time.
                    if (this.SendEvent != null)
                    {
                        this.SendEvent(string.Format("&&Wake&&{0},{1}", rooms.Replace(",", "|"), remand));
                    }
                }
                else if (Lang == "false")
                {
                    // Not reached when Lang is "true", because those messages already went per
                    // room.
                    if (this.SendEvent != null)
                    {
                        // The rooms as typed are sent here (after a failed room, those saved before
                        // it), not the quote-doubled list.
                        this.SendEvent(string.Format("&&Wake&&{0},{1},{2}", rooms.Replace(",", "|"), DeleteTime, remand));
                    }
                }
                if (saved.Count < list.Count)
                {
                    // The form stays open on the failure, with the rooms as typed.
                    return;
                }
                // Clearing txtFJHM runs Comm again. The pickers are then reset to now for the date
                // and midnight for the time, while the team number and DeleteTime stay.
                if (saves == "add")
                {
                    txtFJHM.Text = "";
                    txtRoomState.Text = "";
                    txtEmployeeName.Text = "";
                    dtpWakeDate.Value = System.DateTime.Now;
                    dtpWakeTime.Value = System.DateTime.Today;
                }
                else
                {
                    // The caller sees OK.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                MessageClass.ShowMessages("房间号码 不能为空");
            }
        }

        /// <summary>
        /// Each keystroke queries the records again.
        /// </summary>
        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            this.Comm();
        }

        private void FormMainOpenWake_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isSave == 1)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Fills the extension box with every extension of the team, comma-separated; an unknown
        /// team empties it. Writing the box triggers Comm, which finds no single match for a list
        /// of several extensions.
        /// </summary>
        private void txtTeamNumber_TextChanged(object sender, EventArgs e)
        {
            if (txtTeamNumber.Text.Length > 0 && this.isLoad == "true")
            {
                StringBuilder sb = new StringBuilder();
                List<Employee> list = employeeManager.GetModelList(string.Format("TeamNumber='{0}'", txtTeamNumber.Text.Replace("'", "''")));
                if (list.Count > 0)
                {
                    foreach (var info in list)
                    {
                        sb.AppendFormat("{0},", info.ExtensionNum);
                    }
                }
                if (sb.Length > 0)
                {
                    // Drops the trailing comma added after each extension.
                    sb.Remove(sb.Length - 1, 1);
                }
                txtFJHM.Text = sb.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: wires the two TextChanged handlers, Load and FormClosing. It gives the
        /// time picker an up-down "HH:mm:00" format, so seconds read 00 unless Load changes it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMainOpenWake));
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.tsbSaveAndAdd = new ToolStripButton();
            this.txtFJHM = new TextBox();
            this.label1 = new Label();
            this.txtRoomState = new TextBox();
            this.label2 = new Label();
            this.txtEmployeeName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.dtpWakeDate = new DateTimePicker();
            this.dtpWakeTime = new DateTimePicker();
            this.label8 = new Label();
            this.label6 = new Label();
            this.txtTeamNumber = new TextBox();
            this.label7 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbSave,
            this.tsbSaveAndAdd});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(361, 25);
            this.toolStrip1.TabIndex = 315;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(52, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            // 
            // tsbSaveAndAdd
            // 
            this.tsbSaveAndAdd.Image = ((Image)(resources.GetObject("tsbSaveAndAdd.Image")));
            this.tsbSaveAndAdd.ImageTransparentColor = Color.Magenta;
            this.tsbSaveAndAdd.Name = "tsbSaveAndAdd";
            this.tsbSaveAndAdd.Size = new Size(88, 22);
            this.tsbSaveAndAdd.Text = "保存并新增";
            this.tsbSaveAndAdd.Click += new EventHandler(this.tsbSaveAndAdd_Click);
            // 
            // txtFJHM
            // 
            this.txtFJHM.Location = new Point(125, 51);
            this.txtFJHM.MaxLength = 10032767;
            this.txtFJHM.Name = "txtFJHM";
            this.txtFJHM.Size = new Size(163, 21);
            this.txtFJHM.TabIndex = 318;
            this.txtFJHM.TextChanged += new EventHandler(this.txtFJHM_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(66, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 317;
            this.label1.Text = "房间号码";
            // 
            // txtRoomState
            // 
            this.txtRoomState.Location = new Point(125, 145);
            this.txtRoomState.Name = "txtRoomState";
            this.txtRoomState.ReadOnly = true;
            this.txtRoomState.Size = new Size(163, 21);
            this.txtRoomState.TabIndex = 320;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(66, 149);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 319;
            this.label2.Text = "当前房态";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new Point(125, 178);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.ReadOnly = true;
            this.txtEmployeeName.Size = new Size(163, 21);
            this.txtEmployeeName.TabIndex = 322;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(66, 182);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 321;
            this.label3.Text = "客户姓名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(66, 215);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 323;
            this.label4.Text = "叫醒日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(66, 248);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 325;
            this.label5.Text = "叫醒时间";
            // 
            // dtpWakeDate
            // 
            this.dtpWakeDate.Format = DateTimePickerFormat.Short;
            this.dtpWakeDate.Location = new Point(125, 211);
            this.dtpWakeDate.Name = "dtpWakeDate";
            this.dtpWakeDate.Size = new Size(163, 21);
            this.dtpWakeDate.TabIndex = 328;
            // 
            // dtpWakeTime
            // 
            this.dtpWakeTime.CustomFormat = "HH:mm:00";
            this.dtpWakeTime.Format = DateTimePickerFormat.Custom;
            this.dtpWakeTime.Location = new Point(125, 244);
            this.dtpWakeTime.Name = "dtpWakeTime";
            this.dtpWakeTime.ShowUpDown = true;
            this.dtpWakeTime.Size = new Size(163, 21);
            this.dtpWakeTime.TabIndex = 329;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Image = ((Image)(resources.GetObject("label8.Image")));
            this.label8.Location = new Point(66, 84);
            this.label8.Name = "label8";
            this.label8.Size = new Size(11, 12);
            this.label8.TabIndex = 330;
            this.label8.Text = " ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(79, 84);
            this.label6.Name = "label6";
            this.label6.Size = new Size(209, 12);
            this.label6.TabIndex = 331;
            this.label6.Text = "说明：多个房间号码用英文逗号分隔。";
            // 
            // txtTeamNumber
            // 
            this.txtTeamNumber.Location = new Point(125, 111);
            this.txtTeamNumber.Name = "txtTeamNumber";
            this.txtTeamNumber.Size = new Size(163, 21);
            this.txtTeamNumber.TabIndex = 333;
            this.txtTeamNumber.TextChanged += new EventHandler(this.txtTeamNumber_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(66, 115);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 332;
            this.label7.Text = "团队号码";
            // 
            // FormMainOpenWake
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(215, 227, 250);
            this.ClientSize = new Size(361, 307);
            this.Controls.Add(this.txtTeamNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtpWakeTime);
            this.Controls.Add(this.dtpWakeDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEmployeeName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRoomState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFJHM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMainOpenWake";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打开叫醒";
            this.FormClosing += new FormClosingEventHandler(this.FormMainOpenWake_FormClosing);
            this.Load += new EventHandler(this.FormMainOpenWake_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
