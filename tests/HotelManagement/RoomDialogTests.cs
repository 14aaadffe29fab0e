/*
 * Exercises the hotel desk's room dialogs end to end. Each test seeds the room data, starts a
 * MiddlewareProcess and shows FormMain on its own STA thread. It then calls one of the desk's
 * private button handlers by reflection and lets RoomDialogDriver take timed steps on the modal
 * dialog that handler opens. Steps built by On and CloseAfter wait until the dialog or an expected
 * message is present, so they run in the order given. Results are checked through the collected
 * message-box texts, the lines the middleware process received or logged, and the rows read back
 * through RoomData.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HotelManagement;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The room dialogs, opened from the hotel desk (FormMain) connected to the middleware stand-in.
    /// </summary>
    public class RoomDialogTests
    {
        /// <summary>
        /// Shows the hotel desk, connected to the stand-in, and runs the body with it.
        /// </summary>
        private static void AtHotelDesk(MiddlewareProcess middleware, Action<FormMain> body)
        {
            // Everything that touches WinForms, including the asserts in the body, runs on the STA
            // thread. OnUiThread rethrows an exception from there after the thread ends, so a
            // failing assert still fails the test.
            RoomDialogDriver.OnUiThread(() =>
            {
                FormMain desk = new FormMain();
                desk.Show();
                // The desk must be connected before any handler is pressed, since most tests then
                // expect the middleware to have received a line from the dialog.
                Assert.True(middleware.WaitFor("connected"), "the hotel desk did not connect");
                try
                {
                    body(desk);
                }
                finally
                {
                    // Disposed in finally, so a body that throws does not leave the desk's window
                    // behind on the thread.
                    desk.Dispose();
                }
            });
        }

        /// <summary>
        /// A step that waits for the dialog and then acts on it.
        /// </summary>
        private static Func<bool> On<T>(Action<T> act) where T : Form
        {
            // The driver polls this once per timer tick. False keeps the driver on this step; true
            // moves it to the next step, even though the action has only been posted and has not
            // run yet.
            return () =>
            {
                T form = RoomDialogDriver.Find<T>();
                if (form == null)
                {
                    return false;
                }
                // Run after this tick, so that a message box the action opens meets the next ticks.
                form.BeginInvoke(act, form);
                // Two On steps in a row therefore act in order: the second can only be posted on a
                // later tick, behind the first one's queued call.
                return true;
            };
        }

        /// <summary>
        /// A step that closes the dialog once the message has been shown.
        /// </summary>
        private static Func<bool> CloseAfter<T>(RoomDialogDriver ui, string message) where T : Form
        {
            // Closing the dialog is what lets the handler's modal call, and so Run, return before
            // the driver's 20-second deadline.
            return () =>
            {
                // The driver fills Messages as it closes each message box, so this waits until a
                // box with exactly this text has been shown and dismissed. A text that never
                // appears keeps the step pending until the deadline, and Run's assert then reports
                // the step it stopped at.
                if (!ui.Messages.Contains(message))
                {
                    return false;
                }
                RoomDialogDriver.Find<T>().Close();
                return true;
            };
        }

        /// <summary>
        /// Opens a dialog from the desk with a given room selection and returns once the dialog has
        /// closed. For example, rooms "T701,T702" with handler "btnUpdateGrade_Click" opens the
        /// grade dialog for both rooms.
        /// </summary>
        private static void Open(FormMain desk, string handler, string rooms, RoomDialogDriver ui, params Func<bool>[] steps)
        {
            // The selection is written into FormMain's static field before the handler is pressed,
            // so it is in place when the handler runs. Tests that need no room pass an empty
            // string.
            FormMain._FJHMNUM = rooms;
            // The handler is pressed inside Run, after the driver's timer has started, so the
            // timer keeps ticking inside the modal loop the dialog opens.
            ui.Run(() => RoomDialogDriver.Press(desk, handler), steps);
        }

        [Fact]
        public void CheckOutSendsOutAndFreesTheRoomWhenTheMiddlewareAgrees()
        {
            // The seed is reset first, because this test relies on T701's seeded guest and grade.
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnCheckOut_Click", "T701", ui, On<FormMainCheckOut>(f => RoomDialogDriver.Click(f, "tsbSave")));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                // The expected line holds the room, its grade, Out and the guest's name, as the
                // desk had them before check-out.
                Assert.True(middleware.Received("&&CheckInOut&&T701,内线,Out,张三,中文"));
            }
            // The database is read only after the desk has closed and the middleware has been
            // disposed, so the dialog has finished all of its saving.
            Employee room = RoomData.Get("T701");
            Assert.Equal("退房", room.ReservedFile);
            Assert.Equal("", room.EmployeeName);
            // The seed's FTDZ_CheckOut_Wineshop and FJDZ_CheckOut_Wineshop.
            Assert.Equal("空脏房", room.RoomState);
            // The grade survives check-out; only the guest, the reservation state, the room state
            // and the check-out date change.
            Assert.Equal("内线", room.ExtensionGrade);
            Assert.NotNull(room.CheckOutDate);
        }

        [Fact]
        public void InTileViewCheckOutTakesTheClickedRoomNotARowTickedInTheList()
        {
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    // A different room, T703, is ticked in the grid first, so the test can tell
                    // whether check-out takes the ticked row or the clicked tile.
                    DataGridView grid = (DataGridView)desk.Controls.Find("dgvExtension", true)[0];
                    grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ExtensionNum"].Value.ToString() == "T703").Cells["CheckAll"].Value = true;
                    ((RadioButton)desk.Controls.Find("rbKZ", true)[0]).Checked = true;
                    // Turning on rbKZ and then calling pan_MouseClick with the control named T701
                    // as sender and null event args stands for a click on that room's tile.
                    desk.GetType().GetMethod("pan_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(desk, new object[] { desk.Controls.Find("T701", true)[0], null });
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // Run is called directly rather than through Open, so FormMain._FJHMNUM is not
                    // written here and the room must come from the click.
                    ui.Run(() => RoomDialogDriver.Press(desk, "btnCheckOut_Click"), On<FormMainCheckOut>(f => RoomDialogDriver.Click(f, "tsbSave")));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                Assert.True(middleware.Received("&&CheckInOut&&T701,内线,Out,张三,中文"));
            }
            // T703 is still occupied, which shows that the ticked row was not checked out.
            Assert.Equal("入住", RoomData.Get("T703").ReservedFile);
        }

        [Fact]
        public void CheckOutKeepsTheGuestWhenTheMiddlewareRefuses()
        {
            RoomData.Reset();
            // Built with "false", the middleware is expected to refuse, so the save should end in
            // the failure message and the database should stay unchanged.
            using (MiddlewareProcess middleware = new MiddlewareProcess("false"))
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnCheckOut_Click", "T701", ui,
                        On<FormMainCheckOut>(f => RoomDialogDriver.Click(f, "tsbSave")),
                        CloseAfter<FormMainCheckOut>(ui, "保存失败"));
                });
            }
            Assert.Equal("入住", RoomData.Get("T701").ReservedFile);
            Assert.Equal("张三", RoomData.Get("T701").EmployeeName);
        }

        [Fact]
        public void CheckOutReportsTheMiddlewareGone()
        {
            RoomData.Reset();
            // Not in a using block, because the first dialog step disposes the middleware itself.
            MiddlewareProcess middleware = new MiddlewareProcess();
            AtHotelDesk(middleware, desk =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                // The steps run in order: the middleware is ended while the dialog is open, the
                // save is clicked on a later tick, and the dialog is closed once the
                // gone-middleware message has been collected.
                Open(desk, "btnCheckOut_Click", "T701", ui,
                    On<FormMainCheckOut>(f => middleware.Dispose()),
                    On<FormMainCheckOut>(f => RoomDialogDriver.Click(f, "tsbSave")),
                    CloseAfter<FormMainCheckOut>(ui, "计费管理端关闭，请检查"));
            });
            // The room stays occupied when the middleware is gone at save time.
            Assert.Equal("入住", RoomData.Get("T701").ReservedFile);
        }

        [Fact]
        public void CheckOutRefusesAnEmptyOrUnknownRoom()
        {
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // Two refusals in a row: first an empty selection is saved as it is, then the
                    // room box is set to T799, a room the seed is expected not to have, and saved
                    // again.
                    Open(desk, "btnCheckOut_Click", "", ui,
                        On<FormMainCheckOut>(f => RoomDialogDriver.Click(f, "tsbSave")),
                        On<FormMainCheckOut>(f => { RoomDialogDriver.Set(f, "txtFJHM", "T799"); RoomDialogDriver.Click(f, "tsbSave"); }),
                        CloseAfter<FormMainCheckOut>(ui, "没有当前房间号码 请重新输入"));
                    // The texts are collected in the order the boxes were shown, one for each
                    // save.
                    Assert.Equal(new[] { "房间号码 不能为空", "没有当前房间号码 请重新输入" }, ui.Messages);
                });
                // WaitFor is expected to find no check-in/out line, showing that neither refused
                // save was sent.
                Assert.False(middleware.WaitFor("received &&CheckInOut&&"));
            }
        }

        [Fact]
        public void ExchangeHousesMovesTheGuestToAFreeRoomOnly()
        {
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // On the same open dialog, T703 is tried first and refused because it is
                    // already occupied, and then T702 is accepted.
                    Open(desk, "btnEHouses_Click", "T701", ui,
                        On<FormExchangeHouses>(f => { RoomDialogDriver.Set(f, "txtNewFJHM", "T703"); RoomDialogDriver.Click(f, "tsbSave"); }),
                        On<FormExchangeHouses>(f => { RoomDialogDriver.Set(f, "txtNewFJHM", "T702"); RoomDialogDriver.Click(f, "tsbSave"); }));
                    Assert.Equal(new[] { "新房间已入住 请重新输入", "保存成功" }, ui.Messages);
                });
            }
            Employee moved = RoomData.Get("T702");
            Assert.Equal("张三", moved.EmployeeName);
            Assert.Equal("入住", moved.ReservedFile);
            // The move counts as a fresh check-in today in the new room.
            Assert.Equal(DateTime.Today, moved.CheckInDate.Value);
            Assert.Equal("", RoomData.Get("T701").EmployeeName);
            Assert.Equal("退房", RoomData.Get("T701").ReservedFile);
            // The guest in the occupied room is untouched by the refused first try.
            Assert.Equal("李四", RoomData.Get("T703").EmployeeName);
        }

        [Fact]
        public void HousingStateSetsTheChosenState()
        {
            RoomData.Reset();
            // Taking the last name in the semicolon-separated setting (for "A;B;C" that is "C")
            // lets the test pick a valid state without depending on what the list contains.
            string state = new AppConfigManager().GetModel("RoomStateName_Wineshop").Split(';').Last();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnHousingState_Click", "T702", ui, On<FormMainHousingState>(f =>
                    {
                        ((ComboBox)f.Controls.Find("cbRoomState", true)[0]).SelectedItem = state;
                        RoomDialogDriver.Click(f, "tsbSave");
                    }));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
            }
            Assert.Equal(state, RoomData.Get("T702").RoomState);
        }

        [Fact]
        public void UpdateGradeSetsTheGradeOfEverySelectedRoomAndTellsTheMiddleware()
        {
            RoomData.Reset();
            // Set inside the dialog step, which runs on the UI thread before the dialog closes, so
            // it holds the chosen grade by the time the asserts below read it.
            string grade = "";
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnUpdateGrade_Click", "T701,T702", ui, On<FormMainUpdateGrade>(f =>
                    {
                        ComboBox box = (ComboBox)f.Controls.Find("cbExtensionGrade", true)[0];
                        box.SelectedIndex = box.Items.Count - 1;
                        // The grade is read back from the box after the last item is chosen, so
                        // the test does not depend on which grades are configured.
                        grade = box.Text;
                        RoomDialogDriver.Click(f, "tsbSave");
                    }));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                // The selected rooms arrive joined by "|" and followed by the grade after a comma:
                // "T701,T702" becomes "T701|T702,<grade>".
                Assert.True(middleware.WaitFor("received &&UpdateGrade&&T701|T702," + grade));
            }
            Assert.Equal(grade, RoomData.Get("T701").ExtensionGrade);
            Assert.Equal(grade, RoomData.Get("T702").ExtensionGrade);
        }

        [Fact]
        public void OpenWakeSavesEveryTickedRoomAndTellsTheMiddlewareOnce()
        {
            RoomData.Reset();
            // Tomorrow at 8:00, so the wake time lies ahead of the clock whatever day the test
            // runs.
            DateTime wake = DateTime.Today.AddDays(1).AddHours(8);
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // Both pickers are given the full wake value, so whichever part each one
                    // supplies, the saved time should equal wake.
                    Open(desk, "btnOpenWake_Click", "T702,T703", ui, On<FormMainOpenWake>(f =>
                    {
                        ((DateTimePicker)f.Controls.Find("dtpWakeDate", true)[0]).Value = wake;
                        ((DateTimePicker)f.Controls.Find("dtpWakeTime", true)[0]).Value = wake;
                        RoomDialogDriver.Click(f, "tsbSave");
                    }));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                // The wake line carries the rooms, an empty second field and the new time as
                // yyyy-MM-dd HH:mm:ss. The close-wake test instead puts the old time in the second
                // field and leaves the last one empty.
                Assert.True(middleware.WaitFor("received &&Wake&&T702|T703,," + wake.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            Assert.Equal(wake, RoomData.Get("T702").WakeDate);
            Assert.Equal(wake, RoomData.Get("T703").WakeDate);
        }

        [Fact]
        public void OpenWakeRefusedForALaterRoomStillTellsTheMiddlewareOfTheRoomsSavedBeforeIt()
        {
            RoomData.Reset();
            DateTime wake = DateTime.Today.AddDays(1).AddHours(8);
            // With 鼎信通达 a room's pending wake-up at a later time refuses the new one: T703 has one at 9:00.
            RoomData.Sql("insert into d_WakeRecord (ExtensionNum, WakeDate, WakeResult) values ('T703', ?Wake, '')", new MySqlParameter("?Wake", wake.AddHours(1)));
            AppConfigManager settings = new AppConfigManager();
            // The brand setting is saved here and restored in the finally block, so later tests
            // see the original value even when this test fails.
            string brand = settings.GetModel("TFJPBXBrand");
            string error;
            settings.Update(new AppConfig { ItemKey = "TFJPBXBrand", ItemValue = "鼎信通达" }, out error);
            try
            {
                using (MiddlewareProcess middleware = new MiddlewareProcess())
                {
                    AtHotelDesk(middleware, desk =>
                    {
                        RoomDialogDriver ui = new RoomDialogDriver();
                        // Set by the second step right after it closes the dialog.
                        DialogResult result = DialogResult.None;
                        Open(desk, "btnOpenWake_Click", "T702,T703", ui, On<FormMainOpenWake>(f =>
                        {
                            ((DateTimePicker)f.Controls.Find("dtpWakeDate", true)[0]).Value = wake;
                            ((DateTimePicker)f.Controls.Find("dtpWakeTime", true)[0]).Value = wake;
                            RoomDialogDriver.Click(f, "tsbSave");
                        }), () =>
                        {
                            // The second step waits for any message at all, here the refusal for
                            // T703, and then closes the dialog itself.
                            if (ui.Messages.Count == 0)
                            {
                                return false;
                            }
                            FormMainOpenWake dialog = RoomDialogDriver.Find<FormMainOpenWake>();
                            dialog.Close();
                            // Closing a modal dialog sets DialogResult to Cancel only while it is
                            // still None. Reading OK here therefore means the dialog had already
                            // set OK for the room it did save.
                            result = dialog.DialogResult;
                            return true;
                        });
                        Assert.Equal(new[] { "保存失败，设置叫醒时间不能早于上一个叫醒时间" }, ui.Messages);
                        Assert.Equal(DialogResult.OK, result);
                    });
                    // Only T702, which was saved before T703 was refused, reaches the middleware.
                    Assert.True(middleware.WaitFor("received &&Wake&&T702,," + wake.ToString("yyyy-MM-dd HH:mm:ss")));
                }
            }
            finally
            {
                settings.Update(new AppConfig { ItemKey = "TFJPBXBrand", ItemValue = brand }, out error);
            }
            Assert.Equal(wake, RoomData.Get("T702").WakeDate);
            // T703's refused wake time is not stored on the room.
            Assert.Null(RoomData.Get("T703").WakeDate);
        }

        [Fact]
        public void CloseWakeClearsTheWakeTimeAndSendsTheOldOne()
        {
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnCloseWake_Click", "T701", ui, On<FormMainCloseWake>(f => RoomDialogDriver.Click(f, "tsbSave")));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                // RoomData.WakeDate is the wake time the seed gives T701. It is sent as the old
                // time, with the new-time field left empty.
                Assert.True(middleware.WaitFor("received &&Wake&&T701," + RoomData.WakeDate.ToString("yyyy-MM-dd HH:mm:ss") + ","));
            }
            Assert.Null(RoomData.Get("T701").WakeDate);
        }

        [Fact]
        public void NoDisturbTurnsOnForTheSelectedRooms()
        {
            RoomData.Reset();
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    Open(desk, "btnOpenNoDisturb_Click", "T701,T702", ui, On<FormMainNoDisturb>(f => RoomDialogDriver.Click(f, "tsbSave")));
                    Assert.Equal(new[] { "保存成功" }, ui.Messages);
                });
                Assert.True(middleware.WaitFor("received &&NoDisturb&&T701|T702,开启"));
            }
            // The turned-on state is expected in MonthPercentWarning, as 1 for each selected room.
            Assert.Equal(1, RoomData.Get("T701").MonthPercentWarning);
            Assert.Equal(1, RoomData.Get("T702").MonthPercentWarning);
        }

        [Fact]
        public void BlacklistSendsTheNumber()
        {
            // This test checks only the middleware line, so it does not reset the room data.
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // No room selection is needed. The dialog is closed once the success text has
                    // been collected after the number is added.
                    Open(desk, "btnBlacklist_Click", "", ui,
                        On<FormBlacklist>(f => { RoomDialogDriver.Set(f, "txtNumber", "13800000000"); RoomDialogDriver.Click(f, "tsbAdd"); }),
                        CloseAfter<FormBlacklist>(ui, "保存成功"));
                });
                // The number and the Add action follow the blacklist prefix, separated by a comma.
                Assert.True(middleware.WaitFor("received &&Blacklist&&13800000000,Add"));
            }
        }

        [Fact]
        public void WakeRecordListsTheDaysRecordsOfTheRoom()
        {
            RoomData.Reset();
            string err;
            // Add is expected to return 0. It stores one record for T701 at 7:00 today, the day
            // the dialog is expected to list.
            Assert.Equal(0, new WakeRecordManager().Add(new WakeRecord { ExtensionNum = "T701", EmployeeName = "张三", WakeDate = DateTime.Today.AddHours(7), WakeResult = "未接", ReservedFile = "" }, out err));
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // other starts at -1, so a second step that never ran cannot pass as zero
                    // rows.
                    int all = 0, other = -1;
                    // The first step counts T701 rows as the dialog opens. The second searches for
                    // T702, counts T701 rows again and closes the dialog itself, so no CloseAfter
                    // is needed.
                    Open(desk, "btnWakeRecord_Click", "", ui,
                        On<FormMainWakeRecord>(f => all = Rows(f, "dgvWakeRecord", "T701")),
                        On<FormMainWakeRecord>(f => { RoomDialogDriver.Set(f, "txtFJHM", "T702"); RoomDialogDriver.Click(f, "tsbSearch"); other = Rows(f, "dgvWakeRecord", "T701"); f.Close(); }));
                    Assert.Equal(1, all);
                    Assert.Equal(0, other);
                });
            }
        }

        [Fact]
        public void WakeFailureFromTheMiddlewareIsShown()
        {
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                AtHotelDesk(middleware, desk =>
                {
                    // Type sends the desk a line reporting a failed wake-up for T701. The desk is
                    // expected to show the text that follows the "&Wake&" prefix.
                    middleware.Type("&Wake&T701 叫醒失败");
                    FormWakeFailure shown = null;
                    // No modal call runs here, so the loop pumps messages itself: up to 100 rounds
                    // of 50 ms, about 5 seconds, for the window to appear.
                    for (int i = 0; i < 100 && shown == null; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        shown = RoomDialogDriver.Find<FormWakeFailure>();
                    }
                    Assert.NotNull(shown);
                    Assert.Equal("T701 叫醒失败", shown.Controls.Find("txtMessage", true)[0].Text);
                    // InvokeRequired is false only when the window's handle was created on this
                    // thread, whose messages DoEvents pumps.
                    Assert.False(shown.InvokeRequired, "the window was made on the receive thread, which has no message loop");
                    shown.Close();
                    // Close disposes a form that was shown without being modal, so IsDisposed
                    // confirms that the close took effect.
                    Assert.True(shown.IsDisposed, "the window did not close");
                });
            }
        }

        [Fact]
        public void NightServiceSendsTheChosenService()
        {
            // Opened by the two consoles, which send what SendEvent gives.
            string sent = null;
            RoomDialogDriver.OnUiThread(() =>
            {
                FormNightService form = new FormNightService();
                // The handler runs on the STA thread, and sent is read only after OnUiThread has
                // joined that thread.
                form.SendEvent += s => sent = s;
                RoomDialogDriver ui = new RoomDialogDriver();
                // Neither desk nor middleware is needed: the dialog is shown modally by ShowDialog
                // inside Run.
                ui.Run(() => form.ShowDialog(), On<FormNightService>(f =>
                {
                    ((RadioButton)f.Controls.Find("rbNight", true)[0]).Checked = true;
                    RoomDialogDriver.Click(f, "tsbSave");
                }));
            });
            Assert.Equal("&&NightService&&夜服", sent);
        }

        [Fact]
        public void RecordSearchGivesTheChosenNumberBack()
        {
            // The consoles put the number given back into their dial box.
            RoomData.Reset();
            // One call record for T701, dated now, whose call number the test expects to get back.
            RoomData.Sql("insert into d_CallRecord (ExtensionNum, CallNumber, Charge, CallDate, CallDirection) values ('T701', '02088886666', 1.5, ?Date, 1)",
                new MySqlParameter("?Date", DateTime.Now));
            string number = null;
            int rows = 0;
            RoomDialogDriver.OnUiThread(() =>
            {
                FormRecordSearchNew form = new FormRecordSearchNew();
                // Captures the number the dialog gives back through eventCallNumber.
                form.eventCallNumber += n => number = n;
                RoomDialogDriver ui = new RoomDialogDriver();
                ui.Run(() => form.ShowDialog(), On<FormRecordSearchNew>(f =>
                {
                    RoomDialogDriver.Set(f, "txtNumber", "T701");
                    RoomDialogDriver.Click(f, "tsbSearch");
                    DataGridView grid = (DataGridView)f.Controls.Find("dgvRecord", true)[0];
                    rows = grid.Rows.Count;
                    // Calling the double-click handler for cell (0, 0), in the first row, stands
                    // for a double-click on the one call found.
                    f.GetType().GetMethod("dgvRecord_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                }));
            });
            Assert.Equal(1, rows);
            // What comes back is the double-clicked row's call number, not the room that was
            // searched for.
            Assert.Equal("02088886666", number);
        }

        /// <summary>
        /// Counts the rows of the named grid whose ExtensionNum cell equals room. Convert.ToString
        /// turns a null cell into an empty string, so such rows simply do not match.
        /// </summary>
        private static int Rows(Form form, string grid, string room)
        {
            return ((DataGridView)form.Controls.Find(grid, true)[0]).Rows.Cast<DataGridViewRow>()
                .Count(r => Convert.ToString(r.Cells["ExtensionNum"].Value) == room);
        }
    }
}
