/*
 * Signs a user in and keeps who they are in public static fields that stay readable after the
 * login window is hidden. A login click first checks the decrypted AuthorizationCode setting. It
 * then looks up the username alone and then the username with the password through AdminManager.
 * Next it turns the user's extension rows into a SQL filter and saves the username under a
 * per-extension config key. Finally StrFormName picks which main window opens. When the Language
 * setting is English, the load handler retranslates and restyles controls through the public
 * static LoadAllControl helpers. GetTypeE and GetTypeC map fixed call-type, language and
 * room-state labels between Chinese and English.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using GSControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace HotelManagement
{
    public partial class FormLogin : Form
    {
        #region 属性
        /// <summary>
        /// Static, so one value is shared by every FormLogin instance; btnLogin_Click sets it to
        /// the trimmed, lowercased username after the password matches.
        /// </summary>
        private static string loginName;

        public static string LoginName
        {

            get { return FormLogin.loginName; }
            set { FormLogin.loginName = value; }

        }

        /// <summary>
        /// Filled by btnLogin_Click from the TrueName column of the matched user row.
        /// </summary>
        private static string trueName;

        public static string TrueName
        {

            get { return FormLogin.trueName; }
            set { FormLogin.trueName = value; }

        }

        /// <summary>
        /// 服务权限
        /// </summary>
        private static string loginAuthority;

        /// <summary>
        /// For the 话务台 and 话务台办公版 form types this holds the user's FunctionAuthority text, or the
        /// fixed value 高级话务员JG for admin; for other form types the login path leaves it unchanged.
        /// </summary>
        public static string LoginAuthority
        {

            get { return FormLogin.loginAuthority; }
            set { FormLogin.loginAuthority = value; }

        }
        /// <summary>
        /// 窗体名称
        /// </summary>
        private string _strFormName;

        /// <summary>
        /// Set only by the one-argument constructor; btnLogin_Click compares it with 话务台 and
        /// 话务台办公版, so with the parameterless constructor it stays null and login always leads to
        /// FormMain.
        /// </summary>
        public string StrFormName
        {
            get { return _strFormName; }
            set { _strFormName = value; }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Overwritten on every login attempt with the decrypted config value; its fifth
        /// comma-separated field must contain 话务台 for the 话务台 variant to log in.
        /// </summary>
        public static string AuthorizationCode = "";
        /// <summary>
        /// FormLogin_Load replaces this default with the Language config value; only the exact
        /// string English switches the form to English.
        /// </summary>
        public static string _Language = "简体中文";
        /// <summary>
        /// Holds a SQL condition that limits rows to the user's extensions, or empty for no limit.
        /// It is reset only for non-admin users whose authority table is non-null, so an admin
        /// login keeps the value an earlier login left.
        /// </summary>
        public static string strWhereExtensionNum_Authority = "";
        #endregion

        AdminManager adminManager = new AdminManager();

        #region 构造方法
        public FormLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label shows the name with 办公版 removed, so 话务台办公版 displays as 话务台; that also makes
        /// the label-based authorization check in btnLogin_Click apply to the office variant.
        /// </summary>
        public FormLogin(string formName)
        {
            InitializeComponent();
            this.lb_TypeName.Text = formName.Replace("办公版", "");
            this.StrFormName = formName;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 服务器配置
        /// </summary>
        private void btnServerSetup_Click(object sender, EventArgs e)
        {
            // The success message appears only when the setup dialog returns DialogResult.OK; any
            // other result closes it silently.
            FormServerSetup serverSetup = new FormServerSetup("login");
            if (serverSetup.ShowDialog() == DialogResult.OK)
            {
                MessageClass.ShowMessages("修改成功");
            }
        }

        /// <summary>
        /// 退出。
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 登录。
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Starts true and is cleared when the code is empty, has fewer than five fields, or
            // its field at index 4 lacks 话务台.
            bool isRight = true;
            AuthorizationCode = new AppConfigManager().GetModel("AuthorizationCode");
            AuthorizationCode = GetCommonInfo.Decrypt(GetCommonInfo.key, AuthorizationCode);
            if (!string.IsNullOrEmpty(AuthorizationCode))
            {
                string[] list = AuthorizationCode.Split(',');
                // Length above 4 guarantees index 4 exists; for example "a,b,c,d,话务台" splits into
                // five parts and passes.
                if (list.Length > 4)
                {
                    if (!list[4].Contains("话务台"))
                    {
                        isRight = false;
                    }
                }
                else
                {
                    isRight = false;
                }
            }
            else
            {
                isRight = false;
            }
            // The authorization result blocks login only when the label reads 话务台; for every other
            // label isRight is ignored.
            if (this.lb_TypeName.Text == "话务台")
            {
                if (!isRight)
                {
                    MessageClass.ShowMessages("当前没有授权话务台");
                    return;
                }
            }

            // The username is trimmed and lowercased before the lookups and before every
            // comparison with admin, so " Admin" logs in as admin; the password is only trimmed
            // and keeps its case.
            string strLogName = this.txtUserName.Text.Trim().ToLower();
            string strLogPass = this.txtPwd.Text.Trim();

            if (string.IsNullOrEmpty(strLogName) || string.IsNullOrEmpty(strLogPass))
            {
                MessageClass.ShowMessages("用户名或密码不能为空");
                return;
            }

            try
            {
                // Checking the name alone first lets the user be told whether the name or the
                // password was wrong; every value goes through EscapeSqlValue before entering the
                // quoted filter.
                DataTable dtUserName = adminManager.GetDataTable(string.Format(" UserName='{0}'", EscapeSqlValue(strLogName)));

                if (dtUserName == null || dtUserName.Rows == null || dtUserName.Rows.Count <= 0)
                {
                    MessageClass.ShowMessages("用户名不存在");
                    return;
                }

                dtUserName = adminManager.GetDataTable(string.Format(" UserName='{0}' and PassWord='{1}'", EscapeSqlValue(strLogName), EscapeSqlValue(strLogPass)));
                if (dtUserName == null || dtUserName.Rows == null || dtUserName.Rows.Count <= 0)
                {
                    MessageClass.ShowMessages("密码错误");
                    return;
                }
                else
                {
                    // Authority rows are fetched by the AdminID of the first matched user row.
                    DataTable dtAuthority_Name = adminManager.GetDataTableAuthority_Name(string.Format("AdminID='{0}'", dtUserName.Rows[0]["AdminID"].ToString()));
                    if (dtAuthority_Name != null)
                    {
                        if (strLogName != "admin")
                        {
                            strWhereExtensionNum_Authority = "";
                            StringBuilder sb = new StringBuilder();
                            foreach (DataRow dr in dtAuthority_Name.Rows)
                            {
                                sb.AppendFormat("'{0}',", dr["ExtensionNum"]);
                            }
                            // Each ExtensionNum is quoted and followed by a comma, and the last
                            // comma is then removed. For example, rows 801 and 802 give
                            // '801','802', and the condition becomes (ExtensionNum in
                            // ('801','802') or CallNumber in ('801','802')). With no rows the
                            // condition stays empty.
                            if (sb.Length > 0)
                            {
                                sb.Remove(sb.Length - 1, 1);
                                strWhereExtensionNum_Authority = " (ExtensionNum in (" + sb.ToString() + ") or CallNumber in (" + sb.ToString() + ")) ";
                            }
                        }
                    }
                    if (dtUserName.Rows[0]["TrueName"] != null)
                    {
                        TrueName = dtUserName.Rows[0]["TrueName"].ToString();//姓名
                    }

                    //保存登录到哪个分机
                    var extensionNum = CommMethod.GetConfigValue("ExtensionNum");
                    // The username is saved under the key Phone plus the ExtensionNum config
                    // value, for example Phone801; login continues whatever Update reports through
                    // error.
                    var appConfigManager = new AppConfigManager();
                    var model = new AppConfig();
                    model.ItemKey = "Phone" + extensionNum;
                    model.ItemValue = strLogName;
                    var error = "";

                    appConfigManager.Update(model, out error);

                    // These assignments and the config update come before the authority check
                    // below, so a user later refused for lacking 话务员 still has LoginName, TrueName
                    // and the Phone entry updated.
                    LoginName = strLogName;//登录人账户

                    // StrFormName, not the displayed label, chooses which main window opens.
                    if (this.StrFormName == "话务台")
                    {
                        // A non-admin user needs 话务员 somewhere in FunctionAuthority; for example
                        // 高级话务员JG passes because it contains 话务员. The admin account always gets
                        // that fixed value instead.
                        if (strLogName != "admin" && dtUserName.Rows[0]["FunctionAuthority"] != null)
                        {
                            string auth = dtUserName.Rows[0]["FunctionAuthority"].ToString();
                            if (auth.Contains("话务员"))
                            {
                                LoginAuthority = auth;
                            }
                            else
                            {
                                MessageClass.ShowMessages("当前没有话务台权限");
                                return;
                            }
                        }
                        else if (strLogName == "admin")
                        {
                            LoginAuthority = "高级话务员JG";
                        }

                        // The login form is hidden rather than closed, and the main window is
                        // shown modelessly.
                        this.Visible = false;
                        FormMainOperator f = new FormMainOperator();
                        f.Show();
                    }
                    else if (this.StrFormName == "话务台办公版")
                    {
                        if (strLogName != "admin" && dtUserName.Rows[0]["FunctionAuthority"] != null)
                        {
                            string auth = dtUserName.Rows[0]["FunctionAuthority"].ToString();
                            if (auth.Contains("话务员"))
                            {
                                LoginAuthority = auth;
                            }
                            else
                            {
                                MessageClass.ShowMessages("当前没有话务台权限");
                                return;
                            }
                        }
                        else if (strLogName == "admin")
                        {
                            LoginAuthority = "高级话务员JG";
                        }

                        this.Visible = false;
                        // Same authority rules as the 话务台 branch, but this branch opens
                        // FormMainOffice.
                        FormMainOffice f = new FormMainOffice();
                        f.Show();
                    }
                    else
                    {
                        // Any other StrFormName, including null, opens FormMain without checking
                        // FunctionAuthority or setting LoginAuthority.
                        this.Visible = false;
                        FormMain f = new FormMain();
                        f.Show();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from the lookups, the config update or window creation is reported
                // as a database connection failure with its message.
                MessageClass.ShowMessages("数据库连接失败:" + exception.Message);
            }
        }
        #endregion

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so a value such as O'Neil becomes O''Neil inside the
            // quoted filter; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        public static void Tool(ToolStrip ts)
        {
            // Only the strip's top-level items are translated; their drop-down children are not
            // visited.
            foreach (ToolStripItem toolStripDropDownItem in ts.Items)
            {
                toolStripDropDownItem.Text = CommMethod.LanguageMethod(toolStripDropDownItem.Text);
            }

        }

        #region 翻译
        /// <summary>
        /// A Width of 0 leaves the label untouched. Otherwise the label gets a fixed size of Width
        /// by 19, right-aligned, and moves to x 0 while keeping its y. Labels then end in a
        /// right-aligned column at Width, for example 144 on this form.
        /// </summary>
        public static void LabelControl(Label lb, int Width)
        {
            if (Width != 0)
            {
                lb.AutoSize = false;
                if (Width != 0)
                {
                    lb.Size = new System.Drawing.Size(Width, 19);
                }
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                lb.Location = new System.Drawing.Point(0, lb.Location.Y);
            }
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="ctls"></param>
        public static void LoadAllControl(Control.ControlCollection ctls, int Width)
        {
            // Walks the tree recursively. A PagerControl, a RadioButton or a control named
            // tableLayoutPanel3 is skipped together with all its children, because these branches
            // skip the recursion below.
            foreach (Control ctl in ctls)
            {
                if (ctl is PagerControl)
                {

                }
                else
                {
                    if (ctl is System.Windows.Forms.RadioButton)
                    {
                        continue;
                    }
                    if (ctl.Name == "tableLayoutPanel3")
                    {
                        continue;
                    }
                    if (ctl is ToolStrip)
                    {
                        Tool((ToolStrip)ctl);
                    }
                    // Text is translated before the checks that follow, so the label exclusions
                    // compare the translated text.
                    ctl.Text = CommMethod.LanguageMethod(ctl.Text);

                    if (ctl is System.Windows.Forms.Label)
                    {
                        ((System.Windows.Forms.Label)ctl).Font = new Font("Consolas", 9);
                        // Title labels, sign labels, 叫醒失败提示 and all-digit text keep their size and
                        // position; for example "123" matches ^\d+$ and is skipped.
                        if (!ctl.Name.Equals("lb_JiFeiTitle") && ctl.Name != "lb_TypeName" && ctl.Text != "+" && ctl.Text != "-" && ctl.Text != "—" && ctl.Text != "叫醒失败提示" && !Regex.IsMatch(ctl.Text, "^\\d+$"))
                        {
                            LabelControl((Label)ctl, Width);
                        }
                    }
                    else if (ctl is System.Windows.Forms.Button)
                    {
                        ((System.Windows.Forms.Button)ctl).Font = new Font("Consolas", 9);
                        // The five named call buttons keep Consolas 9; every other button drops to
                        // Consolas 7.
                        if (ctl.Name != "btnCallOut" && ctl.Name != "btnTransfer" && ctl.Name != "btnHold" && ctl.Name != "btnInsert" && ctl.Name != "btnRemove")
                        {
                            Button b = (Button)ctl;
                            b.Font = new Font("Consolas", 7);
                        }
                    }
                    // Children are handled after their parent has been restyled, and the same
                    // Width is passed down.
                    if (ctl.Controls.Count > 0)
                    {
                        LoadAllControl(ctl.Controls, Width);
                    }
                }
            }
        }
        #endregion

        private void FormLogin_Load(object sender, EventArgs e)
        {
            // Chinese is set first as the default, so each load resets the message language before
            // reading the config.
            MessageClass._LanguageType = TELSALIA.BillCommon.Models.CustomModel.Enums.LanguageTypeENUM.Chinese;
            _Language = CommMethod.GetConfigValue("Language");
            //英文
            if (_Language == "English")
            {
                MessageClass._LanguageType = TELSALIA.BillCommon.Models.CustomModel.Enums.LanguageTypeENUM.English;
                // The generic pass runs first; the explicit settings that follow override it for
                // label1 and the three buttons, which would otherwise be left at Consolas 7.
                LoadAllControl(this.Controls, 144);

                // label1 is hidden by default; in English it is shown with new text and size in
                // the area where lb_TypeName shows its name.
                this.label1.Visible = true;
                this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.label1.AutoSize = true;
                this.label1.BackColor = System.Drawing.Color.Transparent;
                this.label1.Font = new System.Drawing.Font("Consolas", 12.15F);
                this.label1.ForeColor = System.Drawing.SystemColors.Control;
                this.label1.Location = new System.Drawing.Point(307, 60);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(148, 23);
                this.label1.TabIndex = 39;
                this.label1.Text = "Attendance Desk";

                this.lb_JiFeiTitle.Font = new System.Drawing.Font("Consolas", 12.15F);

                this.btnLogin.Font = new System.Drawing.Font("Consolas", 9F);
                this.btnExit.Font = new System.Drawing.Font("Consolas", 9F);
                this.btnServerSetup.Font = new System.Drawing.Font("Consolas", 9F);

                // These fixed English texts replace whatever LanguageMethod produced for the
                // buttons.
                this.btnLogin.Text = "Log In";
                this.btnExit.Text = "Cancel";
                this.btnServerSetup.Text = "Settings";
            }
        }

        /// <summary>
        /// 获取后台的英文值（方法中文显示或判断）
        /// </summary>
        /// <param name="strType">中文值</param>
        /// <returns>英文值</returns>
        public static string GetTypeE(string strType)
        {
            // Values without a case come back unchanged, so already-English input is returned as
            // is; for example 市话 gives Local and Local gives Local.
            switch (strType)
            {
                case "国际长途":
                    return "IDD";
                case "国内长途":
                    return "DDD";
                case "市话":
                    return "Local";
                case "内线":
                    return "Inside";
                case "限制外线呼入":
                    return "Restrict incoming calls";
                case "全部限制":
                    return "All Restrictions";
                case "中文":
                    return "Chinese";
                case "英文":
                    return "English";
                case "日文":
                    return "Japanese";

                case "空可卖":
                    return "Can be sold";
                case "空脏房":
                    return "Empty room";
                case "空干净":
                    return "Empty clean";
                case "住干净":
                    return "Live clean";
                case "住脏房":
                    return "Live dirty";
                case "维修房":
                    return "Maintain";
                default:
                    return strType;
            }
        }
        /// <summary>
        /// 获取中文值（中文翻译英文使用）
        /// </summary>
        /// <param name="strType">后台英文值</param>
        /// <returns>中文翻译</returns>
        public static string GetTypeC(string strType)
        {
            // Every pair here reverses GetTypeE, plus Korean to 韩文, which has no matching case in
            // GetTypeE; unknown values come back unchanged.
            switch (strType)
            {
                case "IDD":
                    return "国际长途";
                case "DDD":
                    return "国内长途";
                case "Local":
                    return "市话";
                case "Inside":
                    return "内线";
                case "Restrict incoming calls":
                    return "限制外线呼入";
                case "All Restrictions":
                    return "全部限制";
                case "Chinese":
                    return "中文";
                case "English":
                    return "英文";
                case "Japanese":
                    return "日文";
                case "Korean":
                    return "韩文";

                case "Can be sold":
                    return "空可卖";
                case "Empty room":
                    return "空脏房";
                case "Empty clean":
                    return "空干净";
                case "Live clean":
                    return "住干净";
                case "Live dirty":
                    return "住脏房";
                case "Maintain":
                    return "维修房";
                default:
                    return strType;
            }
        }
    }
}
