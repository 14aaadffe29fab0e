/*
 * Keeps the main office form's extension, contact, conference and operator status current through
 * background polling loops, and also holds the room-list filter, grid formatting and selection
 * handlers. ThreadMethod runs one of two loops, chosen by PBX brand. The first asks the phone SDK
 * about fast-button and visible grid numbers and colours the matching panels and rows. The second
 * writes a call-state label into each TablePanel from shared status lists. ThreadMethodM and
 * ThreadMethodM_New poll conference attendees: the first prunes ended conferences from the tree,
 * the second refreshes the meeting buttons. ThreadMethodM_A keeps the busy button in step with the
 * dispatcher's phone. Grid ticks and panel clicks fill _FJHMNUM and listExt, which the call and
 * no-disturb actions read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using HotelManagement.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Collections.Generic;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        #region Private ThreadMethodMeeting　华为查询 会议监控
        /// <summary>
        /// 多线程查询分机的状态 单线程
        /// </summary>
        public void    ThreadMethod(object ParObject)
        {
            // The first brand value gets its own polling loop, which ends only by returning when
            // _HUAWEIUCeSDK is null. The TablePanel loop further down therefore runs only for the
            // other brand values.
            if (_TFJPBXBrand=="华为")
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    // -20 stays in place for any tree node id containing M or C. That keeps the
                    // _TreeNodeID >= 0 branches below from running for such nodes.
                    int _TreeNodeID = -20;
                    if (!_treeNodeID.Contains("M") && !_treeNodeID.Contains("C"))
                    {
                        _TreeNodeID = Convert.ToInt32(_treeNodeID);
                    }
                    // This is checked on every one-second cycle, so setting the SDK field to null
                    // ends both the loop and the method.
                    if (this._HUAWEIUCeSDK == null)
                    {
                        return;
                    }     
                    try
                    {
                        List<string> listNum = new List<string>();
                        string[] arrFastButton = _FastButton.Split('‖');
                        // Fast-button numbers are collected only when _FastButton splits into
                        // exactly 16 "name,number" entries. The number is the part after the
                        // comma, and entries without a comma or with both parts empty are skipped.
                        if (arrFastButton.Length == 16)
                        {
                            listNum = new List<string>();
                            for (int i = 0; i < arrFastButton.Length;i++ )
                            {
                                if (!arrFastButton[i].Contains(",") || (arrFastButton[i].Split(',')[0].Length <= 0 && arrFastButton[i].Split(',')[1].Length <= 0))
                                { continue; }
                                else
                                {
                                    // Only the second comma-separated field is used as the number,
                                    // so any text after a further comma is ignored.
                                    listNum.Add(arrFastButton[i].Split(',')[1]);
                                }
                            }
                        }
                        // Grid numbers are added only while search text is entered. They go after
                        // the fast-button numbers and duplicates are skipped, so each number is
                        // sent to GetPhoneStatus once.
                        if (txtSearch.Text.Length > 0)
                        {
                            int country = 0;
                            if (_TreeNodeID >= 0)
                            {
                                foreach (DataGridViewRow frow in dgvExtension.Rows)
                                {
                                    country++;
                                    // country is incremented before the test, so only rows counted
                                    // 1 to 15 are included. For example, with 20 rows, rows 16 to
                                    // 20 are never queried or recoloured.
                                    if (country < 16)
                                    {
                                        if (frow.Cells["ExtensionNum"] != null && frow.Cells["ExtensionNum"].Value != null && !listNum.Contains(frow.Cells["ExtensionNum"].Value.ToString()))
                                        {//未 在快捷按键中判断
                                            listNum.Add(frow.Cells["ExtensionNum"].Value.ToString());
                                        }
                                    }
                                }
                            }
                            else if (_treeNodeID.Contains("C"))
                            {
                                foreach (DataGridViewRow Crow in dgvContacts.Rows)
                                {
                                    country++;
                                    if (country < 16)
                                    {
                                        if (Crow.Cells["OfficePhone"] != null && Crow.Cells["OfficePhone"].Value != null && !listNum.Contains(Crow.Cells["OfficePhone"].Value.ToString()))
                                        {//未在快捷按键中判断
                                            listNum.Add(Crow.Cells["OfficePhone"].Value.ToString());
                                        }
                                    }
                                }
                            }
                        }

                        // When no numbers were collected the SDK is not called, and panels and
                        // rows keep the colours they already have.
                        if (listNum.Count > 0)
                        {
                            // A fast-button panel or grid row is painted pink when its number
                            // appears in the returned list. Otherwise a panel goes light blue and
                            // a row goes white.
                            List<string> strExtensionStatus = _HUAWEIUCeSDK.GetPhoneStatus(listNum);
                            for (int i = 0; i < arrFastButton.Length; i++)
                            {
                                Panel pan = GetPanel(i);//根据顺序号得到panel容器
                                if (arrFastButton[i].Contains(","))
                                {
                                    if (arrFastButton[i].Split(',')[0].Length <= 0 && arrFastButton[i].Split(',')[1].Length <= 0)
                                    { continue; }
                                    else
                                    {
                                        // The number compared for a panel comes from the Tag of
                                        // the label named Num plus the index, not from the
                                        // _FastButton entry. First() throws if no such label
                                        // exists, and the catch below logs that.
                                        Label lbExtNo = pan.Controls.Find("Num" + i.ToString(), false).First() as Label;
                                        if (lbExtNo != null && lbExtNo.Tag != null && lbExtNo.Tag.ToString().Length > 0)
                                        {
                                            if (strExtensionStatus.Contains(lbExtNo.Tag.ToString()))
                                            {
                                                // Invoke runs the colour change on the UI thread and
                                                // blocks this worker until it has finished.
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

                            // Rows are recoloured under the same 15-row limit used when the
                            // numbers were collected, so each painted row had its number included
                            // in the query.
                            if (txtSearch.Text.Length > 0)
                            {
                                int aa = 0;
                                if (_TreeNodeID >= 0)
                                {
                                    foreach (DataGridViewRow frow in dgvExtension.Rows)
                                    {
                                        aa++;
                                        if (aa < 16)
                                        {
                                            if (strExtensionStatus.Contains(frow.Cells["ExtensionNum"].Value.ToString()))
                                            {
                                                this.Invoke((EventHandler)delegate { frow.DefaultCellStyle.BackColor = Color.Pink; });
                                            }
                                            else
                                            {
                                                this.Invoke((EventHandler)delegate { frow.DefaultCellStyle.BackColor = Color.White; });
                                            }
                                        }
                                    }
                                }
                                else if (_treeNodeID.Contains("C"))
                                {
                                    foreach (DataGridViewRow Crow in dgvContacts.Rows)
                                    {
                                        aa++;
                                        if (aa < 16)
                                        {
                                            if (strExtensionStatus.Contains(Crow.Cells["OfficePhone"].Value.ToString()))
                                            {
                                                this.Invoke((EventHandler)delegate { Crow.DefaultCellStyle.BackColor = Color.Pink; });
                                            }
                                            else
                                            {
                                                this.Invoke((EventHandler)delegate { Crow.DefaultCellStyle.BackColor = Color.White; });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException tex)
                    {
                        // Aborting the thread raises ThreadAbortException inside Sleep or Invoke.
                        // It is logged here, and because the runtime raises it again at the end of
                        // the catch, the thread still stops.
                        TELSALIA.LogLib.LogWriter.Log.Error("查询华为实时状态出错(这是一个正常错)-----" + tex.Message);
                    }
                    catch (Exception ex)
                    {
                        // Any other error is only logged, and the loop carries on with the next
                        // one-second cycle.
                        TELSALIA.LogLib.LogWriter.Log.Error("查询华为实时状态出错：" + ex.Message);

                    }
                }//end  while true
            }//end 华为
            // ParObject must be a List<TablePanel>, or this cast throws.
            List<TablePanel> list = (List<TablePanel>)ParObject;
            Panel pan1;
            // Each panel's state label is found by its exact location (8, 62), so moving that
            // label in the panel layout would stop its updates.
            Point point = new Point(8, 62);
            Label lb;
            string state = "";
            while (true)
            {
                // These two brand values poll every 100 ms and all others every second, since
                // their status list is compared on every pass.
                if (_TFJPBXBrand == "三汇" || _TFJPBXBrand == "Alcatel")
                {
                    Thread.Sleep(100);
                }
                else
                {
                    Thread.Sleep(1000);
                }
                foreach (TablePanel table in list)
                {
                    // For this brand a panel counts as in a call when any _listCTIE entry contains
                    // ';' followed by the panel's extension number, which is a substring test.
                    if (_TFJPBXBrand == "Avaya")
                    {
                        // state is reset for each panel so one busy panel's text does not carry
                        // over to the next. For brands matching neither branch, state stays empty
                        // and the labels are cleared.
                        state = "";
                        foreach (string str in _listCTIE)
                        {
                            if (str.Contains(";" + table.ExtensionNum))
                            {
                                state = "通话中";
                                break;
                            }
                        }
                    }
                    else if (_TFJPBXBrand == "三汇" || _TFJPBXBrand == "Alcatel")
                    {
                        state = "";
                        // Here the test is an exact list match between listExtensionStatus and the
                        // panel's extension number.
                        if (listExtensionStatus.Contains(table.ExtensionNum))
                        {
                            state = "通话中";
                        }
                    }
                    pan1 = table.Pan;
                    foreach (Control con in pan1.Controls)
                    {
                        if (typeof(Label) == con.GetType())
                        {
                            lb = (Label)con;
                            if (lb.Location == point)
                            {
                                // lb is captured by the delegate. Because Invoke is synchronous,
                                // the delegate runs before lb is reassigned for the next panel.
                                this.Invoke((EventHandler)delegate { lb.Text = state; });
                                break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The _isConference flag is read only once. When conferencing is off the loop never
        /// starts; when it is on, the loop runs until the thread is aborted, checking each id in
        /// listConfId every second.
        /// </summary>
        public void ThreadMethodM(object obj)
        {
            bool addOrupdate = (this._isConference == "true");
            while (addOrupdate)
            {
                Thread.Sleep(1000);

                // Walking the list from the end lets RemoveAt drop an ended conference without
                // shifting the entries still to be visited.
                for (int i = listConfId.Count - 1; i >= 0; i--)
                {
                    string id = listConfId[i];
                    Attendences[] Adss = _HUAWEIUCeSDK.GetAttendee(id);
                    // A null attendee array is taken to mean the conference has ended. Its tree
                    // node is removed through SetTreeView_M with "delete", called through Invoke
                    // when off the UI thread, and its id leaves listConfId.
                    if (Adss == null)
                    {
                        if (tvDepartment.InvokeRequired)
                        {
                            tvDepartment.Invoke(new Action<string, string>(this.SetTreeView_M), new object[] { id, "delete" });
                        }
                        else
                        {
                            SetTreeView_M(id, "delete");
                        }

                        listConfId.RemoveAt(i);

                    }
                }
            }
        }
        /// <summary>
        /// Every 300 ms, refreshes the meeting buttons for the conference selected in the tree.
        /// Each attendee except the dispatcher takes the next button slot in order, and the slots
        /// left over are cleared.
        /// </summary>
        private void ThreadMethodM_New()
        {
            bool addOrupdate = (this._isConference == "true");
            Button btn = null;
            while (addOrupdate)
            {
                Thread.Sleep(300);

                // MCommon returns null unless the selected node id contains M. In that case the
                // buttons are left as they are for this cycle.
                Attendences[] Adss = MCommon();

                if (Adss != null)
                {
                    string extNo;
                    int indexButton = 0;
                    string nameR;
                    foreach (Attendences item in Adss)
                    {
                        extNo = item.cee;
                        // Attendees beyond the number of buttons are not shown; with 8 buttons, a
                        // ninth attendee gets no slot. The dispatcher's own number never takes a
                        // slot and does not advance indexButton.
                        if (_ButtonsMeeting.Count > indexButton && extNo != _DispatcherNum)  //筛选掉话务员的号码
                        {
                            // Buttons are matched by Name, which holds the attendee's number. A
                            // button already showing this attendee keeps its number and name lines
                            // and only has its status line replaced.
                            btn = _ButtonsMeeting.Find(b => b.Name == extNo);
                            if (btn == null)
                            {
                                bool isGP = false;
                                nameR = getName(extNo, ref isGP);
                                // A newly seen attendee overwrites the slot at indexButton. The
                                // button text is the number, name and status on three lines.
                                _ButtonsMeeting[indexButton].Name = extNo;
                                _ButtonsMeeting[indexButton].Text = extNo + "\r\n" + nameR + "\r\n" + CTCStatus(item.status);
                            }
                            else if (btn != null)
                            {
                                string str = btn.Text;
                                string[] arrtext = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                // Only a three-line text has its old status line removed. Any
                                // other text keeps all its lines and gets the new status appended.
                                if (arrtext.Length == 3) { str = arrtext[0] + "\r\n" + arrtext[1]; }
                                btn.Text = str + "\r\n" + CTCStatus(item.status);
                            }

                            // Status 2 turns a white slot red. A red slot goes back to white only
                            // when it is cleared below.
                            if (item.status == "2" && _ButtonsMeeting[indexButton].BackColor == Color.White)
                            {
                                _ButtonsMeeting[indexButton].BackColor = Color.Red;
                            }

                            indexButton++;
                        }
                    }

                    // Slots after the last filled one are reset, so buttons left over from
                    // departed attendees go blank. For example, 3 attendees on 8 buttons clear
                    // slots 3 to 7.
                    if (_ButtonsMeeting.Count > indexButton)
                    {
                        for (int i = indexButton; i < _ButtonsMeeting.Count; i++)
                        {
                            _ButtonsMeeting[i].Name = "";
                            _ButtonsMeeting[i].Text = "";
                            _ButtonsMeeting[i].Tag = "";
                            _ButtonsMeeting[i].BackColor = Color.White;
                        }
                    }
                }//end Adss
            }
        }
        #endregion

        #region Private ThreadMethodAutomatic 话务员状态监控
        /// <summary>
        /// Every second, reads the dispatcher's phone status from the SDK and calls SetBusyState
        /// when the busy button disagrees with it: status 0 while the button shows one caption, or
        /// status 1 while it shows the other. Other status values, or a null SDK, leave the button
        /// unchanged.
        /// </summary>
        private void ThreadMethodM_A()
        {
            string FState;
            string IsJxf = "";
            while (true)
            {
                Thread.Sleep(1000);
                if (_HUAWEIUCeSDK != null)
                {
                    FState = _HUAWEIUCeSDK.GetPhoneStatus(this._DispatcherNum);
                    if (FState == "0")
                    {
                        if (this.btnBusy.Text == "置闲")
                        {
                            SetBusyState(out IsJxf);
                        }
                    }
                    else if (FState == "1")
                    {
                        if (this.btnBusy.Text == "置忙")
                        {
                            SetBusyState(out IsJxf);
                        }
                    }
                }
            }
        }
        #endregion

        #region PrivateMethod

        /// <summary>
        /// 开会选中 自动 定位。
        /// </summary>
        private void SelectedNodeTreeView()
        {

            // NodeC must already hold the node to select, since assigning SelectedNode moves
            // tvDepartment's selection to it.
            this.tvDepartment.SelectedNode = this.NodeC;
            TELSALIA.LogLib.LogWriter.Log.Error("SelectedNode2");
        }
        /// <summary>
        /// 监控当中，选中一个节点时查询
        /// </summary>
        private Attendences[] MCommon()
        {
            Attendences[] Adss = null;

            // Only a selected node whose id contains M is queried. Every M is removed to get the
            // id passed to GetAttendee, and any other node returns null.
            if (_treeNodeID.Contains("M"))
            {
                Adss = _HUAWEIUCeSDK.GetAttendee(_treeNodeID.Replace("M", ""));
            }
            return Adss;
        }
        /// <summary>
        /// 中文状态
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string CTCStatus(string s)
        {
            // Status codes other than 1, 2, 3 and 5 map to an empty string, which leaves the
            // button's status line blank.
            string CTC = "";
            switch (s)
            {
                case "1":
                    CTC = "会议中";
                    break;
                case "2":
                    CTC = "离会";
                    break;
                case "3":
                    CTC = "静音";
                    break;
                case "5":
                    CTC = "呼叫中";
                    break;
            }
            return CTC;
        }
        #endregion

        #region Event Func
        private void Pan_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a panel places the call through the call-out handler with null
            // arguments. It uses the number that the preceding single click put into txtCall.
            this.btnCallOut_Click(null, null);

        }
        private void pan_MouseClick(object sender, MouseEventArgs e)
        {
            Panel pan = (Panel)sender;
            foreach (Control con in pan.Controls)
            {
                if (typeof(Label) == con.GetType())
                {
                    Label lb = (Label)con;
                    // The number comes from whichever label carries the Chinese or English number
                    // prefix. If several labels match, the last one wins.
                    if (lb.Text.Contains("号码："))
                    {
                        this.txtCall.Text = lb.Text.Replace("号码：", "").Trim();
                    }
                    else if (lb.Text.Contains("No.："))
                    {
                        this.txtCall.Text = lb.Text.Replace("No.：", "").Trim();
                    }
                }
            }
            // Every panel in demoLayoutPanel is reset to black text before the clicked one turns
            // red, so only one panel appears selected.
            for (int i = 0; i < this.demoLayoutPanel.RowCount; i++)
            {
                for (int j = 0; j < this.demoLayoutPanel.ColumnCount; j++)
                {
                    Panel panel1 = this.demoLayoutPanel.GetControlFromPosition(j, i) as Panel;
                    panel1.ForeColor = Color.Black;
                }
            }
            // _FJHMNUM takes the panel's Name. GetFJHM also writes this field from the grid ticks,
            // so whichever ran last decides the target.
            _FJHMNUM = pan.Name;
            pan.ForeColor = Color.Red;
        }
        #endregion

        #region PrivateMethod
        private void DynamicLayout(TableLayoutPanel layoutPanel, int row, int col)
        {

            // Every row and column gets the same 100 percent style, which TableLayoutPanel treats
            // as equal shares. With 3 rows, each row gets a third of the height.
            layoutPanel.RowCount = row;
            for (int i = 0; i < row; i++)
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            layoutPanel.ColumnCount = col;
            for (int i = 0; i < col; i++)
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        }
        private string GetGrade(string strGrade)
        {
            // Maps the Chinese grade names to short English codes. Any unrecognised grade gives an
            // empty string.
            string result = "";
            switch (strGrade)
            {
                case "内线":
                    result = @"Inter";
                    break;
                case "市话":
                    result = @"Local";
                    break;
                case "国内长途":
                    result = @"DDD";
                    break;
                case "国际长途":
                    result = @"IDD";
                    break;

            }
            return result;
        }

        private void rbKZ_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbLB_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the list view shows the pager and its panel.
            this.pager.Visible = true;
            this.panel3.Visible = true;
        }

        //添加条件
        private string GetWhere()
        {
            // Working on a local copy keeps the quote doubling below from changing the _Search
            // field.
            string _Search = this._Search;
            StringBuilder wheresb = new StringBuilder();
            // Every query is limited to room-type extensions in departments with LimitPercent 1,
            // and each further condition is ANDed after this.
            wheresb.Append(" ExtensionType='客房' and DepartmentID in (select DepartmentID from d_department where LimitPercent=1) ");
            // The "all extensions" label in the current language means no grade filter. Any other
            // value is turned into its Chinese grade name, with single quotes doubled for the SQL
            // literal.
            if (_ExtType.Length > 0 && _ExtType != (FormLogin._Language == "English" ? "Extension: All" : "分机:全部"))
            {
                wheresb.AppendFormat(" AND ExtensionGrade='{0}' ", GetExtTypeCH(_ExtType).Replace("'", "''"));
            }

            // The search term is matched as a substring of eight columns joined by OR inside one
            // parenthesised group, which is ANDed as a whole. For example, 101 gives AND (
            // ExtensionNum like '%101%' OR ... OR WakeDate like '%101%').
            if (_Search.Trim().Length > 0)
            {
                _Search = _Search.Replace("'", "''");
                wheresb.AppendFormat("AND ( ExtensionNum like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR EmployeeName like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR CheckInDate like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR Charge like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR MonthChargeLimit like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR TeamNumber like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR PinYin like '%{0}%'", _Search);
                wheresb.AppendFormat("  OR WakeDate like '%{0}%')", _Search);
            }

            return wheresb.ToString();
        }
        private string GetExtTypeCH(string str)
        {
            // English filter labels map to the Chinese values stored in the data. Any other text,
            // including a Chinese label, is returned unchanged.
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
        #endregion
        private void dgvExtension_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // RowNum shows a 1-based row number worked out at display time, so it follows the
                // current sort. MonthPercentWarning shows "0" as off and any other value as on.
                string Name = this.dgvExtension.Columns[e.ColumnIndex].Name;
                if (Name == "RowNum")
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (Name == "MonthPercentWarning")
                {
                    e.Value = e.Value.ToString() == "0" ? "关" : "开";
                }
            }
            catch
            { ;}
        }

        private void dgvExtension_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only in conference mode does ticking the Select box keep listExt up to date, as a
            // list of ticked extension numbers with no duplicates.
            if (_isConference == "true")
            {
                var senderGrid = e.RowIndex;
                if (senderGrid >= 0 && dgvExtension.Rows[senderGrid].Cells[e.ColumnIndex].OwningColumn.Name == "Select")
                {
                    // EditedFormattedValue is read because this click event fires before the
                    // checkbox edit is committed, so Value would still hold the old state.
                    bool select = (bool)this.dgvExtension.Rows[senderGrid].Cells[e.ColumnIndex].EditedFormattedValue;
                    string extnum = dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value.ToString();
                    if (select==true)
                    {
                        if (!listExt.Contains(extnum))
                        {
                            listExt.Add(extnum);
                        }
                    }
                    else
                    {
                        if(listExt.Contains(extnum))
                        {
                            listExt.Remove(extnum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取分机号
        /// </summary>
        /// <param name="IsJX"></param>
        /// <returns></returns>
        private bool GetFJHM(string IsJX = "")
        {
            // Joins every ticked extension number with commas into _FJHMNUM; ticking 101 and 102
            // gives "101,102". With nothing ticked, _FJHMNUM keeps its previous value. Without
            // IsJX, more than one tick shows a message and returns false; with any IsJX text it
            // always returns true.
            int CountChecked = 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.dgvExtension.Rows.Count; i++)
            {
                if ((bool)this.dgvExtension.Rows[i].Cells["Select"].EditedFormattedValue)
                {
                    CountChecked++;
                    sb.AppendFormat("{0},", this.dgvExtension.Rows[i].Cells["ExtensionNum"].Value.ToString());
                }
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
                _FJHMNUM = sb.ToString();
            }

            if (IsJX.Length <= 0)
            {
                if (CountChecked > 1)
                {
                    MessageClass.ShowMessages("请选择一项");
                    return false;
                }
            }
            return true;

        }

        private void btnOpenNoDisturb_Click(object sender, EventArgs e)
        {
            // GetFJHM is passed a flag here, so it always returns true and the dialog opens.
            // _FJHMNUM may hold several comma-joined numbers at that point.
            if (!GetFJHM("true") && this.rbLB.Checked)
            {
                return;
            }

            // The dialog gets the open action and this form, and its SendEvent is routed to
            // formMainCheckIn_SendEvent. Whatever result it closes with, each top-level tree node
            // is then passed to ErgodicTreeView with an empty string.
            FormMainNoDisturb fm = new FormMainNoDisturb("开启", this);
            fm.SendEvent += (formMainCheckIn_SendEvent);
            if (fm.ShowDialog() == DialogResult.OK)
            {
            }
            foreach (TreeNode TreeNodeAll in this.tvDepartment.Nodes)
            {
                this.ErgodicTreeView(TreeNodeAll, "");
            }
            this.txtCall.Focus();

        }

        private void btnCloseNoDisturb_Click(object sender, EventArgs e)
        {
            if (!GetFJHM("true") && this.rbLB.Checked)
            {
                return;
            }

            // Same flow as the open handler, but the dialog is given the close action.
            FormMainNoDisturb fm = new FormMainNoDisturb("关闭", this);
            fm.SendEvent += (formMainCheckIn_SendEvent);
            if (fm.ShowDialog() == DialogResult.OK)
            {
            }
            foreach (TreeNode TreeNodeAll in this.tvDepartment.Nodes)
            {
                this.ErgodicTreeView(TreeNodeAll, "");
            }
            this.txtCall.Focus();

        }

        public event Action<string> ReceiveEvent;

    }


}
