using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// Drives the room dialogs: runs an action that opens a modal dialog while a timer on the same
    /// thread performs the steps one after another; message boxes are closed and their texts kept.
    /// </summary>
    internal class RoomDialogDriver
    {
        public readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs the body on its own STA thread (the hotel desk ends its thread's loop when it closes).
        /// </summary>
        public static void OnUiThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        public void Run(Action open, params Func<bool>[] steps)
        {
            int step = 0;
            HashSet<Form> shown = new HashSet<Form>();
            DateTime end = DateTime.Now.AddSeconds(20);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                        return;
                    }
                }
                foreach (Form form in Application.OpenForms)
                {
                    shown.Add(form);
                }
                if (step < steps.Length && steps[step]())
                {
                    step++;
                }
                if (DateTime.Now > end)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // The callers never dispose their dialogs; left to the finalizer they stall Mono's shutdown.
                foreach (Form form in shown.Where(f => f.Modal || !f.Visible))
                {
                    form.Dispose();
                }
            }
            Assert.True(step == steps.Length, "stopped at step " + step + "; messages: " + string.Join(" / ", Messages));
        }

        public static T Find<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        public static void Set(Form form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        public static void Click(Form form, string name)
        {
            ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items[name].PerformClick();
        }

        /// <summary>
        /// Presses a key on a console through its KeyDown and KeyUp handlers; a chord's modifier (Control, Alt or
        /// Shift) first goes down by itself, as the keyboard sends it.
        /// </summary>
        public static void PressKey(Form console, Keys key, Keys modifier = Keys.None)
        {
            MethodInfo keyDown = console.GetType().GetMethod("FormMainOperator_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            if (modifier != Keys.None)
            {
                keyDown.Invoke(console, new object[] { console, new KeyEventArgs((modifier == Keys.Control ? Keys.ControlKey : modifier == Keys.Alt ? Keys.Menu : Keys.ShiftKey) | modifier) });
            }
            keyDown.Invoke(console, new object[] { console, new KeyEventArgs(key | modifier) });
            console.GetType().GetMethod("FormMainOperator_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(console, new object[] { console, new KeyEventArgs(key | modifier) });
        }

        /// <summary>
        /// Calls a button handler of the form that opens the dialogs.
        /// </summary>
        public static void Press(Form owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
