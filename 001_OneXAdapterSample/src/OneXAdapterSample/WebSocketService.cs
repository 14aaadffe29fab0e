/*
 * Keeps a server event connection open over WebSocket and turns incoming XML notification batches
 * into objects in the Events collection. After connecting, Start runs three workers: a queue
 * thread that waits on eventArrived, a heartbeat timer that sends text every 10 seconds, and a
 * receive thread that passes each message to GetCallEvents. GetCallEvents only enqueues and
 * signals. ProcessEventQueueThread dequeues under the queue's lock and calls ProcessEvents, which
 * parses the XML and hands each notification to Deserilizer. isConnected and IsUserLoggedIn are
 * shared flags that keep these loops alive, and Stop clears both before closing the socket.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.ObjectModel;
using System.Threading;
using System.Text;
using System.Collections.Generic; 
using System.Runtime.CompilerServices;
using System.Linq;

using TELSALIA.BillCommon.BusinessLogic.Common; 


namespace OneXAdapterSample
{
    public class WebSocketService : ICSTAService
    {
        Deserilizer deSel;
        /// <summary>
        /// Compared with the clientSessionId attribute of each batch to decide whether the batch
        /// belongs to this session.
        /// </summary>
        private string SessionId;
        /// <summary>
        /// Keeps the heartbeat and the reconnect loop going; in this class only Stop sets it to
        /// false.
        /// </summary>
        private bool IsUserLoggedIn;
        /// <summary>
        /// Receives every deserialized notification. Items are added on the queue thread, so
        /// CollectionChanged handlers run on that thread.
        /// </summary>
        ObservableCollection<object> _events;
        /// <summary>
        /// Auto-reset: each Set wakes one WaitOne, and several Sets before a wait merge into one,
        /// which is why the queue thread drains the whole queue on each wake.
        /// </summary>
        private AutoResetEvent eventArrived = new AutoResetEvent(false);
        /// <summary>
        /// Raw XML batches waiting for the queue thread, guarded by the queue's SyncRoot lock.
        /// </summary>
        private Queue<string> eventQueue = new Queue<string>();
        string _callbackUrl = string.Empty;
        private Thread eventQueueThread; 
        private WebSocket _websocket;
        /// <summary>
        /// Set by Start, cleared by the receive loop on an error and by Stop; IsStarted reports it.
        /// </summary>
        private bool isConnected = false;
        private bool LogoutOnHeartbeatFailure = false;

        /// <summary>
        /// Selects one of the two parsing modes in ProcessEvents and is also passed to Deserilizer.
        /// </summary>
        private bool isRecording = false; 

        /// <summary>
        /// Only stores state; nothing connects until Start is called.
        /// </summary>
        public WebSocketService(string sessionId,bool isUserLoggedIn, bool isrecording)
        {
            deSel = new Deserilizer(isrecording);
            SessionId = sessionId;
            IsUserLoggedIn = isUserLoggedIn;
            isRecording = isrecording; 
            _events = new ObservableCollection<Object>();
        }

        /// <summary>
        /// Parses one batch, taking document.ChildNodes[1] as the root, which expects an XML
        /// declaration as the first node. XmlNodeList returns null for a missing index, so a batch
        /// without a second node is skipped.
        /// </summary>
        private void ProcessEvents(object text)
        {
            bool isProcessEvent = false;
            string eventName = string.Empty;
            string seelectedEventName = string.Empty;  

            try
            {
                XmlDocument document = new XmlDocument();

                document.LoadXml((string)text);

                if (isRecording)
                {
                    if (document.ChildNodes[1] != null)
                    {
                        foreach (XmlNode aNotification in document.ChildNodes[1].ChildNodes)
                        {
                            int indexOfColon = 0;
                            if (aNotification.InnerXml.Contains(':'))
                            {
                                indexOfColon = aNotification.InnerXml.IndexOf(':'); ;
                            }
                            // In recording mode the name is cut from InnerXml between the first
                            // colon and the first space. For "<ns:CallEvent a=...", the colon is
                            // at 3 and the space at 13, so Substring(4, 9) gives "CallEvent". With
                            // no colon the start is 1, which skips the '<'. With no space the
                            // length is negative, which leads to the outer catch.
                            seelectedEventName = aNotification.InnerXml.Substring((indexOfColon + 1), (aNotification.InnerXml.IndexOf(' ') - (indexOfColon + 1)));
                            
                            eventName = eventName + seelectedEventName + ",";
                            // Recording mode passes InnerXml, not OuterXml, and never checks the
                            // session id.
                            object tempObj = deSel.Deserlize(seelectedEventName, aNotification.InnerXml);
                            if (tempObj != null)
                            {
                                _events.Add(tempObj);
                            }
                        }
                        // The collected names, comma-separated, go to the log once per batch.
                        CommMethod.LogWriteFunc("AvayaCTIOneX", "事件接收: " + eventName, "AvayaCTIOneX日志");
                    }
                }
                else
                {
                    // A batch is processed only when a root attribute clientSessionId equals
                    // SessionId; an empty value never matches.
                    if (document.ChildNodes[1] != null && document.ChildNodes[1].Attributes != null && document.ChildNodes[1].Attributes.Count > 0)
                    {
                        foreach (XmlAttribute xmlAttr in document.ChildNodes[1].Attributes)
                        {                           
                            if (xmlAttr.Name == "clientSessionId")
                            {
                                string receivedClientSessionId = xmlAttr.Value;
                                if (!string.IsNullOrEmpty(receivedClientSessionId) && SessionId == receivedClientSessionId)
                                {
                                    isProcessEvent = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (isProcessEvent)
                    {
                        foreach (XmlNode aNotification in document.ChildNodes[1].ChildNodes)
                        {
                            int indexOfColon = 0;
                            if (aNotification.Name.Contains(':'))
                            {
                                indexOfColon = aNotification.Name.IndexOf(':'); ;
                            }
                            // For "ns:CallEvent" the colon is at 2, so Substring(3, 9) gives
                            // "CallEvent".
                            seelectedEventName = aNotification.Name.Substring((indexOfColon + 1), (aNotification.Name.Length - (indexOfColon + 1)));
                            
                            eventName = eventName + seelectedEventName + ",";
                            object tempObj = deSel.Deserlize(seelectedEventName, aNotification.OuterXml);
                            if (tempObj != null)
                            {
                                _events.Add(tempObj);
                            }
                        }
                        CommMethod.LogWriteFunc("AvayaCTIOneX", "事件接收: " + eventName, "AvayaCTIOneX日志");
                    }
                    else
                    {
                        // A batch for another session is not simply dropped: an
                        // INVALID_CLIENT_SESSION_ID error reply is still deserialized into Events
                        // after its errorValue is read for the log.
                        CommMethod.LogWriteFunc("AvayaCTIOneX", "收到的客户端会话ID错误（正确）： " + SessionId, "AvayaCTIOneX日志");
                        try
                        {
                            if (document.ChildNodes[1] != null)
                            {
                                if (!string.IsNullOrEmpty(document.ChildNodes[1].InnerText))
                                {
                                    if (document.ChildNodes[1].InnerText.Contains("INVALID_CLIENT_SESSION_ID"))
                                    {
                                        string invalidSessionId = string.Empty;
                                        // The errorValue child holds the session id the server
                                        // rejected; the value logged is the last one seen so far.
                                        foreach (XmlNode aNotification in document.ChildNodes[1].ChildNodes)
                                        {                                        
                                            foreach (XmlNode attribute in aNotification.ChildNodes)
                                            {
                                                if (attribute.Name == "errorValue")
                                                {
                                                    invalidSessionId = attribute.InnerText;
                                                }
                                            }
                                            CommMethod.LogWriteFunc("AvayaCTIOneX", "收到的客户端会话ID错误（不正确）：" + invalidSessionId, "AvayaCTIOneX日志");                                        
                                            int indexOfColon = 0;
                                            if (aNotification.Name.Contains(':'))
                                            {
                                                indexOfColon = aNotification.Name.IndexOf(':'); ;
                                            }
                                            seelectedEventName = aNotification.Name.Substring((indexOfColon + 1), (aNotification.Name.Length - (indexOfColon + 1)));
                                            
                                            eventName = eventName + seelectedEventName + ",";
                                            object tempObj = deSel.Deserlize(seelectedEventName, aNotification.OuterXml);
                                            if (tempObj != null)
                                            {
                                                _events.Add(tempObj);
                                            }
                                        }                                      
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parsing or deserializing errors are logged with the name being handled, and the
                // rest of the batch is abandoned; notifications already added to Events stay
                // there.
                CommMethod.LogWriteFunc("AvayaCTIOneX", "处理事件时发生异常： " + seelectedEventName + " EXCEPTION : " + ex.ToString(), "AvayaCTIOneX日志");

            }
        }

        /// <summary>
        /// Reads the whole body as UTF-8, then queues it the same way as the string overload;
        /// failures are logged, not thrown.
        /// </summary>
        public void GetCallEvents(Stream request)
        {
            try
            {
                StreamReader reader = new StreamReader(request, Encoding.UTF8, false, 368640);
                String text = reader.ReadToEnd();
                reader.Close();

                CommMethod.LogWriteFunc("AvayaCTIOneX", "事件批次收到：" + text.Trim(), "AvayaCTIOneX日志");

                // This is the same SyncRoot the queue thread holds while it processes a batch, so
                // enqueueing waits until that batch is done.
                lock (((System.Collections.ICollection)eventQueue).SyncRoot)
                {
                    eventQueue.Enqueue(text);
                }

                CommMethod.LogWriteFunc("AvayaCTIOneX", "事件队列中排队的事件批处理", "AvayaCTIOneX日志");

                // Set after enqueueing, so the woken thread always finds the batch.
                eventArrived.Set();
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("AvayaCTIOneX", "异常消息 : " + ex.Message, "AvayaCTIOneX日志");
            }
        }

        /// <summary>
        /// Used by the receive thread; it queues the message the same way as the Stream overload,
        /// without reading a stream.
        /// </summary>
        public void GetCallEvents(string request)
        {
            try
            {
                CommMethod.LogWriteFunc("AvayaCTIOneX", "事件批次收到: " + request.Trim(), "AvayaCTIOneX日志");

                lock (((System.Collections.ICollection)eventQueue).SyncRoot)
                {
                    eventQueue.Enqueue(request);
                }

                CommMethod.LogWriteFunc("AvayaCTIOneX", "事件队列中排队的事件批处理", "AvayaCTIOneX日志");

                eventArrived.Set();
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("AvayaCTIOneX", "异常消息 : " + ex.Message, "AvayaCTIOneX日志");
            }
        }

        /// <summary>
        /// Returns true whenever it does not throw. A bad URL becomes IncorrectURL, a TLS rejection
        /// becomes SSLAuthenticationFailure, and other errors are logged and rethrown.
        /// </summary>
        public bool Start(string serverUrl, string callbackUrl)
        {
            try
            {
                _callbackUrl = callbackUrl;

                Uri websocketServer = new Uri(serverUrl);

                _websocket = new WebSocket(websocketServer);

                // The session id goes into the handshake as an extra header, which Connect writes
                // as a "key: value" line.
                Dictionary<string, string> headers = new Dictionary<string, string> { { "Sec-WebSocket-Key: " , SessionId } };

                _websocket.SetHeaders(headers);

                try
                {
                    isConnected = _websocket.Connect();
                }
                catch (System.Security.Authentication.AuthenticationException authenticationException)
                {
                    throw new WebSocketServiceException("SSL authentication denied", authenticationException, WebSocketServiceExceptionType.SSLAuthenticationFailure);   
                }
                catch
                {
                    throw;
                }

                // Connect returns true or throws, so the workers start after every successful
                // handshake.
                if (isConnected)
                {
                    // start the event queue processing thread
                    StartProcessingEventQueue();
                        
                    Timer webSocketHeartbeatTimer = null;
                    // The variable is declared before the lambda so the callback can refer to it
                    // and stop its own timer.
                    webSocketHeartbeatTimer = new Timer(o =>
                    {
                        // Sends the plain text "heartbeat" as a text frame; send errors are only
                        // logged, and recovery is left to the receive loop.
                        if (isConnected && IsUserLoggedIn)
                        {
                            try
                            {
                                if (_websocket != null)
                                {
                                    string heartbeatMessage = "heartbeat";
                                    _websocket.Send(heartbeatMessage);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommMethod.LogWriteFunc("AvayaCTIOneX", "在websocket上向服务器发送数据时发生异常:EXCEPTION:" + ex.ToString(), "AvayaCTIOneX日志");
                            }
                        }

                        // Once logged out, the timer switches itself off from inside its callback
                        // with Change(-1, -1).
                        if (IsUserLoggedIn == false)
                        {
                            try
                            {
                                webSocketHeartbeatTimer.Change(-1, -1);
                            }
                            catch (Exception ex)
                            {
                                CommMethod.LogWriteFunc("AvayaCTIOneX", "关闭webSocket心跳计时器时发生异常:EXCEPTION:" + ex.ToString(), "AvayaCTIOneX日志");
                            }                                                         
                        }
                    });

                    // A due time of 0 fires the first heartbeat at once, then one every 10000 ms.
                    webSocketHeartbeatTimer.Change(0, 10000);

                    //start another thread to receive message from server
                    new Thread(()=> {
                        // Receive blocks until a frame arrives; an empty result, from a non-final
                        // fragment or a non-text frame, is only logged.
                        while (isConnected == true)
                        {
                            try
                            {
                                String receiveddata =  _websocket.Receive();
                                if(!string.IsNullOrEmpty(receiveddata))
                                {
                                        // NUL characters at either end are trimmed before queuing,
                                        // and a message made only of NULs is dropped.
                                        receiveddata = receiveddata.Trim('\0');
                                        if(receiveddata!=string.Empty)
                                        GetCallEvents(receiveddata);
                                }
                                    else
                                    {
                                        CommMethod.LogWriteFunc("AvayaCTIOneX", "从服务器收到的空/空数据", "AvayaCTIOneX日志");
                                    }
                            }                           
                            catch (Exception ex)
                            {
                                isConnected = false;
                                if (ex is WebSocketServiceException)
                                {
                                    bool IsConnect = false;
                                    // Receive wraps all its errors as WebSocketServiceException,
                                    // so a read failure lands here. The thread retries every 10
                                    // seconds until Reconnect succeeds or Stop clears
                                    // IsUserLoggedIn, and the outer loop resumes only if the
                                    // connection was restored.
                                    while (IsConnect == false && IsUserLoggedIn == true)
                                    {
                                        Thread.Sleep(10000);
                                        IsConnect = Reconnect(ex);
                                        isConnected = IsConnect;
                                    }
                                }
                                else
                                {
                                CommMethod.LogWriteFunc("AvayaCTIOneX", "在websocket上接收数据时发生异常:EXCEPTION:" + ex.ToString(), "AvayaCTIOneX日志");
                                }
                            }
                        }
                    }).Start();                  
                }
            }          
            catch (Exception ex)
            {
                if (ex is UriFormatException)
                {
                    throw new WebSocketServiceException("Incorrect service URL received from server", ex, WebSocketServiceExceptionType.IncorrectURL);
                }
                else
                {
                    CommMethod.LogWriteFunc("AvayaCTIOneX", "启动websocket服务时发生异常:EXCEPTION:" + ex.ToString(), "AvayaCTIOneX日志");
                    throw ex;
                }
            }
            bool IsReturn;
            IsReturn = true;
            return IsReturn;
        }

        /// <summary>
        /// Expects a WebSocketServiceException, since any other type fails the casts. Only the four
        /// stream and network types trigger Connect; every other type returns false, and the
        /// caller's loop waits and calls again.
        /// </summary>
        bool Reconnect(Exception ex)
        {
            bool reconnect = false;

            if (((WebSocketServiceException)ex).Type == WebSocketServiceExceptionType.EndOfStreamException
                || ((WebSocketServiceException)ex).Type == WebSocketServiceExceptionType.NetworkFailure
                || ((WebSocketServiceException)ex).Type == WebSocketServiceExceptionType.ErrorReadingDataFromStream
                || ((WebSocketServiceException)ex).Type == WebSocketServiceExceptionType.ErrorWritingDataToStream)
            {
                CommMethod.LogWriteFunc("AvayaCTIOneX", "在websocket上接收数据时发生WebSocketServiceException:EXCEPTION:" + ex.ToString()
                    + "ExceptionType:" + ((WebSocketServiceException)ex).Type.ToString()
                    + "\r\nWebsocket reconnecting to server...", "AvayaCTIOneX日志");

                try
                {
                    // Reuses the same WebSocket object, whose Connect builds a new TcpClient and
                    // repeats the handshake.
                    reconnect = _websocket.Connect();
                }
                catch (Exception ex1)
                {
                    CommMethod.LogWriteFunc("AvayaCTIOneX", "尝试重新连接websocket时发生异常:EXCEPTION:" + ex1.ToString(), "AvayaCTIOneX日志");
                }

                if (!reconnect)
                    CommMethod.LogWriteFunc("AvayaCTIOneX", "重新连接到服务器失败", "AvayaCTIOneX日志");
                else
                    CommMethod.LogWriteFunc("AvayaCTIOneX", "Websocket重新连接到服务器", "AvayaCTIOneX日志");


            }

            if (LogoutOnHeartbeatFailure) 
            { 
                if (((WebSocketServiceException)ex).Type == WebSocketServiceExceptionType.SpecificIOException10054)
                { 

                CommMethod.LogWriteFunc("AvayaCTIOneX", "在websocket上接收数据时发生IOException:EXCEPTION:" 

                                + ex.ToString() 

                                + "\r\nWebsocket重新连接到服务器...", "AvayaCTIOneX日志"); 

                     

                    try 

                    { 

                        _websocket.Connect(); 

                    } 

                    catch (Exception ex1) 

                    { 

                        CommMethod.LogWriteFunc("AvayaCTIOneX", "尝试重新连接SpecificIOException10054时发生异常:EXCEPTION:" + ex1.ToString(), "AvayaCTIOneX日志"); 

                    } 

     

                    if (!isConnected) 

                        CommMethod.LogWriteFunc("AvayaCTIOneX", "重新连接到服务器失败。", "AvayaCTIOneX日志"); 

                    else 

                        CommMethod.LogWriteFunc("AvayaCTIOneX", "Websocket重新连接到服务器。", "AvayaCTIOneX日志"); 

                } 

             } 
            

            return reconnect;
        }

        /// <summary>
        /// Clears both flags first so the heartbeat stops at its next tick and the receive and
        /// queue loops can end, then shuts down the queue thread and the socket. Returns false only
        /// if something throws.
        /// </summary>
        public bool Stop()
        {           
            try
            {
                isConnected = false;
                IsUserLoggedIn = false;     
                // This already closes the WebSocket, so the Close on the next line finds its
                // fields null.
                StopProcessingEventQueue();
                _websocket.Close();
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("AvayaCTIOneX", "无法停止websocket服务:EXCEPTION:" + ex.ToString(), "AvayaCTIOneX日志");               
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replacing the collection sends later events to the new one, because ProcessEvents reads
        /// _events on each add.
        /// </summary>
        public ObservableCollection<Object> Events
        {
            get { return _events; }
            set { _events = value; }
        }

        public string CallbackUrl
        {
            get { return _callbackUrl; }
        }

        /// <summary>
        /// Follows isConnected, which reads false during reconnect attempts even before Stop.
        /// </summary>
        public bool IsStarted
        {
            get { return isConnected; }
        }

        //to start eventQueue processing thread
        void StartProcessingEventQueue()
        {
            eventQueueThread = new Thread(ProcessEventQueueThread);
            eventQueueThread.Start();
        }

        //to stop eventQueue processing thread
        void StopProcessingEventQueue()
        {
            // Set first to release the thread if it is blocked in WaitOne.
            eventArrived.Set();
            try
            {
                eventQueueThread.Abort();
            }           
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }           
            if (_websocket != null)
                _websocket.Close(); 
        }
        //eventQueue processing thread
        private void ProcessEventQueueThread()
        {
            // Runs until it wakes and finds IsUserLoggedIn false; each wake drains the whole
            // queue.
            try
            {
                while (IsUserLoggedIn == true)
                {
                    eventArrived.WaitOne();

                    CommMethod.LogWriteFunc("AvayaCTIOneX", "开始处理事件队列...", "AvayaCTIOneX日志");

                    while (eventQueue.Count > 0)
                    {
                        lock (((System.Collections.ICollection)eventQueue).SyncRoot)
                        {
                            // The lock is held across the 100 ms pause and ProcessEvents for each
                            // batch, so enqueuers wait for both.
                            Thread.Sleep(100);

                            ProcessEvents(eventQueue.Dequeue());
                        }
                    }

                    CommMethod.LogWriteFunc("AvayaCTIOneX", "事件队列处理完成", "AvayaCTIOneX日志");

                    Thread.Sleep(0);
                }
            }
            catch (Exception ex)
            {
                // An exception that escapes ends the thread after logging, and nothing here
                // restarts it.
                CommMethod.LogWriteFunc("AvayaCTIOneX", "Process EventQueue Thread中发生异常:EXCEPTION MESSAGE : " + ex.Message, "AvayaCTIOneX日志");                   
            }
        }
    }
}
