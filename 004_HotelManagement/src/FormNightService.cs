/*
 * Lets the user pick day or night service and, on save, raises SendEvent with a tagged string for
 * any subscriber, then confirms and closes the form with an OK result.
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 日夜服: switches the exchange between day and night service.
    /// </summary>
    public partial class FormNightService : Form
    {
        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;

        public FormNightService()
        {
            InitializeComponent();
        }

        private void FormNightService_Load(object sender, EventArgs e)
        {
            // The designer's Chinese texts stay unless the login language is English.
            if (FormLogin._Language == "English")
            {
                this.Text = "Day/Night Service";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is sent, but the success message and the close still
            // follow.
            if (SendEvent != null)
            {
                // &&NightService&&日服|夜服
                SendEvent("&&NightService&&" + (rbNight.Checked ? "夜服" : "日服"));
            }
            MessageClass.ShowMessages("保存成功");
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
