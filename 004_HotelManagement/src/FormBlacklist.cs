/*
 * Takes a phone number and raises SendEvent with a blacklist add or delete command; the form
 * transmits nothing itself, the subscriber does. On load it sets an English title and hands its
 * controls to FormLogin.LoadAllControl when the login language is English.
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 黑名单: puts a number on the exchange's blacklist or takes it off (brands 华为, 星网锐捷, 亿联).
    /// </summary>
    public partial class FormBlacklist : Form
    {
        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;

        public FormBlacklist()
        {
            InitializeComponent();
        }

        private void FormBlacklist_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Blacklist";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            Send("Add");
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Send("Delete");
        }

        /// <summary>
        /// &&Blacklist&&number,Add|Delete
        /// </summary>
        private void Send(string operation)
        {
            // A blank or whitespace-only number stops here, before any command is raised.
            if (txtNumber.Text.Trim().Length <= 0)
            {
                MessageClass.ShowMessages("号码不能为空");
                return;
            }
            if (SendEvent != null)
            {
                // The number is trimmed, so " 8001 " with Delete raises &&Blacklist&&8001,Delete.
                SendEvent(string.Format("&&Blacklist&&{0},{1}", txtNumber.Text.Trim(), operation));
            }
            MessageClass.ShowMessages("保存成功");
            // Clearing the box readies the form for the next number.
            txtNumber.Text = "";
        }
    }
}
