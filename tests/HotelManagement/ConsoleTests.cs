using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HotelManagement;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The two consoles, constructed and shown directly (the login's licence check stays in force), connected to
    /// the middleware stand-in.
    /// </summary>
    public class ConsoleTests
    {
        private static void AtConsole(Func<Form> create, Action<Form, MiddlewareProcess> body)
        {
            using (MiddlewareProcess middleware = new MiddlewareProcess())
            {
                RoomDialogDriver.OnUiThread(() =>
                {
                    FormLogin.LoginName = "admin";
                    FormLogin.LoginAuthority = "高级话务员JG";
                    Form console = create();
                    try
                    {
                        console.Show();
                        Assert.True(Pump(() => middleware.Received("&&ExtensionNum&&8001")), "the console did not announce its extension");
                        body(console, middleware);
                    }
                    finally
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != console && !(f is FormLogin)).ToList())
                        {
                            form.Dispose();
                        }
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
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static IEnumerable<string> Rooms(Form console)
        {
            return Find<DataGridView>(console, "dgvExtension").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ExtensionNum"].Value));
        }

        [Fact]
        public void Explore()
        {
            foreach (Func<Form> create in new Func<Form>[] { () => new FormMainOperator(), () => new FormMainOffice() })
            {
                AtConsole(create, (console, middleware) =>
                {
                    Pump(() => false);
                    Console.WriteLine(console.GetType().Name + " rooms: " + string.Join(",", Rooms(console)));
                    TreeView tree = Find<TreeView>(console, "tvDepartment");
                    Console.WriteLine("tree: " + string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Name + "=" + n.Text.Trim() + "(" + n.Nodes.Count + ")")));
                    foreach (Control c in console.Controls.Find("toolStripStatusLabel1", true)) Console.WriteLine(c.Text);
                    middleware.Type("&Call&8101");
                    middleware.Type("&EMissed&8102");
                    Pump(() => false);
                    Console.WriteLine("panMenu: " + string.Join(",", Find<Panel>(console, "panMenu").Controls.Cast<Control>().Select(c => c.Name)));
                    Console.WriteLine("panCallMissed: " + string.Join(",", Find<Panel>(console, "panCallMissed").Controls.Cast<Control>().Select(c => c.Name)));
                    Console.WriteLine("forms: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
                });
            }
        }
    }
}
