/*
 * Drives the hotel consoles' dialogs from start to finish on a UI thread and checks what each one
 * writes to config, to the database or back into the console. AtConsole sets the listed config
 * values, builds a console, runs the test body inside it and then restores the old values. Most
 * bodies pass a trigger and a list of steps to RoomDialogDriver.Run, and each step comes from On,
 * which acts on the dialog once it is open. The message boxes raised along the way are collected
 * in ui.Messages in order. Tests that change database rows or app config undo the change
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HotelManagement;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using Tests.Stubs;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The consoles' own dialogs, opened from the console (constructed directly, behind the licence check).
    /// </summary>
    public class ConsoleDialogTests
    {
        /// <summary>
        /// The desk phone stand-in (stubs/Devices) of these tests.
        /// </summary>
        private const string Phone = "127.0.0.1:9117";

        /// <summary>
        /// Runs the body with a console of the kind, the settings given (put back afterwards) and user admin.
        /// </summary>
        private static void AtConsole<T>(Action<T> body, params string[] settings) where T : Form, new()
        {
            // Holds each key's value from before the test so the finally block can write it back.
            // The settings come as key/value pairs, so an odd number of arguments makes settings[i
            // + 1] throw.
            Dictionary<string, string> kept = new Dictionary<string, string>();
            for (int i = 0; i < settings.Length; i += 2)
            {
                // The old value is read before it is overwritten, which is what lets the restore
                // return it.
                kept[settings[i]] = CommMethod.GetConfigValue(settings[i]);
                CommMethod.SetConfigValue(settings[i], settings[i + 1]);
            }
            // Set before the console is built and outside the try, so it is never reset; every
            // test therefore runs as admin.
            FormLogin.LoginName = "admin";
            try
            {
                // The console is created, used and disposed on the driver's UI thread, since
                // WinForms controls must be touched on the thread that made them.
                RoomDialogDriver.OnUiThread(() =>
                {
                    using (T console = new T())
                    {
                        body(console);
                    }
                });
            }
            finally
            {
                // Runs even when an assertion inside the body fails, so a failing test does not
                // leave changed settings behind for later tests.
                foreach (KeyValuePair<string, string> setting in kept)
                {
                    CommMethod.SetConfigValue(setting.Key, setting.Value);
                }
                // Some bodies switch the language to English to reach the English dialogs, so it
                // is reset to the default value here.
                FormLogin._Language = "简体中文";
            }
        }

        /// <summary>
        /// A step that acts on the dialog once it is open; the act is posted, so that the driver's timer
        /// goes on (and closes message boxes) while it runs.
        /// </summary>
        private static Func<bool> On<T>(Action<T> act) where T : Form
        {
            // Returns false while no dialog of type T is open, and true once the act has been
            // posted to it.
            return () =>
            {
                T form = RoomDialogDriver.Find<T>();
                if (form == null)
                {
                    return false;
                }
                // BeginInvoke queues the act with the form as its argument and returns at once, so
                // this step finishes before the act has run.
                form.BeginInvoke(act, form);
                return true;
            };
        }

        /// <summary>
        /// Searches nested controls and takes the first match. If there is no control with that
        /// name, the [0] index throws, and if it is not a Button, the cast throws. PerformClick
        /// raises Click as a user click would.
        /// </summary>
        private static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        private static object Get(Form form, string field)
        {
            // Reads a non-public field, instance or static. If no field has that name, GetField
            // returns null and GetValue throws.
            return form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        private static void Call(Form form, string method, params object[] args)
        {
            // Calls a private event handler directly. Any exception it throws arrives wrapped in a
            // TargetInvocationException.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void FastButtonSavesTheEntryAndTheOperatorConsoleDrawsIt()
        {
            AtConsole<FormMainOperator>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                // A right click on panFast3 opens the fast-button dialog. The first OK has a name
                // but no number, so it only raises a message and leaves the dialog open. The
                // second step fills in the number on that same dialog, and its OK saves.
                ui.Run(() => Call(console, "btnFast1_MouseUp", Get(console, "panFast3"), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)),
                    On<FormFastButton>(f => { RoomDialogDriver.Set(f, "txtName", "前台"); Press(f, "btnOK"); }),
                    On<FormFastButton>(f => { RoomDialogDriver.Set(f, "txtNumber", "8001"); Press(f, "btnOK"); }));
                Assert.Equal(new[] { "号码不能为空" }, ui.Messages);
                // The setting holds ten slots separated by ‖, each "name,number". Only slot index
                // 2, which belongs to panFast3, has changed from the empty ",".
                Assert.Equal(",‖,‖前台,8001‖,‖,‖,‖,‖,‖,‖,", CommMethod.GetConfigValue("FastButton"));
                // The console redraws slot index 2 into Name2 and Num2, so the labels show the
                // saved entry.
                Assert.Equal("前台", console.Controls.Find("Name2", true)[0].Text);
                Assert.Equal("8001", console.Controls.Find("Num2", true)[0].Text);
            }, "FastButton", ",‖,‖,‖,‖,‖,‖,‖,‖,‖,");
        }

        [Fact]
        public void ExtConfigSavesThePhoneAndTheConsolePressesTheModeKey()
        {
            // The device process listens on port 9117, which is the port in Phone, so the
            // console's key commands reach it and are logged.
            using (DeviceProcess phone = new DeviceProcess("phone", "port=9117"))
            {
                AtConsole<FormMainOperator>(console =>
                {
                    RoomDialogDriver ui = new RoomDialogDriver();
                    // The first save has an empty IP address and is refused with a message. The
                    // second save fills in the address, the extension and the HEADSET mode.
                    ui.Run(() => RoomDialogDriver.Press(console, "panel2_Click"),
                        On<FormExtConfig>(f => { RoomDialogDriver.Set(f, "txtPhoneIPAddress", ""); RoomDialogDriver.Click(f, "tsbSave"); }),
                        On<FormExtConfig>(f =>
                        {
                            RoomDialogDriver.Set(f, "txtPhoneIPAddress", Phone);
                            RoomDialogDriver.Set(f, "txtExtensionNum", "8002");
                            RoomDialogDriver.Set(f, "cbPhoneMode", "HEADSET");
                            RoomDialogDriver.Click(f, "tsbSave");
                        }));
                    Assert.Equal(new[] { "话机IP地址不能为空", "保存成功" }, ui.Messages);
                    // After the save, the console's call-number label shows the new extension.
                    Assert.Equal("8002", console.Controls.Find("lblCallNumber", true)[0].Text);
                }, "PhoneIPAddress", Phone, "PhoneUserName", "admin", "PhonePassWord", "admin", "ExtensionNum", "8001", "PhoneMode", "");
                // Checked after the console is disposed. WaitFor lets the key X command arrive
                // even if it is sent late.
                Assert.True(phone.WaitFor("key X"));
                // Exactly two key commands were sent, in this order: the mode chosen in the
                // dialog, then X.
                Assert.Equal(new[] { "key HEADSET", "key X" }, phone.Log.Where(l => l.StartsWith("key ")));
            }
        }

        [Fact]
        public void ChangingThePasswordChecksTheOldOneAndTheRepeat()
        {
            AtConsole<FormMainOffice>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                // Fills in all three password boxes and saves, so each step below changes only the
                // inputs.
                Action<FormUPPwd, string, string, string> save = (f, old, pwd, again) =>
                {
                    RoomDialogDriver.Set(f, "txtOldPwd", old);
                    RoomDialogDriver.Set(f, "txtNewPwd", pwd);
                    RoomDialogDriver.Set(f, "txtConfirmPwd", again);
                    RoomDialogDriver.Click(f, "tsbSave");
                };
                try
                {
                    // The four saves try an empty new password, a repeat that does not match, a
                    // wrong old password, and finally a valid change from admin to new1. Each is
                    // expected to raise exactly one message, in that order.
                    ui.Run(() => RoomDialogDriver.Press(console, "btnXiugai_Click"),
                        On<FormUPPwd>(f => save(f, "admin", "", "")),
                        On<FormUPPwd>(f => save(f, "admin", "new1", "new2")),
                        On<FormUPPwd>(f => save(f, "wrong", "new1", "new1")),
                        On<FormUPPwd>(f => save(f, "admin", "new1", "new1")));
                    Assert.Equal(new[] { "密码不能为空", "两次输入的密码不一致", "原密码错误", "修改成功" }, ui.Messages);
                    // Confirms the change reached the admin table rather than just the dialog.
                    Assert.Equal(1, new AdminManager().GetDataTable(" UserName='admin' and PassWord='new1'").Rows.Count);

                    // The exit asks for the password now in force.
                    ui = new RoomDialogDriver();
                    DialogResult result = DialogResult.None;
                    // The exit confirmation is tried three times: with no password, with the old
                    // password admin, and with new1. Only the last closes it with OK.
                    ui.Run(() => result = new FormExitConfrim("admin").ShowDialog(),
                        On<FormExitConfrim>(f => Press(f, "btnOK")),
                        On<FormExitConfrim>(f => { RoomDialogDriver.Set(f, "txtPwd", "admin"); Press(f, "btnOK"); }),
                        On<FormExitConfrim>(f => { RoomDialogDriver.Set(f, "txtPwd", "new1"); Press(f, "btnOK"); }));
                    Assert.Equal(new[] { "密码不能为空", "密码错误" }, ui.Messages);
                    Assert.Equal(DialogResult.OK, result);
                }
                finally
                {
                    string err;
                    // Resets the password to admin even if an assertion failed, because the first
                    // save above relies on admin being the old password.
                    new AdminManager().UpdatePassWord("admin", "admin", out err);
                }
            });
        }

        [Fact]
        public void HotKeysAreSavedOnlyWithoutRepeats()
        {
            // All five hotkeys start empty so the duplicate check only sees keys typed in this
            // test.
            string[] settings = { "CallOut", "", "CallAnswer", "", "CTC", "", "CallDemolitions", "", "IncomingCallAnswer", "" };
            AtConsole<FormMainOffice>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                ui.Run(() => RoomDialogDriver.Press(console, "btnHotKey_Click"),
                    On<FormHotKey>(f =>
                    {
                        // KeyText(F5, None) gives F5, and txtCallAnswer is then set to the same
                        // text, so the first save is refused as a repeat of F5.
                        RoomDialogDriver.Set(f, "txtCallOut", FormHotKey.KeyText(Keys.F5, Keys.None));
                        RoomDialogDriver.Set(f, "txtCallAnswer", "F5");
                        // F11 is known to the office console's KeyDown only: the operator console's functions don't take it.
                        foreach (string box in new[] { "txtCallDemolitions", "txtIncomingCallAnswer" })
                        {
                            // Sends a real KeyDown with F11 to each box so the dialog's own key
                            // handling runs. Afterwards only IncomingCallAnswer is expected to
                            // keep F11.
                            typeof(FormHotKey).GetMethod("txtKey_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f.Controls.Find(box, true)[0], new KeyEventArgs(Keys.F11) });
                        }
                        RoomDialogDriver.Click(f, "tsbSave");
                    }),
                    On<FormHotKey>(f =>
                    {
                        // The second step fixes the repeat with Ctrl+D and adds PageUp
                        // (Keys.Prior) to CTC. Only this save succeeds, and it also stores the F5
                        // and F11 left over from the first step.
                        RoomDialogDriver.Set(f, "txtCallAnswer", FormHotKey.KeyText(Keys.D, Keys.Control));
                        RoomDialogDriver.Set(f, "txtCTC", FormHotKey.KeyText(Keys.Prior, Keys.None));
                        RoomDialogDriver.Click(f, "tsbSave");
                    }));
                Assert.Equal(new[] { "快捷键重复：F5", "保存成功" }, ui.Messages);
                Assert.Equal("F5", CommMethod.GetConfigValue("CallOut"));
                Assert.Equal("Ctrl+D", CommMethod.GetConfigValue("CallAnswer"));
                Assert.Equal("PageUp", CommMethod.GetConfigValue("CTC"));
                Assert.Equal("", CommMethod.GetConfigValue("CallDemolitions"));
                Assert.Equal("F11", CommMethod.GetConfigValue("IncomingCallAnswer"));
            }, settings);
        }

        [Fact]
        public void ContactsAreAddedForTheUserAndTheOperatorConsoleReloadsThem()
        {
            // Removes rows left behind by an earlier run whose cleanup at the end never ran.
            RoomData.Sql("delete from d_ContactsList where ContactName in ('王五','钱伟')");
            AtConsole<FormMainOperator>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                // The first three saves of one new contact fail on the missing name, then on the
                // missing phones, then pass. A second contact is then added and saved.
                ui.Run(() => RoomDialogDriver.Press(console, "编辑ToolStripMenuItem_Click"),
                    On<FormContacts>(f => { RoomDialogDriver.Click(f, "tsbAdd"); RoomDialogDriver.Click(f, "tsbSave"); }),
                    On<FormContacts>(f => { RoomDialogDriver.Set(f, "txtContactName", "王五"); RoomDialogDriver.Click(f, "tsbSave"); }),
                    On<FormContacts>(f => { RoomDialogDriver.Set(f, "txtMobilePhone", "13800000005"); RoomDialogDriver.Click(f, "tsbSave"); }),
                    On<FormContacts>(f =>
                    {
                        RoomDialogDriver.Click(f, "tsbAdd");
                        RoomDialogDriver.Set(f, "txtContactName", "钱伟");
                        RoomDialogDriver.Set(f, "txtMobilePhone", "13800000006");
                        RoomDialogDriver.Click(f, "tsbSave");
                    }),
                    () => { RoomDialogDriver.Find<FormContacts>().Close(); return true; });
                Assert.Equal(new[] { "姓名不能为空", "办公电话和手机不能都为空", "保存成功", "保存成功" }, ui.Messages);
                DataGridView grid = (DataGridView)console.Controls.Find("dgvContacts", true)[0];
                // Both new contacts now show in the console's own grid, not just in the dialog.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["ContactName"].Value.ToString() == "王五");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["ContactName"].Value.ToString() == "钱伟");
            });
            // Runs after the console is disposed and checks that the saved row belongs to admin,
            // the user set by AtConsole.
            ContactsList contact = new ContactsListManager().GetModel("ContactName='王五' and UserName='admin'");
            Assert.Equal("13800000005", contact.MobilePhone);
            // Not in a finally block. If an assertion fails, the rows stay until the next run's
            // delete at the start of the test.
            RoomData.Sql("delete from d_ContactsList where ContactName in ('王五','钱伟')");
        }

        [Fact]
        public void SearchFindsAnExtensionByPinyinAndTheOfficeConsoleDialsIt()
        {
            using (DeviceProcess phone = new DeviceProcess("phone", "port=9117"))
            {
                AtConsole<FormMainOffice>(console =>
                {
                    // Fills the search data with the key "CE" before Ctrl+Z opens the search
                    // dialog, since the search has nothing to match otherwise.
                    Call(console, "loadSearchData", "CE");
                    RoomDialogDriver ui = new RoomDialogDriver();
                    ui.Run(() => RoomDialogDriver.PressKey(console, Keys.Z, Keys.Control),
                        On<FormSearch>(f => { RoomDialogDriver.Set(f, "txtSearch", "zj"); Press(f, "btnCall"); }));
                    // A successful dial raises no message box.
                    Assert.Empty(ui.Messages);
                }, "PhoneIPAddress", Phone, "PhoneUserName", "admin", "PhonePassWord", "admin");
                // The dial reaches the phone as a single key command carrying number 8001.
                Assert.True(phone.WaitFor("key number=8001&outgoing_uri="));
                Assert.Single(phone.Log.Where(l => l.StartsWith("key ")));
            }
        }

        [Fact]
        public void CtrlFHandsBackTheGradeAndKeyword()
        {
            RoomDialogDriver.OnUiThread(() =>
            {
                string result = null;
                // Built directly with -20, the same value the Ctrl+F test below puts back into
                // _treeNodeID.
                FormCtrlF search = new FormCtrlF(-20);
                search.SearchEvent += s => result = s;
                // The dialog hands its search back through SearchEvent as "grade&keyword" instead
                // of returning a value.
                new RoomDialogDriver().Run(() => search.ShowDialog(), On<FormCtrlF>(f =>
                {
                    ((ComboBox)f.Controls.Find("cbExtType", true)[0]).SelectedItem = "市话";
                    // The spaces around 81 are trimmed, so with grade 市话 the handed-back string is
                    // "市话&81".
                    RoomDialogDriver.Set(f, "txtSearch", " 81 ");
                    Press(f, "btnSearch");
                }));
                Assert.Equal("市话&81", result);
            });
        }

        [Fact]
        public void CtrlFSearchesFromAMeetingOrContactsNodeOfTheOfficeConsole()
        {
            RoomData.Sql("delete from d_ContactsList where ContactName='赵六'");
            // Adds a contact for admin in directory 1 so the keyword search has a known match.
            RoomData.Sql("insert into d_ContactsList (UserName, ContactName, MobilePhone, ContactsDirectoryID) values ('admin', '赵六', '13800000007', 1)");
            AtConsole<FormMainOffice>(console =>
            {
                // A private static field of the console that decides which tree node Ctrl+F
                // searches from.
                FieldInfo node = console.GetType().GetField("_treeNodeID", BindingFlags.NonPublic | BindingFlags.Static);
                Call(console, "loadSearchData", "C");
                try
                {
                    foreach (string id in new[] { "M1", "C0" })
                    {
                        // Each pass sets the node to a meeting id, M1, then a contacts id, C0, and
                        // searches with 赵.
                        node.SetValue(null, id);
                        new RoomDialogDriver().Run(() => RoomDialogDriver.PressKey(console, Keys.F, Keys.Control), On<FormCtrlF>(f => { RoomDialogDriver.Set(f, "txtSearch", "赵"); Press(f, "btnSearch"); }));
                    }
                }
                finally
                {
                    // The field is static, so it outlives this console and is reset for other
                    // tests.
                    node.SetValue(null, "-20");
                }
                DataGridView grid = (DataGridView)console.Controls.Find("dgvContacts", true)[0];
                // The keyword 赵 keeps 赵六 and leaves out contacts without it.
                Assert.Equal(new[] { "赵六" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ContactName"].Value.ToString()));
            });
            // Removes the contact inserted at the start of the test.
            RoomData.Sql("delete from d_ContactsList where ContactName='赵六'");
        }

        [Fact]
        public void NightAuditRunningPastMidnightShowsAndRefusesAManualStart()
        {
            AppConfigManager appConfig = new AppConfigManager();
            string err;
            // Takes the time once, so the start and end of the window come from the same moment.
            DateTime now = DateTime.Now;
            appConfig.Update(new AppConfig { ItemKey = "IsNightTrial", ItemValue = "true" }, out err);
            // The window starts an hour ago and ends two hours ago, so it runs past midnight. At
            // 14:00 the value is "13:00:00,12:00:00": it starts at 13:00 and ends at 12:00 the
            // next day, which takes in 14:00.
            appConfig.Update(new AppConfig { ItemKey = "NightTrialTime", ItemValue = now.AddHours(-1).ToString("HH:mm:ss") + "," + now.AddHours(-2).ToString("HH:mm:ss") }, out err);
            try
            {
                AtConsole<FormMainOperator>(console =>
                {
                    string status = null;
                    RoomDialogDriver ui = new RoomDialogDriver();
                    ui.Run(() => RoomDialogDriver.Press(console, "btnNightTrial_Click"),
                        On<FormNightTrial>(f => { status = f.Controls.Find("lblStatus", true)[0].Text; Press(f, "button1"); }),
                        () => { if (ui.Messages.Count == 0) return false; RoomDialogDriver.Find<FormNightTrial>().Close(); return true; });
                    // Shows that the open dialog reports the audit as running.
                    Assert.Equal("夜审中停止抛账", status);
                    Assert.Equal(new[] { "当前时间在夜审时间范围内 不能手动开启" }, ui.Messages);
                });
            }
            finally
            {
                // Resets both items even if the test failed, so audit stays off with its window at
                // 02:00 to 03:00.
                appConfig.Update(new AppConfig { ItemKey = "IsNightTrial", ItemValue = "false" }, out err);
                appConfig.Update(new AppConfig { ItemKey = "NightTrialTime", ItemValue = "02:00:00,03:00:00" }, out err);
            }
        }

        [Fact]
        public void PromptSettingsAreSavedAndTakenByTheConsoles()
        {
            AppConfigManager appConfig = new AppConfigManager();
            AtConsole<FormMainOperator>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                try
                {
                    ui.Run(() => RoomDialogDriver.Press(console, "button2_Click"),
                        On<FormPrompt>(f => { RoomDialogDriver.Set(f, "txtTransferPromptTime", "x"); RoomDialogDriver.Click(f, "tsbSave"); }),
                        On<FormPrompt>(f =>
                        {
                            ((CheckBox)f.Controls.Find("cbTransferPrompt", true)[0]).Checked = true;
                            RoomDialogDriver.Set(f, "txtTransferPromptTime", "10");
                            RoomDialogDriver.Click(f, "tsbSave");
                        }));
                    Assert.Equal(new[] { "提示时间必须为正数", "保存成功" }, ui.Messages);
                    // The prompt settings are written to app config as the strings "true" and
                    // "10".
                    Assert.Equal("true", appConfig.GetModel("IsTransferPrompt"));
                    Assert.Equal("10", appConfig.GetModel("TransferPromptTime"));
                    // Both consoles read the flag into static fields, so the save has to update
                    // both.
                    Assert.Equal("true", FormMainOperator._IsTransferPrompt);
                    Assert.Equal("true", FormMainOffice._IsTransferPrompt);
                }
                finally
                {
                    string err;
                    appConfig.Update(new AppConfig { ItemKey = "IsTransferPrompt", ItemValue = "false" }, out err);
                    appConfig.Update(new AppConfig { ItemKey = "TransferPromptTime", ItemValue = "5" }, out err);
                    // Resets the static fields as well as the stored config, because statics
                    // outlive the console.
                    FormMainOperator._IsTransferPrompt = FormMainOffice._IsTransferPrompt = "false";
                }
            });
        }

        [Fact]
        public void MiddlewareWarningsAndQueuedCallsPopUpOnTheOperatorConsole()
        {
            AtConsole<FormMainOperator>(console =>
            {
                // Reading Handle creates the console's window handle before any message is sent to
                // Work.
                IntPtr handle = console.Handle;
                // Each warning is "&kind&extension,minutes,count". 8101,5,3 becomes a message
                // about extension 8101 making 3 calls in 5 minutes. FZP and FSR give different
                // wording.
                Call(console, "Work", "&FZPWarning&8101,5,3");
                Call(console, "Work", "&FSRWarning&8102,10,4");
                string[] warnings = Application.OpenForms.OfType<FormAntiHarass>().Select(f => f.Controls.Find("lblMessage", true)[0].Text).ToArray();
                Assert.Equal(2, warnings.Length);
                Assert.Contains(warnings, w => w.StartsWith("分机 8101 在 5 分钟内呼叫外线 3 次"));
                Assert.Contains(warnings, w => w.StartsWith("分机 8102 在 10 分钟内呼叫内线 4 次"));
                // With English selected, the same warning opens the English form, FormAntiHarassE,
                // instead.
                FormLogin._Language = "English";
                Call(console, "Work", "&FZPWarning&8103,5,3");
                Assert.Contains("8103", Application.OpenForms.OfType<FormAntiHarassE>().Single().Controls.Find("lblMessage", true)[0].Text);
                // ToList copies the open forms first, because closing a form removes it from
                // Application.OpenForms while the loop runs.
                foreach (FormAntiHarass warning in Application.OpenForms.OfType<FormAntiHarass>().ToList())
                {
                    warning.Close();
                }

                // An incoming call message opens one popup showing the caller's number. btnShow
                // closes it.
                Call(console, "Work", "&Call&13900000001");
                FormPopupsIN popup = Application.OpenForms.OfType<FormPopupsIN>().Single();
                Assert.Equal("13900000001", popup.Controls.Find("lblNumber", true)[0].Text);
                Press(popup, "btnShow");
                Assert.Empty(Application.OpenForms.OfType<FormPopupsIN>());
            });
        }

        [Fact]
        public void TransferPromptHandsBackTheExtension()
        {
            RoomDialogDriver.OnUiThread(() =>
            {
                List<string> transfers = new List<string>();
                // FormTransferPromptE fits into an array of FormTransferPrompt, so both forms are
                // driven through the same loop.
                foreach (FormTransferPrompt prompt in new FormTransferPrompt[] { new FormTransferPrompt("8101"), new FormTransferPromptE("8102") })
                {
                    prompt.SetTransferEvent += new FormTransferPrompt.SetTransfer(transfers.Add);
                    prompt.Show();
                    // The click raises SetTransferEvent with the prompt's extension and closes the
                    // form. A form opened with Show is disposed when it closes.
                    Press(prompt, "btnTransfer");
                    Assert.True(prompt.IsDisposed);
                }
                // The extensions come back in the order the prompts were pressed.
                Assert.Equal(new[] { "8101", "8102" }, transfers);
            });
        }

        [Fact]
        public void RecordingsAreFoundByNumberAndAMissingFileIsReported()
        {
            RoomData.Sql("delete from d_RecordCDR where ExtensionNum='T801'");
            // The recording path points to a file that is not there, so playing it has to report
            // the missing file.
            RoomData.Sql("insert into d_RecordCDR (StartTime, ExtensionNum, CallNumber, CallDuration, RecordingPath) values (now(), 'T801', '13900000002', 30, '/nonexistent/T801.wav')");
            AtConsole<FormMainOperator>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                DataGridView grid = null;
                ui.Run(() => RoomDialogDriver.Press(console, "button2_Click_1"),
                    On<FormSoundSearchNew>(f => { ((DateTimePicker)f.Controls.Find("dtpStart", true)[0]).Value = DateTime.Today.AddDays(2); Press(f, "btnSearch"); }),
                    On<FormSoundSearchNew>(f =>
                    {
                        ((DateTimePicker)f.Controls.Find("dtpStart", true)[0]).Value = DateTime.Today;
                        RoomDialogDriver.Set(f, "txtNumber", "T801");
                        Press(f, "btnSearch");
                        grid = (DataGridView)f.Controls.Find("dgvRecord", true)[0];
                        // The number filter on today's date finds exactly the one row inserted
                        // above, and that row is then played.
                        Assert.Equal(1, grid.Rows.Count);
                        Press(f, "btnPlay");
                    }),
                    () => { RoomDialogDriver.Find<FormSoundSearchNew>().Close(); return true; });
                // Expects the date check first, then the missing-file report from play.
                Assert.Equal(new[] { "开始时间不能大于结束时间", "录音文件不存在" }, ui.Messages);
            });
            // Removes the inserted recording row. It is not in a finally block, so after a failure
            // the delete at the start of the test clears it.
            RoomData.Sql("delete from d_RecordCDR where ExtensionNum='T801'");
        }

        [Fact]
        public void LanguageIsSavedForTheNextLoginAndAboutShowsTheVersion()
        {
            AtConsole<FormMainOperator>(console =>
            {
                RoomDialogDriver ui = new RoomDialogDriver();
                ui.Run(() => RoomDialogDriver.Press(console, "btnLanguage_Click"),
                    On<FormMainVoice>(f => { ((RadioButton)f.Controls.Find("rbEnglish", true)[0]).Checked = true; RoomDialogDriver.Click(f, "tsbSave"); }));
                Assert.Equal(new[] { "保存成功，重新登录后生效" }, ui.Messages);
                // The language choice goes to the Language config key and only takes effect at the
                // next login. AtConsole empties the key again afterwards.
                Assert.Equal("English", CommMethod.GetConfigValue("Language"));

                // Switching to English here opens the English About form.
                FormLogin._Language = "English";
                string version = null;
                ui.Run(() => RoomDialogDriver.Press(console, "btnGY_Click"),
                    On<FormAboutE>(f => { version = f.Controls.Find("lblVersion", true)[0].Text; Press(f, "btnOK"); }));
                // The label shows the assembly version of the program that contains FormAbout.
                Assert.Equal("Version: " + typeof(FormAbout).Assembly.GetName().Version, version);
            }, "Language", "");
        }
    }
}
