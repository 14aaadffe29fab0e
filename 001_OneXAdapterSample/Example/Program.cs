using System;
using System.Collections.Generic;
using System.Threading;
using OneXAdapterSample;

namespace OneXExample
{
    /// <summary>
    /// OneXExample.exe host port password: agent 201 calls 300, who answers; 201 holds, retrieves and
    /// transfers the call to 400; 300 hangs up; all log out. User "recorder" watches extension 201.
    /// Every GetCallStatusEvent is printed with the extension that saw it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            string port = args.Length > 1 ? args[1] : "9080";
            string password = args.Length > 2 ? args[2] : "1234";

            OneXRecordingMethod recorder = new OneXRecordingMethod(host, port, "recorder", password, "1.0");
            recorder.listExtensionNum = new List<string> { "201" };
            recorder.GetCallStatusEvent += (status, number) => Console.WriteLine("  [recording] {0} {1}", status, number);
            Console.WriteLine("recorder logged in: {0}", recorder.Login());

            OneXSendMethod agent = LogIn(host, port, "201", password);
            OneXSendMethod far = LogIn(host, port, "300", password);
            OneXSendMethod target = LogIn(host, port, "400", password);
            if (agent == null || far == null || target == null)
                return 1;

            Step("201 calls 300", () => agent.MakeCall("300"));
            Step("300 answers", () => far.Answer("201"));
            Step("201 holds", () => agent.HoldOrUnHold("300"));
            Step("201 retrieves", () => agent.HoldOrUnHold("300"));
            Step("201 transfers 300 to 400 (calls 400 first)", () => agent.Transfer("300", "400"));
            Step("400 answers, the transfer completes", () => target.Answer("201"));
            Step("300 hangs up", () => far.HangUp("400"));
            Step("log out", () => { agent.Logout(); far.Logout(); target.Logout(); });
            // The recording monitor has no logout; its threads end with the process.
            Environment.Exit(0);
            return 0;
        }

        static OneXSendMethod LogIn(string host, string port, string extension, string password)
        {
            OneXSendMethod phone = new OneXSendMethod(host, port, extension, password, "1.0");
            phone.ExtensionNum = extension;
            phone.GetCallStatusEvent += (status, number) => Console.WriteLine("  [{0}] {1} {2}", extension, status, number);
            bool loggedIn = phone.Login();
            Console.WriteLine("{0} logged in: {1}", extension, loggedIn);
            return loggedIn ? phone : null;
        }

        static void Step(string text, Action action)
        {
            Console.WriteLine(text);
            action();
            // Events come in over the WebSocket; give them time to be printed before the next step.
            Thread.Sleep(1500);
        }
    }
}
