using System;
using System.Windows.Forms;

namespace HotelManagement
{
    /// <summary>
    /// 关于: the program's name and version.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            lblVersion.Text = "版本：" + Version;
        }

        /// <summary>
        /// This program's version.
        /// </summary>
        protected static string Version
        {
            get { return typeof(FormAbout).Assembly.GetName().Version.ToString(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
