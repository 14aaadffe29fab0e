/*
 * Loads three AppConfig settings into the form and, on save, checks the minutes, writes all three
 * keys, then copies the two switches into static fields of both the operator and office consoles.
 * The switches are stored as the strings "true" and "false".
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 智能提示: AppConfig IsTransferPrompt (offer to transfer a caller back to the extension that took
    /// their call within TransferPromptTime minutes) and IsAntiHarass. The consoles' statics take the
    /// new switches at once; the time is read on each call.
    /// </summary>
    public partial class FormPrompt : Form
    {
        private AppConfigManager appConfigManager = new AppConfigManager();

        public FormPrompt()
        {
            InitializeComponent();
            // Only an exact "true" checks the box; any other returned value leaves it unchecked.
            cbTransferPrompt.Checked = appConfigManager.GetModel("IsTransferPrompt") == "true";
            txtTransferPromptTime.Text = appConfigManager.GetModel("TransferPromptTime");
            cbAntiHarass.Checked = appConfigManager.GetModel("IsAntiHarass") == "true";
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            double minutes;
            // The parsed number only decides whether saving goes on: "1.5" passes and is stored as
            // typed, while "0", "-2" or "abc" stop here with nothing written.
            if (!double.TryParse(txtTransferPromptTime.Text.Trim(), out minutes) || minutes <= 0)
            {
                MessageClass.ShowMessages("提示时间必须为正数");
                return;
            }
            string isTransferPrompt = cbTransferPrompt.Checked ? "true" : "false";
            string isAntiHarass = cbAntiHarass.Checked ? "true" : "false";
            string msg, msg2, msg3;
            appConfigManager.Update(new AppConfig { ItemKey = "IsTransferPrompt", ItemValue = isTransferPrompt }, out msg);
            appConfigManager.Update(new AppConfig { ItemKey = "TransferPromptTime", ItemValue = txtTransferPromptTime.Text.Trim() }, out msg2);
            appConfigManager.Update(new AppConfig { ItemKey = "IsAntiHarass", ItemValue = isAntiHarass }, out msg3);
            // Concatenation treats null messages as empty, so any nonempty text from the three
            // updates counts as failure and leaves the statics unchanged.
            if ((msg + msg2 + msg3).Length > 0)
            {
                MessageClass.ShowMessages("保存失败");
                return;
            }
            FormMainOperator._IsTransferPrompt = FormMainOffice._IsTransferPrompt = isTransferPrompt;
            FormMainOperator._IsAntiHarass = FormMainOffice._IsAntiHarass = isAntiHarass;
            MessageClass.ShowMessages("保存成功");
            this.DialogResult = DialogResult.OK;
        }
    }
}
