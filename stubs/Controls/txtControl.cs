// Stand-in for the outside control library txtControl (txtControl.txtControl, the hotel desk's search box):
// a small working replacement with only the members the program uses. A text box that shows a prompt
// (TxtValue) in grey while empty and unfocused; GetTxtValue() returns what the box holds, the prompt included.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace txtControl
{
    public class txtControl : UserControl
    {
        private readonly TextBox textBox = new TextBox();

        private string txtValue = "";

        public txtControl()
        {
            textBox.Location = new Point(0, 0);
            textBox.Dock = DockStyle.Fill;
            textBox.ForeColor = Color.Gray;
            textBox.Enter += textBox_Enter;
            textBox.Leave += textBox_Leave;
            Controls.Add(textBox);
        }

        /// <summary>
        /// Height of the inner text box.
        /// </summary>
        public int Height_txt
        {
            get { return textBox.Height; }
            set { textBox.Height = value; }
        }

        /// <summary>
        /// Width of the inner text box.
        /// </summary>
        public int Width_txt
        {
            get { return textBox.Width; }
            set { textBox.Width = value; }
        }

        public bool IsMultiline
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; }
        }

        /// <summary>
        /// The prompt shown while the box is empty; setting it also shows it.
        /// </summary>
        public string TxtValue
        {
            get { return txtValue; }
            set
            {
                txtValue = value ?? "";
                textBox.Text = txtValue;
                textBox.ForeColor = Color.Gray;
            }
        }

        public string GetTxtValue()
        {
            return textBox.Text;
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            if (textBox.Text == txtValue)
            {
                textBox.Text = "";
                textBox.ForeColor = SystemColors.WindowText;
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            if (textBox.Text.Length == 0)
            {
                textBox.Text = txtValue;
                textBox.ForeColor = Color.Gray;
            }
        }
    }
}
