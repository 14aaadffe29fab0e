/*
 * Edits one speed-dial entry inside the FastButton setting, a ‖-separated list of "name,number"
 * pairs. The constructor fills the boxes from the entry at the given index, and btnOK_Click writes
 * the whole list back and passes it to FastEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 快捷按钮定义: edits entry <c>index</c> of the FastButton setting ("name,number" entries joined
    /// by ‖), saves it and hands the whole setting to the console (FastEvent), which redraws that panel.
    /// Two empty boxes clear the entry.
    /// </summary>
    public partial class FormFastButton : Form
    {
        public event Action<string> FastEvent;

        private int _index;

        public FormFastButton(int index)
        {
            InitializeComponent();
            _index = index;
            string[] entries = CommMethod.GetConfigValue("FastButton").Split('‖');
            // A missing entry, or one without a comma, leaves both boxes empty.
            if (index < entries.Length && entries[index].Contains(","))
            {
                txtName.Text = entries[index].Split(',')[0];
                txtNumber.Text = entries[index].Split(',')[1];
            }
        }

        private void FormFastButton_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Speed Dial";
                lblName.Text = "Name:";
                lblNumber.Text = "Number:";
                btnOK.Text = "OK";
                btnCancel.Text = "Cancel";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string number = txtNumber.Text.Trim();
            // Either separator inside a field would shift every later entry the next time the
            // setting is split, so both are refused.
            if ((name + number).IndexOfAny(new char[] { ',', '‖' }) >= 0)
            {
                MessageClass.ShowMessages("名称和号码不能包含,或‖");
                return;
            }
            // Two empty fields are accepted and store ",", which the constructor reads back as
            // blank.
            if (name.Length > 0 && number.Length == 0)
            {
                MessageClass.ShowMessages("号码不能为空");
                return;
            }
            List<string> entries = new List<string>(CommMethod.GetConfigValue("FastButton").Split('‖'));
            // With two stored entries and _index 4, this adds three "," slots, leaving slots 2 and
            // 3 blank.
            while (entries.Count <= _index)
            {
                entries.Add(",");
            }
            entries[_index] = name + "," + number;
            string fastButton = string.Join("‖", entries.ToArray());
            CommMethod.SetConfigValue("FastButton", fastButton);
            this.DialogResult = DialogResult.OK;
            if (FastEvent != null)
            {
                FastEvent(fastButton);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
