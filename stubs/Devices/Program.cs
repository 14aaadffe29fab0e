// Stand-ins for the devices and servers the consoles talk to, which can't be had here. They are not those
// devices: each listens on 127.0.0.1, writes what it receives to standard output and answers from what it
// was told (arguments and the lines typed on standard input). One runs per process, chosen by the first
// argument:
//   mono Devices.exe phone   [port=9101] [listener=http://127.0.0.1:39671/] [ext=8001] [user=admin] [pass=admin]
//   mono Devices.exe gateway [port=9104] [pass=admin] [line=1] [ipext=8001,...] [fxs=8101,...]
//   mono Devices.exe uc      [port=9103] [user=...] [pass=...]
//   mono Devices.exe pbx     [port=9105] [user=admin] [pass=admin] [page=10]
//   mono Devices.exe cti     [port=9102]
// What each is told on standard input is in its class (DeskPhone, Gateway, UcServer, TelnetPbx, CtiServer).
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Devices
{
    public static class Program
    {
        private static readonly object SyncRoot = new object();

        public static int Main(string[] args)
        {
            Console.InputEncoding = Encoding.UTF8;
            Console.OutputEncoding = new UTF8Encoding(false);
            Dictionary<string, string> settings = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                int index = args[i].IndexOf('=');
                if (index > 0)
                {
                    settings[args[i].Substring(0, index)] = args[i].Substring(index + 1);
                }
            }
            IDevice device;
            switch (args.Length > 0 ? args[0] : "")
            {
                case "phone":
                    device = new DeskPhone(settings);
                    break;
                case "gateway":
                    device = new Gateway(settings);
                    break;
                case "uc":
                    device = new UcServer(settings);
                    break;
                case "pbx":
                    device = new TelnetPbx(settings);
                    break;
                case "cti":
                    device = new CtiServer(settings);
                    break;
                default:
                    Console.Error.WriteLine("usage: Devices.exe phone|gateway|uc|pbx|cti [name=value ...]");
                    return 1;
            }
            device.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0)
                {
                    device.Tell(words);
                    // Logged once done, so whoever waits for it sees its effect.
                    Log("told " + line);
                }
            }
            // Without standard input (e.g. started in the background) it runs until it is ended.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// The setting, or the default when it wasn't given.
        /// </summary>
        public static string Setting(Dictionary<string, string> settings, string name, string defaultValue)
        {
            string value;
            return settings.TryGetValue(name, out value) ? value : defaultValue;
        }

        public static void Log(string text)
        {
            lock (SyncRoot)
            {
                Console.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
                Console.Out.Flush();
            }
        }
    }
}
