/*
 * A minimal RFC 6455 client over a raw TcpClient, optionally wrapped in TLS 1.2, that sends masked
 * text frames and reads text messages back. Connect must run first: it opens the socket, performs
 * the HTTP upgrade handshake and sets handshakeComplete, which Send and Receive both check.
 * isSecuredmode is set by Connect from the scheme and decides whether each later read and write
 * uses fSslStream or mStream. Receive reads one frame per call and holds partial text in
 * NonFragmentedData, returning an empty string until a final fragment completes the message.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net;

namespace OneXAdapterSample
{
    public class WebSocket
    {
        private Uri mUrl;
        private TcpClient mClient;
        private NetworkStream mStream;
        /// <summary>
        /// Set true only at the end of a successful Connect; Close does not clear it.
        /// </summary>
        private Boolean handshakeComplete = false;
        /// <summary>
        /// Extra handshake headers, written verbatim as "key: value" lines; null means none.
        /// </summary>
        private Dictionary<string, string> mHeaders;
        private SslStream fSslStream = null;
        private bool isSecuredmode;

        /// <summary>
        /// Text payload gathered from fragments that no FIN frame has closed yet; null between
        /// messages.
        /// </summary>
        private byte[] NonFragmentedData;

        public WebSocket(Uri url)
        {
            mUrl = url;
            string protocol = mUrl.Scheme;
            // Only the ws and wss schemes are accepted, so anything else fails at construction,
            // before any socket is opened.
            if (!(protocol.Equals("ws") || protocol.Equals("wss")))
                throw new WebSocketServiceException("Unsupported protocol: " + protocol, WebSocketServiceExceptionType.UnsupportedProtocol);
        }

        public void SetHeaders(Dictionary<string, string> headers)
        {
            this.mHeaders = headers;
        }

        /// <summary>
        /// WebSocketService.Reconnect calls this again on the same object. Each call creates a new
        /// TcpClient and repeats the handshake, and it either returns true or throws.
        /// </summary>
        public bool Connect()
        {
            string handshakeResponse = string.Empty;
            string host = mUrl.DnsSafeHost;
            string path = mUrl.PathAndQuery;
            // Origin always uses http and the bare host without a port, even for wss.
            string origin = "http://" + host;

            // create socket
            mClient = CreateSocket(mUrl);
            if (mUrl.Scheme == "wss")
            {
                isSecuredmode = true;
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(Utilities.CertificateValidationCallback);
                ServicePointManager.Expect100Continue = false;

                // leaveInnerStreamOpen is false, so disposing the SslStream also closes the
                // network stream; mStream is never assigned in this mode.
                fSslStream = new SslStream(mClient.GetStream(), false, new RemoteCertificateValidationCallback(Utilities.CertificateValidationCallback), null);

                // A rejected certificate raises AuthenticationException, which
                // WebSocketService.Start turns into SSLAuthenticationFailure; only TLS 1.2 is
                // offered, and certificate revocation is checked.
                fSslStream.AuthenticateAsClient(host, null, System.Security.Authentication.SslProtocols.Tls12, true);
            }
            else
            {
                isSecuredmode = false;
                mStream = mClient.GetStream();
            }

            if (mClient != null && mClient.Client != null && mClient.Client.RemoteEndPoint != null)
                if (mClient.Client.RemoteEndPoint is IPEndPoint)
                {
                    int port = ((IPEndPoint)(mClient.Client.RemoteEndPoint)).Port;
                    // The Host header gets the port unless it is 80, so a wss connection on 443
                    // sends "host:443".
                    if (port != 80)
                        host += ":" + port;
                }

            StringBuilder sbHeaders = new StringBuilder();
            if (mHeaders != null)
            {
                foreach (KeyValuePair<string, string> aKeyValue in mHeaders)
                {
                    sbHeaders.Append(aKeyValue.Key + ": " + aKeyValue.Value + "\r\n");
                }
            }

            // Each custom header already ends in CRLF, so the lone CRLF at the end is the blank
            // line that closes the request head.
            handshakeResponse = "GET " + path + " HTTP/1.1\r\n"
                + "Sec-WebSocket-Version: 13\r\n"
                + "Upgrade: WebSocket\r\n"
                + "Connection: Upgrade\r\n"
                + "Host: " + host + "\r\n"
                + "Origin: " + origin + "\r\n"
                + sbHeaders.ToString()
                + "\r\n";

            byte[] request = Encoding.UTF8.GetBytes(handshakeResponse);

            if (mUrl.Scheme != "wss")
            {
                mStream.Write(request, 0, request.Length);

                string header1 = ReadHandshakeLine(mStream);
                // Only the status line is checked, for 101 Switching Protocols; the remaining
                // response headers are read and discarded up to the blank line.
                if (!header1.StartsWith("HTTP/1.1 101"))
                    throw new WebSocketServiceException("Invalid handshake response. Header 1 :" + header1, WebSocketServiceExceptionType.InvalidHandshakeResponse);
                // ReadHandshakeLine returns an empty string both on the blank line and at end of
                // stream, and either one ends this loop.
                while (ReadHandshakeLine(mStream).Length > 0) { }
            }
            else
            {
                fSslStream.Write(request, 0, request.Length);

                string header1 = ReadHandshakeLine(fSslStream);
                if (!header1.StartsWith("HTTP/1.1 101"))
                    throw new WebSocketServiceException("Invalid handshake response. Header 1 :" + header1, WebSocketServiceExceptionType.InvalidHandshakeResponse);
                while (ReadHandshakeLine(fSslStream).Length > 0) { }
            }
            handshakeComplete = true;

            return handshakeComplete;
        }

        #region Client Send

        public void Send(string str)
        {
            try
            {
                // The catch below rewraps every failure in Send, this one included, as
                // ErrorWritingDataToStream, and WebSocketService.Reconnect treats that type as
                // reconnectable.
                if (!handshakeComplete)
                    throw new WebSocketServiceException("Cannot send data without Handshake", WebSocketServiceExceptionType.HandshakeNotComplete);

                byte[] buffer = Encoding.UTF8.GetBytes(str);

                byte[] dataFrameToSend = GetWebSocketDataFrameToSend(buffer);

                if (isSecuredmode)
                {
                    fSslStream.Write(dataFrameToSend, 0, dataFrameToSend.Length);
                    fSslStream.Flush();
                }
                else
                {
                    mStream.Write(dataFrameToSend, 0, dataFrameToSend.Length);
                    mStream.Flush();
                }
            }
            catch (Exception ex)
            {
                throw new WebSocketServiceException("Error while writing data to be sent over the web socket", ex, WebSocketServiceExceptionType.ErrorWritingDataToStream);
            }
        }

        /// <summary>
        /// Builds one unfragmented, masked text frame: a two-byte header, an optional extended
        /// length, a four-byte masking key and the XOR-masked payload.
        /// </summary>
        private byte[] GetWebSocketDataFrameToSend(byte[] sendBuffer)
        {
            //code for creation of websocket data frame to send

            #region Sending Text Message (refer section 5.6 of RFC 6455)

            //client should send the string in "data" to websocket server as per WebSocket protocol specification in RFC 6455             
            //refer to detailed explanation of websocket data framing over in section 5.2  of RFC 6455

            long length = Convert.ToInt64(sendBuffer.Length);

            // Length code per RFC 6455: 0 to 125 is stored directly, 126 means a 16-bit length
            // follows, and 127 means a 64-bit one. For example, 100 gives 100, 300 gives 126 and
            // 70000 gives 127.
            byte payLen = length <= 125 ? (byte)length : length < 65536 ? (byte)126 : (byte)127;

            // With ByteOrder.BIG, a length of 300 becomes the two bytes 0x01 0x2C; short payloads
            // need no extension bytes.
            byte[] ext =
                payLen <= 125 ? new byte[] { } :
                payLen == 126 ? Ext.ToByteArrayInternally((UInt16)length, ByteOrder.BIG) :
                Ext.ToByteArrayInternally((UInt64)length, ByteOrder.BIG);

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            { 
                int value = 1; //create a new message, last frame of the message
                value = (value << 1) + 0; //extension bit 1
                value = (value << 1) + 0; //extension bit 2
                value = (value << 1) + 0; //extension bit 3

                value = (value << 4) + 1; //text message type
                value = (value << 1) + 1; //is masked bit set?

                // Shifting packs FIN, three reserved bits, the opcode, the mask bit and the length
                // code. For a 5-byte payload, 1 becomes 8, then 129, then 259, then 259*128+5 =
                // 33157, which is 0x81 0x85.
                value = (value << 7) + payLen;  //denotes size of length of data

                //write the value into the stream
                stream.Write(Ext.ToByteArrayInternally((ushort)value, ByteOrder.BIG), 0, 2);

                if (payLen > 125)
                    stream.Write(ext, 0, ext.Length);

                // Clients must mask every frame. A fresh random key is drawn per frame, and each
                // payload byte i is XORed with key[i % 4] in place in sendBuffer, which Send
                // allocates only for this frame.
                byte[] key = createMaskingKey();
                stream.Write(key, 0, key.Length);

                //encode the data with masking key
                for (long i = 0; i < sendBuffer.Length; i++)
                    sendBuffer[i] = (byte)(sendBuffer[i] ^ key[i % 4]);

                //write data
                if (payLen > 0)
                {
                    // Payloads with the 127 length code go through Ext.WriteBytes; shorter ones
                    // are written in a single call.
                    if (payLen < 127)
                        stream.Write(sendBuffer, 0, sendBuffer.Length);
                    else
                        Ext.WriteBytes(stream, sendBuffer);
                }

                //reset the stream and get byte array from it
                stream.Close();

                // MemoryStream.ToArray still works after Close, so the frame bytes are kept after
                // the using block.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads one byte at a time so nothing past the current line is consumed. Bytes are
        /// collected until LF or end of stream, and a trailing CR is removed.
        /// </summary>
        private static string ReadHandshakeLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
                line.Add((byte)b);
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }

        /// <summary>
        /// Four bytes from the cryptographic generator, since RFC 6455 requires the masking key to
        /// be unpredictable.
        /// </summary>
        private static byte[] createMaskingKey()
        {
          byte[] key = new byte[4];
          using (RandomNumberGenerator random = RandomNumberGenerator.Create())
          {
              random.GetBytes(key);
          }
          return (key);
        }

        #endregion

        #endregion

        #region Client Receive

        /// <summary>
        /// Reads exactly one frame per call and returns its text. It returns an empty string when
        /// that frame is a non-final fragment or not text, so callers must loop on it.
        /// </summary>
        public String Receive()
        {
            String fullDataReceived = string.Empty;

            try
            {
                // Any failure, this check and a short header read included, is rethrown below as
                // ErrorReadingDataFromStream, with the stack trace as its message.
                if (!handshakeComplete)
                    throw new WebSocketServiceException("Cannot receive data without Handshake", WebSocketServiceExceptionType.HandshakeNotComplete);

                if (isSecuredmode)
                {
                    //read the first 16 bits for each frame
                    var fHeader = Ext.ReadBytes(fSslStream, 2);

                    if (fHeader.Length != 2)
                        throw new WebSocketServiceException("The header part of a frame cannot be read from the data source.", WebSocketServiceExceptionType.ErrorReadingDataFromStream);

                    fullDataReceived = ConvertByteArrayToUTF8String(GetDataFromWebSocketFrame(fHeader, fSslStream));

                    return fullDataReceived;

                }
                else
                {
                    //read the first 16 bits for each frame
                    var fHeader = Ext.ReadBytes(mStream, 2);

                    if (fHeader.Length != 2)
                        throw new WebSocketServiceException("The header part of a frame cannot be read from the data source.", WebSocketServiceExceptionType.ErrorReadingDataFromStream);

                    fullDataReceived = ConvertByteArrayToUTF8String(GetDataFromWebSocketFrame(fHeader, mStream));

                    return fullDataReceived;

                }

            }
            catch (Exception ex)
            {
                throw new WebSocketServiceException(ex.StackTrace, WebSocketServiceExceptionType.ErrorReadingDataFromStream);
            }

        }

        /// <summary>
        /// Parses one frame whose two header bytes have already been read. For example, 0x81 0x05
        /// is a final text frame of 5 bytes, while 0x01 followed later by 0x80 marks a first and a
        /// last fragment. It reads any extended length and the payload, appends text and
        /// continuation payloads to NonFragmentedData, and returns the whole message only on a
        /// final frame; otherwise it returns null.
        /// </summary>
        private byte[] GetDataFromWebSocketFrame(byte[] header, Stream stream)
        {
            //refer to detailed explanation of websocket data framing over in section 5.2  of RFC 6455

            //refer to Section 5.4 of RFC 6455 as to reason why messages can come fragmented

            Opcode opcode = (Opcode)(byte)(header[0] & 0x0F);

            Fin fin = (header[0] & 0x80) == 0x80 ? Fin.FINAL : Fin.MORE;

            //get  value of paylod length
            byte len = (byte)(header[1] & 0x7f);

            //note if 126 => 2 bytes extended length
            //note if 127 => 8 bytes extended length
            int tmpCount = len < 126 ? 0 : len == 126 ? 2 : 8;

            byte[] lenExt = tmpCount > 0 ? Ext.ReadBytes(stream, tmpCount) : new byte[] { };

            if (tmpCount > 0 && lenExt.Length != tmpCount)
                throw new WebSocketServiceException("The 'Extended Payload Length' of a frame cannot be read from the data source.", WebSocketServiceExceptionType.UnsupportedScheme);

            UInt64 length =
                len < 126 ? (UInt64)len :
                len == 126 ? Ext.ToUInt16(lenExt, ByteOrder.BIG) :
                Ext.ToUInt64(lenExt, ByteOrder.BIG);

            byte[] data = null;

            if (length != 0)
            {
                // A 64-bit length above Int64.MaxValue is refused. Eight-byte lengths are read
                // with the Int64 overload and 1024, shorter ones with Int32, and a short read of
                // the payload throws.
                if ((len > 126) && (length > Int64.MaxValue))
                    throw new WebSocketServiceException("The 'Payload Data' length is greater than the allowable length.", WebSocketServiceExceptionType.UnsupportedScheme);

                //if the data length is more than 0 read it from the websocket
                data = len > 126 ? Ext.ReadBytes(stream, (Int64)length, 1024) : Ext.ReadBytes(stream, (Int32)length);

                //get data out of stream

                if (data.Length != (Int64)length)
                    throw new WebSocketServiceException("The 'Payload Data' of a frame cannot be read from the data source.", WebSocketServiceExceptionType.UnsupportedScheme);
            }

            else
            {
                data = new byte[] { };
            }


            //see section 5.4 of websocket RFC as to why you need to reassemble the received data
            if (opcode == Opcode.TEXT || opcode == Opcode.CONT)
            {
                // Opcodes other than text and continuation, such as ping or close, are read and
                // dropped without touching the buffer, so a fragmented message in progress
                // survives them.
                if (NonFragmentedData == null)
                    NonFragmentedData = new byte[0];

                var dataWithAppendData = new byte[NonFragmentedData.Length + data.Length];

                Buffer.BlockCopy(NonFragmentedData, 0, dataWithAppendData, 0, NonFragmentedData.Length);
                Buffer.BlockCopy(data, 0, dataWithAppendData, NonFragmentedData.Length, data.Length);

                NonFragmentedData = dataWithAppendData;
            }

            //return only if fin=1 and the frame is a text or continuation frame

            if (fin == Fin.FINAL && (opcode == Opcode.TEXT || opcode == Opcode.CONT))
            {
                // The caller gets a copy, and the buffer is reset to null so the next message
                // starts empty.
                var returnData = new byte[NonFragmentedData.Length];
                NonFragmentedData.CopyTo(returnData, 0);
                NonFragmentedData = null;
                return returnData;
            }
            else
                return null;
        }

        private string ConvertByteArrayToString(byte[] input)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            string returnString = enc.GetString(input);
            return returnString;
        }

        /// <summary>
        /// A null input, from a frame that completed no message, becomes an empty string.
        /// </summary>
        private string ConvertByteArrayToUTF8String(byte[] input)
        {
            if (input != null)
            {
                UTF8Encoding enc = new UTF8Encoding();
                string returnString = enc.GetString(input);
                return returnString;
            }
            else
                return string.Empty;
        }

        #endregion

        /// <summary>
        /// Closes whichever stream isSecuredmode selects, then the TcpClient, and nulls each one so
        /// a repeated call does nothing. handshakeComplete stays true.
        /// </summary>
        public void Close()
        {
            if (isSecuredmode)
            {
                if (fSslStream != null)
                {
                    fSslStream.Dispose();
                    fSslStream.Close();
                    fSslStream = null;
                }
            }
            else
            {
                if (mStream != null)
                {
                    mStream.Dispose();
                    mStream.Close();
                    mStream = null;
                }
            }
            if (mClient != null)
            {
                mClient.Close();
                mClient = null;
            }
        }

        /// <summary>
        /// Opens the TCP connection; a Uri without a positive port falls back to 443 for wss and 80
        /// for ws.
        /// </summary>
        private static TcpClient CreateSocket(Uri url)
        {
            var protocol = url.Scheme;
            var host = url.DnsSafeHost;
            var port = url.Port;

            if (port <= 0)
            {
                if (protocol.Equals("wss"))
                    port = 443;
                else if (protocol.Equals("ws"))
                    port = 80;
                else
                    throw new WebSocketServiceException("Unsupported scheme: " + protocol, WebSocketServiceExceptionType.UnsupportedScheme);
            }

            try
            {
                return new TcpClient(host, port);
            }
            catch (Exception ex)
            {
                // Connection errors become UnableToConnect, a type WebSocketService.Reconnect does
                // not list, so a failed reconnect there is only logged.
                throw new WebSocketServiceException("Exception while creating socket to connect to host : " + host + " and port : " + port, ex, WebSocketServiceExceptionType.UnableToConnect);
            }
        }
    }

}
