/*
 * Hosts a room console that shows guest-room extensions either as a data grid or as a grid of
 * colored tiles, and sends room commands to a TCP server. On load the form connects the shared
 * TcpBaseClient, fills the room-state filter from configuration and loads the list view; if Init
 * fails, most action buttons are disabled. Most room action buttons first resolve the selected
 * rooms into the static _FJHMNUM (grid checkboxes through GetFJHM, or the last clicked tile). They
 * then open a dialog whose SendEvent text goes to the server through formMainCheckIn_SendEvent,
 * and on OK rebuild the view with the filter from GetWhere. Server lines arrive in
 * client_ReceiveEvent, which pops up wake lines and forwards the rest through ReceiveEvent.
 */
namespace HotelManagement
{
    using TELSALIA.BillCommon.BusinessLogic.BLL;
    using TELSALIA.BillCommon.Models.DataModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// tcpBaseClient, _FJHMNUM, isCheckInOut and isWare are public statics, so one copy exists per
    /// process and is shared with anything that reads them.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Rebuilt on every tile-view refresh: InitLayoutDemo disposes the previous instance before
        /// creating the next, and pan_MouseClick walks its cells.
        /// </summary>
        private TableLayoutPanel demoLayoutPanel;
        private Button btnCloseNoDisturb;
        private Button btnOpenNoDisturb;
        private Panel panel3;
        private DataGridView dgvExtension;
        private Button btnCloseWake;
        private Button btnOpenWake;
        private Panel panWineshop;
        private Button btnSearch;
        private ComboBox cbRoomState;
        private Panel panel2;
        private RadioButton rbKZ;
        private RadioButton rbLB;
        private Button btnHousingState;
        private Button btnCheckOut;
        private Button btnCheckIn;
        private txtControl.txtControl txtSearch;
        private Button btnWakeRecord;
        private Button btnUpdateGrade;
        private Button button1;
        private DataGridViewCheckBoxColumn CheckAll;
        private DataGridViewTextBoxColumn RowNum;
        private DataGridViewTextBoxColumn ExtensionNum;
        private DataGridViewTextBoxColumn RoomState;
        private DataGridViewTextBoxColumn ExtensionGrade;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn TeamNumber;
        private DataGridViewTextBoxColumn CheckInDate;
        private DataGridViewTextBoxColumn CheckInTime;
        private DataGridViewTextBoxColumn Charge;
        private DataGridViewTextBoxColumn WakeDateS;
        private DataGridViewTextBoxColumn MonthPercentWarning;
        /// <summary>
        /// Together with tileFont, owned by the current tile grid and disposed on the next rebuild,
        /// so repeated refreshes do not pile up tooltip and font objects.
        /// </summary>
        private ToolTip tileToolTip;
        private Font tileFont;
        /// <summary>
        /// Created and initialised in FormMain_Load, so it is null until the form has loaded;
        /// formMainCheckIn_SendEvent sends every dialog command through it.
        /// </summary>
        public static TcpBaseClient.TcpBaseClient tcpBaseClient = null;
        public static int TCount = 0;
        public static int ACount = 0;
        private AppConfigManager appConfigManager = new AppConfigManager();
        private EmployeeManager employeeManager = new EmployeeManager();
        /// <summary>
        /// Holds the selected room number, or a comma list when several grid rows are checked.
        /// GetFJHM sets it in list view and pan_MouseClick sets it in tile view, and it keeps its
        /// value between actions.
        /// </summary>
        public static string _FJHMNUM = "";
        private static int formType = 0;
        private static int isLoadInit = 0;
        private Button btnBlacklist;
        private Button btnEHouses;
        /// <summary>
        /// isCheckInOut and isWare are reset to true at the start of every InitLayoutDemo call.
        /// </summary>
        public static bool isCheckInOut = true;
        public static bool isWare = true;
        private DataGridViewTextBoxColumn MonthChargeLimit;
        private DataGridViewTextBoxColumn WakeDate;
        private DataGridViewTextBoxColumn WakeTime;
        private DataGridViewTextBoxColumn MonthLimitWarning;
        private Button btnRecord;
        private ComboBox cbExtType;
        private Button btnReSelectAll;
        private Button btnSelectAll;
        private OutputintegrationManager outputintegrationManager = new OutputintegrationManager();
        /// <summary>
        /// The last server line carrying the wake marker; the UI-thread popup delegates read it
        /// after client_ReceiveEvent stores it.
        /// </summary>
        private string _command = "";
        private IContainer components = null;
        /// <summary>
        /// Raised for every non-blank server line without the wake marker, and with "discon" when
        /// the client reports an exception or a disconnect.
        /// </summary>
        public event Action<string> ReceiveEvent;

        public FormMain()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// In list view a false GetFJHM (more than one row checked) ends here after its message;
        /// tile view always goes on. The view is refreshed only when the dialog returns OK.
        /// </summary>
        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && this.rbLB.Checked)
            {
            }
            else
            {
                // A comma list can only be left over from an earlier multi-room action when
                // nothing is checked now, because GetFJHM then keeps the old value. For example,
                // after opening wake for "101,102" and unchecking every row, "101,102" is cleared
                // here so this dialog gets no room.
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormMainCheckIn n = new FormMainCheckIn(this);
                n.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == n.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Sends a dialog's command text through the shared TCP client. Text holding the ‖
        /// separator is several commands, and each non-blank piece is sent on its own with a 300 ms
        /// pause after it: "A‖B‖" sends A, waits, sends B, waits, and skips the empty tail. The
        /// sleep runs on the calling thread, which is held for 300 ms per piece.
        /// </summary>
        private void formMainCheckIn_SendEvent(string obj)
        {
            if (obj.Contains("‖"))
            {
                foreach (string s in obj.Split('‖'))
                {
                    if (s.Trim().Length > 0)
                    {
                        tcpBaseClient.Send(s);
                        System.Threading.Thread.Sleep(300);
                    }
                }
            }
            else
            {
                tcpBaseClient.Send(obj);
            }
        }

        /// <summary>
        /// Same selection rule as check-in: at most one checked row, and a leftover comma list is
        /// dropped before FormMainCheckOut opens; its commands use the same send path.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && this.rbLB.Checked)
            {
            }
            else
            {
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormMainCheckOut out2 = new FormMainCheckOut(this);
                out2.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == out2.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Same single-room selection rule, but this dialog's SendEvent is not subscribed here, so
        /// nothing it produces goes through formMainCheckIn_SendEvent; only an OK result triggers a
        /// refresh.
        /// </summary>
        private void btnHousingState_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && this.rbLB.Checked)
            {
            }
            else
            {
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                if (DialogResult.OK == new FormMainHousingState().ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Passing "true" lets several checked rows through, so _FJHMNUM may hold a comma list such
        /// as "101,102" and is not cleared. No empty-selection check is made here, unlike
        /// btnCloseWake_Click.
        /// </summary>
        private void btnOpenWake_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("true") && this.rbLB.Checked)
            {
            }
            else
            {
                FormMainOpenWake wake = new FormMainOpenWake();
                wake.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == wake.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        private void btnCloseWake_Click(object sender, EventArgs e)
        {
            // An empty _FJHMNUM (no room ever chosen, or a blank tile clicked) shows a message
            // instead of opening the dialog.
            if (!this.GetFJHM("true") && this.rbLB.Checked)
            {
            }
            else if (_FJHMNUM.Length > 0)
            {
                FormMainCloseWake wake = new FormMainCloseWake();
                wake.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == wake.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
            else
            {
                TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("您未选择");
            }
        }

        /// <summary>
        /// Enables or disables the room actions and filters together: true after a successful
        /// connect, false when Init fails. The no-disturb pair is first forced off and turned back
        /// on only when CommMethod.isNoDisturb accepts the brand and mode read from the TFJPBXBrand
        /// and TFJPBXMode settings. The blacklist button is enabled for three specific brand values
        /// whatever state is passed, and nothing here disables it.
        /// </summary>
        private void JDControlState(bool state)
        {
            this.btnCheckIn.Enabled = state;
            this.btnCheckOut.Enabled = state;
            this.btnEHouses.Enabled = state;
            this.btnHousingState.Enabled = state;
            this.btnUpdateGrade.Enabled = state;
            this.btnOpenWake.Enabled = state;
            this.btnCloseWake.Enabled = state;
            this.btnWakeRecord.Enabled = state;
            this.panel2.Enabled = state;
            this.cbRoomState.Enabled = state;
            this.txtSearch.Enabled = state;
            this.btnSearch.Enabled = state;
            this.btnOpenNoDisturb.Enabled = false;
            this.btnCloseNoDisturb.Enabled = false;
            string model = this.appConfigManager.GetModel("TFJPBXBrand");
            string str2 = this.appConfigManager.GetModel("TFJPBXMode");
            TELSALIA.BillCommon.Models.DataModel.Usingpbx db = new TELSALIA.BillCommon.Models.DataModel.Usingpbx
            {
                Brand = model,
                Mode = str2
            };
            if (TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.isNoDisturb(db))
            {
                this.btnOpenNoDisturb.Enabled = state;
                this.btnCloseNoDisturb.Enabled = state;
            }
            if (((model == "华为") || (model == "星网锐捷")) || (model == "亿联"))
            {
                this.btnBlacklist.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads the room view with the given SQL filter. In list view the DataTable from
        /// EmployeeManager is bound to the grid. In tile view it rebuilds a TableLayoutPanel of
        /// 133x92 cells sized to panWineshop, with one colored Panel per employee (at most 100),
        /// and adds rows when the employees do not fit. The search button, dialogs returning OK and
        /// the view switch all come back here.
        /// </summary>
        private void InitLayoutDemo(string strWhere)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            isCheckInOut = true;
            isWare = true;
            List<Outputintegration> outputList = this.outputintegrationManager.GetModelList(string.Format(""));
            if (((outputList != null) && (outputList.Count >= 1)) && (outputList[0].State != 0))
            {
                if (outputList[0].IsCheckInOut == 1)
                {
                    isCheckInOut = true;
                }
                if (outputList[0].IsWare == 1)
                {
                    isWare = true;
                }
            }
            if (this.rbLB.Checked)
            {
                DataTable table = this.employeeManager.GetDataTable(strWhere);
                // Without generated columns only the designer columns show, each bound by its
                // DataPropertyName; other table columns stay hidden.
                this.dgvExtension.AutoGenerateColumns = false;
                this.dgvExtension.DataSource = table;
            }
            else
            {
                List<Employee> employees = this.employeeManager.GetModelList(strWhere);
                int panelWidth = this.panWineshop.Width;
                int panelHeight = this.panWineshop.Height;
                // A non-positive width returns before Controls.Clear, so the current tiles stay in
                // place.
                if (panelWidth <= 0)
                {
                    return;
                }
                // Only the first 100 employees get tiles; the list view has no such cap.
                if (employees.Count > 100)
                {
                    employees = employees.Take(100).ToList();
                }
                this.panWineshop.BackColor = Color.Transparent;
                // The previous grid, tooltip and font are disposed before new ones are built, so
                // each refresh replaces them rather than adding more; Controls.Clear then empties
                // the host panel.
                if (this.demoLayoutPanel != null)
                {
                    this.demoLayoutPanel.Dispose();
                }
                if (this.tileToolTip != null)
                {
                    this.tileToolTip.Dispose();
                }
                if (this.tileFont != null)
                {
                    this.tileFont.Dispose();
                }
                this.panWineshop.Controls.Clear();
                // Maps each configured room-state name to its "r,g,b" text. The two settings are
                // semicolon lists paired by position: names "A;B" with colors "255,0,0;0,200,0"
                // map A to "255,0,0". A repeated name makes Dictionary.Add throw, and when either
                // setting is empty the map stays empty and tiles keep the default color.
                Dictionary<string, string> stateColors = new Dictionary<string, string>();
                string stateNames = this.appConfigManager.GetModel("RoomStateName_Wineshop");
                string colorValues = this.appConfigManager.GetModel("RoomStateColor_Wineshop");
                if (!string.IsNullOrEmpty(stateNames) && !string.IsNullOrEmpty(colorValues))
                {
                    string[] names = stateNames.Split(';');
                    string[] colors = colorValues.Split(';');
                    for (int i = 0; i < names.Length; i++)
                    {
                        stateColors.Add(names[i], colors[i]);
                    }
                }
                // Rows and columns count only whole tiles: a 1306 x 502 panel gives 1306/133 = 9
                // columns and 502/92 = 5 rows, 45 tiles in all.
                int cellWidth = 133;
                int cellHeight = 92;
                int rowCount = panelHeight / cellHeight;
                int colCount = panelWidth / cellWidth;
                this.demoLayoutPanel = new TableLayoutPanel();
                this.demoLayoutPanel.Size = new Size(colCount * cellWidth, rowCount * cellHeight);
                this.demoLayoutPanel.Dock = DockStyle.None;
                // DoubleBuffered is protected on Control, so it is set through reflection with
                // NonPublic binding.
                this.demoLayoutPanel.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.demoLayoutPanel, true, null);
                this.demoLayoutPanel.BackColor = Color.FromArgb(181, 218, 255);
                this.demoLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.InsetDouble;
                // The grid is parented to the form for now; the Controls.Add on panWineshop at the
                // end moves it, since a control has only one parent.
                base.Controls.Add(this.demoLayoutPanel);
                int index = 0;
                // When there are more employees than visible cells, rows are added. With 9
                // columns, 5 rows and 50 employees: neededRows = 50/9 = 5, the height becomes 5*92
                // + 92*1 = 552, and since 50 % 9 = 5 the row count rises to 6, giving 54 cells of
                // which the last 4 stay blank.
                if (employees.Count > (rowCount * colCount))
                {
                    int neededRows = employees.Count / colCount;
                    if (((neededRows - rowCount) + 1) > 0)
                    {
                        this.demoLayoutPanel.Size = new Size(colCount * cellWidth, (rowCount * cellHeight) + (cellHeight * ((neededRows - rowCount) + 1)));
                    }
                    rowCount = neededRows;
                    if ((employees.Count % colCount) > 0)
                    {
                        rowCount++;
                    }
                }
                // DynamicLayout gives every row the same percent style, so the 6 rows in that
                // example share 552 pixels as 92 each.
                this.DynamicLayout(this.demoLayoutPanel, rowCount, colCount);
                // One font serves every label in the grid; keeping it in tileFont lets the next
                // rebuild dispose it.
                Font labelFont = new Font("微软雅黑", 8f);
                this.tileFont = labelFont;
                // Label positions inside a tile, top to bottom: room, state, charge, limit. The
                // icons sit at x = 103 on the right.
                Point roomLocation = new Point(8, 6);
                Point stateLocation = new Point(8, 0x17);
                Point chargeLocation = new Point(8, 40);
                Point limitLocation = new Point(8, 0x39);
                Size labelSize = new Size(30, 0x10);
                ToolTip toolTip = new ToolTip();
                this.tileToolTip = toolTip;
                // Fills the grid row by row while index walks the employee list; cells past its
                // end get an empty, unnamed Panel that still takes clicks.
                for (int row = 0; row < rowCount; row++)
                {
                    for (int col = 0; col < colCount; col++)
                    {
                        Panel pan = new Panel();
                        pan.MouseClick += new MouseEventHandler(this.pan_MouseClick);
                        if (employees.Count > index)
                        {
                            Employee employee = employees[index];
                            string colorText;
                            // The tile is colored only when its RoomState is in the map and all
                            // three parts of the "r,g,b" text parse as integers; otherwise it
                            // keeps the default color.
                            if (!string.IsNullOrEmpty(employee.RoomState) && stateColors.TryGetValue(employee.RoomState, out colorText))
                            {
                                string[] rgb = colorText.Split(',');
                                int red = 0;
                                int green = 0;
                                int blue = 0;
                                if ((int.TryParse(rgb[0], out red) && int.TryParse(rgb[1], out green)) && int.TryParse(rgb[2], out blue))
                                {
                                    pan.BackColor = Color.FromArgb(red, green, blue);
                                }
                            }
                            pan.Cursor = Cursors.Hand;
                            // The panel Name carries the room number, which pan_MouseClick copies
                            // into _FJHMNUM.
                            pan.Name = employee.ExtensionNum;
                            Label label = new Label();
                            label.AutoSize = true;
                            label.Font = labelFont;
                            label.Location = roomLocation;
                            label.Size = labelSize;
                            label.Text = "房号：" + pan.Name;
                            label.Cursor = Cursors.Default;
                            pan.Controls.Add(label);
                            label = new Label();
                            label.AutoSize = true;
                            label.Font = labelFont;
                            label.Location = stateLocation;
                            label.Size = labelSize;
                            label.Text = "房态：" + employee.RoomState;
                            label.Cursor = Cursors.Default;
                            pan.Controls.Add(label);
                            label = new Label();
                            label.AutoSize = true;
                            label.Font = labelFont;
                            label.Location = chargeLocation;
                            label.Size = labelSize;
                            // A null Charge shows as 0.00.
                            if (employee.Charge.HasValue)
                            {
                                label.Text = "话费：" + employee.Charge.Value.ToString();
                            }
                            else
                            {
                                label.Text = "话费：0.00";
                            }
                            label.Cursor = Cursors.Default;
                            // The charge and limit labels are added only when ReservedFile equals
                            // this literal; other tiles show just room number and state.
                            if (employee.ReservedFile == "入住")
                            {
                                pan.Controls.Add(label);
                            }
                            // A wake icon appears whenever WakeDate has a value, whatever
                            // ReservedFile holds, and its tooltip gives the date and the time on
                            // separate lines.
                            if (employee.WakeDate.HasValue)
                            {
                                PictureBox wakeBox = new PictureBox();
                                wakeBox.Image = HotelManagement.Properties.Resources.提醒;
                                wakeBox.Location = new Point(0x67, 4);
                                wakeBox.Size = new Size(0x11, 0x12);
                                toolTip.SetToolTip(wakeBox, string.Format("叫醒日期:{0}\r\n叫醒时间:{1}", employee.WakeDate.Value.ToString("yyyy-MM-dd"), employee.WakeDate.Value.ToString("HH:mm:ss")));
                                pan.Controls.Add(wakeBox);
                            }
                            // The warning icon sits below the wake icon and shows only when
                            // MonthPercentWarning is exactly 1.
                            if (employee.MonthPercentWarning == 1)
                            {
                                PictureBox warningBox = new PictureBox();
                                warningBox.Image = HotelManagement.Properties.Resources.业务预警;
                                warningBox.Location = new Point(0x67, 0x1a);
                                warningBox.Size = new Size(0x11, 0x12);
                                pan.Controls.Add(warningBox);
                            }
                            label = new Label();
                            label.AutoSize = true;
                            label.Font = labelFont;
                            label.Location = limitLocation;
                            label.Size = labelSize;
                            // A limit of zero or less shows the caption with no amount.
                            if (employee.MonthChargeLimit > 0M)
                            {
                                label.Text = "电话限额：" + employee.MonthChargeLimit.ToString();
                            }
                            else
                            {
                                label.Text = "电话限额：";
                            }
                            label.Cursor = Cursors.Default;
                            if (employee.ReservedFile == "入住")
                            {
                                pan.Controls.Add(label);
                            }
                        }
                        // Dock Fill makes each panel fill its whole cell, and SetRow/SetColumn
                        // place it explicitly instead of relying on the order of adds.
                        pan.Dock = DockStyle.Fill;
                        this.demoLayoutPanel.Controls.Add(pan);
                        this.demoLayoutPanel.SetRow(pan, row);
                        this.demoLayoutPanel.SetColumn(pan, col);
                        index++;
                    }
                }
                this.panWineshop.Controls.Add(this.demoLayoutPanel);
            }
        }

        /// <summary>
        /// Designer setup. panel3 (the list) starts hidden while rbLB starts checked, so
        /// FormMain_Load calls rbLB_CheckedChanged to bring them in line. CheckInDate and
        /// CheckInTime are both bound to the CheckInDate field and formatted "d" and "T"; the
        /// hidden WakeDate and WakeTime columns do the same with WakeDate. WakeDateS is unbound and
        /// filled by dgvExtension_CellFormatting_1, which is the handler wired to the grid. button1
        /// is created hidden and off-screen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panel3 = new Panel();
            this.dgvExtension = new DataGridView();
            this.CheckAll = new DataGridViewCheckBoxColumn();
            this.RowNum = new DataGridViewTextBoxColumn();
            this.ExtensionNum = new DataGridViewTextBoxColumn();
            this.RoomState = new DataGridViewTextBoxColumn();
            this.ExtensionGrade = new DataGridViewTextBoxColumn();
            this.EmployeeName = new DataGridViewTextBoxColumn();
            this.TeamNumber = new DataGridViewTextBoxColumn();
            this.CheckInDate = new DataGridViewTextBoxColumn();
            this.CheckInTime = new DataGridViewTextBoxColumn();
            this.Charge = new DataGridViewTextBoxColumn();
            this.WakeDateS = new DataGridViewTextBoxColumn();
            this.MonthPercentWarning = new DataGridViewTextBoxColumn();
            this.MonthChargeLimit = new DataGridViewTextBoxColumn();
            this.WakeDate = new DataGridViewTextBoxColumn();
            this.WakeTime = new DataGridViewTextBoxColumn();
            this.MonthLimitWarning = new DataGridViewTextBoxColumn();
            this.panWineshop = new Panel();
            this.cbRoomState = new ComboBox();
            this.panel2 = new Panel();
            this.rbKZ = new RadioButton();
            this.rbLB = new RadioButton();
            this.txtSearch = new txtControl.txtControl();
            this.button1 = new Button();
            this.btnBlacklist = new Button();
            this.btnUpdateGrade = new Button();
            this.btnWakeRecord = new Button();
            this.btnCloseNoDisturb = new Button();
            this.btnOpenNoDisturb = new Button();
            this.btnCloseWake = new Button();
            this.btnOpenWake = new Button();
            this.btnSearch = new Button();
            this.btnHousingState = new Button();
            this.btnCheckOut = new Button();
            this.btnCheckIn = new Button();
            this.btnEHouses = new Button();
            this.btnRecord = new Button();
            this.cbExtType = new ComboBox();
            this.btnReSelectAll = new Button();
            this.btnSelectAll = new Button();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.dgvExtension).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.btnReSelectAll);
            this.panel3.Controls.Add(this.btnSelectAll);
            this.panel3.Controls.Add(this.dgvExtension);
            this.panel3.Location = new Point(10, 0x40);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x518, 0x1f3);
            this.panel3.TabIndex = 150;
            this.panel3.Visible = false;
            this.dgvExtension.AllowUserToAddRows = false;
            this.dgvExtension.AllowUserToResizeRows = false;
            this.dgvExtension.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvExtension.BackgroundColor = Color.White;
            this.dgvExtension.BorderStyle = BorderStyle.None;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.HighlightText;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvExtension.ColumnHeadersDefaultCellStyle = style;
            this.dgvExtension.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvExtension.Columns.AddRange(new DataGridViewColumn[] { this.CheckAll, this.RowNum, this.ExtensionNum, this.RoomState, this.ExtensionGrade, this.EmployeeName, this.TeamNumber, this.CheckInDate, this.CheckInTime, this.Charge, this.WakeDateS, this.MonthPercentWarning, this.MonthChargeLimit, this.WakeDate, this.WakeTime, this.MonthLimitWarning });
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = Color.White;
            style2.SelectionForeColor = SystemColors.ControlText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvExtension.DefaultCellStyle = style2;
            this.dgvExtension.EnableHeadersVisualStyles = false;
            this.dgvExtension.Location = new Point(1, 3);
            this.dgvExtension.Name = "dgvExtension";
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.ControlLight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dgvExtension.RowHeadersDefaultCellStyle = style3;
            this.dgvExtension.RowHeadersVisible = false;
            this.dgvExtension.RowTemplate.Height = 0x17;
            this.dgvExtension.Size = new Size(0x512, 0x1cb);
            this.dgvExtension.TabIndex = 0x18;
            this.dgvExtension.TabStop = false;
            this.dgvExtension.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvExtension_CellFormatting_1);
            this.CheckAll.FillWeight = 50f;
            this.CheckAll.HeaderText = "选择";
            this.CheckAll.MinimumWidth = 50;
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Resizable = DataGridViewTriState.True;
            this.CheckAll.Width = 50;
            this.RowNum.DataPropertyName = "RowNum";
            this.RowNum.HeaderText = "序号";
            this.RowNum.Name = "RowNum";
            this.RowNum.ReadOnly = true;
            this.RowNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RowNum.Width = 50;
            this.ExtensionNum.DataPropertyName = "ExtensionNum";
            this.ExtensionNum.HeaderText = "房间号码";
            this.ExtensionNum.MinimumWidth = 80;
            this.ExtensionNum.Name = "ExtensionNum";
            this.ExtensionNum.ReadOnly = true;
            this.ExtensionNum.Width = 85;
            this.RoomState.DataPropertyName = "RoomState";
            this.RoomState.HeaderText = "房间状态";
            this.RoomState.Name = "RoomState";
            this.RoomState.ReadOnly = true;
            this.RoomState.Width = 90;
            this.ExtensionGrade.DataPropertyName = "ExtensionGrade";
            this.ExtensionGrade.HeaderText = "分机等级";
            this.ExtensionGrade.MinimumWidth = 80;
            this.ExtensionGrade.Name = "ExtensionGrade";
            this.ExtensionGrade.ReadOnly = true;
            this.ExtensionGrade.Width = 90;
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "客人姓名";
            this.EmployeeName.MinimumWidth = 80;
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.TeamNumber.DataPropertyName = "TeamNumber";
            this.TeamNumber.HeaderText = "团队号码";
            this.TeamNumber.Name = "TeamNumber";
            this.TeamNumber.ReadOnly = true;
            this.CheckInDate.DataPropertyName = "CheckInDate";
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            style4.Format = "d";
            style4.NullValue = null;
            this.CheckInDate.DefaultCellStyle = style4;
            this.CheckInDate.HeaderText = "入住日期";
            this.CheckInDate.Name = "CheckInDate";
            this.CheckInDate.ReadOnly = true;
            this.CheckInTime.DataPropertyName = "CheckInDate";
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            style5.Format = "T";
            style5.NullValue = null;
            this.CheckInTime.DefaultCellStyle = style5;
            this.CheckInTime.HeaderText = "入住时间";
            this.CheckInTime.Name = "CheckInTime";
            this.CheckInTime.ReadOnly = true;
            this.Charge.DataPropertyName = "Charge";
            this.Charge.HeaderText = "话费(元)";
            this.Charge.Name = "Charge";
            this.Charge.ReadOnly = true;
            this.Charge.Width = 80;
            this.WakeDateS.HeaderText = "叫醒";
            this.WakeDateS.Name = "WakeDateS";
            this.WakeDateS.Width = 80;
            this.MonthPercentWarning.DataPropertyName = "MonthPercentWarning";
            this.MonthPercentWarning.HeaderText = "免打扰";
            this.MonthPercentWarning.Name = "MonthPercentWarning";
            this.MonthPercentWarning.ReadOnly = true;
            this.MonthPercentWarning.Width = 70;
            this.MonthChargeLimit.DataPropertyName = "MonthChargeLimit";
            this.MonthChargeLimit.HeaderText = "电话限额(元)";
            this.MonthChargeLimit.Name = "MonthChargeLimit";
            this.MonthChargeLimit.ReadOnly = true;
            this.MonthChargeLimit.Width = 110;
            this.WakeDate.DataPropertyName = "WakeDate";
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            style6.Format = "d";
            style6.NullValue = null;
            this.WakeDate.DefaultCellStyle = style6;
            this.WakeDate.HeaderText = "叫醒日期";
            this.WakeDate.Name = "WakeDate";
            this.WakeDate.ReadOnly = true;
            this.WakeDate.Visible = false;
            this.WakeTime.DataPropertyName = "WakeDate";
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            style7.Format = "T";
            style7.NullValue = null;
            this.WakeTime.DefaultCellStyle = style7;
            this.WakeTime.HeaderText = "叫醒时间";
            this.WakeTime.Name = "WakeTime";
            this.WakeTime.ReadOnly = true;
            this.WakeTime.Visible = false;
            this.MonthLimitWarning.DataPropertyName = "MonthLimitWarning";
            this.MonthLimitWarning.HeaderText = "提前叫醒(分)";
            this.MonthLimitWarning.Name = "MonthLimitWarning";
            this.MonthLimitWarning.ReadOnly = true;
            this.MonthLimitWarning.Visible = false;
            this.MonthLimitWarning.Width = 110;
            this.panWineshop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panWineshop.AutoScroll = true;
            this.panWineshop.Location = new Point(8, 0x40);
            this.panWineshop.Name = "panWineshop";
            this.panWineshop.Size = new Size(0x51a, 0x1f6);
            this.panWineshop.TabIndex = 0x95;
            this.cbRoomState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbRoomState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRoomState.FormattingEnabled = true;
            this.cbRoomState.Items.AddRange(new object[] { "房态:全部", "空可卖", "空脏房", "空干净", "住干净", "住脏房", "维修房" });
            this.cbRoomState.Location = new Point(0x380, 0x24);
            this.cbRoomState.Name = "cbRoomState";
            this.cbRoomState.Size = new Size(0x69, 20);
            this.cbRoomState.TabIndex = 0x93;
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel2.Controls.Add(this.rbKZ);
            this.panel2.Controls.Add(this.rbLB);
            this.panel2.Location = new Point(0x322, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(90, 0x31);
            this.panel2.TabIndex = 0x92;
            this.rbKZ.AutoSize = true;
            this.rbKZ.Location = new Point(9, 0x1a);
            this.rbKZ.Name = "rbKZ";
            this.rbKZ.Size = new Size(0x47, 0x10);
            this.rbKZ.TabIndex = 0x6c;
            this.rbKZ.Text = "块状显示";
            this.rbKZ.UseVisualStyleBackColor = true;
            this.rbKZ.CheckedChanged += new EventHandler(this.rbKZ_CheckedChanged);
            this.rbLB.AutoSize = true;
            this.rbLB.Checked = true;
            this.rbLB.Location = new Point(9, 4);
            this.rbLB.Name = "rbLB";
            this.rbLB.Size = new Size(0x47, 0x10);
            this.rbLB.TabIndex = 0x6d;
            this.rbLB.TabStop = true;
            this.rbLB.Text = "列表显示";
            this.rbLB.UseVisualStyleBackColor = true;
            this.rbLB.CheckedChanged += new EventHandler(this.rbLB_CheckedChanged);
            this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtSearch.BackColor = Color.Transparent;
            this.txtSearch.Height_txt = 0x15;
            this.txtSearch.IsMultiline = false;
            this.txtSearch.Location = new Point(0x3ee, 0x17);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(0xe9, 0x15);
            this.txtSearch.TabIndex = 0x9b;
            this.txtSearch.TxtValue = "请输入查询条件";
            this.txtSearch.Width_txt = 0xe9;
            this.button1.Location = new Point(0x3ee, -25);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0x9e;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.btnBlacklist.Enabled = false;
            this.btnBlacklist.Image = HotelManagement.Properties.Resources.hei;
            this.btnBlacklist.Location = new Point(0x275, 9);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new Size(0x55, 0x31);
            this.btnBlacklist.TabIndex = 0x9f;
            this.btnBlacklist.TabStop = false;
            this.btnBlacklist.Text = "黑名单";
            this.btnBlacklist.TextAlign = ContentAlignment.MiddleRight;
            this.btnBlacklist.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBlacklist.UseVisualStyleBackColor = true;
            this.btnBlacklist.Click += new EventHandler(this.btnBlacklist_Click);
            this.btnUpdateGrade.Image = (Image) resourceManager.GetObject("btnUpdateGrade.Image");
            this.btnUpdateGrade.Location = new Point(0xad, 0x23);
            this.btnUpdateGrade.Name = "btnUpdateGrade";
            this.btnUpdateGrade.Size = new Size(0x55, 0x17);
            this.btnUpdateGrade.TabIndex = 0x9d;
            this.btnUpdateGrade.TabStop = false;
            this.btnUpdateGrade.Text = "修改等级";
            this.btnUpdateGrade.TextAlign = ContentAlignment.MiddleRight;
            this.btnUpdateGrade.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnUpdateGrade.UseVisualStyleBackColor = true;
            this.btnUpdateGrade.Click += new EventHandler(this.btnUpdateGrade_Click);
            this.btnWakeRecord.Enabled = false;
            this.btnWakeRecord.Image = HotelManagement.Properties.Resources.提醒;
            this.btnWakeRecord.Location = new Point(0x163, 9);
            this.btnWakeRecord.Name = "btnWakeRecord";
            this.btnWakeRecord.Size = new Size(0x55, 0x31);
            this.btnWakeRecord.TabIndex = 0x9c;
            this.btnWakeRecord.TabStop = false;
            this.btnWakeRecord.Text = "叫醒记录";
            this.btnWakeRecord.TextAlign = ContentAlignment.MiddleRight;
            this.btnWakeRecord.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnWakeRecord.UseVisualStyleBackColor = true;
            this.btnWakeRecord.Click += new EventHandler(this.btnWakeRecord_Click);
            this.btnCloseNoDisturb.Enabled = false;
            this.btnCloseNoDisturb.Image = (Image) resourceManager.GetObject("btnCloseNoDisturb.Image");
            this.btnCloseNoDisturb.Location = new Point(538, 0x23);
            this.btnCloseNoDisturb.Name = "btnCloseNoDisturb";
            this.btnCloseNoDisturb.Size = new Size(0x55, 0x17);
            this.btnCloseNoDisturb.TabIndex = 0x9a;
            this.btnCloseNoDisturb.TabStop = false;
            this.btnCloseNoDisturb.Text = "关免打扰";
            this.btnCloseNoDisturb.TextAlign = ContentAlignment.MiddleRight;
            this.btnCloseNoDisturb.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCloseNoDisturb.UseVisualStyleBackColor = true;
            this.btnCloseNoDisturb.Click += new EventHandler(this.btnCloseNoDisturb_Click);
            this.btnOpenNoDisturb.Enabled = false;
            this.btnOpenNoDisturb.Image = (Image) resourceManager.GetObject("btnOpenNoDisturb.Image");
            this.btnOpenNoDisturb.Location = new Point(538, 9);
            this.btnOpenNoDisturb.Name = "btnOpenNoDisturb";
            this.btnOpenNoDisturb.Size = new Size(0x55, 0x17);
            this.btnOpenNoDisturb.TabIndex = 0x99;
            this.btnOpenNoDisturb.TabStop = false;
            this.btnOpenNoDisturb.Text = "开免打扰";
            this.btnOpenNoDisturb.TextAlign = ContentAlignment.MiddleRight;
            this.btnOpenNoDisturb.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOpenNoDisturb.UseVisualStyleBackColor = true;
            this.btnOpenNoDisturb.Click += new EventHandler(this.btnOpenNoDisturb_Click);
            this.btnCloseWake.Image = (Image) resourceManager.GetObject("btnCloseWake.Image");
            this.btnCloseWake.Location = new Point(264, 0x23);
            this.btnCloseWake.Name = "btnCloseWake";
            this.btnCloseWake.Size = new Size(0x55, 0x17);
            this.btnCloseWake.TabIndex = 0x98;
            this.btnCloseWake.TabStop = false;
            this.btnCloseWake.Text = "关闭叫醒";
            this.btnCloseWake.TextAlign = ContentAlignment.MiddleRight;
            this.btnCloseWake.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCloseWake.UseVisualStyleBackColor = true;
            this.btnCloseWake.Click += new EventHandler(this.btnCloseWake_Click);
            this.btnOpenWake.Image = (Image) resourceManager.GetObject("btnOpenWake.Image");
            this.btnOpenWake.Location = new Point(264, 9);
            this.btnOpenWake.Name = "btnOpenWake";
            this.btnOpenWake.Size = new Size(0x55, 0x17);
            this.btnOpenWake.TabIndex = 0x97;
            this.btnOpenWake.TabStop = false;
            this.btnOpenWake.Text = "打开叫醒";
            this.btnOpenWake.TextAlign = ContentAlignment.MiddleRight;
            this.btnOpenWake.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOpenWake.UseVisualStyleBackColor = true;
            this.btnOpenWake.Click += new EventHandler(this.btnOpenWake_Click);
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.Image = (Image) resourceManager.GetObject("btnSearch.Image");
            this.btnSearch.Location = new Point(0x4db, 0x16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x43, 0x17);
            this.btnSearch.TabIndex = 0x94;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = ContentAlignment.MiddleRight;
            this.btnSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnHousingState.Image = (Image) resourceManager.GetObject("btnHousingState.Image");
            this.btnHousingState.Location = new Point(0xad, 9);
            this.btnHousingState.Name = "btnHousingState";
            this.btnHousingState.Size = new Size(0x55, 0x17);
            this.btnHousingState.TabIndex = 0x90;
            this.btnHousingState.TabStop = false;
            this.btnHousingState.Text = "修改房态";
            this.btnHousingState.TextAlign = ContentAlignment.MiddleRight;
            this.btnHousingState.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnHousingState.UseVisualStyleBackColor = true;
            this.btnHousingState.Click += new EventHandler(this.btnHousingState_Click);
            this.btnCheckOut.Image = (Image) resourceManager.GetObject("btnCheckOut.Image");
            this.btnCheckOut.Location = new Point(10, 0x23);
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Size = new Size(0x43, 0x17);
            this.btnCheckOut.TabIndex = 0x8f;
            this.btnCheckOut.TabStop = false;
            this.btnCheckOut.Text = "退房";
            this.btnCheckOut.TextAlign = ContentAlignment.MiddleRight;
            this.btnCheckOut.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCheckOut.UseVisualStyleBackColor = true;
            this.btnCheckOut.Click += new EventHandler(this.btnCheckOut_Click);
            this.btnCheckIn.Image = (Image) resourceManager.GetObject("btnCheckIn.Image");
            this.btnCheckIn.Location = new Point(10, 9);
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.Size = new Size(0x43, 0x17);
            this.btnCheckIn.TabIndex = 0x8e;
            this.btnCheckIn.TabStop = false;
            this.btnCheckIn.Text = "入住";
            this.btnCheckIn.TextAlign = ContentAlignment.MiddleRight;
            this.btnCheckIn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCheckIn.UseVisualStyleBackColor = true;
            this.btnCheckIn.Click += new EventHandler(this.btnCheckIn_Click);
            this.btnEHouses.Enabled = false;
            this.btnEHouses.Image = HotelManagement.Properties.Resources.换房;
            this.btnEHouses.Location = new Point(0x52, 9);
            this.btnEHouses.Name = "btnEHouses";
            this.btnEHouses.Size = new Size(0x55, 0x31);
            this.btnEHouses.TabIndex = 0x9c;
            this.btnEHouses.TabStop = false;
            this.btnEHouses.Text = "换房";
            this.btnEHouses.TextAlign = ContentAlignment.MiddleRight;
            this.btnEHouses.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEHouses.UseVisualStyleBackColor = true;
            this.btnEHouses.Click += new EventHandler(this.btnEHouses_Click);
            this.btnRecord.Image = HotelManagement.Properties.Resources.统计;
            this.btnRecord.Location = new Point(0x1be, 9);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new Size(0x55, 0x31);
            this.btnRecord.TabIndex = 0xa1;
            this.btnRecord.TabStop = false;
            this.btnRecord.Text = " 通话记录";
            this.btnRecord.TextAlign = ContentAlignment.MiddleRight;
            this.btnRecord.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new EventHandler(this.btnRecord_Click);
            this.cbExtType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbExtType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExtType.FormattingEnabled = true;
            this.cbExtType.Items.AddRange(new object[] { "分机:全部", "有叫醒", "无叫醒", "国际长途", "国内长途", "市话", "内线" });
            this.cbExtType.Location = new Point(0x380, 11);
            this.cbExtType.Name = "cbExtType";
            this.cbExtType.Size = new Size(0x69, 20);
            this.cbExtType.TabIndex = 0xa3;
            this.btnReSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReSelectAll.Cursor = Cursors.Hand;
            this.btnReSelectAll.Image = (Image) resourceManager.GetObject("btnReSelectAll.Image");
            this.btnReSelectAll.ImageAlign = ContentAlignment.MiddleRight;
            this.btnReSelectAll.Location = new Point(0x48, 0x1d4);
            this.btnReSelectAll.Name = "btnReSelectAll";
            this.btnReSelectAll.Size = new Size(0x3d, 0x19);
            this.btnReSelectAll.TabIndex = 0xae;
            this.btnReSelectAll.Text = "反选";
            this.btnReSelectAll.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnReSelectAll.UseVisualStyleBackColor = true;
            this.btnReSelectAll.Visible = false;
            this.btnReSelectAll.Click += new EventHandler(this.btnReSelectAll_Click);
            this.btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSelectAll.Cursor = Cursors.Hand;
            this.btnSelectAll.Image = (Image) resourceManager.GetObject("btnSelectAll.Image");
            this.btnSelectAll.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSelectAll.Location = new Point(7, 0x1d4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(0x3d, 0x19);
            this.btnSelectAll.TabIndex = 0xad;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xd7, 0xe3, 250);
            base.ClientSize = new Size(0x528, 0x23b);
            base.Controls.Add(this.cbExtType);
            base.Controls.Add(this.btnRecord);
            base.Controls.Add(this.btnBlacklist);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.btnUpdateGrade);
            base.Controls.Add(this.btnEHouses);
            base.Controls.Add(this.btnWakeRecord);
            base.Controls.Add(this.txtSearch);
            base.Controls.Add(this.btnCloseNoDisturb);
            base.Controls.Add(this.btnOpenNoDisturb);
            base.Controls.Add(this.btnCloseWake);
            base.Controls.Add(this.btnOpenWake);
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.cbRoomState);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.btnHousingState);
            base.Controls.Add(this.btnCheckOut);
            base.Controls.Add(this.btnCheckIn);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panWineshop);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FormMain";
            base.ShowIcon = false;
            this.Text = "酒店管理";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.FormMain_Load);
            base.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            base.Activated += new EventHandler(this.FormMain_Activated);
            base.Deactivate += new EventHandler(this.FormMain_Deactivate);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)this.dgvExtension).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Marks the clicked tile: every cell panel's ForeColor goes back to black, then the
        /// clicked one turns red and its Name becomes _FJHMNUM. The labels follow the color because
        /// they set no ForeColor of their own and inherit the panel's. A click on a label or icon
        /// raises that child's event instead, so only a tile's bare area selects it. A blank cell
        /// sets _FJHMNUM to an empty string.
        /// </summary>
        private void pan_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < this.demoLayoutPanel.RowCount; i++)
            {
                for (int j = 0; j < this.demoLayoutPanel.ColumnCount; j++)
                {
                    Panel control = this.demoLayoutPanel.GetControlFromPosition(j, i) as Panel;
                    control.ForeColor = Color.Black;
                }
            }
            Panel panel2 = sender as Panel;
            _FJHMNUM = panel2.Name;
            panel2.ForeColor = Color.Red;
        }

        /// <summary>
        /// Sets the row and column counts and gives every row and column a 100 percent style, so
        /// cells split the panel evenly. The styles go onto the new panel InitLayoutDemo just
        /// created, so they do not pile up across refreshes.
        /// </summary>
        private void DynamicLayout(TableLayoutPanel layoutPanel, int row, int col)
        {
            layoutPanel.RowCount = row;
            for (int i = 0; i < row; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            }
            layoutPanel.ColumnCount = col;
            for (int j = 0; j < col; j++)
            {
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            }
        }

        /// <summary>
        /// Maps the four grade labels also offered in cbExtType to the codes Inter, Local, DDD and
        /// IDD; any other text, null included, returns an empty string.
        /// </summary>
        private string GetGrade(string strGrade)
        {
            string str = "";
            switch (strGrade)
            {
                case "内线":
                    str = "Inter";
                    break;

                case "市话":
                    str = "Local";
                    break;

                case "国内长途":
                    str = "DDD";
                    break;

                case "国际长途":
                    str = "IDD";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Reloads only when the tab at index 1 is being selected.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 1)
            {
                this.InitLayoutDemo(this.GetWhere());
            }
        }

        /// <summary>
        /// Only swaps which panel is visible. The tiles are built when rbLB_CheckedChanged runs as
        /// rbLB becomes unchecked, because InitLayoutDemo then sees rbLB.Checked as false.
        /// </summary>
        private void rbKZ_CheckedChanged(object sender, EventArgs e)
        {
            this.btnSelectAll.Visible = false;
            this.btnReSelectAll.Visible = false;
            this.panel3.Visible = false;
            this.panWineshop.Visible = true;
        }

        /// <summary>
        /// Runs whenever rbLB's check state changes, in either direction, and FormMain_Load also
        /// calls it directly with null arguments; InitLayoutDemo picks list or tiles from
        /// rbLB.Checked.
        /// </summary>
        private void rbLB_CheckedChanged(object sender, EventArgs e)
        {
            this.btnSelectAll.Visible = true;
            this.btnReSelectAll.Visible = true;
            this.panel3.Visible = true;
            this.panWineshop.Visible = false;
            this.InitLayoutDemo(this.GetWhere());
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.InitLayoutDemo(this.GetWhere());
        }

        /// <summary>
        /// Builds the SQL WHERE text passed to EmployeeManager. It always limits ExtensionType to
        /// one fixed value, then adds a room-state match unless the all-states item is chosen, a
        /// wake-date test or grade match from cbExtType, and a LIKE search over eight columns
        /// unless the box still holds its placeholder. Single quotes in the search text and room
        /// state are doubled, so O'Neil becomes O''Neil inside the literal.
        /// </summary>
        private string GetWhere()
        {
            string txtValue = this.txtSearch.GetTxtValue();
            if (txtValue != null)
            {
                txtValue = txtValue.Replace("'", "''");
            }
            StringBuilder builder = new StringBuilder();
            builder.Append(" ExtensionType='客房' ");
            if ((this.cbRoomState.Text.Length > 0) && (this.cbRoomState.Text != "房态:全部"))
            {
                builder.AppendFormat(" AND RoomState='{0}' ", this.cbRoomState.Text.Replace("'", "''"));
            }
            if ((this.cbExtType.Text.Length > 0) && (this.cbExtType.Text != "分机:全部"))
            {
                // The two wake items become null-or-empty tests on WakeDate; any other item is
                // taken as an ExtensionGrade value.
                if (this.cbExtType.Text.Contains("叫醒"))
                {
                    if (this.cbExtType.Text == "有叫醒")
                    {
                        builder.Append(" AND (WakeDate is not null or WakeDate<>'') ");
                    }
                    else
                    {
                        builder.Append(" AND (WakeDate is null or WakeDate='') ");
                    }
                }
                else
                {
                    builder.AppendFormat(" AND ExtensionGrade='{0}' ", this.cbExtType.Text);
                }
            }
            // Every earlier part ends with a space, which is why this AND has none before it. A
            // null search value formats as empty and gives LIKE '%%' on each column.
            if (txtValue != "请输入查询条件")
            {
                builder.AppendFormat("AND ( ExtensionNum like '%{0}%'", txtValue);
                builder.AppendFormat("  OR EmployeeName like '%{0}%'", txtValue);
                builder.AppendFormat("  OR CheckInDate like '%{0}%'", txtValue);
                builder.AppendFormat("  OR Charge like '%{0}%'", txtValue);
                builder.AppendFormat("  OR MonthChargeLimit like '%{0}%'", txtValue);
                builder.AppendFormat("  OR TeamNumber like '%{0}%'", txtValue);
                builder.AppendFormat("  OR PinYin like '%{0}%'", txtValue);
                builder.AppendFormat("  OR WakeDate like '%{0}%')", txtValue);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Same RowNum and MonthPercentWarning formatting as dgvExtension_CellFormatting_1, without
        /// the WakeDateS case; RowNum shows the display position plus one rather than a stored
        /// value.
        /// </summary>
        private void dgvExtension_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string name = this.dgvExtension.Columns[e.ColumnIndex].Name;
            if (name == "RowNum")
            {
                e.Value = e.RowIndex + 1;
            }
            else if (name == "MonthPercentWarning")
            {
                e.Value = (e.Value.ToString() == "0") ? "关" : "开";
            }
        }

        private void dgvExtension_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Joins the ExtensionNum of every checked grid row into _FJHMNUM, for example
        /// "101,102,105". When no row is checked, _FJHMNUM keeps its previous value. An empty IsJX
        /// means the action takes one room, so more than one checked row shows a message and
        /// returns false. Any non-empty IsJX allows several rooms. In tile view it returns true and
        /// leaves _FJHMNUM as set by the last tile click.
        /// </summary>
        private bool GetFJHM(string IsJX = "")
        {
            if (!this.rbLB.Checked)
            {
                return true;
            }
            int num = 0;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < this.dgvExtension.Rows.Count; i++)
            {
                // EditedFormattedValue also counts a checkbox the user has ticked but not yet
                // committed, which Value would still report as unchecked.
                if ((bool) this.dgvExtension.Rows[i].Cells["CheckAll"].EditedFormattedValue)
                {
                    num++;
                    builder.AppendFormat("{0},", this.dgvExtension.Rows[i].Cells["ExtensionNum"].Value.ToString());
                }
            }
            if (builder.Length > 0)
            {
                builder.Remove(builder.Length - 1, 1);
                _FJHMNUM = builder.ToString();
            }
            if ((IsJX.Length <= 0) && (num > 1))
            {
                TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("请选择一项");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens FormMainNoDisturb with one mode string, and btnCloseNoDisturb_Click passes the
        /// other. "true" allows several checked rooms, so _FJHMNUM may be a comma list.
        /// </summary>
        private void btnOpenNoDisturb_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("true") && this.rbLB.Checked)
            {
            }
            else
            {
                FormMainNoDisturb noDisturb = new FormMainNoDisturb("开启", this);
                noDisturb.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == noDisturb.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Mirror of btnOpenNoDisturb_Click with the other mode string; JDControlState enables both
        /// buttons only for the brands isNoDisturb accepts.
        /// </summary>
        private void btnCloseNoDisturb_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("true") && this.rbLB.Checked)
            {
            }
            else
            {
                FormMainNoDisturb noDisturb = new FormMainNoDisturb("关闭", this);
                noDisturb.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == noDisturb.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Wires the client's receive, exception, connect and disconnect callbacks, then reads host
        /// and port from config. Only when Init returns 0 does it start receiving, load the room
        /// states and data, and enable the controls.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The hidden button1 gets no handle by itself; Invoke needs it to reach this thread under Mono.
            IntPtr invokeHandle = this.button1.Handle;
            this.cbExtType.Text = "分机:全部";
            tcpBaseClient = new TcpBaseClient.TcpBaseClient();
            // Integer division: a primary screen 1080 pixels high gives 1080 / 135 = 8.
            ACount = Screen.PrimaryScreen.Bounds.Height / 0x87;
            tcpBaseClient.ReceiveEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(this.client_ReceiveEvent);
            tcpBaseClient.exceptionEvent += new TcpBaseClient.TcpBaseClient.ExceptionDelegate(this.client_exceptionEvent);
            tcpBaseClient.ConnectEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(this.client_ConnectEvent);
            tcpBaseClient.DisconnectEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(this.client_DisconnectEvent);
            // The port stays 0 when TCPPort is missing or empty; a non-numeric value makes
            // Convert.ToInt32 throw.
            int port = 0;
            string configValue = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("TCPPort");
            if (!string.IsNullOrEmpty(configValue))
            {
                port = Convert.ToInt32(configValue);
            }
            // The endpoint argument is null and the host comes from the TCPIP setting; a return of
            // 0 counts as connected.
            if (tcpBaseClient.Init((IPEndPoint) null, TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("TCPIP"), port, Encoding.UTF8) == 0)
            {
                tcpBaseClient.StartReceive(0x800);
                // Replaces the designer's room states with the all-states item plus each name from
                // RoomStateName_Wineshop, the same list that keys the tile colors.
                this.cbRoomState.Items.Clear();
                this.cbRoomState.Items.Add("房态:全部");
                string model = this.appConfigManager.GetModel("RoomStateName_Wineshop");
                if (!string.IsNullOrEmpty(model))
                {
                    string[] strArray = model.Split(';');
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        this.cbRoomState.Items.Add(strArray[i]);
                    }
                }
                this.cbRoomState.Text = "房态:全部";
                // rbLB is already checked from the designer, so no CheckedChanged has fired;
                // calling the handler directly shows the list view and loads the first data.
                this.rbLB_CheckedChanged(null, null);
                this.JDControlState(true);
            }
            else
            {
                this.JDControlState(false);
            }
        }

        /// <summary>
        /// Splits a received chunk on CRLF and handles each non-blank line. A line with the wake
        /// marker is stored in _command and shown, marker removed, in a non-modal FormWakeFailure
        /// created through button1.Invoke on the thread that owns button1. Invoke waits for the
        /// delegate, so _command is read before the next line can overwrite it. Other lines go to
        /// ReceiveEvent subscribers: "X\r\n&amp;Wake&amp;101\r\n" raises ReceiveEvent("X") and then
        /// shows a window with "101".
        /// </summary>
        private void client_ReceiveEvent(string command)
        {
            string[] strArray = Regex.Split(command, "\r\n", RegexOptions.IgnoreCase);
            foreach (string str in strArray)
            {
                if (!string.IsNullOrEmpty(str.Trim()))
                {
                    if (str.Contains("&Wake&"))
                    {
                        this._command = str;
                        this.button1.Invoke(new EventHandler(delegate (object o, EventArgs e) {
                            FormWakeFailure failure = new FormWakeFailure(this._command.Replace("&Wake&", ""));
                            failure.Show();
                        }));
                        continue;
                    }
                    if (this.ReceiveEvent != null)
                    {
                        this.ReceiveEvent(str);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the last stored wake line, marker removed, in a modal FormPopups window.
        /// </summary>
        private void Messages_Show()
        {
            FormPopups popups = new FormPopups(this._command.Replace("&Wake&", ""));
            popups.ShowDialog();
        }

        /// <summary>
        /// Logs the message and stack trace, then sends "discon" to ReceiveEvent subscribers, the
        /// same signal a disconnect sends.
        /// </summary>
        private void client_exceptionEvent(Exception ex)
        {
            TELSALIA.LogLib.LogWriter.Log.Error("TCP Client出现异常");
            TELSALIA.LogLib.LogWriter.Log.Error(ex.Message);
            TELSALIA.LogLib.LogWriter.Log.Error(ex, new StackTrace(ex));
            if (this.ReceiveEvent != null)
            {
                this.ReceiveEvent("discon");
            }
        }

        /// <summary>
        /// Only logs the connect notice together with the text the client passes.
        /// </summary>
        private void client_ConnectEvent(string command)
        {
            TELSALIA.LogLib.LogWriter.Log.Error("TCP Client连接正常:" + command);
        }

        /// <summary>
        /// Logs and passes "discon" on, so listeners treat a drop the same way as a client
        /// exception.
        /// </summary>
        private void client_DisconnectEvent(string command)
        {
            TELSALIA.LogLib.LogWriter.Log.Error("TCP Client断开连接:" + command);
            if (this.ReceiveEvent != null)
            {
                this.ReceiveEvent("discon");
            }
        }

        private void AutoConnect()
        {
        }

        /// <summary>
        /// ExitThread ends the message loop of the current thread and closes the windows on it.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.ExitThread();
        }

        /// <summary>
        /// Wired to the grid's CellFormatting in InitializeComponent. RowNum shows the display row
        /// plus one, so numbering starts again at 1 after each reload. MonthPercentWarning shows
        /// one label for the text "0" and the other for any other value. WakeDateS has no binding;
        /// it shows a marker text when the hidden WakeDate cell of the same row holds a non-empty
        /// value, and blank otherwise.
        /// </summary>
        private void dgvExtension_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string name = this.dgvExtension.Columns[e.ColumnIndex].Name;
            if (name == "RowNum")
            {
                e.Value = e.RowIndex + 1;
            }
            else if (name == "MonthPercentWarning")
            {
                e.Value = (e.Value.ToString() == "0") ? "关" : "开";
            }
            else if (name == "WakeDateS")
            {
                if ((this.dgvExtension.Rows[e.RowIndex].Cells["WakeDate"].Value != null) && !string.IsNullOrEmpty(this.dgvExtension.Rows[e.RowIndex].Cells["WakeDate"].Value.ToString()))
                {
                    e.Value = "已设置";
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the blacklist dialog without any room selection; its commands use the same send
        /// path, and no refresh follows.
        /// </summary>
        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            FormBlacklist blacklist = new FormBlacklist();
            blacklist.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
            blacklist.ShowDialog();
        }

        /// <summary>
        /// Opens the wake record dialog modally, with no selection check and no refresh afterwards.
        /// </summary>
        private void btnWakeRecord_Click(object sender, EventArgs e)
        {
            FormMainWakeRecord record = new FormMainWakeRecord();
            record.ShowDialog();
        }

        /// <summary>
        /// Several checked rooms are allowed here, and the view reloads only on OK.
        /// </summary>
        private void btnUpdateGrade_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("true") && this.rbLB.Checked)
            {
            }
            else
            {
                FormMainUpdateGrade grade = new FormMainUpdateGrade(this);
                grade.SendEvent += new Action<string>(this.formMainCheckIn_SendEvent);
                if (DialogResult.OK == grade.ShowDialog())
                {
                    this.InitLayoutDemo(this.GetWhere());
                }
            }
        }

        /// <summary>
        /// Single-room rule as for check-in, but the view is reloaded whatever the dialog returns,
        /// and no SendEvent is subscribed for this dialog.
        /// </summary>
        private void btnEHouses_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && this.rbLB.Checked)
            {
            }
            else
            {
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormExchangeHouses houses = new FormExchangeHouses(this);
                houses.ShowDialog();
                this.InitLayoutDemo(this.GetWhere());
            }
        }

        /// <summary>
        /// Shows the last stored wake line through the same Invoke pattern as client_ReceiveEvent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.button1.Invoke(new EventHandler(delegate (object o, EventArgs args) {
                FormWakeFailure failure = new FormWakeFailure(this._command.Replace("&Wake&", ""));
                failure.Show();
            }));
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            FormRecordSearchNew new2 = new FormRecordSearchNew();
            new2.ShowDialog();
        }

        /// <summary>
        /// Cell 0 is the CheckAll column, so every row is marked and GetFJHM will count each one.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvExtension.Rows.Count; i++)
            {
                this.dgvExtension.Rows[i].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Inverts each checkbox; a cell never set (null) counts as unchecked and becomes checked.
        /// </summary>
        private void btnReSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvExtension.Rows.Count; i++)
            {
                if ((this.dgvExtension.Rows[i].Cells[0].Value != null) && ((bool)this.dgvExtension.Rows[i].Cells[0].Value))
                {
                    this.dgvExtension.Rows[i].Cells[0].Value = false;
                }
                else
                {
                    this.dgvExtension.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets Form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
