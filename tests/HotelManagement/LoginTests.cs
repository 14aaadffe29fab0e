/*
 * Drives FormLogin through its login and server-setup buttons on the UI thread and checks the
 * messages shown, whether the login stays visible, which main form opens, and the settings
 * written. The bad-input and console-licence cases expect one message each and no main form; the
 * successful hotel-desk login needs a running Middleware stub, and the server-setup test restores
 * the three settings it changes. A last test checks that English labels map back to the stored
 * Chinese values.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using HotelManagement;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The login (FormLogin) in each mode, driven through its own button with the seeded user admin / admin.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Shows the login, types the user and password, presses 登录 and gives the messages shown.
        /// </summary>
        private static List<string> Login(FormLogin login, string user, string password)
        {
            // The driver collects every message shown while the button handler runs, so the list
            // is empty after a clean login.
            RoomDialogDriver ui = new RoomDialogDriver();
            login.Show();
            RoomDialogDriver.Set(login, "txtUserName", user);
            RoomDialogDriver.Set(login, "txtPwd", password);
            // The login is pressed by its handler name, btnLogin_Click, not by finding the button.
            ui.Run(() => RoomDialogDriver.Press(login, "btnLogin_Click"));
            return ui.Messages;
        }

        /// <summary>
        /// Each case gives the one message expected: an empty user name, a user that does not
        /// exist, and a wrong password for admin.
        /// </summary>
        [Theory]
        [InlineData("", "admin", "用户名或密码不能为空")]
        [InlineData("nobody", "admin", "用户名不存在")]
        [InlineData("admin", "wrong", "密码错误")]
        public void TheHotelDeskLoginRefusesBadInput(string user, string password, string message)
        {
            RoomDialogDriver.OnUiThread(() =>
            {
                using (FormLogin login = new FormLogin())
                {
                    Assert.Equal(new[] { message }, Login(login, user, password));
                    // A refused login keeps the form visible and opens no FormMain.
                    Assert.True(login.Visible);
                    Assert.Null(RoomDialogDriver.Find<FormMain>());
                }
            });
        }

        /// <summary>
        /// Each console mode is passed to the constructor, and with no licence both refuse admin.
        /// </summary>
        [Theory]
        [InlineData("话务台")]
        [InlineData("话务台办公版")]
        public void TheConsoleLoginsAreRefusedWithoutALicence(string mode)
        {
            RoomDialogDriver.OnUiThread(() =>
            {
                using (FormLogin login = new FormLogin(mode))
                {
                    Assert.Equal(new[] { "当前没有授权话务台" }, Login(login, "admin", "admin"));
                    Assert.True(login.Visible);
                    // No console form of either kind may be open after the refusal.
                    Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is FormMainOperator || f is FormMainOffice));
                }
            });
        }

        [Fact]
        public void AdminLogsIntoTheHotelDeskWhichListsTheSeededRooms()
        {
            // The hotel desk connects to the middleware, so the stub process runs for the whole
            // test.
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                RoomDialogDriver.OnUiThread(() =>
                {
                    using (FormLogin login = new FormLogin())
                    {
                        // The name has spaces and a capital letter, yet the login must succeed and
                        // store "admin".
                        Assert.Empty(Login(login, " Admin ", "admin"));
                        FormMain desk = RoomDialogDriver.Find<FormMain>();
                        try
                        {
                            Assert.NotNull(desk);
                            Assert.False(login.Visible);
                            Assert.Equal("admin", FormLogin.LoginName);
                            // The login must record the user against extension 8001 in the
                            // Phone8001 setting.
                            Assert.Equal("admin", new AppConfigManager().GetModel("Phone8001"));
                            DataGridView grid = (DataGridView)desk.Controls.Find("dgvExtension", true)[0];
                            // Assert.Subset requires the seeded rooms to be among the listed
                            // extensions; others may appear.
                            Assert.Subset(new HashSet<string>(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ExtensionNum"].Value.ToString())),
                                new HashSet<string> { "8101", "8102", "8103", "8201", "8202", "8203" });
                        }
                        finally
                        {
                            // desk is null when the login failed, so it is disposed only when
                            // found.
                            if (desk != null)
                            {
                                desk.Dispose();
                            }
                        }
                    }
                });
                // Checked after the UI work returns: the stub's log must show a connection.
                Assert.True(middleware.WaitFor("connected"));
            }
        }

        [Fact]
        public void TheServerSetupSavesTheMiddlewareAddressAndKeepsTheDatabase()
        {
            // The three settings the setup dialog can write are kept for the finally block.
            string ip = CommMethod.GetConfigValue("TCPIP"), port = CommMethod.GetConfigValue("TCPPort"), cn = CommMethod.GetConfigValue("ConnectionString");
            try
            {
                RoomDialogDriver.OnUiThread(() =>
                {
                    using (FormLogin login = new FormLogin())
                    {
                        login.Show();
                        RoomDialogDriver ui = new RoomDialogDriver();
                        // The callback returns false until the setup dialog is open, then fills it
                        // in and confirms it.
                        ui.Run(() => RoomDialogDriver.Press(login, "btnServerSetup_Click"), () =>
                        {
                            FormServerSetup setup = RoomDialogDriver.Find<FormServerSetup>();
                            if (setup == null)
                            {
                                return false;
                            }
                            // The database port field must open showing 3307.
                            Assert.Equal("3307", setup.Controls.Find("numPort", true)[0].Text);
                            RoomDialogDriver.Set(setup, "txtTCPIP", "localhost");
                            ((NumericUpDown)setup.Controls.Find("numTCPPort", true)[0]).Value = 9130;
                            ((Button)setup.Controls.Find("btnOK", true)[0]).PerformClick();
                            return true;
                        });
                        // Saving must show the single message 修改成功.
                        Assert.Equal(new[] { "修改成功" }, ui.Messages);
                    }
                });
                Assert.Equal("localhost", CommMethod.GetConfigValue("TCPIP"));
                Assert.Equal("9130", CommMethod.GetConfigValue("TCPPort"));
                // EquivalentTo compares the key and value pairs, so the connection string counts
                // as kept even if it is rewritten with another order or spacing.
                Assert.True(new DbConnectionStringBuilder { ConnectionString = cn }.EquivalentTo(new DbConnectionStringBuilder { ConnectionString = CommMethod.GetConfigValue("ConnectionString") }));
            }
            finally
            {
                // Restored even if an assertion failed, since the other tests share these
                // settings.
                CommMethod.SetConfigValue("TCPIP", ip);
                CommMethod.SetConfigValue("TCPPort", port);
                CommMethod.SetConfigValue("ConnectionString", cn);
            }
        }

        [Fact]
        public void EnglishLabelsOfGradesLanguagesAndRoomStatesMapBackToTheStoredValues()
        {
            // Covers call grades, languages and room states; GetTypeE must give a label that
            // GetTypeC maps back to exactly the stored value.
            foreach (string stored in new[] { "国际长途", "国内长途", "市话", "内线", "限制外线呼入", "全部限制", "中文", "英文", "日文", "空可卖", "空脏房", "空干净", "住干净", "住脏房", "维修房" })
            {
                Assert.Equal(stored, FormLogin.GetTypeC(FormLogin.GetTypeE(stored)));
            }
        }
    }
}
