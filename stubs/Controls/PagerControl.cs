// Stand-in for the outside control library GSControls (GSControls.PagerControl, the consoles' paged grid):
// a small working replacement with only the members the program uses. It runs its own paged query
// (MySQL "limit") on TableName with the connection string of appSettings "ConnectionString", binds the page
// to dataGridView, and offers first/previous/next/last buttons; a page change raises SetEvent.
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GSControls
{
    public class PagerControl : UserControl
    {
        /// <summary>
        /// "English" shows the buttons and the page label in English.
        /// </summary>
        public static string _language = "";

        /// <summary>
        /// Raised after the user moves to another page.
        /// </summary>
        public event Action SetEvent;

        public int PageSize = 20;

        /// <summary>
        /// Current page, counted from 1.
        /// </summary>
        public int NowPageCount = 1;

        public DataGridView dataGridView;

        public string TableName = "";

        /// <summary>
        /// Key field, counted for the number of rows.
        /// </summary>
        public string MostlyField = "";

        public string ShowField = "*";

        public string OrderField = "";

        /// <summary>
        /// Raw WHERE text (without "where"); empty selects every row.
        /// </summary>
        public string Condition = "";

        private int pageCount = 1;

        private DataTable dataTable;

        private readonly Button btnFirst = new Button();
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnLast = new Button();
        private readonly Label lblPage = new Label();

        public PagerControl()
        {
            Size = new Size(420, 28);
            Button[] buttons = { btnFirst, btnPrev, btnNext, btnLast };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Size = new Size(60, 24);
                buttons[i].Location = new Point(2 + i * 64, 2);
                Controls.Add(buttons[i]);
            }
            lblPage.AutoSize = true;
            lblPage.Location = new Point(262, 8);
            Controls.Add(lblPage);
            btnFirst.Click += delegate { GoTo(1); };
            btnPrev.Click += delegate { GoTo(NowPageCount - 1); };
            btnNext.Click += delegate { GoTo(NowPageCount + 1); };
            btnLast.Click += delegate { GoTo(pageCount); };
            SetTexts(0);
        }

        /// <summary>
        /// The rows of the current page.
        /// </summary>
        public DataTable GetDataTable
        {
            get { return dataTable; }
        }

        public void DataBind()
        {
            DataBind(null);
        }

        /// <summary>
        /// Loads the current page (kept within the pages there are) and binds it to dataGridView.
        /// </summary>
        public void DataBind(object obj)
        {
            string where = string.IsNullOrEmpty(Condition) ? "" : " where " + Condition;
            string count = string.IsNullOrEmpty(MostlyField) ? "*" : MostlyField;
            using (MySqlConnection cn = new MySqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            {
                cn.Open();
                int rows = Convert.ToInt32(new MySqlCommand("select count(" + count + ") from " + TableName + where, cn).ExecuteScalar());
                int size = PageSize > 0 ? PageSize : 1;
                pageCount = Math.Max(1, (rows + size - 1) / size);
                NowPageCount = Math.Min(Math.Max(1, NowPageCount), pageCount);
                MySqlCommand cmd = new MySqlCommand("select " + ShowField + " from " + TableName + where
                    + (string.IsNullOrEmpty(OrderField) ? "" : " order by " + OrderField) + " limit ?Start, ?Size", cn);
                cmd.Parameters.AddWithValue("?Start", (NowPageCount - 1) * size);
                cmd.Parameters.AddWithValue("?Size", PageSize > 0 ? PageSize : 0);
                DataTable table = new DataTable();
                new MySqlDataAdapter(cmd).Fill(table);
                dataTable = table;
                SetTexts(rows);
            }
            if (dataGridView != null)
            {
                dataGridView.DataSource = dataTable;
            }
        }

        private void GoTo(int page)
        {
            NowPageCount = page;
            DataBind();
            if (SetEvent != null)
            {
                SetEvent();
            }
        }

        private void SetTexts(int rows)
        {
            bool english = _language == "English";
            btnFirst.Text = english ? "First" : "首页";
            btnPrev.Text = english ? "Prev" : "上一页";
            btnNext.Text = english ? "Next" : "下一页";
            btnLast.Text = english ? "Last" : "尾页";
            lblPage.Text = english
                ? string.Format("{0} rows, page {1}/{2}", rows, NowPageCount, pageCount)
                : string.Format("共{0}条 第{1}/{2}页", rows, NowPageCount, pageCount);
        }
    }
}
