using System;
using System.IO;
using System.Net;
using System.Text;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// Receives the phone's pushed events (its action URLs) over HTTP on the given URL and raises each
    /// request's text, e.g. "呼入sip:8001@192.168.1.20|12": the request body, or when that is empty the
    /// URL-decoded query (the text after '?').
    /// </summary>
    public class HttpListernerUrl : IDisposable
    {
        public delegate void ReceiveDelegate(string receive);

        public event ReceiveDelegate ReceiveEvent;
        public event Action<Exception> ExceptionEvent;
        public event Action<string> ConnectEvent;

        private HttpListener listener;

        /// <summary>
        /// Starts listening on the URL (e.g. "http://192.168.1.10:39671/"); a failure is raised on
        /// ExceptionEvent.
        /// </summary>
        public void StartListen(string url)
        {
            try
            {
                listener = new HttpListener();
                listener.Prefixes.Add(url);
                listener.Start();
                listener.BeginGetContext(OnContext, listener);
                if (ConnectEvent != null)
                {
                    ConnectEvent("Http Listener开始监听:" + url);
                }
            }
            catch (Exception ex)
            {
                if (ExceptionEvent != null)
                {
                    ExceptionEvent(ex);
                }
            }
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListener httpListener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = httpListener.EndGetContext(result);
            }
            catch (Exception ex)
            {
                if (httpListener.IsListening && ExceptionEvent != null)
                {
                    ExceptionEvent(ex);
                }
                return;
            }
            try
            {
                string text;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                if (text.Length == 0)
                {
                    string rawUrl = context.Request.RawUrl;
                    int index = rawUrl.IndexOf('?');
                    text = index < 0 ? string.Empty : Uri.UnescapeDataString(rawUrl.Substring(index + 1).Replace('+', ' '));
                }
                byte[] answer = Encoding.UTF8.GetBytes("OK");
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                if (ReceiveEvent != null)
                {
                    ReceiveEvent(text);
                }
            }
            catch (Exception ex)
            {
                if (ExceptionEvent != null)
                {
                    ExceptionEvent(ex);
                }
            }
            // The next event is taken only now, so that the events are handled one at a time, in the order they came.
            try
            {
                httpListener.BeginGetContext(OnContext, httpListener);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void Dispose()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }
    }
}
