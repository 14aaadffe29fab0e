/*
 * Draws the room-status view as a grid of clickable tiles, one per extension record on the pager's
 * current page, coloured by a configured state-to-colour map. It also starts a once-a-second
 * worker thread that writes each tile's call-status label. A call-status event handler keeps
 * _listCTIE, a list of active calls that the worker thread reads. GetLoadK first stops the
 * previous worker thread, then rebuilds the tiles, then starts a new thread over them, so the
 * thread only ever touches live panels. The rest of the file switches between tile and list views,
 * builds the SQL filter for the room list, formats grid cells, and gathers the selected extension
 * numbers into _FJHMNUM for the do-not-disturb dialogs.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using GSControls;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Data;
using System.Reflection;
using System.Drawing;
using HotelManagement.Common;
using TapiInterface;

namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {
        /// <summary>
        /// 加载房态面板
        /// </summary>
        private void GetLoadK()
        {
            // Tiles are rebuilt only while the tile-view radio button is checked; in list view
            // this method does nothing.
            if (rbKZ.Checked)
            {
                // For this brand, the polling thread from an earlier rebuild is aborted before its
                // tiles are disposed below. The field is cleared so that a fresh thread can be
                // started at the end.
                if (_TFJPBXBrand == "Avaya")
                {
                    if (myThread != null)
                    {
                        myThread.Abort();
                        myThread = null;
                    }
                }

                // The records come from the table the pager currently holds, so the tiles follow
                // whatever page and filter the pager shows.
                List<Employee> list1 = employeeManager.DataTableToList((DataTable)this.pager.GetDataTable);//适用于GridView的table
                int width = this.panWineshop.Width;
                int height = this.panWineshop.Height;
                // A panel with no width would give zero columns, so the method returns before
                // anything is disposed and the old tiles stay on screen.
                if (width <= 0)
                {
                    return;
                }
                // At most 100 records get tiles, and any further rows on the page are left out.
                if (list1.Count > 100)
                {
                    list1 = list1.Take(100).ToList();
                }
                this.panWineshop.BackColor = Color.Transparent;
                // The previous layout panel, tooltip and font are disposed before new ones are
                // made, so each rebuild owns exactly one of each.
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

                // The two settings are parallel ';'-separated lists: the i-th state name pairs
                // with the i-th colour, which the tile code later splits on ',' into red, green
                // and blue. The colour list needs at least as many entries as the state list, and
                // each name may appear only once, since Add rejects a repeated key. If either
                // setting is empty, the map stays empty.
                Dictionary<string, string> dicState = new Dictionary<string, string>();
                string strState = appConfigManager.GetModel("RoomStateName_Wineshop");
                string strColor = appConfigManager.GetModel("RoomStateColor_Wineshop");
                if (!string.IsNullOrEmpty(strState) && !string.IsNullOrEmpty(strColor))
                {
                    string[] _strState = strState.Split(';');
                    string[] _strColor = strColor.Split(';');
                    for (int i = 0; i < _strState.Length; i++)
                    {
                        dicState.Add(_strState[i], _strColor[i]);
                    }
                }

                int x = 135;//画板宽度
                int y = 100;//画板高度
                // Only whole 135x100 cells fit. For example, a 700x350 panel gives y1 = 3 rows and
                // x1 = 5 columns, which is 15 tiles in a 675x300 layout.
                int y1 = height / y;
                int x1 = width / x;

                this.demoLayoutPanel = new TableLayoutPanel();

                // Sizing the layout to whole cells means each evenly split percent row and column
                // is exactly one tile.
                this.demoLayoutPanel.Size = new Size(x1 * x, y1 * y);
                this.demoLayoutPanel.Dock = DockStyle.None;
                // DoubleBuffered is a protected property of Control, so it can only be set through
                // reflection from outside the control.
                demoLayoutPanel.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(demoLayoutPanel, true, null);//防闪烁
                this.demoLayoutPanel.BackColor = Color.FromArgb(181, 218, 255);
                this.demoLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.InsetDouble;
                // The layout is first parented to the form and moved into panWineshop at the end;
                // a control has only one parent, so that final Add re-parents it.
                this.Controls.Add(demoLayoutPanel);
                int num = 0;
                // The layout gets y1 rows and x1 columns before any panel is placed, so SetRow and
                // SetColumn below have cells to target.
                DynamicLayout(demoLayoutPanel, y1, x1);//动态生成一个demoLayoutPanel

                // The font is stored in tileFont so that the next rebuild can dispose it; English
                // mode uses a different face.
                Font font = new Font("微软雅黑", 8);
                if (FormLogin._Language == "English") font = new Font("Consolas", 8);
                this.tileFont = font;
                // These are fixed label slots inside a tile: room number, state, charge, name or
                // quota, and the call-status label at (8,62). The polling thread finds that last
                // label by comparing its Location with (8,62), so point5 and _point5 there must
                // stay equal.
                Point point1 = new Point(8, 3);
                Point point2 = new Point(8, 18);
                Point point3 = new Point(8, 34);
                Point point4 = new Point(8, 49);
                Point point5 = new Point(8, 62);
                Size size1 = new Size(30, 16);
                ToolTip toolTip = new ToolTip();
                this.tileToolTip = toolTip;
                List<TablePanel> listTablePanel = new List<TablePanel>();

                // Cells are filled row by row, and num counts cells across the whole grid and
                // indexes the record list. Record k therefore lands at row k / x1, column k % x1;
                // with 5 columns, record 7 is at row 1, column 2. Cells past the end of the list
                // still get an empty panel with handlers but no name.
                for (int n = 0; n < y1; n++)
                {
                    TablePanel _tablePanel;
                    Panel pan;
                    Label lab;
                    for (int m = 0; m < x1; m++)
                    {
                        _tablePanel = new TablePanel();
                        pan = new Panel();
                        // Every cell, filled or empty, gets both handlers; a double-click is
                        // preceded by a single click, so the room number is already in txtCall
                        // when the call-out runs.
                        pan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pan_MouseClick);
                        pan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Pan_MouseDoubleClick);
                        if (list1.Count > num)
                        {
                            // A tile takes the colour mapped to its room state, so the state must
                            // be a key in dicState. If any of the three parts fails to parse, the
                            // panel keeps its default background.
                            if (!string.IsNullOrEmpty(list1[num].RoomState))
                            {
                                string[] zwstr1 = dicState[list1[num].RoomState].Split(',');
                                int zwint1 = 0;
                                int zwint2 = 0;
                                int zwint3 = 0;
                                if (int.TryParse(zwstr1[0], out zwint1) && int.TryParse(zwstr1[1], out zwint2) && int.TryParse(zwstr1[2], out zwint3))
                                {
                                    ColorConverter cc = new ColorConverter();
                                    // 设置颜色
                                    Color c1 = Color.FromArgb(zwint1, zwint2, zwint3);
                                    // 把颜色赋给Panel对象
                                    pan.BackColor = c1;
                                }
                            }
                            pan.Cursor = Cursors.Hand;
                            // The panel name is the extension number; pan_MouseClick copies it
                            // into _FJHMNUM.
                            pan.Name = list1[num].ExtensionNum;
                            lab = new Label();
                            lab.AutoSize = true;
                            lab.Font = font;
                            lab.Location = point1;
                            lab.Size = size1;
                            // These prefixes are the exact strings pan_MouseClick strips to put
                            // the room number into txtCall, so they must stay in step with it.
                            if (FormLogin._Language == "English")
                                lab.Text = "No.：" + pan.Name;
                            else lab.Text = "房号：" + pan.Name;
                            lab.Cursor = Cursors.Default;
                            pan.Controls.Add(lab);
                            lab = new Label();
                            lab.AutoSize = true;
                            lab.Font = font;
                            lab.Location = point2;
                            lab.Size = size1;
                            if (FormLogin._Language == "English")
                                lab.Text = "Status：" + FormLogin.GetTypeE(list1[num].RoomState);
                            else lab.Text = "房态：" + list1[num].RoomState;
                            lab.Cursor = Cursors.Default;
                            pan.Controls.Add(lab);
                            lab = new Label();
                            lab.AutoSize = true;
                            lab.Font = font;
                            lab.Location = point3;
                            lab.Size = size1;
                            if (FormLogin._Language == "English")
                            {
                                // A null charge is shown as 0.00 rather than an empty value.
                                if (list1[num].Charge.HasValue)
                                    lab.Text = "Charge：" + list1[num].Charge;
                                else
                                    lab.Text = "Charge：0.00";
                            }
                            else
                            {
                                if (list1[num].Charge.HasValue)
                                    lab.Text = "话费：" + list1[num].Charge;
                                else
                                    lab.Text = "话费：0.00";
                            }
                            lab.Cursor = Cursors.Default;
                            // The charge label and the name or quota label are added only when
                            // ReservedFile is 入住 (checked in); for other rooms they are created
                            // but never shown.
                            if (list1[num].ReservedFile == "入住")
                                pan.Controls.Add(lab);
                            #region 叫醒图片
                            // A set wake time adds an icon in the top-right corner, with the wake
                            // date and time in its tooltip.
                            if (list1[num].WakeDate.HasValue)
                            {
                                PictureBox pic = new PictureBox();
                                pic.Image = Properties.Resources.提醒;
                                pic.Location = new Point(103, 4);
                                pic.Size = new Size(17, 18);
                                if (FormLogin._Language == "English")
                                {
                                    toolTip.SetToolTip(pic, string.Format("Wakeup Date:{0}\r\nWakeup Time:{1}", list1[num].WakeDate.Value.ToString("yyyy-MM-dd"), list1[num].WakeDate.Value.ToString("HH:mm:ss")));
                                }
                                else
                                {
                                    toolTip.SetToolTip(pic, string.Format("叫醒日期:{0}\r\n叫醒时间:{1}", list1[num].WakeDate.Value.ToString("yyyy-MM-dd"), list1[num].WakeDate.Value.ToString("HH:mm:ss")));
                                }
                                pan.Controls.Add(pic);
                            }
                            // A MonthPercentWarning of 1 adds a second icon below the wake icon at
                            // the same x position.
                            if (list1[num].MonthPercentWarning == 1)
                            {
                                PictureBox pic = new PictureBox();
                                pic.Image = Properties.Resources.业务预警;
                                pic.Location = new Point(103, 26);
                                pic.Size = new Size(17, 18);
                                pan.Controls.Add(pic);
                            }
                            #endregion
                            lab = new Label();
                            lab.AutoSize = true;
                            lab.Font = font;
                            lab.Location = point4;
                            lab.Size = size1;
                            // In English mode this slot shows the monthly charge limit, which is
                            // blank when the limit is zero or less, in place of the guest name.
                            if (FormLogin._Language == "English")
                            {
                                if (list1[num].MonthChargeLimit > 0)
                                    lab.Text = "Quota：" + list1[num].MonthChargeLimit;
                                else lab.Text = "Quota：";
                            }
                            else lab.Text = "姓名：" + list1[num].EmployeeName;
                            lab.Cursor = Cursors.Default;
                            if (list1[num].ReservedFile == "入住")
                                pan.Controls.Add(lab);


                            // This empty red label at point5 is the call-status slot the polling
                            // thread writes into. Unlike the charge and name labels, it is added
                            // to every filled tile whatever the check-in state.
                            lab = new Label();
                            lab.AutoSize = true;
                            lab.Font = font;
                            lab.Location = point5;
                            lab.Size = size1;
                            lab.ForeColor = Color.Red;
                            lab.Text = "";//电话图标
                            lab.Cursor = Cursors.Default;
                            pan.Controls.Add(lab);

                            // Only tiles that have a record are collected, and this list is all
                            // the polling thread walks.
                            _tablePanel.Pan = pan;
                            _tablePanel.ExtensionNum = list1[num].ExtensionNum;
                            listTablePanel.Add(_tablePanel);
                        }
                        pan.Dock = DockStyle.Fill;
                        this.demoLayoutPanel.Controls.Add(pan);
                        this.demoLayoutPanel.SetRow(pan, n);
                        this.demoLayoutPanel.SetColumn(pan, m);
                        num++;
                    }
                }
                // If the page had no records, _TablePanels keeps its previous list and no thread
                // or CTI connection is started.
                if (listTablePanel.Count > 0)
                {
                    _TablePanels = listTablePanel;
                    if (_TFJPBXBrand == "Avaya")
                    {
                        // The CTI connection is created once and reused across rebuilds; each
                        // rebuild starts a new polling thread over the new tiles, since the old one
                        // was stopped at the top of this method.
                        if (_TFJPBXMode == "IP Office" || _TFJPBXMode == "S8100")
                        {
                            // The new tile list is handed to the thread as its argument, so the
                            // thread works on this rebuild's panels rather than reading
                            // _TablePanels.
                            ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod);
                            myThread = new Thread(pts);//建立线程对象
                            object o = listTablePanel;
                            myThread.Start(o);//触发线程启动
                        }
                        if (_CTISDK == null)
                        {
                            if (_TFJPBXBrand == "Avaya" && (_TFJPBXMode == "IP Office" || _TFJPBXMode == "S8100"))
                            {
                                _CTISDK = new TapiInterface.CTISDK();
                                // The setting is read as host:port, with the part after the first
                                // ':' parsed as a short; for example a value ending in ":8000"
                                // gives port 8000. If the setting is empty, address and port are
                                // left unset.
                                string txtipaddress = CommMethod.GetConfigValue("CTIIpAddress");
                                if (!string.IsNullOrEmpty(txtipaddress))
                                {
                                    string[] s = txtipaddress.Split(':');
                                    _CTISDK.CTIIpAddress = s[0];
                                    _CTISDK.CTIPort = short.Parse(s[1]);
                                }
                                _CTISDK.InsistCode = "";
                                _CTISDK.ListEmExtensionNum = new List<string>();
                                _CTISDK.initialization("");

                                // Call-status messages from the SDK reach
                                // _CTISDK_GetCallStatusEvent, which maintains _listCTIE for the
                                // polling thread.
                                _CTISDK.GetCallStatusEvent += new TapiInterface.CTISDK.GetCallStatus(_CTISDK_GetCallStatusEvent);
                            }
                        }
                    }
                }
                // Adding the layout here moves it from the form into panWineshop, where the tiles
                // are meant to sit.
                this.panWineshop.Controls.Add(demoLayoutPanel);
            }
        }

        /// <summary>
        /// Keeps one _listCTIE entry per active call. A message containing 通话中 (in call) is split
        /// on ';', and its caller and called numbers are joined, each after a ';'; caller 801 and
        /// called 802 give ";801;802". A message containing 断开 (disconnected) looks up each ';'
        /// segment, with the 分机号码： prefix removed, as ";" plus that number inside the entries. The
        /// entry matched by the last matching segment is removed.
        /// </summary>
        private void _CTISDK_GetCallStatusEvent(string Show)
        {
            if (Show.Contains("通话中"))
            {
                string[] s = Show.Split(';');
                string extension = "";
                foreach (string ss in s)
                {
                    if (ss.Contains("主叫号码："))
                    {
                        extension = extension + ";" + ss.Replace("主叫号码：", "");
                    }
                    else if (ss.Contains("被叫号码："))
                    {
                        extension = extension + ";" + ss.Replace("被叫号码：", "");
                    }
                }

                _listCTIE.Add(extension);
            }
            else if (Show.Contains("断开"))
            {
                string[] s = Show.Split(';');
                string _strState = "";
                foreach (string ss in s)
                {
                    foreach (string t in _listCTIE)
                    {
                        if (t.Contains(";" + ss.Replace("分机号码：", "")))
                        {
                            _strState = t;
                            break;
                        }
                    }
                }

                _listCTIE.Remove(_strState);
            }
        }
        /// <summary>
        /// Polls once a second. It runs on a worker thread and sets control properties on the UI
        /// thread through Invoke.
        /// </summary>
        public void ThreadMethod(Object ParObject)
        {
            // For this brand the method never reaches the tile loop below: it polls the fast
            // buttons forever and returns only once _HUAWEIUCeSDK is null.
            if (_TFJPBXBrand == "华为")
            {
                while (true)
                {
                    Thread.Sleep(1000);

                    if (_HUAWEIUCeSDK == null) return;
                    try
                    {
                        string[] strbutton = _FastButton.Split('‖');
                        // Only a fast-button setting with exactly ten '‖'-separated "a,b" entries
                        // is handled. Entries without a comma or with both parts empty are skipped.
                        if (strbutton.Length == 10)
                        {
                            List<string> numlist = new List<string>();
                            for (int _n = 0; _n < strbutton.Length; _n++)
                            {
                                if (!strbutton[_n].Contains(",") || (strbutton[_n].Split(',')[0].Length <= 0 && strbutton[_n].Split(',')[1].Length <= 0)) continue;
                                // The part after the comma is the number sent for a status query;
                                // an entry "Desk,8001" adds 8001.
                                numlist.Add(strbutton[_n].Split(',')[1]);
                            }
                            if (numlist.Count > 0)
                            {
                                // The returned list is compared with each button label's Tag. A
                                // Tag found in it turns the button panel pink, and any other Tag
                                // gives the default blue-grey.
                                List<string> _board = _HUAWEIUCeSDK.GetPhoneStatus(numlist);


                                for (int _n = 0; _n < strbutton.Length; _n++)
                                {
                                    // Each button is found by index through GetPanel, plus a label
                                    // named "Num" followed by the index. If that label is missing,
                                    // First throws; the general catch logs it and the next second
                                    // tries again.
                                    Panel pan = GetPanel(_n);
                                    if (strbutton[_n].Contains(","))
                                    {
                                        if (strbutton[_n].Split(',')[0].Length <= 0 && strbutton[_n].Split(',')[1].Length <= 0) continue;

                                        object lbl = pan.Controls.Find("Num" + _n.ToString(), false).First();
                                        Label la = lbl as Label;

                                        if (la != null && la.Tag != null && la.Tag.ToString().Length > 0)
                                        {
                                            if (_board.Contains(la.Tag.ToString()))
                                            {
                                                // Invoke blocks this thread until the UI thread has
                                                // applied the colour.
                                                this.Invoke((EventHandler)delegate { pan.BackColor = Color.Pink; });
                                            }
                                            else
                                            {
                                                this.Invoke((EventHandler)delegate { pan.BackColor = Color.FromArgb(201, 218, 236); });
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    catch (ThreadAbortException ete)
                    {
                        TELSALIA.LogLib.LogWriter.Log.Error("查询华为实时状态出错(这是一个正常错)-----" + ete.Message);
                    }
                    catch (Exception e)
                    {
                        TELSALIA.LogLib.LogWriter.Log.Error("查询华为实时状态出错：" + e.Message);
                    }
                }
            }
            // In the tile loop, once a second each tile's status label is set to 通话中 when some
            // _listCTIE entry contains ';' plus the tile's extension, and is cleared otherwise.
            List<TablePanel> _list = (List<TablePanel>)ParObject;
            Panel _xpan;
            Point _point5 = new Point(8, 62);
            Label lab;
            string _ASManager = "";
            while (true)
            {
                Thread.Sleep(1000);

                foreach (TablePanel tp in _list)
                {
                    if (_TFJPBXBrand == "Avaya")
                    {
                        _ASManager = "";
                        foreach (string s in _listCTIE)
                        {
                            if (s.Contains(";" + tp.ExtensionNum))
                            {
                                _ASManager = "通话中";
                                break;
                            }
                        }
                    }

                    _xpan = tp.Pan;

                    // The status label is found by its Location rather than by a name, because the
                    // labels in GetLoadK are not given names.
                    foreach (Control ctrl in _xpan.Controls)
                    {
                        if (typeof(Label) == ctrl.GetType())
                        {
                            lab = (Label)ctrl;
                            if (lab.Location == _point5)
                            {
                                // The delegate captures lab and _ASManager, but Invoke runs it
                                // synchronously before the loop moves on, so each tile gets the
                                // value computed for it.
                                this.Invoke((EventHandler)delegate { lab.Text = _ASManager; });
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The click that precedes the double-click has already put this tile's room number into
        /// txtCall and _FJHMNUM.
        /// </summary>
        private void Pan_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnCallOut_Click(null, null);
        }

        private void pan_MouseClick(object sender, MouseEventArgs e)
        {
            // Labels are scanned for the room-number prefix in either language, and the number
            // after it goes into txtCall.
            Panel panel = (Panel)sender;
            foreach (Control ctrl in panel.Controls)
            {
                if (typeof(Label) == ctrl.GetType())
                {
                    Label lbl = (Label)ctrl;
                    if (lbl.Text.Contains("房号："))
                        txtCall.Text = lbl.Text.Replace("房号：", "").Trim();
                    else if (lbl.Text.Contains("No.："))
                        txtCall.Text = lbl.Text.Replace("No.：", "").Trim();
                }
            }
            // Every cell is reset to black before the clicked tile is marked red. ForeColor is
            // ambient, so child labels that set no colour of their own follow the panel's colour.
            for (int row = 0; row < demoLayoutPanel.RowCount; row++)
            {
                for (int col = 0; col < demoLayoutPanel.ColumnCount; col++)
                {
                    Panel pan = demoLayoutPanel.GetControlFromPosition(col, row) as Panel;
                    pan.ForeColor = Color.Black;
                }
            }
            // _FJHMNUM holds the single clicked extension until GetFJHM overwrites it with checked
            // grid rows.
            _FJHMNUM = panel.Name;
            panel.ForeColor = Color.Red;
        }

        #region 动态添加panel
        /// <summary>
        /// 动态添加panel
        /// </summary>
        /// <param name="layoutPanel">需要添加Panel的TableLayoutPanel控件</param>
        /// <param name="row">行数</param>
        /// <param name="col">列数</param>
        private void DynamicLayout(TableLayoutPanel layoutPanel, int row, int col)
        {
            //创建行
            layoutPanel.RowCount = row;
            // Every row and column gets the same 100 percent weight, and equal weights split the
            // space evenly; with 3 rows, each takes a third of the height.
            for (int i = 0; i < row; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            //创建列
            layoutPanel.ColumnCount = col;
            for (int i = 0; i < col; i++)
            {
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }
        }
        #endregion
        /// <summary>
        /// Maps stored Chinese grade names to English abbreviations; any other input, including
        /// null, gives an empty string.
        /// </summary>
        private string GetGrade(string strGrade)
        {
            string Grade = "";
            switch (strGrade)
            {
                case "内线":
                    Grade = "Inter";
                    break;
                case "市话":
                    Grade = "Local";
                    break;
                case "国内长途":
                    Grade = "DDD";
                    break;
                case "国际长途":
                    Grade = "IDD";
                    break;
                default:
                    break;
            }
            return Grade;
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting the second tab reloads through InitLayoutDemo with the filter currently
            // built by GetWhere.
            if (e.TabPageIndex == 1)
                InitLayoutDemo(GetWhere());
        }

        private void rbKZ_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the pager and tile panel and hides the list-view buttons. Entering tile view
            // also unchecks every grid row's Select box, so no list selection carries over.
            this.btnSelectAll.Visible = false;
            this.btnReSelectAll.Visible = false;
            this.pager.Visible = true;
            this.panel3.Visible = false;
            this.panWineshop.Visible = true;
            if (rbKZ.Checked)
            {
                for (int j = 0; j < dgvExtension.Rows.Count; j++)
                {
                    dgvExtension.Rows[j].Cells["Select"].Value = false;
                }
            }
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }

        private void rbLB_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mirror of rbKZ_CheckedChanged: list-view controls are shown and the tile
            // panel and pager hidden, but row checkboxes are left as they are.
            this.btnSelectAll.Visible = true;
            this.btnReSelectAll.Visible = true;
            this.pager.Visible = false;
            this.panel3.Visible = true;
            this.panWineshop.Visible = false;
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }

        /// <summary>
        /// Builds a SQL condition string: room-type extensions in departments with LimitPercent=1,
        /// then optional room-state, extension-type or wake, and free-text conditions. Single
        /// quotes are doubled so that entered text stays inside its string literal. The "All" entry
        /// in either language adds nothing. For example, state X with search 12 appends " AND
        /// RoomState='X' " and a bracketed OR of like '%12%' tests over seven columns.
        /// </summary>
        private string GetWhere()
        {
            string txtsearch = this.txtSearch.Text.Replace("'", "''");
            StringBuilder builder = new StringBuilder();
            builder.Append(" ExtensionType='客房' and DepartmentID in (select DepartmentID from d_department where LimitPercent=1) ");
            if (this.cbRoomState.Text.Length > 0 && this.cbRoomState.Text != (FormLogin._Language == "English" ? "Room Status: All" : "房态:全部"))
            {
                builder.AppendFormat(" AND RoomState='{0}' ", this.cbRoomState.Text.Replace("'", "''"));
            }
            if (this.cbExtType.Text.Length > 0 && this.cbExtType.Text != (FormLogin._Language == "English" ? "Extension: All" : "分机:全部"))
            {
                // A wake entry filters on whether WakeDate is set; any other type goes through
                // GetExtTypeCH to the stored Chinese grade name.
                if (this.cbExtType.Text.Contains("叫醒") || this.cbExtType.Text.Contains("Wake"))
                {
                    if (cbExtType.Text == (FormLogin._Language == "English" ? "Wake up" : "有叫醒"))
                        builder.Append(" AND (WakeDate is not null or WakeDate<>'') ");
                    else
                        builder.Append(" AND (WakeDate is null or WakeDate='') ");
                }
                else
                    builder.AppendFormat(" AND ExtensionGrade='{0}' ", GetExtTypeCH(this.cbExtType.Text).Replace("'", "''"));
            }
            if (txtsearch.Trim().Length > 0)
            {
                builder.AppendFormat("AND ( ExtensionNum like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR EmployeeName like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR CheckInDate like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR Charge like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR MonthChargeLimit like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR TeamNumber like '%{0}%'", txtsearch);
                builder.AppendFormat("  OR PinYin like '%{0}%')", txtsearch);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Turns English combo-box texts back into the stored Chinese names; Chinese texts and
        /// unknown values are returned unchanged.
        /// </summary>
        private string GetExtTypeCH(string str)
        {
            switch (str)
            {
                case "Wake up":
                    return "有叫醒";
                case "No Wake up":
                    return "无叫醒";
                case "IDD":
                    return "国际长途";
                case "DDD":
                    return "国内长途";
                case "Local":
                    return "市话";
                case "Inside":
                    return "内线";
                default:
                    return str;
            }
        }

        private void dgvExtension_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // RowNum shows the 1-based row position. DND shows Off/关 for "0" and On/开 for any
            // other value in the current language.
            string strDataPropertyName = this.dgvExtension.Columns[e.ColumnIndex].Name;
            if (strDataPropertyName == "RowNum")
            {
                e.Value = e.RowIndex + 1;
            }
            else if (strDataPropertyName == "DND")
            {
                e.Value = e.Value.ToString() == "0" ? FormLogin._Language == "English" ? "Off" : "关" : FormLogin._Language == "English" ? "On" : "开";
            }
        }

        private void dgvExtension_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        //获取房间号码
        private bool GetFJHM(string IsJX = "")
        {
            // Joins ExtensionNum of every checked row into _FJHMNUM, so rows 101 and 102 give
            // "101,102". EditedFormattedValue is read so that a checkbox still being edited
            // counts. With no checked rows, _FJHMNUM keeps its earlier value, such as the last
            // clicked tile. An empty IsJX with more than one checked row shows a message and
            // returns false; a non-empty IsJX always returns true.
            int j = 0;
            StringBuilder SB = new StringBuilder();

            for (int i = 0; i < dgvExtension.Rows.Count; i++)
            {
                if ((bool)dgvExtension.Rows[i].Cells["Select"].EditedFormattedValue)//观察Checkbox中是否为True
                {
                    j++;
                    SB.AppendFormat("{0},", dgvExtension.Rows[i].Cells["ExtensionNum"].Value.ToString());
                }
            }
            if (SB.Length > 0)
            {
                SB.Remove(SB.Length - 1, 1);
                _FJHMNUM = SB.ToString();
            }
            if (IsJX.Length <= 0 && j > 1)
            {
                //IsJX == "" 代表不是叫醒操作请选择一项
                MessageClass.ShowMessages("请选择一项");
                return false;
            }
            return true;
        }

        private void btnOpenNoDisturb_Click(object sender, EventArgs e)
        {
            // With a non-empty argument GetFJHM returns true, so the dialog opens. _FJHMNUM then
            // holds the checked rows or, when none are checked, the last clicked tile.
            if (!GetFJHM("true")) if (rbLB.Checked) return;

            // The "开启" (turn on) mode is passed to the dialog, and its SendEvent is routed to
            // formMainCheckIn_SendEvent. The department tree is refreshed after the dialog closes,
            // whatever its result.
            FormMainNoDisturb f = new FormMainNoDisturb("开启", this);
            f.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (f.ShowDialog() == DialogResult.OK)
            { }

            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "");
            }
        }

        private void btnCloseNoDisturb_Click(object sender, EventArgs e)
        {
            if (!GetFJHM("true")) if (rbLB.Checked) return;

            // The same flow as btnOpenNoDisturb_Click with the "关闭" (turn off) mode, followed by
            // the same tree refresh.
            FormMainNoDisturb f = new FormMainNoDisturb("关闭", this);
            f.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (f.ShowDialog() == DialogResult.OK)
            { }

            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "");
            }
        }

        public event Action<string> ReceiveEvent;//事件用于子窗体向父窗体传值
    }
}
