/*
 * Exercises the hotel consoles FormMainOperator and FormMainOffice against device processes
 * (phone, gateway, uc, pbx, cti), each started by DeviceProcess, driven with Tell and checked
 * through Log and WaitFor. The consoles are built directly and reached by reflection: Get, Set and
 * Call read private fields, write them and invoke private methods. ShowConsole runs every console
 * test. It overwrites AppConfig rows and HttpListenerUrl, shows the form on RoomDialogDriver's UI
 * thread and runs the body there. Afterwards it releases the console's listener, aborts its
 * polling threads and puts the settings back. Pump keeps that thread handling messages while a
 * condition is polled, because console updates arrive through UI events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Database;
using HotelManagement;
using HotelManagement.Common;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using Tests.Stubs;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The consoles' devices (constructed directly, behind the licence check) against their stand-ins (stubs/Devices).
    /// </summary>
    public class ConsoleDevicesTests
    {
        /// <summary>
        /// A phone-event listener URL on a free port.
        /// </summary>
        private static string NewListener()
        {
            // Port 0 makes the system choose a free port. It is read and released at once so the
            // console's listener can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Shows a console of the kind with its phone-event listener on the URL and these AppConfig rows (put back
        /// afterwards), runs the body on its UI thread and stops the console's listener and polling threads.
        /// </summary>
        private static void ShowConsole<T>(string listenerUrl, Action<T> body, params string[] appConfig) where T : Form, new()
        {
            // appConfig holds flat key/value pairs, e.g. "TFJPBXBrand", "华为" gives one row; an odd
            // count throws at appConfig[i + 1].
            AppConfigManager manager = new AppConfigManager();
            Dictionary<string, string> kept = new Dictionary<string, string>();
            string error;
            for (int i = 0; i < appConfig.Length; i += 2)
            {
                // The current value is kept before it is overwritten, so the outer finally can
                // restore every row even when the body fails.
                kept[appConfig[i]] = manager.GetModel(appConfig[i]);
                manager.Update(new AppConfig { ItemKey = appConfig[i], ItemValue = appConfig[i + 1] }, out error);
            }
            // HttpListenerUrl lives in the program's config rather than the AppConfig table, so it
            // is saved and restored on its own.
            string listener = CommMethod.GetConfigValue("HttpListenerUrl");
            CommMethod.SetConfigValue("HttpListenerUrl", listenerUrl);
            // The console is created without going through FormLogin, so the static login fields
            // are filled here as an administrator's.
            FormLogin.LoginName = "admin";
            FormLogin.TrueName = "管理员";
            FormLogin.LoginAuthority = "高级话务员JG";
            try
            {
                // Creating, showing, using and disposing the form all happen in this one delegate,
                // because WinForms controls belong to the thread that made them.
                RoomDialogDriver.OnUiThread(() =>
                {
                    T console = new T();
                    try
                    {
                        console.Show();
                        body(console);
                    }
                    finally
                    {
                        ((IDisposable)Get(console, "httpListernerUrl")).Dispose();
                        // A console kind may lack some of these fields; a missing field gives null
                        // and is skipped, so one list serves both consoles.
                        foreach (string name in new[] { "myThread", "myThreadM", "myThreadM_New" })
                        {
                            FieldInfo field = typeof(T).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                            Thread thread = field == null ? null : field.GetValue(console) as Thread;
                            if (thread != null)
                            {
                                thread.Abort();
                            }
                        }
                        // Disposed only after its threads are stopped.
                        console.Dispose();
                    }
                });
            }
            finally
            {
                // Runs after the UI-thread work has finished or thrown, so later tests see the
                // original settings.
                CommMethod.SetConfigValue("HttpListenerUrl", listener);
                foreach (KeyValuePair<string, string> row in kept)
                {
                    manager.Update(new AppConfig { ItemKey = row.Key, ItemValue = row.Value }, out error);
                }
            }
        }

        /// <summary>
        /// Lets the UI thread work until the condition holds, 10 s at most.
        /// </summary>
        private static bool Pump(Func<bool> condition)
        {
            // At most 100 rounds of 100 ms, about 10 s. DoEvents lets queued UI work run, such as
            // updates posted from the console's background threads, before the condition is
            // checked again.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            // Checked once more after the last sleep, so a condition that turns true during the
            // final wait still counts.
            return condition();
        }

        private static object Get(object form, string field)
        {
            // Only instance fields are searched; an unknown name makes GetField return null, and
            // GetValue then throws.
            return form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Set(object form, string field, object value)
        {
            // Static is included as well, so this also writes static fields; for those the form
            // argument is ignored.
            form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(form, value);
        }

        private static object Call(object form, string method, params object[] args)
        {
            // An exception thrown by the invoked method surfaces wrapped in a
            // TargetInvocationException.
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls; with no match the [0] index throws rather than
            // returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The state of the number in the console's call list, or null.
        /// </summary>
        private static string CallState(Form console, string number)
        {
            // A number missing from listPhoneState gives null, which the tests read as "the call
            // was cleared".
            global::HotelManagement.PhoneStateModel phone = ((List<global::HotelManagement.PhoneStateModel>)Get(console, "listPhoneState")).Find(p => p.num == number);
            return phone == null ? null : phone.state;
        }

        [Fact]
        public void TheOperatorDialsAnswersAndHangsUpOnTheDeskPhoneAndFollowsItsEvents()
        {
            // Each console test gets its own listener URL, so the phone's events reach this
            // console only.
            string listener = NewListener();
            using (DeviceProcess phone = new DeviceProcess("phone", "port=9111", "listener=" + listener, "ext=8001"))
            {
                ShowConsole<FormMainOperator>(listener, console =>
                {
                    Find<TextBox>(console, "txtCall").Text = "8101";
                    Find<Button>(console, "btnCallOut").PerformClick();
                    Assert.True(Pump(() => CallState(console, "8101") == "外呼"), "the outgoing call did not reach the call list");
                    // Besides the keys, the console pings the phone (key X) as it starts.
                    Func<IEnumerable<string>> keys = () => phone.Log.Where(l => l.StartsWith("key ") && l != "key X");
                    // Dialling 8101 sends one key per digit followed by OK, in order.
                    Assert.Equal(new[] { "key 8", "key 1", "key 0", "key 1", "key OK" }, keys());
                    phone.Tell("answer");
                    Assert.True(Pump(() => CallState(console, "8101") == "已建立通话"));
                    Find<Button>(console, "btnHangup").PerformClick();
                    // A cleared call leaves the call list entirely rather than changing state.
                    Assert.True(Pump(() => CallState(console, "8101") == null), "the hang-up did not clear the call");

                    phone.Tell("ring 8102");
                    Assert.True(Pump(() => CallState(console, "8102") == "呼入"));
                    Find<Button>(console, "btnAnswer").PerformClick();
                    Assert.True(Pump(() => CallState(console, "8102") == "已建立通话"));
                    // The first five keys were the dial, so Skip(5) leaves those sent by the
                    // hang-up and then the answer.
                    Assert.Equal(new[] { "key CALLEND", "key ENTER" }, keys().Skip(5));
                });
            }
        }

        [Fact]
        public void ACallAnsweredRightAfterItRingsIsRecordedAsAnsweredInEachConsole()
        {
            // The same scenario is run against both console kinds, each with its own calling
            // number.
            AnsweredCallIsRecorded<FormMainOperator>("8102");
            AnsweredCallIsRecorded<FormMainOffice>("8103");
        }

        /// <summary>
        /// The desk phone rings, the console answers at once (within the ring handler's wait) and hangs up a second later.
        /// </summary>
        private static void AnsweredCallIsRecorded<T>(string number) where T : Form, new()
        {
            // Both tables are emptied first, so Single() and the count of 1 below see only this
            // call.
            RoomData.Sql("delete from OperatorCallRecord");
            RoomData.Sql("delete from OperatorTraffic");
            string listener = NewListener();
            using (DeviceProcess phone = new DeviceProcess("phone", "port=9111", "listener=" + listener, "ext=8001"))
            {
                ShowConsole<T>(listener, console =>
                {
                    phone.Tell("ring " + number);
                    Assert.True(Pump(() => CallState(console, number) == "呼入"), typeof(T).Name + ": the call did not ring");
                    Find<Button>(console, "btnAnswer").PerformClick();
                    Assert.True(Pump(() => CallState(console, number) == "已建立通话"), typeof(T).Name + ": the call was not answered; " + string.Join(" / ", phone.Log));
                    DateTime answered = DateTime.Now;
                    // The result is ignored. Pumping goes on until a little over a second has
                    // passed, checked every 100 ms, so the call has run for some time before the
                    // hang-up.
                    Pump(() => DateTime.Now > answered.AddSeconds(1));
                    Find<Button>(console, "btnHangup").PerformClick();
                    Assert.True(Pump(() => CallState(console, number) == null), typeof(T).Name + ": the hang-up did not clear the call; " + string.Join(" / ", phone.Log));
                });
            }
            // The argument is a WHERE fragment. Single() fails on zero rows or on more than one.
            OperatorCallRecord record = new OperatorCallRecordManager().GetOperatorCallRecords(" CallNumber='" + number + "'").Single();
            Assert.Equal("已接", record.CallMethod);
            Assert.NotNull(record.StartTime);
            Assert.NotNull(record.CallDuration);
            Assert.Equal(1, Convert.ToInt32(MySqlExecuter.ExecuteScalar(Db.CnString, "select count(*) from OperatorTraffic where AnswerCount=1")));
        }

        [Fact]
        public void TheCallTimeComesFromTheGateway()
        {
            using (DeviceProcess gateway = new DeviceProcess("gateway", "port=9114", "pass=secret", "line=3", "ipext=8001,8002"))
            {
                ShowConsole<FormMainOperator>(NewListener(), console =>
                {
                    // Points the console at the gateway on port 9114, with the fields in the order
                    // host, port, user, password.
                    Set(console, "PBXConnection", "127.0.0.1,9114,smdr,secret");
                    // 65 s of call time should show as 00:01:05. 00:01:06 is accepted too, since a
                    // second may tick before the timer method runs.
                    gateway.Tell("call 8001 8101 65");
                    Assert.True(gateway.WaitFor("told call"));
                    // The timer handler is invoked directly instead of waiting for the console's
                    // timer to fire.
                    Call(console, "TimerCallConnect");
                    Assert.Contains(Find<Label>(console, "lbltime").Text, new[] { "00:01:05", "00:01:06" });
                    // The gateway logs each request it receives, so this checks the exact query
                    // the console sent with the configured password.
                    Assert.Contains("received POST /xml method=gw.status.get&line_id=3&range=160&pass=secret", gateway.Log);

                    gateway.Tell("idle 8001");
                    Assert.True(gateway.WaitFor("told idle"));
                    Call(console, "TimerCallConnect");
                    // Once the extension is idle, the time resets and the state label reads 空闲中.
                    Assert.Equal("00:00:00", Find<Label>(console, "lbltime").Text);
                    Assert.Equal("空闲中", Find<Label>(console, "lblCallStates").Text);
                });
            }
        }

        [Fact]
        public void TheOfficeConsoleStartsAConferenceAddsMutesAndRemovesMembers()
        {
            string conference = CommMethod.GetConfigValue("isConference");
            // Turned on only for this test and restored in finally.
            CommMethod.SetConfigValue("isConference", "true");
            try
            {
                using (DeviceProcess uc = new DeviceProcess("uc", "port=9113"))
                {
                    ShowConsole<FormMainOffice>(NewListener(), console =>
                    {
                        TreeView tree = Find<TreeView>(console, "tvDepartment");
                        Find<TextBox>(console, "txtCall").Text = "8101";
                        // The click handler is called with a freshly made Button named
                        // btnMeeting_M as sender; the number to call comes from txtCall.
                        Call(console, "btnConferenceM_Click", new Button { Name = "btnMeeting_M" }, EventArgs.Empty);
                        List<string> conferences = (List<string>)Get(console, "listConfId");
                        // Each conference appears in the tree as a node keyed "M" plus its
                        // conference id.
                        Assert.True(Pump(() => conferences.Count == 1 && tree.Nodes.Find("M" + conferences[0], true).Length == 1), "the conference did not show in the tree");
                        string confId = conferences[0];

                        // Selecting the conference node by its id makes the following calls act on
                        // this conference.
                        Set(console, "_treeNodeID", "M" + confId);
                        ((List<string>)Get(console, "listExt")).Add("8102");
                        // ThreadMethodPlus adds the extensions queued in listExt, here 8102, to
                        // the chosen conference.
                        Call(console, "ThreadMethodPlus");
                        Call(console, "ThreadMethodSilence", new Button { Name = "8101", Text = "8101\r\n\r\n会议中" });
                        Call(console, "ThreadMethodCut", new Button { Name = "8102", Text = "8102\r\n\r\n会议中" });
                        HUAWEIUCeSDK sdk = (HUAWEIUCeSDK)Get(console, "_HUAWEIUCeSDK");
                        // The member states are read back from the console's own SDK object, after
                        // muting 8101 and cutting 8102.
                        Assert.Equal(new[] { "8101 3", "8102 2" }, sdk.GetAttendee(confId).Select(a => a.cee + " " + a.status));
                        Set(console, "_treeNodeID", "-20");

                        // Ending the conference on the uc side must remove its node without any
                        // action in the console.
                        uc.Tell("end " + confId);
                        Assert.True(Pump(() => tree.Nodes.Find("M" + confId, true).Length == 0), "the ended conference stayed in the tree");
                    }, "TFJPBXBrand", "华为");
                }
            }
            finally
            {
                CommMethod.SetConfigValue("isConference", conference);
            }
        }

        [Fact]
        public void TheUcClientFailsWithoutALoginAndOnUnknownMembersOrConferences()
        {
            using (new DeviceProcess("uc", "port=9116", "user=uc", "pass=pw"))
            {
                HUAWEIUCeSDK sdk = new HUAWEIUCeSDK { IPAddressPort = "127.0.0.1:9116", UserName = "uc", PassWord = "pw", DispatcherNum = "8001" };
                string confId;
                // Before Initialization the request fails, and no conference is made.
                Assert.False(sdk.Exhale(new List<string> { "8101" }, out confId), "a request before the login was served");
                sdk.Initialization();
                Assert.True(sdk.Exhale(new List<string> { "8101" }, out confId));
                // Only the dispatcher and the member called into the conference are reported; 8102
                // is left out.
                Assert.Equal(new[] { "8001", "8101" }, sdk.GetPhoneStatus(new List<string> { "8001", "8101", "8102" }));
                // Muting an extension that is not a member fails.
                Assert.False(sdk.Mute("8109", "0", confId));
                Assert.Null(sdk.GetAttendee("999"));
            }
        }

        /// <summary>
        /// Opens the office console's number search (Ctrl+Z) with the keyword and gives its rows as "extension state".
        /// </summary>
        private static string[] Search(FormMainOffice console, string keyword)
        {
            string[] rows = null;
            // The second delegate returns false until the search form is open, then fills the
            // rows, closes the form and returns true; if the form never opens, rows stays null.
            new RoomDialogDriver().Run(() => RoomDialogDriver.PressKey(console, Keys.Z, Keys.Control), () =>
            {
                FormSearch search = RoomDialogDriver.Find<FormSearch>();
                if (search == null)
                {
                    return false;
                }
                // Typing the keyword filters the grid, which is read back as "ExtensionNum State".
                Find<TextBox>(search, "txtSearch").Text = keyword;
                rows = ((System.Data.DataTable)Find<DataGridView>(search, "dgvSearch").DataSource).Rows.Cast<System.Data.DataRow>()
                    .Select(r => r["ExtensionNum"] + " " + r["State"]).ToArray();
                search.Close();
                return true;
            });
            return rows;
        }

        [Fact]
        public void TheOfficeSearchFindsADepartmentByItsInitialsAndShowsItsRoomsInACallOnTheExchange()
        {
            string telnet = CommMethod.GetConfigValue("isTelnet");
            CommMethod.SetConfigValue("isTelnet", "true");
            try
            {
                using (DeviceProcess pbx = new DeviceProcess("pbx", "port=9115", "user=admin", "pass=pw", "page=4"))
                {
                    // Both calls are set up before the console starts; waiting for the second
                    // confirmation makes sure the exchange holds both.
                    pbx.Tell("call 8101 8102");
                    pbx.Tell("call 8103 013800000000");
                    Assert.True(pbx.WaitFor("told call 8103"));
                    ShowConsole<FormMainOffice>(NewListener(), console =>
                    {
                        TreeView tree = Find<TreeView>(console, "tvDepartment");
                        // With brand 华为 and isTelnet, the console polls the exchange while a department is chosen.
                        tree.SelectedNode = tree.Nodes.Find("2", true)[0];
                        try
                        {
                            // FormSearch._lists holds the extensions the console found in a call
                            // on the exchange.
                            Assert.True(Pump(() => FormSearch._lists.Contains("8103")), "the exchange's table was not read");
                            // 客房部's rooms (contacts of that department may be listed too), not 前台's 8001.
                            string[] rooms = Search(console, "kfb");
                            // The rows are compared as sets, so order and duplicates do not
                            // matter. Rooms in a call show 通话中, including 8103, whose other party
                            // is an outside number; idle rooms have an empty state.
                            Assert.Subset(new HashSet<string>(rooms), new HashSet<string> { "8101 通话中", "8102 通话中", "8103 通话中", "8201 ", "8202 ", "8203 " });
                            Assert.DoesNotContain(rooms, r => r.StartsWith("8001"));
                            pbx.Tell("end 8101");
                            // Ending 8101's call frees 8102 as well, while 8103's call goes on.
                            Assert.True(Pump(() => !FormSearch._lists.Contains("8101")), "the ended call stayed");
                            Assert.Subset(new HashSet<string>(Search(console, "kfb")), new HashSet<string> { "8101 ", "8102 ", "8103 通话中" });
                        }
                        finally
                        {
                            // Put back on node "0" even when an assertion above fails.
                            tree.SelectedNode = tree.Nodes["0"];
                        }
                    }, "PBXConnection", "127.0.0.1,9115,admin,pw,login", "TFJPBXBrand", "华为");
                }
            }
            finally
            {
                CommMethod.SetConfigValue("isTelnet", telnet);
            }
        }

        [Fact]
        public void CtiStatusMarksTheRoomTilesInACallAfterASearch()
        {
            using (DeviceProcess cti = new DeviceProcess("cti", "port=9112"))
            {
                ShowConsole<FormMainOperator>(NewListener(), console =>
                {
                    // WaitFor is polled through Pump, so the UI thread keeps running while the
                    // console connects.
                    Assert.True(Pump(() => cti.WaitFor("connected")), "the console did not connect to the CTI server");
                    // The mark is the label at (8, 62) on a room's tile. _TablePanels is read anew
                    // on each call, so after the search it finds the new tiles.
                    Func<string, Label> mark = room => ((List<TablePanel>)Get(console, "_TablePanels")).Find(t => t.ExtensionNum == room)
                        .Pan.Controls.OfType<Label>().First(l => l.Location == new System.Drawing.Point(8, 62));
                    Control oldTile = mark("8101").Parent;
                    // 查询 builds the tiles anew over the same CTI link, and lets the old ones go.
                    Find<Button>(console, "btnSearch").PerformClick();
                    // The tile taken before the search must have been disposed by it.
                    Assert.True(oldTile.IsDisposed, "the old tile was kept");
                    List<int> writers = new List<int>();
                    // Records the thread behind every change of 8101's mark; the last assertion
                    // requires it to be the UI thread alone.
                    mark("8101").TextChanged += (sender, e) => writers.Add(Thread.CurrentThread.ManagedThreadId);
                    cti.Tell("call 8103 8101");
                    Func<string, string> state = room => mark(room).Text;
                    Assert.True(Pump(() => state("8101") == "通话中" && state("8103") == "通话中"), "the rooms were not marked");
                    cti.Tell("end 8103");
                    // An empty mark means the room is no longer in a call.
                    Assert.True(Pump(() => state("8101") == "" && state("8103") == ""), "the marks stayed");
                    // The polling thread marks the tiles through the UI thread.
                    Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, writers.Distinct());
                }, "TFJPBXBrand", "Avaya", "TFJPBXMode", "IP Office");
            }
        }

        [Fact]
        public void AWakeRecordFromTheMiddlewareIsPrinted()
        {
            // The file that stands for the printer is deleted first, so ReadAllText sees only this
            // print.
            string printer = RawPrinterHelper.PrinterFile("WakePrinter");
            File.Delete(printer);
            // The console is constructed but never shown; the using disposes it on the same
            // thread.
            RoomDialogDriver.OnUiThread(() =>
            {
                using (FormMainOperator console = new FormMainOperator())
                {
                    // _Printing is given the string "true" and _PrintName the printer, so Work
                    // sends the record to WakePrinter.prn.
                    Set(console, "_Printing", "true");
                    Set(console, "_PrintName", "WakePrinter");
                    Call(console, "Work", "&WakeRecord&8101,07:00:00,失败");
                }
            });
            // The record from Work becomes one padded line ending in CRLF, with 失败 printed as
            // failure.
            Assert.Equal(" 8101   07:00:00   failure \r\n", File.ReadAllText(printer));
        }
    }
}
