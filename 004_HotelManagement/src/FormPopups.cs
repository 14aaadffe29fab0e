/*
 * Shows the message given to the constructor in a read-only box of a topmost window until OK
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 叫醒提醒: shows the text that the middleware sent.
    /// </summary>
    public partial class FormPopups : Form
    {
        public FormPopups(string message)
        {
            InitializeComponent();
            txtMessage.Text = message;
        }

        private void FormPopups_Load(object sender, EventArgs e)
        {
            // Only the title and the button are relabelled in English; the message is shown as
            // given.
            if (FormLogin._Language == "English")
            {
                this.Text = "Wake Up";
                btnOK.Text = "OK";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
