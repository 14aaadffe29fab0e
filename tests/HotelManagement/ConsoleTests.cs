/*
 * Drives the two consoles, FormMainOperator and FormMainOffice, on the UI thread against the
 * Middleware stub process. AtConsole sets the login identity, shows a console, waits for it to
 * announce extension 8001 and runs a test body, then disposes every form the body opened; Pump
 * keeps the message loop turning while the tests poll the stub's log with Received or the
 * console's controls through Find. Several tests change application settings or database rows and
 * put the settings back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HotelManagement;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Tests.Stubs;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The two consoles, constructed and shown directly (the login's licence check stays in force), connected to
    /// the middleware stand-in.
    /// </summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Runs body with a shown console and a running middleware, disposing the forms and the
        /// stub process even when the body fails an assertion.
        /// </summary>
        private static void AtConsole(Func<Form> create, Action<Form, MiddlewareProcess> body)
        {
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                // Setup, body and cleanup all run inside the one callback given to OnUiThread, so
                // the forms are created, used and disposed by the same thread.
                RoomDialogDriver.OnUiThread(() =>
                {
                    // These static login fields are set before create() so the console constructed
                    // next sees them.
                    FormLogin.LoginName = "admin";
                    FormLogin.LoginAuthority = "高级话务员JG";
                    FormLogin.TrueName = "管理员";
                    Form console = create();
                    try
                    {
                        console.Show();
                        // Every console must send its extension 8001 to the middleware before the
                        // body runs.
                        Assert.True(Pump(() => middleware.Received("&&ExtensionNum&&8001")), "the console did not announce its extension");
                        body(console, middleware);
                    }
                    finally
                    {
                        // ToList copies the list first because disposing a form removes it from
                        // OpenForms during the loop; the console and the login are excluded here.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != console && !(f is FormLogin)).ToList())
                        {
                            form.Dispose();
                        }
                        // The phone-event listener is let go only by the console's exit, which asks first.
                        ((IDisposable)console.GetType().GetField("httpListernerUrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(console)).Dispose();
                        // The console itself is disposed last, after its listener.
                        console.Dispose();
                    }
                });
            }
        }

        /// <summary>
        /// Lets the UI thread work (the consoles hand the middleware's messages to it) until the condition holds, 10 s at most.
        /// </summary>
        private static bool Pump(Func<bool> condition)
        {
            // At most 100 rounds of 100 ms; the condition is checked once more on return, so a
            // change during the last sleep still counts.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls; a missing name throws IndexOutOfRangeException instead
            // of returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static IEnumerable<string> Rooms(Form console)
        {
            // Convert.ToString turns an empty cell into an empty string instead of throwing.
            return Find<DataGridView>(console, "dgvExtension").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ExtensionNum"].Value));
        }

        private static Panel QueuedCall(Form console, string number)
        {
            // Each queued call is a panel placed directly in panMenu and named after the calling
            // number; the result is null when that number is not queued.
            return Find<Panel>(console, "panMenu").Controls.OfType<Panel>().FirstOrDefault(p => p.Name == number);
        }

        [Fact]
        public void TheOperatorConsoleListsTheSeededRoomsAndDepartments()
        {
            AtConsole(() => new FormMainOperator(), (console, middleware) =>
            {
                // The seeded rooms need only be among the listed ones; other extensions may be
                // listed too.
                string[] seeded = { "8101", "8102", "8103", "8201", "8202", "8203" };
                // The grid fills through the message loop, so it is polled, and the failure
                // message lists what was shown if the wait runs out.
                Assert.True(Pump(() => !seeded.Except(Rooms(console)).Any()), "rooms: " + string.Join(",", Rooms(console)));
                // The department tree's root has key "0", and its first child must read "酒店" once
                // trimmed.
                TreeNode company = Find<TreeView>(console, "tvDepartment").Nodes["0"];
                Assert.Equal("酒店", company.Nodes[0].Text.Trim());
            });
        }

        /// <summary>
        /// The language step of the login (FormLogin_Load) for English, put back afterwards.
        /// </summary>
        private static void InEnglish(Action body)
        {
            string language = FormLogin._Language;
            // Both the login form's language and MessageClass's language type are switched.
            FormLogin._Language = "English";
            MessageClass._LanguageType = TELSALIA.BillCommon.Models.CustomModel.Enums.LanguageTypeENUM.English;
            // The finally block resets these static fields even when the body fails, since the
            // other tests run in Chinese.
            try
            {
                body();
            }
            finally
            {
                FormLogin._Language = language;
                MessageClass._LanguageType = TELSALIA.BillCommon.Models.CustomModel.Enums.LanguageTypeENUM.Chinese;
            }
        }

        [Fact]
        public void InEnglishTheOperatorConsoleListsAllRoomsAtStart()
        {
            InEnglish(() => AtConsole(() => new FormMainOperator(), (console, middleware) =>
            {
                // In English both combo boxes must start on their All entries.
                Assert.Equal("Room Status: All", Find<ComboBox>(console, "cbRoomState").Text);
                Assert.Equal("Extension: All", Find<ComboBox>(console, "cbExtType").Text);
                string[] seeded = { "8101", "8102", "8103", "8201", "8202", "8203" };
                Assert.True(Pump(() => !seeded.Except(Rooms(console)).Any()), "rooms: " + string.Join(",", Rooms(console)));
            }));
        }

        [Fact]
        public void InEnglishTheOfficeBusyButtonSetsTheOperatorBusyThenIdle()
        {
            // The busy state is read from the BusyNumber setting through AppConfigManager after
            // each click.
            AppConfigManager settings = new AppConfigManager();
            InEnglish(() => AtConsole(() => new FormMainOffice(), (console, middleware) =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                Button busy = Find<Button>(console, "btnBusy");
                // ui.Run performs the click, and ui.Messages then holds the texts of the messages
                // shown.
                ui.Run(busy.PerformClick);
                // Busy puts ",8001" into BusyNumber; the second click clears it to "", so the one
                // button toggles.
                Assert.Equal(",8001", settings.GetModel("BusyNumber"));
                // The first click also sends "&&service&&Idle" to the middleware; it arrives
                // asynchronously and is polled.
                Assert.True(Pump(() => middleware.Received("&&service&&Idle")), "the middleware was not told");
                ui.Run(busy.PerformClick);
                Assert.Equal("", settings.GetModel("BusyNumber"));
                // Each click shows one confirmation, two in all.
                Assert.Equal(new[] { "Set successfully", "Set successfully" }, ui.Messages);
            }));
        }

        [Fact]
        public void TheOfficeConsoleQueuesACallAndTakesItOnClick()
        {
            AtConsole(() => new FormMainOffice(), (console, middleware) =>
            {
                // The stub writes this line to the console as an incoming call from 8101.
                middleware.Type("&Call&8101");
                Assert.True(Pump(() => QueuedCall(console, "8101") != null), "the queued call is not listed");
                // The queued panel must hold exactly one button, captioned 接听; Single fails if
                // there are more.
                Button answer = QueuedCall(console, "8101").Controls.OfType<Button>().Single();
                Assert.Equal("接听", answer.Text);
                answer.PerformClick();
                // Answering must ask the middleware to transfer the call between 8001 and 8101.
                Assert.True(Pump(() => middleware.Received("&&Transfer&&&&ALLClear&&8001,8101|")), "no transfer asked");
            });
        }

        [Fact]
        public void TheOfficeAnswerHotkeyTakesTheTopQueuedCall()
        {
            AtConsole(() => new FormMainOffice(), (console, middleware) =>
            {
                middleware.Type("&Call&8102");
                middleware.Type("&Call&8103");
                Assert.True(Pump(() => QueuedCall(console, "8102") != null && QueuedCall(console, "8103") != null), "the queued calls are not listed");
                // The top queued call is the panel with the smallest Top, whichever of the two
                // that is, so the test does not depend on stacking order.
                string top = Find<Panel>(console, "panMenu").Controls.OfType<Panel>().OrderBy(p => p.Top).First().Name;
                // F12 must take that top call.
                RoomDialogDriver.PressKey(console, Keys.F12);
                Assert.True(Pump(() => middleware.Received("&&Transfer&&&&ALLClear&&8001," + top + "|")), "the top call was not taken");
            });
        }

        [Fact]
        public void TheShippedForceReleaseHotkeyReleasesTheRoomInEachConsole()
        {
            // The settings shipped with HotelManagement.exe are read from its own configuration
            // file next to the test binaries.
            KeyValueConfigurationCollection shipped = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HotelManagement.exe")).AppSettings.Settings;
            string[] keys = { "CallDemolitions", "DemolitionsCode" };
            // The current values are kept so the finally block can restore them.
            string[] saved = keys.Select(CommMethod.GetConfigValue).ToArray();
            // A hotkey is parts joined by '+', modifier first; "Ctrl+F9", for example, gives
            // modifier Keys.Control and key Keys.F9 once "Ctrl" is renamed to the enum's name
            // "Control", and a hotkey with no '+' has no modifier.
            string[] hotkey = shipped["CallDemolitions"].Value.Split('+');
            Keys modifier = hotkey.Length > 1 ? (Keys)Enum.Parse(typeof(Keys), hotkey[0].Replace("Ctrl", "Control")) : Keys.None;
            Keys key = (Keys)Enum.Parse(typeof(Keys), hotkey.Last());
            try
            {
                foreach (string name in keys)
                {
                    // Both shipped values are written into the running configuration before each
                    // console is built.
                    CommMethod.SetConfigValue(name, shipped[name].Value);
                }
                // The same check runs once per console type, each with its own middleware process.
                foreach (Func<Form> create in new Func<Form>[] { () => new FormMainOperator(), () => new FormMainOffice() })
                {
                    AtConsole(create, (console, middleware) =>
                    {
                        Find<TextBox>(console, "txtCall").Text = "8102";
                        // With 8102 in the call box, the hotkey must send a ConnectExt command
                        // from 8001 that carries 8102.
                        RoomDialogDriver.PressKey(console, key, modifier);
                        Assert.True(Pump(() => middleware.Received("&&ConnectExt&&8001|*438102|")), console.GetType().Name + ": the room was not released");
                    });
                }
            }
            finally
            {
                // The saved values go back even when an assertion failed.
                for (int i = 0; i < keys.Length; i++)
                {
                    CommMethod.SetConfigValue(keys[i], saved[i]);
                }
            }
        }

        [Fact]
        public void TheOfficeCancelsTheWakeOfTheRoomInTheCurrentCall()
        {
            // The wake time is six o'clock tomorrow.
            DateTime wake = DateTime.Today.AddDays(1).AddHours(6);
            // Room 8102 gets a pending wake before the console opens.
            RoomData.Sql("update d_Employee set WakeDate=?Wake where ExtensionNum='8102'", new MySqlParameter("?Wake", wake));
            // A separate phone process on port 9111 acts as extension 8001 and posts its events to
            // the console's configured HTTP listener.
            using (DeviceProcess phone = new DeviceProcess("phone", "port=9111", "listener=" + CommMethod.GetConfigValue("HttpListenerUrl"), "ext=8001"))
            {
                AtConsole(() => new FormMainOffice(), (console, middleware) =>
                {
                    // Ringing 8102 must make the console show 8102 as the current call, kept in
                    // lblNowExt's Tag.
                    phone.Tell("ring 8102");
                    Assert.True(Pump(() => "8102".Equals(Find<Label>(console, "lblNowExt").Tag)), "the call is not shown");
                    RoomDialogDriver ui = new RoomDialogDriver();
                    string room = null;
                    // The callback returns false while the cancel-wake dialog is not yet open and
                    // true once it has been handled.
                    ui.Run(() => RoomDialogDriver.Press(console, "btnCCloseWake_Click"), () =>
                    {
                        FormMainCloseWake dialog = RoomDialogDriver.Find<FormMainCloseWake>();
                        if (dialog == null)
                        {
                            return false;
                        }
                        // The dialog must open already holding the room of the current call.
                        room = Find<TextBox>(dialog, "txtFJHM").Text;
                        // BeginInvoke posts the save click so it runs after this callback has
                        // returned.
                        dialog.BeginInvoke((Action)(() => RoomDialogDriver.Click(dialog, "tsbSave")));
                        return true;
                    });
                    Assert.Equal("8102", room);
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                    // The middleware must receive a Wake command for 8102 that carries the old
                    // wake time in this format.
                    Assert.True(Pump(() => middleware.Received("&&Wake&&8102," + wake.ToString("yyyy-MM-dd HH:mm:ss") + ",")), "the middleware was not told");
                });
            }
            // Checked after the console and phone are closed: the room's wake time must be cleared
            // in the database.
            Assert.Null(RoomData.Get("8102").WakeDate);
        }

        [Fact]
        public void TheOfficeConsoleDrawsItsSixteenSpeedDialPanelsFromTheDefault()
        {
            // FastButton is emptied so the console has to build its default; the finally block
            // restores it.
            string saved = CommMethod.GetConfigValue("FastButton");
            CommMethod.SetConfigValue("FastButton", "");
            try
            {
                AtConsole(() => new FormMainOffice(), (console, middleware) =>
                {
                    // The default must hold sixteen entries joined by '‖'.
                    Assert.Equal(16, CommMethod.GetConfigValue("FastButton").Split('‖').Length);
                    // A control named Name15 must exist in panFast16.
                    Assert.NotEmpty(Find<Panel>(console, "panFast16").Controls.Find("Name15", true));
                });
            }
            finally
            {
                CommMethod.SetConfigValue("FastButton", saved);
            }
        }
    }
}
