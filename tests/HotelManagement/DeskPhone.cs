using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The desk phone's web keys (GET /servlet?key=...) as a local HTTP listener that answers "ok" and keeps the keys.
    /// </summary>
    internal class DeskPhone : IDisposable
    {
        public const string Address = "127.0.0.1:39682";

        private readonly HttpListener listener = new HttpListener();

        private readonly List<string> keys = new List<string>();

        public DeskPhone()
        {
            listener.Prefixes.Add("http://" + Address + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        lock (keys) keys.Add(WebUtility.UrlDecode(context.Request.RawUrl).Replace("/servlet?key=", ""));
                        byte[] ok = System.Text.Encoding.ASCII.GetBytes("ok");
                        context.Response.OutputStream.Write(ok, 0, ok.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public string[] Keys
        {
            get { lock (keys) return keys.ToArray(); }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
