// Part of the phone-system stand-in: one HTTP request as read from a socket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PhoneSystemStandIn
{
    public class Request
    {
        public string Method { get; private set; }
        public string Path { get; private set; }
        public string Body { get; private set; }
        readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Header(string name)
        {
            string value;
            return headers.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// Reads the head byte by byte (nothing past it, so WebSocket frames stay in the stream) and
        /// the body by Content-Length. Null when the peer closes first.
        /// </summary>
        public static Request Read(Stream stream)
        {
            MemoryStream head = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.WriteByte((byte)b);
                byte[] h = head.GetBuffer();
                long n = head.Length;
                if (n >= 4 && h[n - 4] == '\r' && h[n - 3] == '\n' && h[n - 2] == '\r' && h[n - 1] == '\n')
                    break;
            }
            if (b < 0)
                return null;
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] first = lines[0].Split(' ');
            Request request = new Request { Method = first[0], Path = first.Length > 1 ? first[1].Split('?')[0] : "/" };
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    request.headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            int length;
            // A body sent chunked or without Content-Length is taken as empty here, while an
            // HTTP/1.1 server is required to accept chunked bodies.
            int.TryParse(request.Header("Content-Length"), out length);
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int got = stream.Read(body, read, length - read);
                if (got <= 0)
                    break;
                read += got;
            }
            request.Body = Encoding.UTF8.GetString(body, 0, read);
            return request;
        }
    }
}
