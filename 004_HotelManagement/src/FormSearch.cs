/*
 * Rebuilds the grid from the shared contact table on every keystroke and passes the chosen number
 * to whoever subscribed to its events. Search reads the static _SearchData and _lists at each
 * call, so changes made elsewhere show at the next search. The call and blind-transfer paths both
 * go through SelectedNumber, close the form, then raise their event, and the KeyDown handler sends
 * Enter and Ctrl+Enter down those same paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 号码查找 (Ctrl+Z in the office console): finds a number in _SearchData (the console's extensions
    /// and contacts) by number, name, department, title or their pinyin initials; extensions in
    /// _lists show as 通话中. Enter calls it or, while a call is up ("转接"), transfers to it;
    /// Ctrl+Enter transfers blind; 取回 takes the held call back.
    /// </summary>
    public partial class FormSearch : Form
    {
        /// <summary>
        /// Static, so every instance searches the same table; when it is null, Search shows an
        /// empty grid.
        /// </summary>
        public static DataTable _SearchData = new DataTable();

        /// <summary>
        /// Extensions now in a call.
        /// </summary>
        public static List<string> _lists = new List<string>();

        /// <summary>
        /// Each of these is raised after the form has closed; _mode picks between PhoneEvent and
        /// CallTransferEvent.
        /// </summary>
        public event Action<string> PhoneEvent;
        public event Action<string> CallTransferEvent;
        public event Action<string> CtrlPhoneEvent;
        public event Action<string> RetrieveEvent;

        /// <summary>
        /// Columns matched against the keyword; CompanyName and the three pinyin columns are
        /// searched but not shown, and any column that _SearchData lacks is skipped.
        /// </summary>
        private static readonly string[] SearchColumns = { "ExtensionNum", "CallNumber", "ContactName", "CompanyName", "DepartmentName", "JobTitle", "PinYin", "DepartmentPinYin", "JobTitlePinYin" };

        /// <summary>
        /// Compared with "转接" exactly; any other value makes the main button raise PhoneEvent.
        /// </summary>
        private string _mode = "呼叫";

        public FormSearch()
        {
            InitializeComponent();
            // Only the six designer columns appear, bound by DataPropertyName to the table that
            // Search builds.
            dgvSearch.AutoGenerateColumns = false;
        }

        public FormSearch(string keyword, string mode)
            : this()
        {
            _mode = mode;
            btnCall.Text = mode;
            // Setting the text raises TextChanged, so a non-empty keyword is searched once here
            // and again in Load.
            txtSearch.Text = keyword;
        }

        private void FormSearch_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Search";
                // In English, any mode other than "转接" shows as Call.
                btnCall.Text = _mode == "转接" ? "Transfer" : "Call";
                btnBlindTransfer.Text = "Blind transfer";
                btnRetrieve.Text = "Retrieve";
            }
            Search();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // Example: " ZS " becomes "zs", which matches a PinYin value of "ZSan" because each
            // cell is lowercased too.
            string keyword = txtSearch.Text.Trim().ToLower();
            DataTable result = new DataTable();
            foreach (string column in new string[] { "ExtensionNum", "CallNumber", "ContactName", "DepartmentName", "JobTitle", "State" })
            {
                result.Columns.Add(column);
            }
            if (_SearchData != null)
            {
                foreach (DataRow row in _SearchData.Rows)
                {
                    // An empty keyword starts every row as found, so the whole table is listed.
                    bool found = keyword.Length == 0;
                    foreach (string column in SearchColumns)
                    {
                        if (!found && _SearchData.Columns.Contains(column) && row[column].ToString().ToLower().Contains(keyword))
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        string ext = row["ExtensionNum"].ToString();
                        // An extension listed in _lists gets the busy label; any other row leaves
                        // State empty.
                        string state = _lists.Contains(ext) ? (FormLogin._Language == "English" ? "Calling" : "通话中") : "";
                        result.Rows.Add(ext, row["CallNumber"], row["ContactName"], row["DepartmentName"], row["JobTitle"], state);
                    }
                }
            }
            dgvSearch.DataSource = result;
        }

        /// <summary>
        /// The chosen row's extension, or its other number when it has none; "" with a message when no row is chosen.
        /// </summary>
        private string SelectedNumber()
        {
            if (dgvSearch.CurrentRow == null)
            {
                MessageClass.ShowMessages("请选择号码");
                return "";
            }
            string number = dgvSearch.CurrentRow.Cells["ExtensionNum"].Value.ToString();
            // A row with an empty extension yields its CallNumber instead.
            return number.Length > 0 ? number : dgvSearch.CurrentRow.Cells["CallNumber"].Value.ToString();
        }

        private void btnCall_Click(object sender, EventArgs e)
        {
            string number = SelectedNumber();
            if (number.Length == 0)
            {
                return;
            }
            // Closing first means the subscriber acts on the number after this dialog is gone.
            this.Close();
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list.
            Action<string> handler = _mode == "转接" ? CallTransferEvent : PhoneEvent;
            if (handler != null)
            {
                handler(number);
            }
        }

        private void btnBlindTransfer_Click(object sender, EventArgs e)
        {
            string number = SelectedNumber();
            if (number.Length == 0)
            {
                return;
            }
            this.Close();
            if (CtrlPhoneEvent != null)
            {
                CtrlPhoneEvent(number);
            }
        }

        private void btnRetrieve_Click(object sender, EventArgs e)
        {
            this.Close();
            if (RetrieveEvent != null)
            {
                RetrieveEvent("");
            }
        }

        private void FormSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview delivers the key here first; suppressing it keeps Enter from also
                // reaching the focused text box or grid.
                e.SuppressKeyPress = true;
                // Only Control alone counts; Ctrl+Shift+Enter, for instance, falls through to the
                // call button.
                if (e.Modifiers == Keys.Control)
                {
                    btnBlindTransfer_Click(null, null);
                }
                else
                {
                    btnCall_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Down && txtSearch.Focused)
            {
                // Lets the user leave the search box with the Down arrow and pick a row from the
                // keyboard.
                dgvSearch.Focus();
            }
        }
    }
}
