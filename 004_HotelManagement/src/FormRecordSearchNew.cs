/*
 * Queries call records between two picked days, optionally filtered by a number fragment, and
 * binds them to the grid newest first. Double-clicking a row raises eventCallNumber with that
 * record's other-party number and closes the form with an OK result.
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 通话记录: the call records of a date range, newest first, optionally matching an extension
    /// or the other party's number. A double-clicked row gives its number back.
    /// </summary>
    public partial class FormRecordSearchNew : Form
    {
        private CallrecordManager callrecordManager = new CallrecordManager();

        /// <summary>
        /// The other party's number of the double-clicked record.
        /// </summary>
        public event Action<string> eventCallNumber;

        public FormRecordSearchNew()
        {
            InitializeComponent();
        }

        private void FormRecordSearchNew_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Call Records";
                FormLogin.LoadAllControl(this.Controls, 0);
            }
            // Both pickers start at today, so the first search lists only today's records.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;
            Search();
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // Each picked day runs from its 00:00:00 to its 23:59:59, so equal start and end cover
            // one whole day; a start after the end matches nothing.
            string strWhere = string.Format(" CallDate>='{0} 00:00:00' AND CallDate<='{1} 23:59:59' ", dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
            if (txtNumber.Text.Trim().Length > 0)
            {
                // Quotes are doubled so the text stays inside the SQL literal; " 801 " becomes a
                // match on '%801%' in either the extension or the other-party column.
                string number = txtNumber.Text.Trim().Replace("'", "''");
                strWhere += string.Format(" AND (ExtensionNum like '%{0}%' OR CallNumber like '%{0}%') ", number);
            }
            dgvRecord.DataSource = callrecordManager.GetModelList(strWhere + " order by CallRecordID desc");
        }

        private void dgvRecord_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            CallRecord record = dgvRecord.Rows[e.RowIndex].DataBoundItem as CallRecord;
            if (record != null && eventCallNumber != null)
            {
                eventCallNumber(record.CallNumber);
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
