/*
 * Shows and saves the language choice: English is checked only when the "Language" config value is
 * exactly "English". Save writes "English" or "Chinese" back.
 */
using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 语言设置 (the consoles' 语言 menu): the "Language" setting that FormLogin reads at the next
    /// login, "Chinese" or "English".
    /// </summary>
    public partial class FormMainVoice : Form
    {
        public FormMainVoice()
        {
            InitializeComponent();
            rbEnglish.Checked = CommMethod.GetConfigValue("Language") == "English";
            rbChinese.Checked = !rbEnglish.Checked;
        }

        private void FormMainVoice_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Language";
                // rbEnglish already reads "English", so only the other captions are changed.
                tsbSave.Text = "Save";
                rbChinese.Text = "Chinese";
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            CommMethod.SetConfigValue("Language", rbEnglish.Checked ? "English" : "Chinese");
            MessageClass.ShowMessages("保存成功，重新登录后生效");
            // Setting DialogResult closes the form when it was opened with ShowDialog; the new
            // language applies after the next login.
            this.DialogResult = DialogResult.OK;
        }
    }
}
