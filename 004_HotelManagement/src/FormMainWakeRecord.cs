/*
 * Lists wake-up records for a range of days, optionally for matching rooms. Load sets both pickers
 * to today and then runs the same Search that the toolbar button uses.
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 叫醒记录: the wake-up records of a date range, newest first, optionally of one room.
    /// </summary>
    public partial class FormMainWakeRecord : Form
    {
        private WakeRecordManager wakeRecordManager = new WakeRecordManager();

        public FormMainWakeRecord()
        {
            InitializeComponent();
        }

        private void FormMainWakeRecord_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Wake Up Records";
                FormLogin.LoadAllControl(this.Controls, 0);
            }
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
            // Both dates cover whole days: the same start and end day spans 00:00:00 to 23:59:59
            // of that day, and an end before the start returns no rows.
            string strWhere = string.Format(" WakeDate>='{0} 00:00:00' AND WakeDate<='{1} 23:59:59' ", dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
            if (txtFJHM.Text.Trim().Length > 0)
            {
                // This is a substring match, so "10" also finds rooms 101 and 210.
                strWhere += string.Format(" AND ExtensionNum like '%{0}%' ", txtFJHM.Text.Trim().Replace("'", "''"));
            }
            // The ORDER BY clause is appended to the condition text, so GetModels receives it as
            // part of the where string.
            dgvWakeRecord.DataSource = wakeRecordManager.GetModels(strWhere + " order by WakeRecordID desc");
        }
    }
}
