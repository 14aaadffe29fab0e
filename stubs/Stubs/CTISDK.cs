// Stand-in for the outside CTI SDK TapiInterface.CTISDK (the Avaya link of the operator console), not
// available here: a small working replacement with only the members the consoles call. It connects over TCP
// to CTIIpAddress:CTIPort and raises GetCallStatusEvent for each status line the CTI server sends (UTF-8,
// one line each), e.g. "通话中;主叫号码：8101;被叫号码：8102" or "断开;分机号码：8101".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TapiInterface
{
    public class CTISDK
    {
        public delegate void GetCallStatus(string Show);

        public event GetCallStatus GetCallStatusEvent;

        public string CTIIpAddress { get; set; }

        public short CTIPort { get; set; }

        public string InsistCode { get; set; }

        public List<string> ListEmExtensionNum { get; set; }

        private TcpClient client;

        /// <summary>
        /// Connects to the CTI server and starts reading its status lines; false when it can't connect.
        /// </summary>
        public bool initialization(string parameter)
        {
            try
            {
                client = new TcpClient(CTIIpAddress, CTIPort);
                Thread reader = new Thread(Read);
                reader.IsBackground = true;
                reader.Start(client);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Read(object state)
        {
            try
            {
                using (StreamReader reader = new StreamReader(((TcpClient)state).GetStream(), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        GetCallStatus handler = GetCallStatusEvent;
                        if (line.Length > 0 && handler != null)
                        {
                            handler(line);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The link was closed.
            }
        }

        public void CTIClose()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
