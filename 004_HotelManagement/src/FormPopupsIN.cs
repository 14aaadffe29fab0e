using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 来电排队提醒: a queued call arrived while the console was not in front. 查看 asks the console to
    /// come forward (evFromShow with the number) and closes the popup.
    /// </summary>
    public partial class FormPopupsIN : Form
    {
        public event Action<string> evFromShow;

        private string _callNumber;

        public FormPopupsIN(string callNumber)
        {
            InitializeComponent();
            _callNumber = callNumber;
            lblNumber.Text = callNumber;
        }

        private void FormPopupsIN_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Incoming Call";
                lblTitle.Text = "Queued call:";
                btnShow.Text = "View";
            }
            // Bottom right of the working area, above the task bar.
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new System.Drawing.Point(area.Right - this.Width, area.Bottom - this.Height);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (evFromShow != null)
            {
                evFromShow(_callNumber);
            }
            this.Close();
        }
    }
}
