/*
 * Lists recorded calls from d_RecordCDR whose StartTime falls in the chosen range, optionally
 * narrowed to a number found in either the extension or the other party, and opens a chosen row's
 * recording. The constructor presets the range to today, Load switches labels to English, search
 * builds a SQL filter string for RecordCDRManager.Select, and play reads the RecordingPath cell of
 * the current row, so the grid must be filled by a search first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 录音查询: the recorded calls (d_RecordCDR) of a time span, by extension or other party; 播放
    /// opens the chosen call's recording file.
    /// </summary>
    public partial class FormSoundSearchNew : Form
    {
        private RecordCDRManager recordCDRManager = new RecordCDRManager();

        public FormSoundSearchNew()
        {
            InitializeComponent();
            // With this off, binding the table adds no columns of its own; play still needs a grid
            // column named RecordingPath.
            dgvRecord.AutoGenerateColumns = false;
            dtpStart.Value = DateTime.Today;
            // Midnight tonight minus one second gives 23:59:59, so the inclusive range covers all
            // of today.
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void FormSoundSearchNew_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Recordings";
                lblNumber.Text = "Number:";
                lblTime.Text = "Time:";
                btnSearch.Text = "Search";
                btnPlay.Text = "Play";
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (dtpStart.Value > dtpEnd.Value)
            {
                MessageClass.ShowMessages("开始时间不能大于结束时间");
                return;
            }
            string where = string.Format("StartTime>='{0}' and StartTime<='{1}'", dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            // Doubling a quote keeps it inside the SQL literal, e.g. 8'01 becomes 8''01.
            string number = txtNumber.Text.Trim().Replace("'", "''");
            if (number.Length > 0)
            {
                where += string.Format(" and (ExtensionNum like '%{0}%' or CallNumber like '%{0}%')", number);
            }
            // The ordering rides on the end of the where text, newest call first.
            dgvRecord.DataSource = recordCDRManager.Select("StartTime,ExtensionNum,CallNumber,CallDuration,RecordingPath", "d_RecordCDR", where + " order by StartTime desc");
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (dgvRecord.CurrentRow == null)
            {
                MessageClass.ShowMessages("请选择通话记录");
                return;
            }
            string path = dgvRecord.CurrentRow.Cells["RecordingPath"].Value.ToString();
            if (path.Length == 0 || !File.Exists(path))
            {
                MessageClass.ShowMessages("录音文件不存在");
                return;
            }
            // Opens the file with the program the system associates with its extension.
            Process.Start(path);
        }
    }
}
