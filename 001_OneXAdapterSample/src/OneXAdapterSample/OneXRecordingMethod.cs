/*
 * Logs in to a phone server's REST session service, opens a WebSocket event feed and turns call
 * events into HangUp or Connected notifications for extensions in a watched list. The constructor
 * fills the server settings and creates the REST sender and the call-ID dictionary. Login posts
 * the credentials and stores the returned session details. On success it calls GetEvent and starts
 * a background heartbeat thread. GetEvent hooks the WebSocket service's event collection, so each
 * added event runs Events_CollectionChanged, which dispatches by type name to three handlers.
 * Those handlers match devices against listExtensionNum and raise GetCallStatusEvent with the
 * matched extension.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Threading;
using System.Xml;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace OneXAdapterSample
{
    public class OneXRecordingMethod
    {
        #region 变量

        /// <summary>
        /// Connection settings built by the parameterized constructor and passed to every REST
        /// request.
        /// </summary>
        private ServerSettings _sampleSettings;
        private RESTRequest _requestREST;
        /// <summary>
        /// Holds the session ID, WebSocket URLs, switch device and user extension returned by
        /// Login; GetEvent and Heartbeat read it.
        /// </summary>
        private LoginResponseDetails _responseDetails;
        /// <summary>
        /// Replaced by a new instance on each GetEvent call.
        /// </summary>
        private WebSocketService service;

        /// <summary>
        /// Created empty by the parameterized constructor.
        /// </summary>
        private Dictionary<string, string> _dicCallID;

        /// <summary>
        /// Extensions whose call events are reported; must be assigned before events arrive,
        /// because every handler calls Contains on it.
        /// </summary>
        private List<string> _listExtensionNum;



        #endregion

        #region 属性
        public ServerSettings sampleSettings
        {
            get { return _sampleSettings; }
            set
            {
                _sampleSettings = value;
            }
        }

        public RESTRequest RequestREST
        {
            get { return _requestREST; }
            set
            {
                _requestREST = value;
            }
        }

        public LoginResponseDetails responseDetails
        {
            get { return _responseDetails; }
            set
            {
                _responseDetails = value;
            }
        }
        public Dictionary<string, string> DicCallID
        {
            get { return _dicCallID; }
            set
            {
                _dicCallID = value;
            }
        }
        public List<string> listExtensionNum
        {
            get { return _listExtensionNum; }
            set
            {
                _listExtensionNum = value;
            }
        }
        #endregion
        /// <summary>
        /// 事件上下文
        /// </summary>
        public delegate void GetCallEvent(CallNotificationStatus callNotificationStatus, string number);
        /// <summary>
        /// Raised with HangUp or Connected and the matched extension, on whatever thread adds items
        /// to the WebSocket event collection.
        /// </summary>
        public event GetCallEvent GetCallStatusEvent;
        /// <summary>
        /// Leaves every field null, so Login then throws on sampleSettings and returns false unless
        /// the properties are assigned first.
        /// </summary>
        public OneXRecordingMethod()
        { }
        public OneXRecordingMethod(string ipaddress, string PhonePort, string PhoneUserName, string PhonePassWord,  string AppVersion)
        {
            sampleSettings = new ServerSettings();
            sampleSettings.Server = ipaddress;
            sampleSettings.Port = PhonePort;
            // Secure is true only for the exact port string "9443"; for example "443" gives false,
            // and GetEvent then uses the ws URL instead of wss.
            sampleSettings.Secure = (PhonePort == "9443") ? true : false;
            sampleSettings.UserId = PhoneUserName;
            sampleSettings.Password = PhonePassWord;
            sampleSettings.AppVersion = AppVersion;
            RequestREST = new RESTRequest();
            DicCallID = new Dictionary<string, string>();
        }

        /// <summary>
        /// Sends login request to the server with provided login credential
        /// </summary>
        public bool Login()
        {
            // Any exception in the login sequence is logged and turned into a false result.
            try

            {

  
            //Logins to server using user credential
            responseDetails = new LoginResponseDetails();

            //Create User login request body
            userLoginRequest loginRequest = new userLoginRequest();
            LoginSubscriptionRequest loginSubscriptionRequest = new LoginSubscriptionRequest();
            
            // Event types the session subscribes to; they are delivered over the WebSocket opened
            // later by GetEvent.
            loginSubscriptionRequest.eventTypes = new EventType[] { EventType.CallControlFeaturesEvents ,
            EventType.CallLogEvents ,EventType.PhysicalDeviceFeaturesEvents ,EventType.DeviceMaintenanceEvents ,
            EventType.VoicemailServicesEvents ,EventType.CapabilityExchangeServicesCallbackEvents ,
            EventType.SystemServicesCallbackEvents ,EventType.MonitoringServicesCallbackEvents ,
            EventType.IOServicesFeaturesCallbackEvents ,EventType.LogicalDeviceFeaturesEvents ,
            EventType.SnapshotServicesCallbackEvents ,EventType.CallAssociatedFeaturesEvents ,
            EventType.LogoutEvents ,EventType.PresenceEvents ,EventType.DirectoryEvents ,
            EventType.RecordingServicesEvents ,EventType.ImEvents ,EventType.PhotoChangeEvents,
             EventType.IPOConfigChangeEvents  };
            // The Specified flag follows the XmlSerializer convention, so httpMethod is written
            // into the request body only because it is set to true.
            loginSubscriptionRequest.httpMethod = HttpMethod.WEBSOCKET;
            loginSubscriptionRequest.httpMethodSpecified = true;
            loginRequest.loginSubscriptionRequest = loginSubscriptionRequest;
            loginRequest.applicationName = "AvayaIPOfficePlugin";
            loginRequest.userName = sampleSettings.UserId;
            loginRequest.userPassword = sampleSettings.Password;
            loginRequest.applicationVersion = sampleSettings.AppVersion;

            //Serialize User login request body
            Serializer loginSerailizer = new Serializer();
            HttpStatusCode requestStatus = new HttpStatusCode();
            string REST_Body = loginSerailizer.Serialize(loginRequest);

            //Send login REST request to the server
            string dataReceived = RequestREST.Send(sampleSettings, "/inyama/service/session?debug=true", REST_Body, HTTPMethod.POST, "", out requestStatus);

            // Stored whatever the HTTP status, so a failed login still keeps the raw server reply.
            responseDetails.serverResponse = dataReceived;

            //Process the received response
            if ((requestStatus == HttpStatusCode.OK) || (requestStatus == HttpStatusCode.Accepted))
            {
                /*
                 * Succcess.
                 * We can parse the response.
                 */

                XmlDocument doc = new XmlDocument();
                // A reply that is not well-formed XML throws here and ends in the catch, returning
                // false.
                doc.LoadXml(dataReceived);

                //Deserialize the user login response
                Deserilizer d = new Deserilizer(true);
                // Deserializes against the userLoginResponse root; a null result leaves the
                // session details unfilled.
                object serverResponse = d.Deserlize("userLoginResponse", doc.InnerXml);

                if (serverResponse != null )
                {
                    userLoginResponse loginResponse = (userLoginResponse)serverResponse;
                    if (loginResponse != null)
                    {
                        // Login counts as successful only with a non-empty client session ID;
                        // without one, isLoggedIn is not set here.
                        if (!String.IsNullOrEmpty(loginResponse.clientSessionID))
                        {
                            //Populate the responseDetails with response.
                            responseDetails.sessionId = loginResponse.clientSessionID;
                            responseDetails.serverVersion = loginResponse.applicationVersion;
                            responseDetails.loginFailureCode = loginResponse.loginFailureCode;
                            responseDetails.webSocketWssUrl = loginResponse.webSocketWssUrl;
                            responseDetails.webSocketWsUrl = loginResponse.webSocketWsUrl;
                            responseDetails.switchDevice = loginResponse.userSwitchDevice;
                            responseDetails.userExtension = loginResponse.userExtension;
                            responseDetails.isLoggedIn = true;
                        }
                    }
                }

            }
            // The event feed is opened before the heartbeat thread starts. GetEvent catches its
            // own errors, so Login can return true even if the WebSocket failed to start.
            if (responseDetails.isLoggedIn == true)
            {
                GetEvent();
                // Each successful Login starts another background thread that loops forever; being
                // a background thread, it does not keep the process alive.
                Thread oneXThread = new Thread(OneXMethod);
                oneXThread.IsBackground = true;
                oneXThread.Start();
            }
            return responseDetails.isLoggedIn;
        }
        catch (Exception er)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "Login： " + er.Message, "AvayaCTIOneX日志");
                return false;
            }
        }
        private void OneXMethod()
        {
            while (true)
            {
                // Waits 60 seconds before each heartbeat, so the first one is sent a minute after
                // login.
                Thread.Sleep(60000);
                if (responseDetails.isLoggedIn)
                {
                    HttpStatusCode status = 0;
                    Heartbeat(out status);

                    // A non-OK status gets a single immediate retry; the retry's status is not
                    // checked, and the loop waits for the next cycle.
                    if (status != HttpStatusCode.OK)
                    {
                        Heartbeat(out status);
                    }
                }

            }
        }
        /// <summary>
        /// Send Heartbeat message
        /// </summary>
        public void Heartbeat(out HttpStatusCode requestStatus)
        {
            // Stays 0 when responseDetails is null and no request is sent, which OneXMethod treats
            // as a non-OK result.
            requestStatus = 0;
            if (responseDetails != null)
            {
                // Sends the session ID as the session argument; the response body is not used.
                string heartbeatResponse = RequestREST.Send(sampleSettings, "/inyama/service/session/heartbeat", "heartbeat", HTTPMethod.POST, responseDetails.sessionId, out requestStatus);
            }
        }



        public void GetEvent()
        {
            try
            {
                service = new WebSocketService(responseDetails.sessionId, true, true);
                // Removing before adding ensures the handler is attached to this collection only
                // once.
                service.Events.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Events_CollectionChanged);
                service.Events.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Events_CollectionChanged);
                string url = responseDetails.webSocketWsUrl;
                // The secure URL is chosen only when the port made Secure true in the constructor.
                if (sampleSettings.Secure)
                {
                    url = responseDetails.webSocketWssUrl;
                }
                // The snapshot request is sent only when Start returns true.
                bool status = service.Start(url, string.Empty);
                if (status)
                {
                    SnapshotDevice snap = new SnapshotDevice();
                    // The switch device name is passed as UTF-8 bytes in the device's sub-domain
                    // information.
                    byte[] switchingSubDomainInformationElements = System.Text.Encoding.UTF8.GetBytes(responseDetails.switchDevice);
                    DeviceID dev = new DeviceID() { Value = responseDetails.userExtension };
                    dev.typeOfNumber = typeOfNumberEnum.deviceNumber;
                    dev.switchingSubDomainInformationElements = switchingSubDomainInformationElements;
                    // A one-element media class array whose element is left null.
                    MediaClassComponents[] mediaComponent = new MediaClassComponents[1];
                    dev.mediaClass = mediaComponent;
                    snap.snapshotObject = dev;
                    Serializer serailizer = new Serializer();
                    string REST_Body = serailizer.Serialize(snap);
                    HttpStatusCode requestStatus;
                    // Sent as GET with a serialized body and the session ID; the returned data is
                    // not used.
                    string dataReceived = RequestREST.Send(sampleSettings, "/inyama/service/snapshot", REST_Body, HTTPMethod.GET, responseDetails.sessionId, out requestStatus);
                    
                }
                
            }
            catch (Exception es)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "GerEvent： " + es.Message, "AvayaCTIOneX日志");
            }
        }
        void Events_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            // Each newly added event object is handled in the order it appears in NewItems.
            foreach (object _event in e.NewItems)
            {
                // Events are dispatched by their class name. Only these three names are
                // handled; any other event is ignored.
                switch (_event.GetType().Name)
                {
                    case "EstablishedEvent":
                        OnCallEstablishedEvent(_event);
                        break;

                    case "ConnectionClearedEvent":
                        OnCallClearedEvent(_event);
                        break;
                    case "FailedEvent":
                        OnCallFailedEvent(_event);
                        break;
                }
            }
        }

        private void OnCallFailedEvent(Object _event)
        {
            // The type check makes the handler ignore null or other event objects.
            if (_event != null && _event is FailedEvent)
            {
                FailedEvent _dropConnection = (FailedEvent)_event;
                // Proceeds only when the failing device has a value; cast failures and nulls in
                // the devices below are swallowed by the empty catch.
                if (((DeviceID)_dropConnection.failingDevice.Item).Value != null)
                {
                    try
                    {
                        DeviceID calledDevice = (DeviceID)_dropConnection.calledDevice.Item;
                        DeviceID callingDevice = (DeviceID)_dropConnection.callingDevice.Item;
                        string calledNum = "";
                        // The called device is checked first. For example, if called 201 and
                        // calling 202 are both watched, 201 is reported.
                        if (listExtensionNum.Contains(calledDevice.Value))
                        {
                            calledNum = calledDevice.Value;
                        }
                        else if (listExtensionNum.Contains(callingDevice.Value))
                        {
                            calledNum = callingDevice.Value;
                        }
                        // Raised only when a subscriber exists and one of the two devices matched
                        // a watched extension.
                        if (GetCallStatusEvent != null && calledNum.Length > 0)
                        {
                            GetCallStatusEvent(CallNotificationStatus.HangUp, calledNum);
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        private void OnCallClearedEvent(Object _event)
        {
            string linkageID = String.Empty;
            // Direct cast with no surrounding try, unlike the other two handlers.
            ConnectionClearedEvent _dropConnection = (ConnectionClearedEvent)_event;
            // Only the releasing device is checked, so a clear is reported only for the extension
            // that dropped out of the call.
            if (((DeviceID)(_dropConnection.releasingDevice).Item).Value != null)
            {
                string calledNum = "";
                if (listExtensionNum.Contains(((DeviceID)(_dropConnection.releasingDevice).Item).Value))
                {
                    calledNum = ((DeviceID)(_dropConnection.releasingDevice).Item).Value;
                }
                linkageID = _dropConnection.droppedConnection.Items[0].ToString();
                if (GetCallStatusEvent != null && calledNum.Length > 0)
                {
                    GetCallStatusEvent(CallNotificationStatus.HangUp, calledNum);
                }
            }
        }

        private void OnCallEstablishedEvent(Object _event)
        {
            try
            {
                EstablishedEvent _establishedConnection = (EstablishedEvent)_event;
                try
                {
                    // Events that carry an associated called or calling device are skipped
                    // entirely.
                    if (_establishedConnection.associatedCalledDevice != null || _establishedConnection.associatedCallingDevice != null)
                    {
                        return;
                    }
                }
                catch
                { }
                DeviceID calledDevice = null;
                DeviceID callingDevice = null;
                // Both devices must be present; otherwise both stay null and no notification is
                // raised.
                if (_establishedConnection.calledDevice != null && _establishedConnection.callingDevice != null)
                {
                    calledDevice = (DeviceID)_establishedConnection.calledDevice.Item;
                    callingDevice = (DeviceID)_establishedConnection.callingDevice.Item;
                }
                string linkageID = "";
                if (_establishedConnection.establishedConnection != null)
                {
                    // The linkage ID is read only when each level of the path down to its Item is
                    // non-null.
                    if (_establishedConnection.callLinkageData != null 
                        && _establishedConnection.callLinkageData != null 
                        && _establishedConnection.callLinkageData.globalCallData.globalCallLinkageID != null
                        && _establishedConnection.callLinkageData.globalCallData.globalCallLinkageID.Item != null)
                    {
                        linkageID = _establishedConnection.callLinkageData.globalCallData.globalCallLinkageID.Item;
                    }
                    if (calledDevice != null && callingDevice != null)
                    {
                        string calledNum = "";
                        // Same order as the failed-call handler: the called device wins when both
                        // sides are watched extensions.
                        if (listExtensionNum.Contains(calledDevice.Value))
                        {
                            calledNum = calledDevice.Value;
                        }
                        else if (listExtensionNum.Contains(callingDevice.Value))
                        {
                            calledNum = callingDevice.Value;
                        }
                        if (GetCallStatusEvent != null && calledNum.Length > 0)
                        {
                            // Reports the call as connected for the matched extension.
                            GetCallStatusEvent(CallNotificationStatus.Connected, calledNum);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 转换系数组为字符串
        /// </summary>
        public string ConvertByteArrayToString(byte[] input)
        {
            // Decodes the bytes as UTF-8; for example, {0x41, 0x42} gives "AB".
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(input);
        }
    }
}
