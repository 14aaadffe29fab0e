using System.Windows.Forms;
using TELSALIA.BillCommon.Models.CustomModel.Enums;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 消息框: shows the program's messages in the language chosen at login (_LanguageType); in English
    /// the Chinese texts go through CommMethod.LanguageMethod.
    /// </summary>
    public class MessageClass
    {
        public static LanguageTypeENUM _LanguageType = LanguageTypeENUM.Chinese;

        private static string Text(string text)
        {
            return _LanguageType == LanguageTypeENUM.English ? CommMethod.LanguageMethod(text) : text;
        }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public static void ShowMessages(string message)
        {
            MessageBox.Show(Text(message), Text("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks a yes/no question; gives DialogResult.Yes or DialogResult.No.
        /// </summary>
        public static DialogResult Confrim(string message, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(Text(message), Text(caption), MessageBoxButtons.YesNo, icon);
        }
    }
}
