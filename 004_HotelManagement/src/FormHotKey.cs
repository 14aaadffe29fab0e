/*
 * Lets the user give fifteen call functions a hotkey each and stores each key as a configuration
 * value under the function's name. The constructor fills each box named "txt" plus the function
 * from its stored value. KeyDown then replaces a box's text with the name KeyText gives the
 * pressed key, instead of letting typed characters through. Save checks the trimmed texts for
 * duplicates before writing any of them back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 快捷键设置: the keys the consoles read at start (CallOut ... AddC). A box takes the key pressed
    /// in it, named as the consoles' KeyDown names it ("F3", "Enter", "PageUp", or a chord such as
    /// "Ctrl+D"); Backspace empties it. A key may serve one function only. Only the office console's own
    /// functions (IncomingCallAnswer ... AddC) take the keys that the operator console's KeyDown does not know.
    /// </summary>
    public partial class FormHotKey : Form
    {
        /// <summary>
        /// Order matters: Load pairs each entry with the English label at the same index, and boxes
        /// and labels are found by "txt" and "lbl" plus the entry.
        /// </summary>
        private static readonly string[] HotKeys = { "CallOut", "CallAnswer", "CallTransfer", "CallBusyTransfer", "CallRetrieve", "CallHangup", "CallConference", "CallHold", "CallRestore", "CallIntrusion", "CallDemolitions", "IncomingCallAnswer", "IncomingCallQueue", "CTC", "AddC" };

        private static readonly string[] OfficeHotKeys = { "IncomingCallAnswer", "IncomingCallQueue", "CTC", "AddC" };

        /// <summary>
        /// Only the functions in OfficeHotKeys may take these keys; KeyDown ignores them in every
        /// other box.
        /// </summary>
        private static readonly string[] OfficeKeys = { "F11", "F12", "Insert", "Home", "PageUp", "PageDown", "Delete", "End" };

        public FormHotKey()
        {
            InitializeComponent();
            foreach (string key in HotKeys)
            {
                Box(key).Text = CommMethod.GetConfigValue(key);
            }
        }

        private TextBox Box(string key)
        {
            // Looks only among the form's direct controls, so a box placed inside a container
            // would come back null.
            return (TextBox)this.Controls["txt" + key];
        }

        private void FormHotKey_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Hotkeys";
                tsbSave.Text = "Save";
                string[] texts = { "Call:", "Answer:", "Transfer:", "Blind transfer:", "Retrieve:", "Hang up:", "Conference:", "Hold:", "Restore:", "Intrusion:", "Force release:", "Answer queued:", "Call queue:", "Conference call:", "Add member:" };
                for (int i = 0; i < HotKeys.Length; i++)
                {
                    this.Controls["lbl" + HotKeys[i]].Text = texts[i];
                }
            }
        }

        /// <summary>
        /// The consoles' name of a key press; null when it can't be a hotkey (a lone modifier, a plain letter).
        /// </summary>
        public static string KeyText(Keys keyCode, Keys modifiers)
        {
            // Named keys are matched before the modifiers are read, so Ctrl+Enter gives "Enter"
            // and Ctrl+F5 gives "F5".
            switch (keyCode)
            {
                case Keys.Space: return "Space";
                case Keys.Escape: return "Esc";
                case Keys.Divide: return "/";
                case Keys.Subtract: return "-";
                case Keys.Add: return "+";
                case Keys.Return: return "Enter";
                case Keys.Insert: return "Insert";
                case Keys.Home: return "Home";
                case Keys.Prior: return "PageUp";
                case Keys.Next: return "PageDown";
                case Keys.Delete: return "Delete";
                case Keys.End: return "End";
                case Keys.ControlKey:
                case Keys.ShiftKey:
                case Keys.Menu:
                    return null;
            }
            if (keyCode >= Keys.F1 && keyCode <= Keys.F12)
            {
                return keyCode.ToString();
            }
            // Only a single modifier makes a chord: Ctrl+D gives "Ctrl+D", while Ctrl+Shift+D or a
            // plain D gives null.
            if (modifiers == Keys.Control)
            {
                return "Ctrl+" + keyCode;
            }
            if (modifiers == Keys.Alt)
            {
                return "Alt+" + keyCode;
            }
            if (modifiers == Keys.Shift)
            {
                return "Shift+" + keyCode;
            }
            return null;
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the press keeps the typed character out of the box, so only the text set
            // below appears.
            e.SuppressKeyPress = true;
            e.Handled = true;
            string text = e.KeyCode == Keys.Back ? "" : KeyText(e.KeyCode, e.Modifiers);
            // Substring(3) strips the "txt" prefix to get the function: Home pressed in txtCallOut
            // is dropped, while in txtCTC it is kept.
            if (Array.IndexOf(OfficeKeys, text) >= 0 && Array.IndexOf(OfficeHotKeys, ((TextBox)sender).Name.Substring(3)) < 0)
            {
                return;
            }
            // A null name leaves the current key in place rather than clearing it.
            if (text != null)
            {
                ((TextBox)sender).Text = text;
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> used = new Dictionary<string, string>();
            foreach (string key in HotKeys)
            {
                string text = Box(key).Text.Trim();
                // Empty boxes are skipped, so any number of functions may be left without a key.
                if (text.Length == 0)
                {
                    continue;
                }
                if (used.ContainsKey(text))
                {
                    // Returning before the write loop means a clash leaves every stored key as it
                    // was.
                    MessageClass.ShowMessages("快捷键重复：" + text);
                    return;
                }
                used.Add(text, key);
            }
            foreach (string key in HotKeys)
            {
                // Empty texts are written too, which clears that function's key.
                CommMethod.SetConfigValue(key, Box(key).Text.Trim());
            }
            MessageClass.ShowMessages("保存成功");
            this.DialogResult = DialogResult.OK;
        }
    }
}
