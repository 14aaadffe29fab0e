/*
 * Runs the operator console's main form: tree selection, fast-dial panels, the meeting grid, busy
 * toggling and call control. Selecting a node in tvDepartment fills strDepartmentID or
 * strContactsDirectoryID with the chosen node and all its descendants, then picks a view: the
 * department layout, the meeting grid, an empty address-book pane or the contacts grid. Fast-dial
 * panels share _index between the right-click handler, FormFastButton_FastEvent and GetPanel().
 * Busy state is saved to the BusyNumber app setting and announced over tcpBaseClient. The call
 * buttons check listPhoneState and send key requests over HTTP to the phone at ipaddress.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
using HotelManagement.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TapiInterface;

namespace HotelManagement
{
    /// <summary>
    /// 总机界面
    /// </summary>
    public partial class FormMainOffice : Form
    {
        #region 部门树单击事件
        /// <summary>
        /// 右侧
        /// </summary>
        private void tvDepartment_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fallback used when no node is selected. "-20" contains neither "M" nor "C" and is
            // not "-2", so n stays -2 and the direct-line branch below runs: the contacts grid is
            // shown with no directory filter.
            _treeNodeID = "-20";        
            // Both builders are emptied on every selection, so IDs from the previous node never
            // leak into the new filter.
            strDepartmentID.Clear();
            strContactsDirectoryID.Clear();
            string Where = GetWhere();
            int n = -2;
            if (tvDepartment.SelectedNode != null)
            {
                _treeNodeID = tvDepartment.SelectedNode.Name;
                // The node name encodes the node's kind: names containing "M" are meeting rooms,
                // names containing "C" are contact directories, "-2" is the address-book root, and
                // anything else is parsed as a department ID. A non-numeric name here makes
                // Convert.ToInt32 throw.
                if (!_treeNodeID.Contains("M") && !_treeNodeID.Contains("C") && _treeNodeID != "-2")
                {           
                    n = Convert.ToInt32(tvDepartment.SelectedNode.Name);
                    // Only positive IDs collect a list. A name of "0" gives n = 0, which still
                    // opens the department view below, but strDepartmentID stays empty.
                    if (n > 0)
                    {
                        // Builds a comma-separated subtree list. Example: node "5" with child "7",
                        // which has child "9", gives "5,7,9," and the trailing comma is then
                        // removed, leaving "5,7,9".
                        strDepartmentID.AppendFormat("{0},", n);                        
                        // Direct children are appended here, and DiGui appends every deeper level
                        // beneath each child.
                        foreach (TreeNode tn in tvDepartment.SelectedNode.Nodes)
                        {
                            strDepartmentID.AppendFormat("{0},", tn.Name);
                            DiGui(tn);                       
                        }
                        if (strDepartmentID.Length > 0)
                        {
                            strDepartmentID.Remove(strDepartmentID.Length - 1, 1);
                        }                    
                    }
                }
                else if (_treeNodeID.Contains("C"))
                {
                    // "C0" collects nothing, so strContactsDirectoryID stays empty and
                    // LoadData_Contacts shows every contact. Example: "C3" with child "C8" yields
                    // "3,8".
                    if (tvDepartment.SelectedNode.Name != "C0")
                    {
                        strContactsDirectoryID.AppendFormat("{0},", tvDepartment.SelectedNode.Name.Replace("C",""));
                        foreach (TreeNode tn in tvDepartment.SelectedNode.Nodes)
                        {
                            strContactsDirectoryID.AppendFormat("{0},", tn.Name.Replace("C", ""));
                            DiGuiC(tn);
                        }
                        
                        if (strContactsDirectoryID.Length > 0)
                        {
                            strContactsDirectoryID.Remove(strContactsDirectoryID.Length - 1, 1);
                        }
                    }
                }
            }
            // Shown by default. The meeting and address-book branches hide it again.
            txtSearch.Visible = true;//显示搜索文本框,当切换树节点的时候需要用到
            // n >= 0 only for a numeric department name of zero or more. Meeting, contact, "-2",
            // negative numeric names and the no-selection case all take the else branch.
            if (n >= 0)
            {              
                rbLB.Enabled = true;
                rbKZ.Enabled = true;
                pager.Visible = true;//显示分页控件,当切换树节点的时候需要用到
                panel3.Visible = true;//显示分页控件,当切换树节点的时候需要用到
                this.panContacts.Visible = false;          
                // With strType empty, ErgodicTreeView resets node colours and also calls
                // InitLayoutDemo when it reaches the selected node. The layout is then rebuilt
                // once more right after the loop.
                foreach (TreeNode tn in tvDepartment.Nodes)
                {
                    ErgodicTreeView(tn);
                }
                InitLayoutDemo(GetWhere());
                SelectDGV();
            }
            else
            {               
                rbLB.Enabled = false;
                rbKZ.Enabled = false;
                pager.Visible = false;//隐藏分页控件
                panel3.Visible = false;//隐藏分页控件
                this.panContacts.Visible = true;
                if (_treeNodeID.Contains("M"))//会议室
                {                    
                    // SetMeetingButton replaces _demoLayoutPanelMeeting, so it must run before
                    // that panel is added to panContacts.
                    SetMeetingButton();
                    this.txtSearch.Visible = false;
                    this.dgvContacts.Visible = false;
                    this.panContacts.Controls.Clear();
                    this.panContacts.Controls.Add(_demoLayoutPanelMeeting);
                }
                else if (_treeNodeID == "-2")//通讯录
                {
                    this.txtSearch.Visible = false;
                    this.dgvContacts.Visible = false;
                    this.panContacts.Controls.Clear();                  
                }
                else//直线
                {                    
                    // Direct-line view: the contacts grid is put back into panContacts and
                    // refilled, using the strContactsDirectoryID built above.
                    this.dgvContacts.Visible = true;
                    this.panContacts.Controls.Clear();
                    this.panContacts.Controls.Add(this.dgvContacts);
                    LoadData_Contacts();                  
                } 
                // The non-empty strType "a" limits the walk to recolouring, so no department
                // layout is rebuilt for these views.
                foreach (TreeNode tn in tvDepartment.Nodes)
                {
                    ErgodicTreeView(tn,"a");
                } 
            }        
        }

        /// <summary>
        /// 得到外线号码
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private string GetNumber(string num)
        {
            // An empty number is returned unchanged.
            if (num.Length > 0)
            {
                // An 11-digit number starting with "1" is looked up by area. If the area is found
                // and its AreaName does not contain _LocalAreaName, a "0" is prefixed. _CallOutNum
                // is always prefixed. Example: with _CallOutNum "9", a non-local number becomes
                // "9" + "0" + number; if no area is found, it becomes "9" + number.
                if (num.Substring(0, 1) == "1"&&num.Length==11)
                {
                    Mobilarea model = mobilareaManager.GetModelByCallNum(num);
                    if (model != null && !model.AreaName.Contains(_LocalAreaName))
                    {
                        num = "0" + num;
                    }
                    num = _CallOutNum + num;
                }
                else if (num.Length >= 7)
                {
                    num = _CallOutNum + num;
                }             
            }
            
            return num;
        }

        /// <summary>
        /// 树节点递归方法
        /// </summary>
        private void DiGui(TreeNode tn)
        {           
            // Depth-first walk that appends every descendant name followed by a comma. The caller
            // removes the final comma.
            foreach (TreeNode child in tn.Nodes)
            {               
                strDepartmentID.AppendFormat("{0},", child.Name);
                DiGui(child);
            }
        }

        /// <summary>
        /// 树节点递归方法
        /// </summary>
        private void DiGuiC(TreeNode tn)
        {           
            // Same walk as DiGui, but every "C" is stripped so that only the numeric directory IDs
            // remain.
            foreach (TreeNode child in tn.Nodes)
            {           
                strContactsDirectoryID.AppendFormat("{0},", child.Name.Replace("C",""));
                DiGuiC(child);
            }
        }

        /// <summary>
        /// 设置会议按钮
        /// </summary>
        private void SetMeetingButton()
        {
            // The list is rebuilt together with the grid, so it only ever holds buttons of the
            // current panel.
            _ButtonsMeeting.Clear();
            int pWidth = panContacts.Width;
            int pHeight = panContacts.Height;
            int colWidth = _colWidth;
            int colHeight = _colHeight;
            // Integer division fits whole cells only. Example: a 700x400 panel with 140x80 cells
            // gives 5 columns and 5 rows and a 700x400 grid; rows 0-3 hold 20 member buttons and
            // row 4 holds the function buttons.
            int rowCount = pHeight / colHeight;
            int colCount = pWidth / colWidth;
            _demoLayoutPanelMeeting = new TableLayoutPanel();
            _demoLayoutPanelMeeting.Size = new Size(colCount * colWidth, rowCount * colHeight);
            _demoLayoutPanelMeeting.Dock = DockStyle.None;
            // DoubleBuffered is a protected property, so it is set through reflection to reduce
            // flicker while the many buttons repaint.
            _demoLayoutPanelMeeting.GetType().GetProperty("DoubleBuffered",
                   System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(
                   _demoLayoutPanelMeeting, true, null);
            _demoLayoutPanelMeeting.BackColor = Color.White;
            _demoLayoutPanelMeeting.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            DynamicLayout(_demoLayoutPanelMeeting, rowCount, colCount);
            Button btnMeeting;
            // Every row except the last gets blank member buttons from SetButton. Their empty Name
            // makes btnMeeting_Click ignore them until a Name is assigned.
            for (int row = 0; row < rowCount - 1; row++)
            {
                for (int col = 0; col < colCount; col++)
                {
                    SetButton(out btnMeeting);
                    btnMeeting.Name = "";
                    btnMeeting.Text = "";
                    btnMeeting.Tag = "";
                    _demoLayoutPanelMeeting.Controls.Add(btnMeeting);
                    _demoLayoutPanelMeeting.SetRow(btnMeeting, row);
                    _demoLayoutPanelMeeting.SetColumn(btnMeeting, col);
                    _ButtonsMeeting.Add(btnMeeting);
                }
            }
            // Columns 0-4 of the last row become the conference actions, all wired to
            // btnConferenceM_Click and told apart by Name. Further columns are disabled fillers.
            // With fewer than 5 columns, the later actions are not created.
            for (int row = rowCount - 1; row < rowCount; row++)//最后一行为功能按钮
            {
                for (int col = 0; col < colCount; col++)
                {
                    btnMeeting = new Button();
                    btnMeeting.Dock = DockStyle.Fill;
                    btnMeeting.BackColor = Color.FromArgb(99, 228, 71);
                    btnMeeting.Cursor = Cursors.Hand;
                    btnMeeting.FlatAppearance.BorderSize = 0;
                    btnMeeting.FlatStyle = FlatStyle.Flat;
                    btnMeeting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    btnMeeting.ForeColor = Color.FromArgb(76, 76, 76);
                    btnMeeting.UseVisualStyleBackColor = false;
                    btnMeeting.Location = new System.Drawing.Point(0, 0);
                    btnMeeting.Margin = new Padding(2, 2, 2, 2);
                    btnMeeting.Name = "";
                    btnMeeting.Text = "";
                    if (col == 0)
                    {
                        btnMeeting.Name = "btnMeeting_Re";
                        btnMeeting.Text = "重新添加";
                        btnMeeting.Click += btnConferenceM_Click;
                    }
                    else if (col == 1)
                    {
                        btnMeeting.Name = "btnMeeting_Cut";
                        btnMeeting.Text = "删除成员";
                        btnMeeting.Click += btnConferenceM_Click;
                    }
                    else if (col == 2)
                    {
                        btnMeeting.Name = "btnMeeting_Silence";
                        btnMeeting.Text = "静音";
                        btnMeeting.Click += btnConferenceM_Click;
                    }
                    else if (col == 3)
                    {
                        btnMeeting.Name = "btnMeeting_Restore";
                        btnMeeting.Text = "恢复静音";
                        btnMeeting.Click += btnConferenceM_Click;
                    }
                    else if (col == 4)
                    {
                        btnMeeting.Name = "btnMeeting_Join";
                        btnMeeting.Text = "加入会议";
                        btnMeeting.Click += btnConferenceM_Click;
                    }
                    else
                    {
                        btnMeeting.Enabled = false;
                        btnMeeting.BackColor = Color.FromArgb(201, 218, 236);
                    }
                    _demoLayoutPanelMeeting.Controls.Add(btnMeeting);
                    _demoLayoutPanelMeeting.SetRow(btnMeeting, row);
                    _demoLayoutPanelMeeting.SetColumn(btnMeeting, col);
                }
            }
        }
        /// <summary>
        /// 添加附加按钮
        /// </summary>
        private void ADDButton()
        {
            // Raises the column count to 14 and appends two 9% columns. The two buttons are then
            // placed in columns 12 and 13, with _CTC or _AddC shown on a second text line.
            tableLayoutPanel7.ColumnCount = 14;
            ColumnStyle cs1 = new ColumnStyle(SizeType.Percent, 9F);
            tableLayoutPanel7.ColumnStyles.Add(cs1);
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            Button btnMeeting;
            for (int col = 0; col < 2; col++)
            {
                btnMeeting = new Button();
                btnMeeting.Dock = DockStyle.Fill;
                btnMeeting.BackColor = Color.FromArgb(99, 228, 71);
                btnMeeting.Cursor = Cursors.Hand;
                btnMeeting.FlatAppearance.BorderSize = 0;
                btnMeeting.FlatStyle = FlatStyle.Flat;
                btnMeeting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                btnMeeting.ForeColor = Color.FromArgb(76, 76, 76);
                btnMeeting.UseVisualStyleBackColor = false;
                btnMeeting.Location = new System.Drawing.Point(0, 0);
                btnMeeting.Margin = new Padding(2, 2, 2, 2);
                btnMeeting.Name = "";
                btnMeeting.Text = "";
                btnMeeting.TabIndex = 167;
                btnMeeting.TabStop = false;
                if (col == 0)
                {
                    btnMeeting.Name = "btnMeeting_M";
                    btnMeeting.Text = "多人会议\r\n" + _CTC;
                    btnMeeting.Click += btnConferenceM_Click;
                }
                else if (col == 1)
                {
                    btnMeeting.Name = "btnMeeting_Plus";
                    btnMeeting.Text = "添加成员\r\n" + _AddC;                   
                    btnMeeting.Click += btnConferenceM_Click;
                }
                tableLayoutPanel7.Controls.Add(btnMeeting);
                tableLayoutPanel7.SetRow(btnMeeting, 0);
                tableLayoutPanel7.SetColumn(btnMeeting, 12 + col);
            }
        }
        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="btnMeeting"></param>
        private void SetButton(out Button btnMeeting)
        {
            // Creates a plain white member cell wired to btnMeeting_Click. The caller sets Name,
            // Text and Tag and places the button in the grid.
            btnMeeting = new Button();
            btnMeeting.BackColor = System.Drawing.Color.White;
            btnMeeting.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnMeeting.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMeeting.Dock = DockStyle.Fill;
            btnMeeting.FlatAppearance.BorderSize = 0;
            btnMeeting.FlatStyle = FlatStyle.Flat;
            btnMeeting.Location = new System.Drawing.Point(0, 0);
            btnMeeting.Click += new System.EventHandler(btnMeeting_Click);
        }

        private void btnMeeting_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Buttons with an empty Name are grid placeholders and do not toggle.
            if (btn != null && btn.Name.Length > 0)
            {
                // Toggles selection: White or Red becomes SkyBlue, and any other colour becomes
                // White. Example: Red goes to SkyBlue on the first click and to White on the
                // second.
                if (btn.BackColor == Color.White || btn.BackColor == Color.Red)
                {
                    btn.BackColor = Color.SkyBlue;
                }
                else
                {
                    btn.BackColor = Color.White;
                }
            }
        }
        /// <summary>      
        /// 录音查询按钮
        /// </summary>       
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // The search dialog is modal. Its event copies a chosen number into txtCall, and after
            // it closes the tree is recoloured without rebuilding the layout, because strType is
            // "1".
            FormRecordSearchNew fr = new FormRecordSearchNew();
            fr.eventCallNumber += FormRecordSearchNew_eventCallNumber;
            fr.ShowDialog();
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
            txtCall.Focus();
        }
        private void FormRecordSearchNew_eventCallNumber(string obj)
        {          
            txtCall.Text = obj;
        }
        /// <summary>
        /// 写入时间
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {           
            // timecount counts ticks since start-up and is formatted by CommMethod.GetTime into
            // the status-bar label.
            timecount++;
            if (FormLogin._Language == "English")
            {
                tsslRunTime.Text = "Runing：" + CommMethod.GetTime(timecount);
            }
            else
            {
                tsslRunTime.Text = "软件已运行：" + CommMethod.GetTime(timecount);
            }
        }

        /// <summary>
        /// 递归节点
        /// </summary>
        /// <param name="tn"></param>
        private void ErgodicTreeView(TreeNode tn,string strType="")
        {
            // Each visited node is reset to the base colour first, so only the selected node keeps
            // the highlight.
            if (tn == null) 
                return;
            tn.BackColor = Color.FromArgb(215, 227, 250);
            // A match highlights tvDepartment.SelectedNode itself. An empty strType also rebuilds
            // the layout at this point.
            if (tn.Name == _treeNodeID.ToString() && tvDepartment.SelectedNode != null)//选中部门
            {
                if (strType.Length <= 0)
                {
                    //刷新按钮
                    InitLayoutDemo(GetWhere());
                }
                tvDepartment.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
            }
            else if (tvDepartment.SelectedNode == null)
            {
                // With no selection the layout is rebuilt if strType is empty, and the walk stops
                // without visiting children, so only the roots passed in by the caller are reset.
                if (strType.Length <= 0)
                {
                    //刷新按钮
                    InitLayoutDemo(GetWhere());
                }
                return;
            }
            //查看下级
            foreach (TreeNode child in tn.Nodes)
            {
                ErgodicTreeView(child,strType);
            }
        }

        /// <summary>
        /// 快捷按钮右键负值
        /// </summary>
        private void btnFast1_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click only. The panel's Tag is its 0-based slot, stored in _index so that
            // FormFastButton_FastEvent and GetPanel() redraw the same slot.
            if (e.Button == MouseButtons.Right)//右键
            {
                Panel btn = (Panel)sender;
                _index = Convert.ToInt32(btn.Tag);
                FormFastButton fb = new FormFastButton(_index);
                fb.FastEvent += FormFastButton_FastEvent;
                fb.ShowDialog();

            }
        }

        private void FormFastButton_FastEvent(string obj)
        {
            // obj is the whole fast-button setting. It is kept in _FastButton and must split on
            // '‖' into exactly 16 entries, one per panFast1..panFast16; otherwise nothing is
            // redrawn.
            string str = obj;
            _FastButton = str;
            string[] strs = str.Split('‖');
            if (strs.Length == 16)
            {
                //先清空控件
                Panel nPanel = GetPanel();
                // An entry has the form "name,number". An entry without a comma leaves the panel
                // untouched, and parts after a second comma are ignored.
                if (strs[_index].Contains(","))
                {
                    nPanel.Controls.Clear();
                    // When both name and number are empty, a "define with right-click" placeholder
                    // label is shown instead and the method returns. An empty name with a number
                    // still gets the two labels below.
                    if (strs[_index].Split(',')[0].Length <= 0 && !(strs[_index].Split(',')[1].Length > 0))
                    {
                        Label lblName = new Label();
                        lblName.AutoSize = true;
                        lblName.Cursor = System.Windows.Forms.Cursors.Hand;
                        lblName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        lblName.Location = new System.Drawing.Point(3, 23);
                        lblName.ForeColor = System.Drawing.Color.FromArgb(128, 128, 150);
                        lblName.Name = "Name" + _index.ToString();
                        lblName.TabIndex = 0;
                        if (HotelManagement.FormLogin._Language == "English")
                        {
                            lblName.Location = new Point(0, 23);
                            lblName.Text = "Right definition";
                        }
                        else
                        {
                            lblName.Text = "右键定义";
                        }
                        lblName.Tag = _index.ToString();
                        lblName.MouseClick += LblName_MouseClick;
                        nPanel.Controls.Add(lblName);
                        return;
                    }
                    // Example: the entry "Desk,8001" gives a name label "Desk" and a number label
                    // "8001". Both labels carry "8001" in Tag.
                    Label lName = new Label();
                    lName.AutoSize = true;
                    lName.Cursor = System.Windows.Forms.Cursors.Hand;
                    lName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    lName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 139);
                    lName.Location = new System.Drawing.Point(3, 11);
                    lName.Name = "Name" + _index.ToString();
                    lName.TabIndex = 0;
                    lName.Text = strs[_index].Split(',')[0]; ;
                    // Tag holds the number for both labels, so clicking either one puts the number
                    // into txtCall through LblName_Click.
                    lName.Tag = strs[_index].Split(',')[1]; ;
                    lName.Click += LblName_Click;
                    lName.DoubleClick += LblName_DoubleClick;
                    nPanel.Controls.Add(lName);

                    Label lNum = new Label();
                    lNum.AutoSize = true;
                    lNum.Cursor = System.Windows.Forms.Cursors.Hand;
                    lNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    lNum.ForeColor = System.Drawing.Color.FromArgb(0, 0, 139);
                    lNum.Location = new System.Drawing.Point(3, 32);
                    lNum.Name = "Num" + _index.ToString();
                    lNum.TabIndex = 1;
                    lNum.Text = strs[_index].Split(',')[1]; ;
                    lNum.Tag = strs[_index].Split(',')[1]; ;
                    lNum.Click += LblName_Click;
                    lNum.DoubleClick += LblName_DoubleClick;
                    nPanel.Controls.Add(lNum);
                }
            }
        }

        /// <summary>
        /// 双击发起呼叫
        /// </summary>
        private void LblName_DoubleClick(object sender, EventArgs e)
        {
            // Set_txtCall prepares the input before CallNum dials. Afterwards the input is cleared
            // and focus returns to the search box.
            Set_txtCall();
            CallNum();
            txtCall.Text = "";
            txtSearch.Focus();
        }

        private void LblName_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Tag != null)
            {
                txtCall.Text = lb.Tag.ToString();
            }

        }
        /// <summary>
        /// 获取快捷按钮panel
        /// </summary>
        /// <returns></returns>
        private Panel GetPanel()
        {
            // Maps _index 0-15 to panFast1-panFast16. Any other value falls back to panFast1.
            switch (_index)
            {
                case (0):
                    return panFast1;
                case (1):
                    return panFast2;
                case (2):
                    return panFast3;
                case (3):
                    return panFast4;
                case (4):
                    return panFast5;
                case (5):
                    return panFast6;
                case (6):
                    return panFast7;
                case (7):
                    return panFast8;
                case (8):
                    return panFast9;
                case (9):
                    return panFast10;
                case (10):
                    return panFast11;
                case (11):
                    return panFast12;
                case (12):
                    return panFast13;
                case (13):
                    return panFast14;
                case (14):
                    return panFast15;
                case (15):
                    return panFast16;
                default:
                    return panFast1;
            }
        }
        /// <summary>
        /// Same mapping as GetPanel(), but for an explicit index instead of _index.
        /// </summary>
        private Panel GetPanel(int index)
        {
            switch (index)
            {
                case (0):
                    return panFast1;
                case (1):
                    return panFast2;
                case (2):
                    return panFast3;
                case (3):
                    return panFast4;
                case (4):
                    return panFast5;
                case (5):
                    return panFast6;
                case (6):
                    return panFast7;
                case (7):
                    return panFast8;
                case (8):
                    return panFast9;
                case (9):
                    return panFast10;
                case (10):
                    return panFast11;
                case (11):
                    return panFast12;
                case (12):
                    return panFast13;
                case (13):
                    return panFast14;
                case (14):
                    return panFast15;
                case (15):
                    return panFast16;
                default:
                    return panFast1;
            }
        }
        /// <summary>
        /// 快捷按钮,拨打电话
        /// </summary>

        private void btnFast1_Click(object sender, EventArgs e)
        {
            Panel btn = (Panel)sender;
            // Re-reads the "FastButton" setting on each click rather than using _FastButton. The
            // panel Tag selects the entry. Example: the entry "Desk,8001" sets txtCall to "8001".
            string str = CommMethod.GetConfigValue("FastButton");
            string[] strs = str.Split('‖');
            // The length check keeps a Tag beyond the stored entries from indexing past the array.
            if (strs.Length > Convert.ToInt32(btn.Tag))
            {
                if (strs[Convert.ToInt32(btn.Tag)].Contains(","))
                {
                    txtCall.Text = strs[Convert.ToInt32(btn.Tag)].Split(',')[1];
                }
            }
        }
        #endregion

        #region 以房换房
        /// <summary>
        /// 以房换房
        /// </summary>
        private void btnEhouses_Click(object sender, EventArgs e)
        {
            
            // Stops only when GetFJHM("") fails while rbLB is checked. In every other case the
            // dialog opens.
            if (!GetFJHM("") && rbLB.Checked)
            {
                return;
            }
            // A value containing a comma is cleared, so FormExchangeHouses starts without a
            // preselected number.
            if (_FJHMNUM.Contains(","))
            {
                _FJHMNUM = "";
            }
            FormExchangeHouses fexh = new FormExchangeHouses(this, "1");       
            fexh.ShowDialog();
            // After the modal dialog closes, the walk recolours the tree and rebuilds the layout
            // for the selected department.
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn);
            }
        }
        #endregion

        /// <summary>
        /// 置忙
        /// </summary>

        private void btnBusy_Click(object sender, EventArgs e)
        {
            // ServiceNumber is a comma-separated list that must contain the current extension
            // exactly. Example: "8001,8002" allows extension "8002".
            string num = appConfigManager.GetModel("ServiceNumber");
            List<string> nums = new List<string>();
            foreach (var item in num.Split(','))
            {
                nums.Add(item);
            }
            if (nums.Contains(lblCallNumber.Text))
            {
                string strReturn = "";
                SetBusyState(out strReturn);
                // An empty strReturn from the update counts as success.
                if (strReturn.Length <= 0)
                {                    
                    MessageClass.ShowMessages("设置成功");
                }
                else
                {
                    MessageClass.ShowMessages("设置失败");
                }
            }
            else
            {
                MessageClass.ShowMessages("日服号码没有当前的分机");
            }
            txtCall.Focus();
            LogWriter.Log.Error("当前状态：" + lblRYStates.Text);
        }

        private void SetBusyState(out string strReturn)
        {
            // The button text holds the current mode. "Busy"/"置忙" appends ",<extension>" to
            // BusyNumber, and the opposite text removes it. Example: extension 8002 with "8001"
            // stored gives "8001,8002", and toggling back gives "8001".
            string busyNum = appConfigManager.GetModel("BusyNumber");
            if (HotelManagement.FormLogin._Language == "English")
            {
                if (btnBusy.Text == "Busy")
                {
                    busyNum = busyNum + "," + lblCallNumber.Text;
                    btnBusy.Text = "Idle";
                }
                else
                {
                    busyNum = busyNum.Replace("," + lblCallNumber.Text, "");
                    btnBusy.Text = "Busy";
                }
            }
            else
            {
                if (btnBusy.Text == "置忙")
                {
                    busyNum = busyNum + "," + lblCallNumber.Text;
                    btnBusy.Text = "置闲";
                }
                else
                {
                    busyNum = busyNum.Replace("," + lblCallNumber.Text, "");
                    btnBusy.Text = "置忙";
                }
            }
            
            AppConfig model = new AppConfig();
            model.ItemKey = "BusyNumber";
            model.ItemValue = busyNum;
            // The new list is saved as the BusyNumber item, and strReturn reports the outcome to
            // btnBusy_Click.
            appConfigManager.Update(model, out strReturn);
            Thread.Sleep(500);
            // Without a server connection, the setting is still saved, but no message is sent and
            // the icon and status label are not updated.
            if (tcpBaseClient != null)
            {
                tcpBaseClient.Send("&&service&&" + btnBusy.Text + "\r\n");
                // After the toggle, "置忙" or "Busy" means the extension was just removed from
                // BusyNumber and is shown as working. "置闲" or "Idle" means it was just added and
                // is shown as resting.
                if (btnBusy.Text == "置忙")
                {
                    this.pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.work;
                    lblRYStates.Text = "工作状态";
                }
                else if (btnBusy.Text == "置闲")
                {
                    this.pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.off_work;
                    lblRYStates.Text = "休息状态";
                }
                if (btnBusy.Text == "Busy")
                {
                    this.pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.work;
                    lblRYStates.Text = "Working state";
                }
                else if (btnBusy.Text == "Idle")
                {
                    this.pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.off_work;
                    lblRYStates.Text = "Rest state";
                }
            }
        }

        #region 页面控制
        /// <summary>
        /// 菜单绘制
        /// </summary>
        private void panMenu_Paint(object sender, PaintEventArgs e)
        {
            return;
        }

        /// <summary>
        /// 大小改变事件
        /// </summary>
        private void FormMainOperator_SizeChanged(object sender, EventArgs e)
        {
            // Forces the four custom-drawn panels to repaint at the new size.
            this.panMenu.Refresh();
            this.panCallInfo.Refresh();
            this.panCallStatus.Refresh();
            this.panCallMissed.Refresh();
        }
        #endregion

        private void tvDepartment_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu opens only for a right-click on a contact-directory node, and only
            // while the current selection (_treeNodeID) is also a contact node.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode currentNode = this.tvDepartment.GetNodeAt(e.X, e.Y);

                if ((currentNode != null) && _treeNodeID.Contains("C"))
                {
                    if (currentNode.Name.Contains("C"))
                    {
                        this.contextMenuStrip1.Show(this.tvDepartment, e.X, e.Y);
                    }
                }

            }


        }
        /// <summary>
        /// 右健编辑通讯录
        /// </summary>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
    
            // Modal editor. Its EventSearch event triggers eventSearch, which refreshes the local
            // data and notifies the server.
            FormContacts formContacts = new FormContacts();
            formContacts.EventSearch += eventSearch;
            formContacts.ShowDialog();
            
        }
        void eventSearch()
        {
            
            // Reloads the contact search data and rebuilds the tree, then sends "&UpdateSearch&"
            // so other clients refresh as well.
            loadSearchData("C");
            LoadDepartmentTree();
            if (tcpBaseClient != null)
            {
                tcpBaseClient.Send("&UpdateSearch&" + "\r\n");
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData_Contacts(string condition = "")
        {
            // Filters the cached _dtContactslist in memory and does nothing if the cache is null.
            if (_dtContactslist != null)
            {
                string where = "";
                // The directory filter is joined with AND only when a condition is given. Example:
                // a condition "Name like '%a%'" with directories "3,8" gives "Name like '%a%' AND
                // ContactsDirectoryID in (3,8)".
                if (strContactsDirectoryID.Length > 0)
                {
                    if (condition.Length > 0)
                    {
                        where = " AND ContactsDirectoryID in (" + strContactsDirectoryID.ToString() + ")";
                    }
                    else
                    {
                        where = " ContactsDirectoryID in (" + strContactsDirectoryID.ToString() + ")";
                    }
                }
                // DataTable.Select returns an array of matching rows, which ToDataTable turns back
                // into a table for binding.
                dgvContacts.DataSource = ToDataTable(_dtContactslist.Select(" " + condition + " " + where));
            }
        }
        /// <summary>
        /// 通讯录排序
        /// </summary>
        private void dgvContacts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //主窗口
            if (this.dgvContacts.Columns[e.ColumnIndex].Name == "RowNum_C" && dgvContacts.Rows[e.RowIndex].Cells["RowNum_C"] != null && dgvContacts.Rows[e.RowIndex].Cells["RowNum_C"].Value.ToString() == "")
            {
                //显示已排序的行号
                e.Value = e.RowIndex + 1;
            }
        }

        /// <summary>
        /// Same sequence as LblName_DoubleClick: prepare the number, dial, clear the input and
        /// refocus the search box.
        /// </summary>
        private void panFast1_DoubleClick(object sender, EventArgs e)
        {
            Set_txtCall();
            CallNum();
            txtCall.Text = "";
            txtSearch.Focus();
        }
        /// <summary>
        /// 呼叫按钮
        /// </summary>
        private void btnCallOut_Click(object sender, EventArgs e)
        {

            CommMethod.LogWriteFunc("日志", "点击呼叫", "按键操作日志");
            // When any line in listPhoneState is "已建立通话", the button transfers instead of
            // dialling.
            var find = listPhoneState.Find(p => p.state == "已建立通话");
            string flag = "呼叫";
            if (find != null)
            {
                flag = "转接";
            }
            if (flag == "呼叫")
            {
                // SetNum must run before CallNum so the number is ready to dial.
                SetNum();
                CallNum();
            }
            else
            {
                btnTransfer_Click(null, null);
            }
            // The inputs are cleared after either action.
            txtCall.Text = "";
            txtSearch.Text = "";
            txtSearch.Focus();
        }
        #region 话务操作
        /// <summary>
        /// 摘机按钮
        /// </summary>
        private void btnAnswer_Click(object sender, EventArgs e)
        {
            // Answering is handled entirely by AnswerPhone.
            AnswerPhone();
        }

        /// <summary>
        ///挂断按钮
        /// </summary>
        private void btnHangup_Click(object sender, EventArgs e)
        {
            CommMethod.LogWriteFunc("日志", "点击挂断", "话机操作日志");
            // During a conference the phone gets two POUND key presses, and CALLEND follows one
            // second later on a worker thread so the delay does not block the UI.
            if (lblCallStates.Text == "会议中")
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=POUND;POUND", PhoneUserName, PhonePassWord);

                ThreadStart childref = new ThreadStart(OperateTimeRecordCallEND);
                Thread childThread;
                childThread = new Thread(childref);
                childThread.Start();
            }
            else
            {
                // Outside a conference, CALLEND is sent only if some line is established or
                // dialling out ("外呼"). Otherwise nothing is sent, but txtCall is still cleared.
                var find = listPhoneState.Find(p => p.state == "已建立通话"||p.state=="外呼");
                if (find != null)
                {
                    CommMethod.LogWriteFunc("日志", "挂断电话:" + find.num, "话机操作日志");
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
                }
            }
            txtCall.Text = "";
        }
        private void OperateTimeRecordCallEND()
        {
            // Runs on the worker thread started by btnHangup_Click. The sleep spaces CALLEND one
            // second after the POUND keys.
            Thread.Sleep(1000);
            CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
        }

        /// <summary>
        /// 转接电话
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // Resets outerid and strips line breaks, so a pasted number reaches TransferMethod as
            // a single line.
            outerid = "";
            txtCall.Text = txtCall.Text.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
            TransferMethod();
        }
        private void TransferMethod()
        {
            CommMethod.LogWriteFunc("日志", "点击咨询转", "按键操作日志");
            // In conference mode, a transfer is skipped when the current extension (lblNowExt.Tag)
            // is the dispatcher number.
            if (_isConference == "true")
            {
                if (this.lblNowExt.Tag != null && this.lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }
            // For the PBX brand matched in _TFJPBXBrand, a transfer is skipped when the target's
            // state is "通话中".
            if (_TFJPBXBrand == "迅时")
            {
                if (GetCurrentCallState(txtCall.Text.Trim()) == "通话中")
                {
                    return;
                }
            }
            SetNum();
            // Special mode restores and retrieves the call, then starts ThreadProc on a new
            // thread. The Invoke only moves the thread start onto the UI thread.
            if (_isSpecial == "true")
            {
                btnRestore_Click(null, null);
                btnRetrieve_Click(null, null);
                button1.Invoke(new EventHandler(delegate
                {
                    Thread th = new Thread(new ThreadStart(ThreadProc));
                    th.Start();
                }));
            }
            else
            {
                // Normal mode needs a target number, a current line in state "已建立通话" and a server
                // connection. It then sends "&&ConnectExt&&<own extension>|<target>|<current
                // extension>".
                if (txtCall.Text.Trim().Length > 0)
                {
                    var find = listPhoneState.Find(p => p.moduleState == "当前通话"&&p.state=="已建立通话");
                    if (find != null && tcpBaseClient != null)
                    {
                        string ExtensionNum = CommMethod.GetConfigValue("ExtensionNum");
                        tcpBaseClient.Send("&&ConnectExt&&" + ExtensionNum + "|" + txtCall.Text + "|" + this.lblNowExt.Tag.ToString() + "\r\n");
                        lblCallStates.Text = "正在转接:" + txtCall.Tag.ToString() + "(" + GetCallName() + ")";
                        lblCallStates.Tag = txtCall.Text;
                        CommMethod.LogWriteFunc("日志", "咨询转：" + txtCall.Text.Trim(), "按键操作日志");
                        try
                        {
                            // The CallID is quoted with doubled single quotes, and only the newest
                            // matching record (ordered by ID descending) is updated.
                            if (!string.IsNullOrEmpty(find.call_id))
                            {
                                var list = operatorCallRecordManager.GetOperatorCallRecords(" CallID='" + find.call_id.Replace("'", "''") + "' order by ID desc");
                                if (list.Count > 0)
                                {
                                    var obj = list[0];
                                    // "咨询转" is appended with a slash. Example: an existing "转接"
                                    // becomes "转接/咨询转", and an empty value becomes just "咨询转".
                                    if (string.IsNullOrEmpty(obj.Operating))
                                    {
                                        obj.Operating = "咨询转";
                                    }
                                    else
                                    {
                                        obj.Operating = obj.Operating + "/咨询转";
                                    }
                                    string strReturn = "";
                                    operatorCallRecordManager.Update(obj, out strReturn);
                                    //增加操作员话务
                                    OperatorTraffic model = new OperatorTraffic();
                                    // Each consultation transfer also adds one OperatorTraffic row
                                    // with ConsultationCount 1, stamped with the current time.
                                    model.JobNum = FormLogin.LoginName;
                                    model.TrueName = FormLogin.TrueName;
                                    model.ConsultationCount = 1;
                                    model.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                    operatorTrafficManager.Add(model, out strReturn);

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors while recording the transfer are only logged, so the transfer
                            // message already sent to the server is not undone.
                            LogWriter.Log.Error("修改咨询转operatorCallRecord出错：" + ex.Message);
                        }
                    }
                }
                // txtCall is cleared only in normal mode, while the search box is cleared and
                // focused in both modes.
                txtCall.Text = "";
            }
            txtSearch.Text = "";
            txtSearch.Focus();
        }
        #endregion
    }

}
