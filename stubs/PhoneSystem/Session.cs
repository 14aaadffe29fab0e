// Part of the phone-system stand-in: a logged-in client and the WebSocket its events go out on.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace PhoneSystemStandIn
{
    public class Session
    {
        readonly object writeLock = new object();
        TcpClient client;
        Stream stream;

        public string Id { get; set; }
        public string UserName { get; set; }

        /// <summary>The user's extension; empty for a monitoring user.</summary>
        public string Extension { get; set; }

        public bool IsMonitor
        {
            get { return Extension.Length == 0; }
        }

        public void Attach(TcpClient socket)
        {
            lock (writeLock)
            {
                Close();
                client = socket;
                stream = socket.GetStream();
            }
        }

        public void Detach(TcpClient socket)
        {
            lock (writeLock)
            {
                if (client == socket)
                    Close();
            }
        }

        public void Close()
        {
            lock (writeLock)
            {
                if (client != null)
                    client.Close();
                client = null;
                stream = null;
            }
        }

        /// <summary>
        /// Sends one event as an unmasked text frame, inside the events root that names the session;
        /// for a monitoring user each event is wrapped in an event element.
        /// </summary>
        public void Push(string eventXml)
        {
            string text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><events clientSessionId=\"" + Id + "\">"
                + (IsMonitor ? "<event>" + eventXml + "</event>" : eventXml) + "</events>";
            byte[] payload = Encoding.UTF8.GetBytes(text);
            MemoryStream frame = new MemoryStream();
            frame.WriteByte(0x81);
            if (payload.Length < 126)
                frame.WriteByte((byte)payload.Length);
            else if (payload.Length < 65536)
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(payload.Length >> 8));
                frame.WriteByte((byte)payload.Length);
            }
            else
            {
                frame.WriteByte(127);
                for (int shift = 56; shift >= 0; shift -= 8)
                    frame.WriteByte((byte)((long)payload.Length >> shift));
            }
            frame.Write(payload, 0, payload.Length);
            lock (writeLock)
            {
                if (stream == null)
                    return;
                try
                {
                    stream.Write(frame.ToArray(), 0, (int)frame.Length);
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }
    }
}
