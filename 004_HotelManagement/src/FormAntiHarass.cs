using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 防骚扰预警: the middleware's &amp;FZPWarning&amp; (外线) / &amp;FSRWarning&amp; (内线) warning
    /// "extension,minutes,times" (field order a guess from d_PhoneWarning: Intervals, Times).
    /// </summary>
    public partial class FormAntiHarass : Form
    {
        public FormAntiHarass(string extensionNum, string minutes, string times, string lineType)
        {
            InitializeComponent();
            lblMessage.Text = string.Format("分机 {0} 在 {1} 分钟内呼叫{3} {2} 次，\r\n已触发防骚扰预警，请注意！", extensionNum, minutes, times, lineType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
