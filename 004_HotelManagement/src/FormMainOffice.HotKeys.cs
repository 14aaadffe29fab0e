/*
 * Maps keyboard input on the main operator form to telephony actions, and handles several toolbar
 * buttons and grid events of the same form. KeyDown stores the pressed key name in the shared
 * pressKey field. It compares that name, alone or as a modifier name plus key such as "Ctrl+O",
 * with configurable shortcut fields and calls the matching button handler directly with null
 * arguments. KeyUp uses the same field to open the incoming call queue and then clears it. Blind
 * transfer goes out as keypad presses sent to the phone over HTTP or as a command over the TCP
 * client, and is then recorded against the latest call record. Grid clicks copy a number into
 * txtCall, and double clicks dial it through CallNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using NPinyin;
using System.Threading;
using TapiInterface;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.LogLib;

using TELSALIA.BillCommon.BusinessLogic.BLL;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        #region 快捷键
        /// <summary>
        /// Keys are checked in a fixed priority: Tab first, then Ctrl+F, then single-key shortcuts,
        /// then modifier combinations, then digit entry and Ctrl+Z. pressKey carries state between
        /// events. Pressing Ctrl alone stores "Ctrl", so the next KeyDown with O builds "Ctrl+O"
        /// and compares it with each shortcut field. KeyUp then clears pressKey again.
        /// </summary>
        private void FormMainOperator_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab moves focus back and forth between the search box and the grid for the selected
            // tree node. That grid is the contacts grid when the node id contains "C" and the
            // extension grid otherwise.
            if (e.KeyCode == Keys.Tab)
            {
                if (_treeNodeID.Contains("C"))
                {
                    if (dgvContacts.Focused)
                    {
                        this.txtSearch.Focus();
                    }
                    else
                    {
                        this.dgvContacts.Focus();
                    }
                }
                else
                {
                    if (this.dgvExtension.Focused)
                    {
                        this.txtSearch.Focus();
                    }
                    else
                    {
                        this.dgvExtension.Focus();
                    }
                }
            }
            else
            {
                // Ctrl+F is handled before any single-key or combination shortcut, so it cannot be
                // rebound through the shortcut fields.
                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
                {
                    // -20 is the marker for a meeting ("M") or contacts ("C") tree node. Only
                    // department ids, which are numeric, are parsed.
                    int type = -20;
                    if(!_treeNodeID.Contains("M") && !_treeNodeID.Contains("C")){
                        type = Convert.ToInt32(_treeNodeID);
                    }
                    // The dialog is modal, and its result arrives through FormCtrlF_SearchEvent
                    // while ShowDialog is still running.
                    _formCtrlF = new FormCtrlF(type);
                    _formCtrlF.SearchEvent += new Action<string>(FormCtrlF_SearchEvent);
                    _formCtrlF.ShowDialog();
                }
                else
                {
                    // Only the keys listed below set pressKey. Any other key leaves it unchanged,
                    // so it stays empty or keeps a modifier name stored by an earlier KeyDown.
                    if (e.KeyCode == Keys.F1)
                    {
                        pressKey = "F1";
                    }
                    else if (e.KeyCode == Keys.F2)
                    {
                        pressKey = "F2";
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        pressKey = "F3";
                    }
                    else if (e.KeyCode == Keys.F4)
                    {
                        pressKey = "F4";
                    }
                    else if (e.KeyCode == Keys.F5)
                    {
                        pressKey = "F5";
                    }
                    else if (e.KeyCode == Keys.F6)
                    {
                        pressKey = "F6";
                    }
                    else if (e.KeyCode == Keys.F7)
                    {
                        pressKey = "F7";
                    }
                    else if (e.KeyCode == Keys.F8)
                    {
                        pressKey = "F8";
                    }
                    else if (e.KeyCode == Keys.F9)
                    {
                        pressKey = "F9";
                    }
                    else if (e.KeyCode == Keys.F10)
                    {
                        pressKey = "F10";
                    }
                    else if (e.KeyCode == Keys.F11)
                    {
                        pressKey = "F11";
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        pressKey = "F12";
                    }
                    else if (e.KeyCode == Keys.Space)
                    {
                        pressKey = "Space";
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        pressKey = "Esc";
                    }
                    else if (e.KeyCode == Keys.Divide)
                    {
                        pressKey = "/";
                    }
                    else if (e.KeyCode == Keys.Subtract)
                    {
                        pressKey = "-";
                    }
                    else if (e.KeyCode == Keys.Add)
                    {
                        pressKey = "+";
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        pressKey = "Enter";
                    }
                    else if (e.KeyCode == Keys.Insert)
                    {
                        pressKey = "Insert";
                    }
                    else if (e.KeyCode == Keys.Home)
                    {
                        pressKey = "Home";
                    }
                    else if (e.KeyCode == Keys.Prior)
                    {
                        pressKey = "PageUp";
                    }
                    else if (e.KeyCode == Keys.Next)
                    {
                        pressKey = "PageDown";
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        pressKey = "Delete";
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        pressKey = "End";
                    }

                    // pressKey.Contains("F") admits every function key name from F1 to F12. If
                    // several shortcut fields hold the same key, only the first match in the chain
                    // below fires.
                    if (pressKey.Contains("F") || pressKey == "Enter" || pressKey == "Space" || pressKey == "Esc" || pressKey == "/" || pressKey == "-" || pressKey == "+" || pressKey == "Insert" || pressKey == "Home" || pressKey == "PageUp" || pressKey == "PageDown" || pressKey == "Delete" || pressKey == "End")
                    {
                        // Handlers are invoked with null sender and event arguments, running the
                        // same code as a button click but without event data.
                        if (pressKey == _CallOut)
                        {
                            btnCallOut_Click(null, null);
                        }
                        else if (pressKey == _CallAnswer)
                        {

                            btnAnswer_Click(null, null);
                        }
                        else if (pressKey == _CallHangup)
                        {
                            btnHangup_Click(null, null);
                        }
                        else if (pressKey == _CallTransfer)
                        {

                            btnTransfer_Click(null, null);
                        }
                        else if (pressKey == _CallBusyTransfer)
                        {
                            btnBusyTransfer_Click(null, null);
                        }
                        else if (pressKey == _CallRetrieve)
                        {
                            btnRetrieve_Click(null, null);
                        }
                        else if (pressKey == _CallConference)
                        {

                            btnConference_Click(null, null);
                        }
                        else if (pressKey == _CallHold)
                        {

                            btnHold_Click(null, null);
                        }
                        else if (pressKey == _CallRestore)
                        {

                            btnRestore_Click(null, null);
                        }
                        else if (pressKey == _CallIntrusion)
                        {

                            btnInsert_Click(null, null);
                        }
                        else if (pressKey == _CallDemolitions)
                        {

                            btnRemove_Click(null, null);
                        }
                        else if (pressKey == _IncomingCallAnswer)
                        {
                            Bu_Click2(null, null);
                        }
                        else if (pressKey == _CTC)
                        {
                            // Only the Name of the new Button is set before it is passed as
                            // sender. The _AddC shortcut below passes btnMeeting_Plus instead.
                            Button btn = new Button();
                            btn.Name = "btnMeeting_M";
                            btnConferenceM_Click(btn, null);
                        }
                        else if (pressKey == _AddC)
                        {
                            Button btn = new Button();
                            btn.Name = "btnMeeting_Plus";
                            btnConferenceM_Click(btn, null);
                        }

                        // The whole dial text is selected after any listed key, whether or not it
                        // matched a shortcut, so typing into the focused box replaces it.
                        txtCall.Select(0, txtCall.Text.Length);
                    }
                    else
                    {
                        // A bare modifier press only stores its name, and the combination is
                        // completed on the following KeyDown. When pressKey already holds a name,
                        // these branches are skipped and the event falls through to the
                        // combination checks.
                        if (e.Modifiers == Keys.Control && !(pressKey.Length > 0))
                        {
                            pressKey = "Ctrl";
                        }
                        else if (e.Modifiers == Keys.Alt && !(pressKey.Length > 0))
                        {
                            pressKey = "Alt";
                        }
                        else if (e.Modifiers == Keys.Shift && !(pressKey.Length > 0))
                        {
                            pressKey = "Shift";
                        }
                        else
                        {
                            // The combination is built from the stored modifier name and the
                            // KeyCode name; for example, "Ctrl" and Keys.O give "Ctrl+O". Each
                            // match returns at once, so the digit and Ctrl+Z handling below does
                            // not also run. Only the first four actions also select the dial text.
                            if (pressKey + "+" + e.KeyCode.ToString() == _CallOut)
                            {
                                btnCallOut_Click(null, null);
                                txtCall.Select(0, txtCall.Text.Length);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallAnswer)
                            {
                                btnAnswer_Click(null, null);
                                txtCall.Select(0, txtCall.Text.Length);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallHangup)
                            {
                                btnHangup_Click(null, null);
                                txtCall.Select(0, txtCall.Text.Length);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallTransfer)
                            {
                                btnTransfer_Click(null, null);
                                txtCall.Select(0, txtCall.Text.Length);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallBusyTransfer)
                            {
                                btnBusyTransfer_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallRetrieve)
                            {
                                btnRetrieve_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallConference)
                            {
                                btnConference_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallHold)
                            {
                                btnHold_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallRestore)
                            {
                                btnRestore_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallIntrusion)
                            {
                                btnInsert_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CallDemolitions)
                            {
                                btnRemove_Click(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _IncomingCallAnswer)
                            {
                                Bu_Click2(null, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _CTC)
                            {
                                Button btn = new Button();
                                btn.Name = "btnMeeting_M";
                                btnConferenceM_Click(btn, null);
                                return;
                            }
                            else if (pressKey + "+" + e.KeyCode.ToString() == _AddC)
                            {
                                Button btn = new Button();
                                btn.Name = "btnMeeting_Plus";
                                btnConferenceM_Click(btn, null);
                                return;
                            }
                        }

                        // A digit is appended to the dial box only when neither text box has
                        // focus, because a focused box already receives the typed character
                        // itself. The check accepts any contiguous part of "0123456789", which
                        // covers every single digit.
                        string number = CommMethod.FilterSpecial(e.KeyCode.ToString());
                        if (number.Length > 0 && "0123456789".Contains(number))
                        {
                            if (txtCall.Focused == false && txtSearch.Focused == false)
                            {
                                this.txtCall.Focus();
                                this.txtCall.Text += number;
                                this.txtCall.Select(this.txtCall.Text.Length, 0);
                            }
                        }
                        else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Z)
                        {
                            // Ctrl+Z is reached only when "Ctrl+Z" is not bound to a shortcut
                            // field above. It opens the search dialog with "转接" while any phone
                            // state reads "已建立通话", and with "呼叫" otherwise.
                            PhoneStateModel ps = listPhoneState.Find(p => p.state == "已建立通话");
                            string str = "呼叫";
                            if (ps != null)
                            {
                                str = "转接";
                            }
                            _formSearch = new FormSearch("", str);
                            _formSearch.PhoneEvent += new Action<string>(FormSearch_PhoneEvent);
                            _formSearch.CallTransferEvent += new Action<string>(_formSearch_CallTransferEvent);
                            _formSearch.CtrlPhoneEvent += new Action<string>(FormSearch_CtrlPhoneEvent);
                            _formSearch.RetrieveEvent += new Action<string>(_FormSearch_RetrieveEvent);
                            _formSearch.ShowDialog();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Puts the number chosen in the search dialog into txtCall and then runs the transfer
        /// handler.
        /// </summary>
        void _formSearch_CallTransferEvent(string obj)
        {
            txtCall.Text = obj;
            btnTransfer_Click(null, null);
        }
        /// <summary>
        /// The string passed in is not used; the retrieve handler is called with null arguments.
        /// </summary>
        void _FormSearch_RetrieveEvent(string obj)
        {
            btnRetrieve_Click(null, null);
        }
        /// <summary>
        /// Writes the chosen number into txtCall, which btnBusyTransfer_Click then reads as its
        /// blind transfer target.
        /// </summary>
        void FormSearch_CtrlPhoneEvent(string obj)
        {
            txtCall.Text = obj;
            btnBusyTransfer_Click(null, null);
        }
        /// <summary>
        /// Receives "extensionType&amp;searchText" from the Ctrl+F dialog and keeps both halves in
        /// the shared _ExtType and _Search fields for the reload that follows. A department node
        /// walks the tree through ErgodicTreeView. A contacts node walks it with "a" and reloads
        /// the contacts grid. A meeting node reloads nothing. Both fields are reset afterwards, so
        /// the filter affects this reload only.
        /// </summary>
        void FormCtrlF_SearchEvent(string obj)
        {
            string[] arr = obj.Split('&');
            _ExtType = arr[0];
            _Search = arr[1];
            // As in the Ctrl+F handler, meeting ("M") and contacts ("C") node ids stay -20, so
            // a "C" node reaches the contacts branch.
            int type = -20;
            if (!_treeNodeID.Contains("M") && !_treeNodeID.Contains("C"))
            {
                type = Convert.ToInt32(_treeNodeID);
            }
            // Department node ids parse to non-negative numbers, so any department node takes this
            // branch.
            if (type >= 0)
            {
                foreach (TreeNode node in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(node, "");
                }
            }
            else
            {
                if (_treeNodeID.Contains("C"))
                {
                    foreach (TreeNode node in this.tvDepartment.Nodes)
                    {
                        ErgodicTreeView(node, "a");
                    }
                    StringBuilder sb = new StringBuilder();
                    if (_Search.Trim().Length > 0)
                    {
                        // Single quotes are doubled before the keyword goes inside the LIKE
                        // literals of the DataTable filter that LoadData_Contacts applies. An empty
                        // or blank search adds no filter, so all contacts load.
                        string keyword = arr[1].Replace("'", "''");
                        // For the search O'Neil, the first term becomes (ContactName like
                        // '%O''Neil%'. The parenthesis closed after the last term groups all
                        // eleven OR terms into one condition.
                        sb.AppendFormat("(ContactName like '%{0}%'", keyword);
                        sb.AppendFormat(" OR CompanyName like '%{0}%'", keyword);
                        sb.AppendFormat(" OR DepartmentName like '%{0}%'", keyword);
                        sb.AppendFormat(" OR JobTitle like '%{0}%'", keyword);
                        sb.AppendFormat(" OR OfficePhone like '%{0}%'", keyword);
                        sb.AppendFormat(" OR MobilePhone like '%{0}%'", keyword);
                        sb.AppendFormat(" OR Mail like '%{0}%'", keyword);
                        sb.AppendFormat(" OR ReservedFile like '%{0}%'", keyword);
                        sb.AppendFormat(" OR ContactPinYin like '%{0}%'", keyword);
                        sb.AppendFormat(" OR DepartmentPinYin like '%{0}%'", keyword);
                        sb.AppendFormat(" OR JobTitlePinYin like '%{0}%')", keyword);
                    }

                    // This is called even when sb is empty, which reloads the contacts with no
                    // filter.
                    this.LoadData_Contacts(sb.ToString());
                }
            }
            // The search fields go back to the all-extensions label for the login language and an
            // empty search text.
            _ExtType = FormLogin._Language == "English" ? "Extension: All" : "分机:全部";
            _Search = "";
        }
        /// <summary>
        /// Puts the number chosen in the search dialog into txtCall and then runs the call-out
        /// handler.
        /// </summary>
        void FormSearch_PhoneEvent(string obj)
        {
            txtCall.Text = obj;
            btnCallOut_Click(null, null);
        }
        /// <summary>
        /// The queue logic runs only when an incoming call queue key is configured. Pressing that
        /// key moves focus to panMenu, which takes focus off both grids as the arrow key check
        /// below requires.
        /// </summary>
        private void FormMainOperator_KeyUp(object sender, KeyEventArgs e)
        {
            if (_IncomingCallQueue.Length > 0)
            {
                if (pressKey == _IncomingCallQueue)
                {
                    this.panMenu.Focus();
                    // Setting the index to 1 and then calling Up_IncomingCallQueue steps it to 0,
                    // so the first queued panel gets highlighted. With an empty queue, Up finds no
                    // panel and the index stays 1.
                    UpDownJ_IncomingCallQueue = 1;
                    if (_panels_IncomingCallQueue.Count > 0)
                    {
                        _panel_IncomingCallQueue = _panels_IncomingCallQueue[0];
                    }
                    Up_IncomingCallQueue();
                }
                // Arrow keys move through the queue only while neither grid has focus, so arrow
                // navigation inside the grids is left alone.
                if (!dgvContacts.Focused && !dgvExtension.Focused)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        Up_IncomingCallQueue();
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Down_IncomingCallQueue();
                    }
                }
            }
            // pressKey is cleared on every key release, so a modifier name stored by KeyDown lasts
            // only until the next key is let go.
            pressKey = "";
        }

        /// <summary>
        /// Moves the selection one panel up. At index 0, j becomes -1 and nothing changes. The
        /// count check also leaves the selection alone if the panel list has shrunk below j.
        /// </summary>
        private void Up_IncomingCallQueue()
        {
            int j = UpDownJ_IncomingCallQueue - 1;
            if (j >= 0)
            {
                if (_panels_IncomingCallQueue.Count > j)
                {
                    UpDownJ_IncomingCallQueue = j;
                    _panel_IncomingCallQueue = _panels_IncomingCallQueue[j];
                    UD_IncomingCallQueue();
                }
            }
        }

        /// <summary>
        /// Moves the selection one panel down and stops at the last panel. With three panels and
        /// index 2, j is 3, the count check fails and nothing changes.
        /// </summary>
        private void Down_IncomingCallQueue()
        {
            int j = UpDownJ_IncomingCallQueue + 1;
            if (_panels_IncomingCallQueue.Count > j)
            {
                UpDownJ_IncomingCallQueue = j;
                _panel_IncomingCallQueue = _panels_IncomingCallQueue[j];
                UD_IncomingCallQueue();
            }
        }

        /// <summary>
        /// Every queue panel is repainted in the normal colour, then the selected one is marked.
        /// Panels are matched by Name rather than by reference, so two panels with the same name
        /// would both be highlighted.
        /// </summary>
        private void UD_IncomingCallQueue()
        {
            for (int i = 0; i < _panels_IncomingCallQueue.Count; i++)
            {
                _panels_IncomingCallQueue[i].BackColor = Color.FromArgb(215, 227, 250);
                if (_panel_IncomingCallQueue.Name == _panels_IncomingCallQueue[i].Name)
                {
                    _panels_IncomingCallQueue[i].BackColor = Color.FromArgb(165,250,230);
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the night service dialog modally, with its SendEvent wired to the shared
        /// formMainCheckIn_SendEvent handler. After the dialog closes, every root node is passed to
        /// ErgodicTreeView with "1", and focus returns to the dial box.
        /// </summary>
        private void btnNightService_Click(object sender, EventArgs e)
        {
            FormNightService formImportExport = new FormNightService();
            formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            formImportExport.ShowDialog();
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "1");
            }
            this.txtCall.Focus();
        }
        /// <summary>
        /// FormLogin._Language chooses the English or the default form, and both are wired to the
        /// same SendEvent handler.
        /// </summary>
        private void btnNightTrial_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormNightTrialE formImportExport = new FormNightTrialE();
                formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
                formImportExport.ShowDialog();
            }
            else
            {
                FormNightTrial formImportExport = new FormNightTrial();
                formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
                formImportExport.ShowDialog();
            }
            this.txtCall.Focus();
        }

        /// <summary>
        /// Opens the prompt dialog in the login language. It has no event wiring, and no tree walk
        /// follows it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormPromptE formImportExport = new FormPromptE();
                formImportExport.ShowDialog();
            }
            else
            {
                FormPrompt formImportExport = new FormPrompt();
                formImportExport.ShowDialog();
            }
            this.txtCall.Focus();
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            FormMainVoice formImportExport = new FormMainVoice();
            formImportExport.ShowDialog();
            this.txtCall.Focus();
        }

        /// <summary>
        /// Draws a one-pixel sky blue border. Width and height are reduced by 1 because
        /// DrawRectangle covers width plus one pixels, which would put the right and bottom edges
        /// outside the panel.
        /// </summary>
        private void panCallInfo_Paint(object sender, PaintEventArgs e)
        {
            Panel p = (Panel)sender;
            Graphics g = e.Graphics;

            g.DrawRectangle(Pens.SkyBlue, 0, 0, p.Width - 1, p.Height - 1);
        }

        private void btnShezhi_Click(object sender, EventArgs e)
        {
            // The screen cursor position is converted into the button's client coordinates, which
            // Show expects, and the menu opens below and to the right of that point.
            this.contextMenuStrip2.Show((sender as Button), (sender as Button).PointToClient(Cursor.Position), ToolStripDropDownDirection.BelowRight);
            this.txtCall.Focus();
        }
        /// <summary>
        /// Copies the selected extension from lblNowExt.Tag into the shared _FJHMNUM field before
        /// opening the dialog, which receives this form; with no Tag, the previous value stays. The
        /// dialog result is ignored, and the tree walk runs however the dialog closed.
        /// </summary>
        private void btnCUpdateGrade_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainUpdateGrade formImportExport = new FormMainUpdateGrade(this);
            formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (formImportExport.ShowDialog() == DialogResult.OK)
            { }
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "");
            }
        }
        /// <summary>
        /// Follows the same flow as the grade dialog, passing "开启" to FormMainNoDisturb; the
        /// handler further down passes "关闭" to the same form.
        /// </summary>
        private void btnCOpenNoDisturb_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainNoDisturb formImportExport = new FormMainNoDisturb("开启", this);
            formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (formImportExport.ShowDialog() == DialogResult.OK)
            { }

            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "");
            }
        }
        /// <summary>
        /// Follows the same flow again; FormMainCloseWake receives the number 1 and, unlike the
        /// no-disturb dialog, no reference to this form.
        /// </summary>
        private void btnCCloseWake_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainCloseWake formImportExport = new FormMainCloseWake(1);
            formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (formImportExport.ShowDialog() == DialogResult.OK)
            { }

            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "");
            }
        }
        private void btnCCloseNoDisturb_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainNoDisturb formImportExport = new FormMainNoDisturb("关闭", this);
            formImportExport.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (formImportExport.ShowDialog() == DialogResult.OK)
            { }

            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "");
            }
        }
        /// <summary>
        /// Ticks the first cell of every row in dgvExtension.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvExtension.Rows.Count; i++)
            {
                dgvExtension.Rows[i].Cells[0].Value = true;
            }
        }
        /// <summary>
        /// Inverts the tick in the first cell of each row. An empty cell counts as unticked and
        /// becomes ticked.
        /// </summary>
        private void btnReSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvExtension.Rows.Count; i++)
            {
                if (dgvExtension.Rows[i].Cells[0].Value != null && (bool)dgvExtension.Rows[i].Cells[0].Value)
                {
                    dgvExtension.Rows[i].Cells[0].Value = false;
                }
                else
                {
                    dgvExtension.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Performs a blind transfer to the number in txtCall. After the guards, 三汇 and Alcatel
        /// PBXs receive keypad presses built from the SynwayBlindTCode template. Every other brand,
        /// 迅时 included, uses either the TCP command when APITransfer is "true" or the *38 keypad
        /// sequence followed by a delayed hangup.
        /// </summary>
        private void btnBusyTransfer_Click(object sender, EventArgs e)
        {
            // Line breaks are removed first so they are neither pressed as keys nor included in
            // the TCP command.
            txtCall.Text = txtCall.Text.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
            CommMethod.LogWriteFunc("日志", "点击盲转", "按键操作日志");
            //会议状态下，选中坐席为调度台，不做操作
            if (_isConference == "true")
            {
                // In conference mode, nothing happens while the selected seat is the dispatcher
                // number.
                if (this.lblNowExt.Tag != null && this.lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }
            if (_isSpecial == "true")
            {
                // When _isSpecial is "true", the restore handler runs before the transfer starts.
                btnRestore_Click(null, null);
            }
            #region 迅时功能
            // For 迅时 this guard is the only extra step: the transfer stops while the target's
            // state reads "通话中", and otherwise it continues into the generic branch below.
            if (_TFJPBXBrand == "迅时")
            {
                //如果状态为通话中不允许盲转
                if (GetCurrentCallState(txtCall.Text.Trim()) == "通话中")
                {
                    return;
                }
            }
            #endregion
            #region 三汇、Alcatel功能
            if (_TFJPBXBrand == "三汇" || _TFJPBXBrand == "Alcatel")
            {
                // The template may contain DN, which is replaced by the dial text, and POUND,
                // which is removed and sent as a separate final key. With the template *38DNPOUND
                // and dial text 8001, t becomes *388001, and the pound key follows the seven
                // presses.
                string ss = CommMethod.GetConfigValue("SynwayBlindTCode");
                string suffix = "";
                if(ss.Contains("POUND")){
                    suffix = "1";
                }
                ss = ss.Replace("POUND","");
                string t = ss.Replace("DN", txtCall.Text);
                // Targets listed in the comma-separated ServiceNumber setting are keyed as they
                // are. Other targets get the attendant prefix and a comma in front, unless the
                // dial text already contains a comma. With prefix 9 and t equal to 8001, the keys
                // become 9,8001. With no prefix, t is only copied back into txtCall.
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> listService = new List<string>();
                foreach (string str in serviceNumber.Split(','))
                {
                    listService.Add(str);
                }
                if (!listService.Contains(t))
                {
                    if (!txtCall.Text.Contains(","))
                    {
                        String prefix = "";
                        if (this._AttendantPrefix.Length>0)
                        {
                            prefix = _AttendantPrefix + ",";
                        }
                        t = prefix + t;
                        txtCall.Text = t;
                    }
                }
                // Each character, including the comma, is sent as its own servlet key request, in
                // order.
                char[] charArr = t.ToCharArray();
                foreach (char ch in charArr)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + ch.ToString(), PhoneUserName, PhonePassWord);
                }
                // When the template carried POUND, the pound key is sent last, after all the other
                // characters.
                if(suffix == "1"){
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=POUND", PhoneUserName, PhonePassWord);
                }
            }
            #endregion
            else
            {
                // Any brand other than 三汇 and Alcatel: when APITransfer is "true" the transfer
                // goes out as a text command over the TCP client, and otherwise it is keyed into
                // the phone.
                string _APITransfer = CommMethod.GetConfigValue("APITransfer");
                if (_APITransfer == "true")
                {
                    if (this.listPhoneState.Count > 0 && this.lblNowExt.Tag != null)
                    {
                        // The command is sent only when the selected extension has a phone state
                        // of "已建立通话". Without such a call, nothing is sent and only the closing
                        // log entry is written.
                        PhoneStateModel ps = listPhoneState.Find(p => p.num == lblNowExt.Tag.ToString() && p.state == "已建立通话");
                        if (ps != null)
                        {
                            // Set_txtCall runs before the command is built, so the command uses
                            // txtCall as that method leaves it.
                            Set_txtCall();
                            //操作描述：盲转&&BusyTransfer&&目标号码|分机
                            string blindTransfer = "&&BusyTransfer&&" + txtCall.Text + "|" + this.lblNowExt.Tag.ToString();
                            CommMethod.LogWriteFunc("日志", "盲转:" + blindTransfer, "话机操作日志");
                            // For target 8001 from extension 601, the line sent is
                            // &&BusyTransfer&&8001|601 followed by CRLF.
                            if (tcpBaseClient != null)
                            {
                                tcpBaseClient.Send(blindTransfer + "\r\n");
                            }
                    
                            try
                            {
                                if (!string.IsNullOrEmpty(ps.call_id))
                                {
                                    // Single quotes in the call id are doubled before it goes into
                                    // the WHERE text. Ordering by ID descending puts the newest
                                    // record for that call at index 0.
                                    List<OperatorCallRecord> ops = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", ps.call_id.Replace("'", "''")));
                                    if (ops.Count > 0)
                                    {
                                        OperatorCallRecord curr = ops[0];
                                        // The operation history is kept as a slash-separated list:
                                        // an empty value becomes "盲转", and "转接" becomes "转接/盲转".
                                        if (string.IsNullOrEmpty(curr.Operating))
                                        {
                                            curr.Operating = "盲转";
                                        }
                                        else
                                        {
                                            curr.Operating = curr.Operating + "/盲转";
                                        }
                                        string msg = "";
                                        operatorCallRecordManager.Update(curr, out msg);
                                        // Each blind transfer also adds a traffic row for the
                                        // logged-in operator with a count of 1, stamped with the
                                        // current local time as text.
                                        OperatorTraffic model = new OperatorTraffic();
                                        model.JobNum = FormLogin.LoginName;
                                        model.TrueName = FormLogin.TrueName;
                                        model.BlindTransferCount = 1;
                                        model.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        operatorTrafficManager.Add(model, out msg);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures in this record keeping are logged and not rethrown, so
                                // the boxes below are still cleared.
                                LogWriter.Log.Error("修改盲转operatorCallRecord出错：" + ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // On the keypad path, SetNum runs first. Then *38 and the dial text are
                    // pressed one character per request and closed with POUND; for 8001, that is
                    // *388001 followed by POUND.
                    SetNum();
                    #region 非讯时功能
                    char[] numArr = ("*38" + txtCall.Text).ToCharArray();
                    foreach (char ch in numArr)
                    {
                        CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + ch.ToString(), PhoneUserName, PhonePassWord);
                    }
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=POUND", PhoneUserName, PhonePassWord);
                    // The worker thread lets this handler continue straight away while the hangup
                    // waits its two seconds.
                    ThreadStart newThread = new ThreadStart(OperateTimeRecord2);
                    Thread startThread = new Thread(newThread);
                    startThread.Start();
                    try
                    {
                        // This is the same call record and traffic update as in the TCP path, but
                        // here the keys have already been sent whether or not an established call
                        // is found.
                        if (this.listPhoneState.Count > 0 && this.lblNowExt.Tag != null)
                        {
                            PhoneStateModel ps = listPhoneState.Find(p => p.num == lblNowExt.Tag.ToString() && p.state == "已建立通话");
                            if (ps != null)
                            {
                                if (!string.IsNullOrEmpty(ps.call_id))
                                {
                                    List<OperatorCallRecord> ops = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", ps.call_id.Replace("'", "''")));
                                    if (ops.Count > 0)
                                    {
                                        OperatorCallRecord curr = ops[0];
                                        if (string.IsNullOrEmpty(curr.Operating))
                                        {
                                            curr.Operating = "盲转";
                                        }
                                        else
                                        {
                                            curr.Operating = curr.Operating + "/盲转";
                                        }
                                        string msg = "";
                                        operatorCallRecordManager.Update(curr, out msg);
                                        OperatorTraffic model = new OperatorTraffic();
                                        model.JobNum = FormLogin.LoginName;
                                        model.TrueName = FormLogin.TrueName;
                                        model.BlindTransferCount = 1;
                                        model.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        operatorTrafficManager.Add(model, out msg);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.Log.Error("修改盲转operatorCallRecord出错：" + ex.Message);
                    }
                    #endregion
                }
                // This entry is logged once per transfer on both generic paths, with the dial text
                // as it stands at this point.
                CommMethod.LogWriteFunc("日志", "盲转：" + txtCall.Text, "按键操作日志");
            }
            // These lines run after every path that passed the guards, including the TCP path when
            // no established call was found.
            txtCall.Text = "";
            txtSearch.Text = "";
            txtSearch.Focus();

        }
        /// <summary>
        /// Runs on the worker thread started by btnBusyTransfer_Click: it sleeps two seconds and
        /// then calls the hangup handler once.
        /// </summary>
        private void OperateTimeRecord2()
        {
            System.Threading.Thread.Sleep(2000);
            btnHangup_Click(null, null);
        }
        /// <summary>
        /// Double clicking column 2 copies the ExtensionNum cell into txtCall, and column 3 copies
        /// the CallNumber cell. Any other cell leaves txtCall as it was. In every case, Set_txtCall
        /// and CallNum then run, the dial box is cleared and focus returns to the search box.
        /// </summary>
        private void dgvExtension_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"] != null && dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value != null)
                {
                    string num = dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value.ToString();
                    txtCall.Text = num;
                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["CallNumber"] != null && dgvExtension.Rows[e.RowIndex].Cells["CallNumber"].Value != null)
                {
                    string num = dgvExtension.Rows[e.RowIndex].Cells["CallNumber"].Value.ToString();
                    txtCall.Text = num;
                }
            }
            Set_txtCall();
            CallNum();
            txtCall.Text = "";
            txtSearch.Focus();
            return;
        }
        //联系人
        private void dgvContacts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click fills the dial box from the clicked contact cell without dialling.
            txtCallValue(e);
        }
        private void dgvContacts_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The focus check limits updates to current-cell changes made while the grid has
            // focus, such as arrow keys after Tab has moved focus into it.
            if (dgvContacts.Focused)
            {
                txtCallValue(e);
            }
        }
        private void dgvContacts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The dial box is filled again from the double-clicked cell, then dialled through
            // Set_txtCall and CallNum and cleared.
            txtCallValue(e);
            Set_txtCall();
            CallNum();
            txtCall.Text = "";
            txtSearch.Focus();
        }

        /// <summary>
        /// Clears txtCall and, when the cell lies in one of the phone columns (OfficePhone,
        /// MobilePhone or OtherPhoneOne to OtherPhoneEight), copies that cell's text into it. A
        /// name or other non-phone column, or an empty phone cell, leaves the box empty. Header
        /// cells, whose row or column index is -1, leave txtCall untouched.
        /// </summary>
        private void txtCallValue(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex >= 0)
                {
                    txtCall.Text = "";
                    if (dgvContacts.Columns[e.ColumnIndex].Name == "OfficePhone")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "MobilePhone")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneOne")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneOne"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneOne"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneTwo")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneTwo"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneTwo"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneThree")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneThree"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneThree"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneFour")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneFour"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneFour"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneFive")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneFive"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneFive"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneSix")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneSix"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneSix"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneSeven")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneSeven"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneSeven"].Value.ToString(); }
                    }
                    else if (dgvContacts.Columns[e.ColumnIndex].Name == "OtherPhoneEight")
                    {
                        if (dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneEight"].Value != null)
                        { txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OtherPhoneEight"].Value.ToString(); }
                    }
                }
            }
        }
    }
}
