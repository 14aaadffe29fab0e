// Stand-in of the phone system (a host that can't be had here): starts PhoneSystem on loopback.
using System;
using System.Collections.Generic;
using System.Threading;

namespace PhoneSystemStandIn
{
    public static class Program
    {
        /// <summary>
        /// PhoneSystemStandIn.exe port name=password [name=password ...]. A numeric name is an
        /// extension; any other name is a monitoring user that sees the calls of every extension.
        /// </summary>
        public static int Main(string[] args)
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                string[] pair = args[i].Split(new[] { '=' }, 2);
                if (pair.Length == 2)
                    users[pair[0]] = pair[1];
            }
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port) || users.Count == 0)
            {
                Console.Error.WriteLine("usage: PhoneSystemStandIn.exe port name=password [name=password ...]");
                return 1;
            }
            PhoneSystem phoneSystem = new PhoneSystem(port, users);
            phoneSystem.Start();
            Console.WriteLine("Phone system stand-in on 127.0.0.1:{0}, users: {1}", phoneSystem.Port, string.Join(", ", users.Keys));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
