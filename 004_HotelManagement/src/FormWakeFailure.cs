/*
 * Read-only dialog that shows the wake-up failure text passed to its constructor. Load switches
 * the title and button to English when that language is chosen, and OK closes it.
 */
using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 叫醒失败: shows the text that the middleware sent.
    /// </summary>
    public partial class FormWakeFailure : Form
    {
        public FormWakeFailure(string message)
        {
            InitializeComponent();
            txtMessage.Text = message;
        }

        private void FormWakeFailure_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Wake Up Failed";
                btnOK.Text = "OK";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
