using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 转接提示: the caller spoke to an extension a short while ago; 转接 hands that extension to the
    /// console (SetTransferEvent), which transfers the call there.
    /// </summary>
    public partial class FormTransferPrompt : Form
    {
        public delegate void SetTransfer(string num);

        public event SetTransfer SetTransferEvent;

        protected string _extensionNum;

        public FormTransferPrompt(string extensionNum)
        {
            InitializeComponent();
            _extensionNum = extensionNum;
            lblMessage.Text = string.Format("该号码刚与分机 {0} 通过话，\r\n是否转接到分机 {0}？", extensionNum);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            this.Close();
            if (SetTransferEvent != null)
            {
                SetTransferEvent(_extensionNum);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
