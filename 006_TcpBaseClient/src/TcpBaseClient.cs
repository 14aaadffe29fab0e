/*
 * Wraps a TcpClient that connects to a remote host, reads on a background thread and raises events
 * for received text, connection, disconnection and exceptions. Init stores the endpoint, host,
 * port and encoding, and StartReceive calls it again whenever the client is closed, so the same
 * settings are reused for reconnection. Incoming bytes are either passed on per read, cut into
 * fixed-length messages, or cut at an end marker. When the connection drops while receiving is
 * active, the receive loop closes the client and can start a reconnect thread. Close increments
 * closeCount, and each reconnect loop checks that counter so it stops once Close has been called.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;

namespace TcpBaseClient
{
    public class TcpBaseClient
    {
        public delegate void ExceptionDelegate(Exception ex);

        /// <summary>
        /// Init, Send, StartReceive and Receive report failures here instead of throwing, so
        /// handlers may run on the receive or reconnect thread.
        /// </summary>
        public event ExceptionDelegate exceptionEvent;

        public delegate void ReceiveDelegate(string command);

        /// <summary>
        /// ReceiveEvent receives data, while ConnectEvent and DisconnectEvent receive a status
        /// message that includes the remote host and port.
        /// </summary>
        public event ReceiveDelegate ReceiveEvent;

        public event ReceiveDelegate ConnectEvent;

        public event ReceiveDelegate DisconnectEvent;

        public delegate void StartReceiveDelegate(int receiveBufSize);

        TcpClient client;
        NetworkStream stream;
        /// <summary>
        /// The optional local endpoint to bind before connecting; null lets TcpClient pick one.
        /// </summary>
        IPEndPoint edp;
        string remoteHost;
        int remotePort;
        System.Text.Encoding coding;
        string pbxName;

        public System.Text.Encoding Coding
        {
            get { return coding; }
        }

        /// <summary>
        /// Kept so AutoConnect can restart receiving with the size last passed to StartReceive.
        /// </summary>
        int receiveBufSize;
        public int Buffer
        {
            get { return this.receiveBufSize; }
            set { this.receiveBufSize = value; }
        }

        /// <summary>
        /// True while the receive loop should keep reading; Close clears it, which is how the
        /// receive thread tells a requested close from a lost connection.
        /// </summary>
        bool isStart = false;
        public bool Connecting
        {
            get { return isStart; }
        }

        int messageLength = 0;
        public int MessageLength
        {
            get { return messageLength; }
            set { messageLength = value; }
        }

        string endString = string.Empty;
        public string EndString
        {
            get { return endString; }
            set { endString = value; }
        }

        bool isAutoConnect = true;
        public bool IsAutoConnect
        {
            get { return isAutoConnect; }
            set { isAutoConnect = value; }
        }

        /// <summary>
        /// Separate from isStart: this marks that no usable socket exists, so StartReceive must
        /// call Init first.
        /// </summary>
        bool isClosed = true;
        /// <summary>
        /// A counter that each Close increments; reconnect loops compare it with the value they
        /// started with.
        /// </summary>
        volatile int closeCount = 0;
        public string PBXName
        {
            get { return pbxName; }
            set { pbxName = value; }
        }

        /// <summary>
        /// Returns 0 on success and -1 after reporting the exception; with a local endpoint the
        /// socket is bound first, then connected.
        /// </summary>
        public int Init(IPEndPoint localPoint, string hostName, int remotePort, System.Text.Encoding encoding)
        {
            try
            {
                edp = localPoint;
                remoteHost = hostName;
                this.remotePort = remotePort;
                coding = encoding;
                if (localPoint == null)
                    client = new TcpClient(hostName, remotePort);
                else
                {
                    client = new TcpClient(localPoint);
                    client.Connect(hostName, remotePort);
                }

                stream = client.GetStream();
                isClosed = false;
                return 0;
            }
            catch (Exception ex)
            {
                if (exceptionEvent != null)
                    exceptionEvent(ex);
                return -1;
            }
        }

        /// <summary>
        /// Writes the whole encoded string in one call; errors go to exceptionEvent and nothing
        /// signals failure to the caller.
        /// </summary>
        public void Send(string s)
        {
            try
            {
                byte[] bytes = coding.GetBytes(s);
                stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                if (exceptionEvent != null)
                    exceptionEvent(ex);
            }
        }

        /// <summary>
        /// Returns 0 as soon as the receive thread starts, not when data arrives; -1 if Init or
        /// thread start fails.
        /// </summary>
        public int StartReceive(int receiveBufSize)
        {
            if (isClosed)
            {
                if (Init(edp, remoteHost, remotePort, coding) != 0)
                {
                    if (DisconnectEvent != null)
                        DisconnectEvent("TCPClient初始化失败，远程地址:" + remoteHost + ":" + remotePort);
                    return -1;
                }
            }

            try
            {
                this.Buffer = receiveBufSize;
                isStart = true;
                ThreadStart ts = new ThreadStart(delegate()
                {
                    Receive(receiveBufSize);
                });
                Thread receiveThread = new Thread(ts);
                receiveThread.Name = "TCPClient Receive Thread";
                receiveThread.IsBackground = true;
                receiveThread.Start();
                // ConnectEvent is skipped for one particular PBXName value.
                if (pbxName != "天波S10")
                    if (ConnectEvent != null)
                        ConnectEvent("TCP Client成功连接到远程Server:" + remoteHost + ":" + remotePort);
                return 0;
            }
            catch (Exception ex)
            {
                if (exceptionEvent != null)
                    exceptionEvent(ex);
                if (DisconnectEvent != null)
                    DisconnectEvent("TCP Client从远程Server:" + remoteHost + ":" + remotePort + "连接断开");
                return -1;
            }
        }

        void Receive(int receiveBufSize)
        {
            byte[] buffer = new byte[receiveBufSize];
            string messageString = string.Empty;
            string s = string.Empty;
            Exception tempEx = null;
            NetworkStream receiveStream = stream;
            try
            {
                while (isStart)
                {
                    // Read blocks until data arrives; a return of 0 means the remote side closed,
                    // and the loop exits to the finally block.
                    int receiveCount = stream.Read(buffer, 0, receiveBufSize);
                    if (receiveCount == 0)
                        break;
                    // For this PBXName each byte becomes two uppercase hex digits plus a space,
                    // e.g. bytes 0x1A 0x05 give "1A 05 ".
                    if (pbxName == "E800")
                    {
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < receiveCount; i++)
                        {
                            sb.Append(buffer[i].ToString("X2"));
                            sb.Append(" ");
                        }
                        s = sb.ToString();
                    }
                    else
                        s = coding.GetString(buffer, 0, receiveCount);

                    string singleMessageString = string.Empty;
                    // A positive MessageLength takes precedence over EndString; with neither set,
                    // each read is passed on as is.
                    if (MessageLength == 0 && EndString == string.Empty)
                    {
                        if (ReceiveEvent != null)
                            ReceiveEvent(s);
                    }
                    else if (MessageLength > 0)
                    {
                        // Lengths count decoded characters, not bytes. With messageLength 4 and
                        // buffered "ABCDEF", "ABCD" is raised and "EF" waits for more data.
                        messageString += s;
                        while (!(messageString.Length < messageLength))
                        {
                            singleMessageString = messageString.Substring(0, messageLength);
                            messageString = messageString.Substring(messageLength);
                            if (ReceiveEvent != null)
                                ReceiveEvent(singleMessageString);
                        }
                    }
                    else if (EndString != string.Empty)
                    {
                        // The marker stays at the end of each message: "A;B;C" with ";" raises
                        // "A;" and "B;" and keeps "C".
                        messageString += s;
                        // The whole buffer is searched, so a marker split across two reads is
                        // found once its second part arrives.
                        while (messageString.Contains(EndString))
                        {
                            int index = messageString.IndexOf(EndString);
                            singleMessageString = messageString.Substring(0, index + EndString.Length);
                            messageString = messageString.Substring(index + EndString.Length);
                            if (ReceiveEvent != null)
                                ReceiveEvent(singleMessageString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                tempEx = ex;
                // Exceptions whose message reports a cancelled blocking call or a connection
                // aborted by the local host, as when the socket is closed during Read, are not
                // forwarded.
                if (!ex.Message.Contains("WSACancelBlockingCall") && !ex.Message.Contains("您的主机中的软件放弃了一个已建立的连接"))
                    if (exceptionEvent != null)
                        exceptionEvent(ex);
            }
            finally
            {
                // Reconnect only if Close was not requested. The stream check keeps a thread whose
                // read was cancelled because a newer connection replaced the stream from closing
                // that new connection.
                if (isStart)
                    if (tempEx == null || stream == receiveStream || (!tempEx.Message.Contains("WSACancelBlockingCall") && !tempEx.Message.Contains("无法从传输连接中读取数据: 您的主机中的软件放弃了一个已建立的连接")))
                    {
                        // Close runs before AutoConnect starts, so the reconnect thread reads the
                        // already incremented closeCount.
                        Close();
                        if (isAutoConnect)
                        {
                            ThreadStart ts = new ThreadStart(AutoConnect);
                            Thread t = new Thread(ts);
                            t.Name = "TCP Client AutoConnect Thread";
                            t.IsBackground = true;
                            t.Start();
                        }
                        if (DisconnectEvent != null)
                            DisconnectEvent("TCP Client连接断开，远程地址:" + remoteHost + ":" + remotePort);
                    }
            }
        }

        void AutoConnect()
        {
            int reConnectCount = 0;
            // Snapshot of the close counter; a later Close changes closeCount and ends the loop.
            int closeVersion = closeCount;
            // Retries every second for the first nine failures, then once a minute, until
            // StartReceive succeeds or Close is called.
            while (closeVersion == closeCount && StartReceive(receiveBufSize) != 0)
            {
                reConnectCount++;
                if (reConnectCount < 10)
                    Thread.Sleep(1000);
                else
                    Thread.Sleep(60000);
            }
        }

        public void Close()
        {
            // Flags are set before the sockets are closed so the receive thread, woken by the
            // failing Read, sees isStart false and does not reconnect.
            isStart = false;
            isClosed = true;
            closeCount++;
            if (client != null)
            {
                client.Client.Close();
                if (stream != null)
                    stream.Close();
                client.Close();
            }
        }
    }
}
