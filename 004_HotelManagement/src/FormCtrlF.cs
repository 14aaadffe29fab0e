using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 查找 (Ctrl+F in the office console): an extension grade and a keyword, handed back as
    /// "grade&amp;keyword" (SearchEvent); the console filters its room list or contacts with them.
    /// </summary>
    public partial class FormCtrlF : Form
    {
        public event Action<string> SearchEvent;

        public FormCtrlF()
        {
            InitializeComponent();
            if (FormLogin._Language == "English")
            {
                this.Text = "Search";
                btnSearch.Text = "Search";
                cbExtType.Items.Clear();
                cbExtType.Items.AddRange(new object[] { "Extension: All", "IDD", "DDD", "Local", "Inside" });
            }
            cbExtType.SelectedIndex = 0;
        }

        /// <summary>
        /// Opened on a tree node: the node's type (-20 off the meeting nodes), which the search does not need.
        /// </summary>
        public FormCtrlF(int type)
            : this()
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (SearchEvent != null)
            {
                SearchEvent(cbExtType.Text + "&" + txtSearch.Text.Trim());
            }
        }
    }
}
