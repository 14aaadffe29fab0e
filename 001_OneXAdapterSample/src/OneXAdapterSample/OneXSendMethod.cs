/*
 * Wraps one user's session with a telephony server's REST and WebSocket interface and turns its
 * call events into callbacks and lookup tables. The constructor only stores settings; Login posts
 * a serialized login request and, if a session ID comes back, opens the event WebSocket through
 * GetEvent and starts a background heartbeat loop. The call-control methods (MakeCall, Answer,
 * HangUp, Hold, UnHold, Transfer) each serialize an XML request and POST it with a session ID,
 * finding the call by the remote number in DicCallQueue. Events added to the socket's collection
 * go by class name to handlers that fill DicCallQueue, DicCallID and DicCallStatus and raise
 * GetCallStatusEvent. A transfer takes several steps: Transfer(Ext, callNumber) records HeldID and
 * sets IsTransfer, and the next established event finishes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace OneXAdapterSample
{
    /// <summary>
    /// One session's settings, login result and call tables. The public call methods read the
    /// dictionaries and the event handlers write them, so a call can be answered, held or hung up
    /// only after an event has recorded its number.
    /// </summary>
    public class OneXSendMethod
    {
        /// <summary>
        /// Signature of the status callback. The number passed is the remote party, worked out by
        /// each handler as the calling number, or the called number when the calling one equals
        /// ExtensionNum.
        /// </summary>
        public delegate void GetCallEvent(CallNotificationStatus callNotificationStatus, string number);
        /// <summary>
        /// Raised from the event handlers on the thread that adds items to the socket's event
        /// collection. Each raise is null-checked, so having no subscriber is allowed.
        /// </summary>
        public event GetCallEvent GetCallStatusEvent;

        /// <summary>
        /// Numbers whose call is currently held, each mapped to the text "Hold". OnCallHeldEvent
        /// adds entries and OnCallRetrievedEvent, OnCallClearedEvent and OnCallFailedEvent remove
        /// them. HoldOrUnHold picks between hold and retrieve only by whether a key is present.
        /// </summary>
        private Dictionary<string, string> _dicCallStatus;
        public Dictionary<string, string> DicCallStatus
        {
            get { return _dicCallStatus; }
            set { _dicCallStatus = value; }
        }

        /// <summary>
        /// The agent's own number. This class only reads it: to pick the remote party in callbacks,
        /// to hide the agent's own number in hold and retrieve callbacks, and to keep the agent's
        /// number out of the call tables.
        /// </summary>
        private string _extensionNum;
        public string ExtensionNum
        {
            get { return _extensionNum; }
            set { _extensionNum = value; }
        }

        /// <summary>
        /// Maps a connection or linkage ID to the remote number. The cleared, held, retrieved and
        /// failed handlers use it to turn the connection ID in an event back into the number that
        /// keys DicCallQueue and DicCallStatus.
        /// </summary>
        private Dictionary<string, string> _dicCallID;
        public Dictionary<string, string> DicCallID
        {
            get { return _dicCallID; }
            set { _dicCallID = value; }
        }

        /// <summary>
        /// Remote number to call data. Answer, HangUp, Hold, UnHold and Transfer read the CallId
        /// from here. AddUpdateCallNotifications adds an entry only when the number is absent, so
        /// the first record for a number stays until a cleared or failed event removes it.
        /// </summary>
        private Dictionary<string, CallNotificationData> _dicCallQueue;
        public Dictionary<string, CallNotificationData> DicCallQueue
        {
            get { return _dicCallQueue; }
            set { _dicCallQueue = value; }
        }

        /// <summary>
        /// Server address, port, Secure flag and credentials. Every RequestREST.Send receives this
        /// object.
        /// </summary>
        private ServerSettings _sampleSettings;
        public ServerSettings sampleSettings
        {
            get { return _sampleSettings; }
            set { _sampleSettings = value; }
        }

        /// <summary>
        /// Result of the last Login. Its sessionId authenticates later requests, and isLoggedIn
        /// gates the heartbeat loop and Logout.
        /// </summary>
        private LoginResponseDetails _responseDetails;
        public LoginResponseDetails responseDetails
        {
            get { return _responseDetails; }
            set { _responseDetails = value; }
        }

        /// <summary>
        /// Single REST client used for every request. Send returns the body and reports the HTTP
        /// status through its out parameter.
        /// </summary>
        private RESTRequest _requestREST;
        public RESTRequest RequestREST
        {
            get { return _requestREST; }
            set { _requestREST = value; }
        }

        /// <summary>
        /// Event socket created by GetEvent after a successful login and stopped by Logout. It
        /// stays null until then, and Logout skips its work while it is null.
        /// </summary>
        WebSocketService service;
        #region Constructor #
        /// <summary>
        /// The parameterised constructor sets this to an empty list. The parameterless constructor
        /// leaves it and every other table null.
        /// </summary>
        private List<string> _ListExt;
        public List<string> ListExt
        {
            get { return _ListExt; }
            set { _ListExt = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public OneXSendMethod()
        {

        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ipaddress">分机Ip</param>
        /// <param name="PhonePort"></param>
        /// <param name="PhoneUserName"></param>
        /// <param name="PhonePassWord"></param>
        /// <param name="AppVersion"></param>
        public OneXSendMethod(string ipaddress, string PhonePort, string PhoneUserName, string PhonePassWord, string AppVersion)
        {
            // Only stores values; nothing contacts the server until Login.
            sampleSettings = new ServerSettings();
            sampleSettings.Server = ipaddress;
            sampleSettings.Port = PhonePort;
            // Secure is true only when the port string is exactly "9443". Any other text,
            // including one with spaces, leaves it false. GetEvent then chooses the wss or ws URL
            // from this flag.
            sampleSettings.Secure = PhonePort == "9443" ? true : false;
            sampleSettings.UserId = PhoneUserName;
            sampleSettings.Password = PhonePassWord;
            sampleSettings.AppVersion = AppVersion;
            // Fresh client and empty tables, so event handlers can look up and add entries before
            // any call exists.
            RequestREST = new RESTRequest();
            DicCallID = new Dictionary<string, string>();
            DicCallQueue = new Dictionary<string, CallNotificationData>();
            DicCallStatus = new Dictionary<string, string>();

            _ListExt = new List<string>();
            // No transfer pending and no held connection at start. An empty HeldID means "none"
            // throughout.
            _isTransfer = false;
            _heldID = "";
        }

        #endregion

        #region Login #
        /// <summary>
        /// Login
        /// </summary>
        /// <returns></returns>

        public bool Login()
        {
            // Any exception, such as a malformed body in LoadXml or a failed cast, is logged by
            // message and reported as false.
            try
            {
                // Replaced on every attempt. serverResponse is stored even when login fails, so a
                // caller can inspect the raw reply.
                responseDetails = new LoginResponseDetails();
                XML.userLogin.userLoginRequest userLoginRequest = new XML.userLogin.userLoginRequest();
                XML.userLogin.LoginSubscriptionRequest logSub = new XML.userLogin.LoginSubscriptionRequest();
                // Subscribes to every listed event type. The dispatcher in
                // Events_CollectionChanged handles only the class names it knows and drops the
                // rest.
                logSub.eventTypes = new XML.userLogin.EventType[] {
                    XML.userLogin.EventType.CallControlFeaturesEvents,
                    XML.userLogin.EventType.CallLogEvents,
                    XML.userLogin.EventType.PhysicalDeviceFeaturesEvents,
                    XML.userLogin.EventType.DeviceMaintenanceEvents,
                    XML.userLogin.EventType.VoicemailServicesEvents,
                    XML.userLogin.EventType.CapabilityExchangeServicesCallbackEvents,
                    XML.userLogin.EventType.SystemServicesCallbackEvents,
                    XML.userLogin.EventType.MonitoringServicesCallbackEvents,
                    XML.userLogin.EventType.IOServicesFeaturesCallbackEvents,
                    XML.userLogin.EventType.LogicalDeviceFeaturesEvents,
                    XML.userLogin.EventType.SnapshotServicesCallbackEvents,
                    XML.userLogin.EventType.CallAssociatedFeaturesEvents,
                    XML.userLogin.EventType.LogoutEvents,
                    XML.userLogin.EventType.PresenceEvents,
                    XML.userLogin.EventType.DirectoryEvents,
                    XML.userLogin.EventType.RecordingServicesEvents,
                    XML.userLogin.EventType.ImEvents,
                    XML.userLogin.EventType.PhotoChangeEvents,
                    XML.userLogin.EventType.IPOConfigChangeEvents};
                // Events are to be pushed over the WebSocket opened in GetEvent.
                // httpMethodSpecified must be true, or the XML serializer leaves the optional
                // httpMethod element out.
                logSub.httpMethod = XML.userLogin.HttpMethod.WEBSOCKET;
                logSub.httpMethodSpecified = true;
                userLoginRequest.loginSubscriptionRequest = logSub;
                userLoginRequest.applicationName = "AvayaIPOfficePlugin";
                userLoginRequest.userName = sampleSettings.UserId;
                userLoginRequest.userPassword = sampleSettings.Password;
                userLoginRequest.applicationVersion = sampleSettings.AppVersion;
                XML.Serializer obj = new XML.Serializer();
                // Only a starting value; Send overwrites it through the out parameter.
                System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                string serializeQuery = obj.Serialize(userLoginRequest);
                // No session exists yet, so the session argument is empty and the credentials
                // travel in the body.
                string serverresponce = RequestREST.Send(
                      sampleSettings,
                     "/inyama/service/session?debug=true",
                      serializeQuery,
                     HTTPMethod.POST,
                      "", out _requestStatus);
                responseDetails.serverResponse = serverresponce;
                // Only 200 and 202 lead to parsing the body. Any other status skips it, isLoggedIn
                // is not set here, and the method returns the value it already holds.
                if (_requestStatus == System.Net.HttpStatusCode.OK ||
               _requestStatus == System.Net.HttpStatusCode.Accepted)
                {
                    //If a request is successful, the server return an XML data.
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(serverresponce);
                    //The method use to Deserialize the xml tp object
                    Deserilizer ds = new Deserilizer();
                    // Deserializes by root element name. A null result means the body was not a
                    // userLoginResponse, and login is not marked successful.
                    object _obj = ds.Deserlize("userLoginResponse", doc.InnerXml);
                    if (_obj != null)
                    {
                        XML.userLogin.userLoginResponse _meinfo = (XML.userLogin.userLoginResponse)_obj;
                        if (_meinfo != null)
                        {
                            // The login counts as successful only when a non-empty clientSessionID
                            // came back. The version, failure code, socket URLs, switch device and
                            // extension are copied only in that case.
                            if (!string.IsNullOrEmpty(_meinfo.clientSessionID))
                            {
                                //Server authentication token for future attempts
                                responseDetails.sessionId = _meinfo.clientSessionID;
                                responseDetails.serverVersion = _meinfo.applicationVersion;
                                responseDetails.loginFailureCode = _meinfo.loginFailureCode;
                                responseDetails.webSocketWssUrl = _meinfo.webSocketWssUrl;
                                responseDetails.webSocketWsUrl = _meinfo.webSocketWsUrl;
                                responseDetails.switchDevice = _meinfo.userSwitchDevice;
                                //Base on the _meinfo.userExtension value client will be able to validate whether "Endpoint Phone" or "Virtual or No Phone" is being used
                                responseDetails.userExtension = _meinfo.userExtension;
                                responseDetails.isLoggedIn = true;
                            }
                        }
                    }
                }
                // GetEvent runs first so the socket is open before the heartbeat thread starts. As
                // a background thread, the loop does not keep the process alive on exit.
                if (responseDetails.isLoggedIn)
                {
                    GetEvent();
                    System.Threading.Thread th = new System.Threading.Thread(OneXMethod);
                    th.IsBackground = true;
                    th.Start();
                }
                return responseDetails.isLoggedIn;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is dropped.
                CommMethod.LogWriteFunc("CTI处理方法", "Login： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }

        #endregion
        #region MakeCall #
        /// <summary>
        /// MakeCall
        /// </summary>
        /// <param name="callNumber"></param>
        /// 
        public void MakeCall(string callNumber)
        {
            // A null or empty number does nothing. Errors are logged and the method returns
            // nothing, so the caller learns the outcome only from later events.
            try
            {
                if (!string.IsNullOrEmpty(callNumber))
                {
                    XML.makeCall.MakeCall MakeCall = new XML.makeCall.MakeCall();
                    XML.makeCall.DeviceID calledDirectoryNumber = new XML.makeCall.DeviceID();
                    // The number to dial goes in as a dialing number with audio media.
                    calledDirectoryNumber.Value = callNumber;
                    XML.makeCall.MediaClassComponents[] mediaClassComponents =
                        new XML.makeCall.MediaClassComponents[] { XML.makeCall.MediaClassComponents.audio };
                    calledDirectoryNumber.mediaClass = mediaClassComponents;
                    // The switch device from login, as UTF-8 bytes, fills the calling device's
                    // sub-domain element. A null switchDevice makes GetBytes throw, and the catch
                    // logs it.
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(responseDetails.switchDevice);
                    calledDirectoryNumber.typeOfNumber = XML.makeCall.typeOfNumberEnum.dialingNumber;
                    MakeCall.calledDirectoryNumber = calledDirectoryNumber;
                    XML.makeCall.DeviceID callingDevice = new XML.makeCall.DeviceID();
                    // The calling side is the user's own extension returned at login, not
                    // ExtensionNum.
                    callingDevice.Value = responseDetails.userExtension;
                    callingDevice.mediaClass = mediaClassComponents;
                    callingDevice.typeOfNumber = XML.makeCall.typeOfNumberEnum.dialingNumber;
                    callingDevice.switchingSubDomainInformationElements = bytes;
                    MakeCall.callingDevice = callingDevice;
                    XML.makeCall.MediaCallCharacteristics mediaCharacteristic = new XML.makeCall.MediaCallCharacteristics();
                    XML.makeCall.MediaClass mediaClass = new XML.makeCall.MediaClass();
                    mediaClass.voice = true;
                    mediaClass.voiceSpecified = true;
                    mediaCharacteristic.mediaClass = mediaClass;
                    MakeCall.mediaCallCharacteristics = mediaCharacteristic;
                    // It's required to be set to *DONOTPROMPT* for Virtual Extension.
                    MakeCall.autoOriginate = XML.makeCall.AutoOriginate.doNotPrompt;
                    // A new GUID string, as UTF-8 bytes, is sent as correlator data. It is not
                    // kept anywhere in this class.
                    string _correlator = Guid.NewGuid().ToString();
                    XML.makeCall.CorrelatorData correlatorData = new XML.makeCall.CorrelatorData();
                    byte[] byteconverter = System.Text.Encoding.UTF8.GetBytes(_correlator);
                    correlatorData.Item = byteconverter;
                    MakeCall.correlatorData = correlatorData;
                    // A fixed subject text goes with every call.
                    MakeCall.subjectOfCall = "Testing";
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    XML.Serializer obj = new XML.Serializer();
                    string serializeQuery = obj.Serialize(MakeCall);
                    // The response and status are not read. The new call enters DicCallQueue only
                    // when its delivered or established event arrives.
                    string serverresponce = RequestREST.Send(
                        sampleSettings,
                        "/inyama/service/callcontrol/makeCall",
                        serializeQuery,
                        HTTPMethod.POST, responseDetails.sessionId, out _requestStatus);
                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "MakeCall： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        #endregion

        #region Answer #
        /// <summary>
        /// Answer
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public bool Answer(string callNumber)
        {
            // Clears any pending transfer before the try, even when the number turns out to be
            // unknown.
            IsTransfer = false;
            HeldID = "";
            try
            {
                // callNumber must be a key stored by AddUpdateCallNotifications (the remote
                // number). An unknown number returns false and sends nothing.
                if (DicCallQueue.ContainsKey(callNumber))
                {
                    CallNotificationData callNotificationData = DicCallQueue[callNumber];
                    XML.answerCall.ConnectionID connectionID = new XML.answerCall.ConnectionID();
                    // The stored CallId is wrapped as the single item of the connection ID.
                    connectionID.Items = new object[] { callNotificationData.CallId };
                    XML.answerCall.AnswerCall answerCall = new XML.answerCall.AnswerCall();
                    answerCall.callToBeAnswered = connectionID;
                    XML.Serializer obj = new XML.Serializer();
                    string serializeQuery = obj.Serialize(answerCall);
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    // Uses the session ID saved on the call record when the event was handled.
                    string serverresponce = RequestREST.Send(
                        sampleSettings,
                        "/inyama/service/callcontrol/answerCall",
                        serializeQuery,
                        HTTPMethod.POST, callNotificationData.SessionId, out _requestStatus);
                    // True means the request was sent. The HTTP status is not checked.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "Answer： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }
        #endregion

        #region HangUp #
        /// <summary>
        /// HangUp
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public bool HangUp(string callNumber)
        {
            try
            {
                // Needs a recorded call for this number, or it returns false. The record is not
                // removed here; OnCallClearedEvent removes it when the server reports the drop.
                if (DicCallQueue.ContainsKey(callNumber))
                {
                    CallNotificationData callNotificationData = DicCallQueue[callNumber];
                    XML.clearConnection.ConnectionID connectionID = new XML.clearConnection.ConnectionID();
                    connectionID.Items = new object[] { callNotificationData.CallId };
                    XML.clearConnection.ClearConnection clearConnection = new XML.clearConnection.ClearConnection();
                    clearConnection.connectionToBeCleared = connectionID;
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    XML.Serializer obj = new XML.Serializer();
                    string serializeQuery = obj.Serialize(clearConnection);
                    // Clearing the connection by its stored CallId ends the call.
                    string serverresponce = RequestREST.Send(
                        sampleSettings,
                        "/inyama/service/callcontrol/clearConnection",
                        serializeQuery,
                        HTTPMethod.POST, callNotificationData.SessionId, out _requestStatus);
                    // True once sent, whatever status the server returned.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "HangUp： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }
        #endregion

        #region Hold #
        /// <summary>
        /// HoldOrUnHold
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public bool HoldOrUnHold(string callNumber)
        {
            // Toggle keyed on DicCallStatus. With no marker it holds; with a marker it retrieves.
            // The marker appears only after the server's HeldEvent, so two calls made before that
            // event both send a hold.
            if (!DicCallStatus.ContainsKey(callNumber))
            {
                return Hold(callNumber);
            }
            else
            {
                return UnHold(callNumber);
            }
        }
        /// <summary>
        /// Hold
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public bool Hold(string callNumber)
        {
            try
            {
                // Same lookup rule as Answer: unknown number, false and no request.
                if (DicCallQueue.ContainsKey(callNumber))
                {
                    CallNotificationData callNotificationData = DicCallQueue[callNumber];
                    XML.holdCall.ConnectionID connectionID = new XML.holdCall.ConnectionID();
                    connectionID.Items = new object[] { callNotificationData.CallId };
                    XML.holdCall.HoldCall holdCall = new XML.holdCall.HoldCall();
                    holdCall.callToBeHeld = connectionID;
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    XML.Serializer obj = new XML.Serializer();
                    string serializeQuery = obj.Serialize(holdCall);
                    // Holds the connection whose CallId was recorded for this number.
                    string serverresponce = RequestREST.Send(
                        sampleSettings,
                        "/inyama/service/callcontrol/holdCall",
                        serializeQuery,
                        HTTPMethod.POST, callNotificationData.SessionId, out _requestStatus);
                    // True once sent; DicCallStatus changes only when the HeldEvent arrives.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "Hold： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }
        /// <summary>
        /// UnHold
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public bool UnHold(string callNumber)
        {
            try
            {
                // Unknown number returns false without sending.
                if (DicCallQueue.ContainsKey(callNumber))
                {
                    CallNotificationData callNotificationData = DicCallQueue[callNumber];
                    XML.retrieveCall.ConnectionID connectionID = new XML.retrieveCall.ConnectionID();
                    connectionID.Items = new object[] { callNotificationData.CallId };
                    XML.retrieveCall.RetrieveCall retrieveCall = new XML.retrieveCall.RetrieveCall();
                    retrieveCall.callToBeRetrieved = connectionID;
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    XML.Serializer obj = new XML.Serializer();
                    string serializeQuery = obj.Serialize(retrieveCall);
                    // Retrieve request on the held connection. OnCallClearedEvent also calls this
                    // to take back a transfer's held call.
                    string serverresponce = RequestREST.Send(
                        sampleSettings,
                        "/inyama/service/callcontrol/RetrieveCall",
                        serializeQuery,
                        HTTPMethod.POST, callNotificationData.SessionId, out _requestStatus);
                    // True once sent; the held marker is cleared by OnCallRetrievedEvent, not
                    // here.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "UnHold： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }

        #endregion
        #region Transfer # 
        /// <summary>
        /// Transfer
        /// </summary>
        /// <param name="callNotificationData"></param>
        /// <returns></returns>

        public bool Transfer(CallNotificationData callNotificationData)
        {
            // Finishes a transfer: the held side is HeldID, set by Transfer(Ext, callNumber), and
            // the active side is the given call. OnCallEstablishedEvent calls it while IsTransfer
            // is set.
            try
            {
                XML.transfer.TransferCall transferCall = new XML.transfer.TransferCall();

                XML.transfer.ConnectionID connectionID = new XML.transfer.ConnectionID();
                // If HeldID is empty, the request goes out with an empty held connection.
                connectionID.Items = new object[] { HeldID };
                transferCall.heldCall = connectionID;

                XML.transfer.ConnectionID connectionID1 = new XML.transfer.ConnectionID();
                connectionID1.Items = new object[] { callNotificationData.CallId };
                transferCall.activeCall = connectionID1;

                XML.Serializer obj = new XML.Serializer();
                string serializeQuery = obj.Serialize(transferCall);
                System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                string serverresponce = RequestREST.Send(
                    sampleSettings,
                    "/inyama/service/callcontrol/transferCall",
                    serializeQuery,
                    HTTPMethod.POST, callNotificationData.SessionId, out _requestStatus);
                // True whenever Send does not throw. Exceptions are not logged here, unlike the
                // other call methods.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
       
        /// <summary>
        /// Pending-transfer flag. Transfer(Ext, callNumber) sets it. Answer, OnCallEstablishedEvent
        /// (after finishing) and OnCallClearedEvent clear it.
        /// </summary>
        private bool _isTransfer;
        public bool IsTransfer
        {
            get { return _isTransfer; }
            set { _isTransfer = value; }
        }

        /// <summary>
        /// Connection ID of the call put aside for a transfer. An empty string means none.
        /// </summary>
        private string _heldID;
        public string HeldID
        {
            get { return _heldID; }
            set { _heldID = value; }
        }

        /// <summary>
        /// Starts a transfer. Example: DicCallQueue["301"] has CallId "c1", so HeldID becomes "c1",
        /// IsTransfer becomes true, and MakeCall("202") dials. When the new call's established
        /// event brings "c2", the transfer goes out with held "c1" and active "c2". No hold request
        /// is sent here.
        /// </summary>
        public  bool Transfer(string Ext, string callNumber)
        {
            try
            {
                // Ext is the remote number of the call to transfer, not an extension list entry.
                // Unknown Ext returns false and dials nothing.
                if (DicCallQueue.ContainsKey(Ext))
                {
                    CallNotificationData callNotificationData = DicCallQueue[Ext];
                    HeldID = callNotificationData.CallId;
                    IsTransfer = true;
                    MakeCall(callNumber);
                    // True as soon as MakeCall returns. MakeCall swallows its own errors, so a
                    // failed dial still returns true.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "Transfer： " + ex.Message, "AvayaCTIOneX日志");
                return false;
            }
        }
        /// <summary>
        /// RetrieveTransfer
        /// </summary>
        /// <param name="callNumber"></param>
        /// <returns></returns>
        public  void RetrieveTransfer(string callNumber)
        {
            // Hangs up the call stored under callNumber and ignores HangUp's result.
            // OnCallClearedEvent then retrieves the transfer's held call when HeldID maps to a
            // known number.
            HangUp(callNumber);
        }
        #endregion
        #region Logout #
        /// <summary>
        /// Logout
        /// </summary>
        public  void Logout()
        {
            // Does nothing unless a login succeeded and the socket, settings and client all exist.
            if (responseDetails != null && responseDetails.isLoggedIn)
            {
                if (service != null && sampleSettings != null && RequestREST != null)
                {
                    if (service.IsStarted)
                    {
                        // The socket is stopped before the session is deleted.
                        service.Stop();
                    }
                    // Reuses the login request type, with only the name and credentials and no
                    // version or subscription.
                    XML.userLogin.userLoginRequest userLoginRequest = new XML.userLogin.userLoginRequest();
                    userLoginRequest.applicationName = "AvayaIPOfficePlugin";
                    userLoginRequest.userName = sampleSettings.UserId;
                    userLoginRequest.userPassword = sampleSettings.Password;
                    XML.Serializer obj = new XML.Serializer();
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    string serializeQuery = obj.Serialize(userLoginRequest);
                    // A DELETE with an empty session argument, identified by the credentials in
                    // the body.
                    string serverresponce = RequestREST.Send(
                           sampleSettings,
                          "/inyama/service/session",
                           serializeQuery,
                          HTTPMethod.DELETE,
                           "", out _requestStatus);
                    // Marked logged out whatever the server answered. The heartbeat loop then
                    // skips sending but keeps running.
                    responseDetails.isLoggedIn = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// OneXMethod
        /// </summary>

        void OneXMethod()
        {
            // Runs for the life of the process. Every 60 seconds it sends a heartbeat while logged
            // in. A non-OK status gets one immediate retry, and the retry's result is not checked.
            while (true)
            {
                // 60000 ms is 60 seconds between heartbeats.
                System.Threading.Thread.Sleep(60000);
                if (responseDetails.isLoggedIn)
                {
                    System.Net.HttpStatusCode requestStatus = new System.Net.HttpStatusCode();
                    Heartbeat(out requestStatus);
                    if (requestStatus != System.Net.HttpStatusCode.OK)
                    {
                        Heartbeat(out requestStatus);
                    }
                }
            }
        }
        public  void Heartbeat(out System.Net.HttpStatusCode requestStatus)
        {
            // default(HttpStatusCode) is 0, which is not OK. If responseDetails is null no request
            // is sent, and the caller sees a failure.
            requestStatus = new System.Net.HttpStatusCode();
            if (responseDetails != null)
            {
                // The body is the literal text "heartbeat", and the session ID authenticates it.
                string serverresponce = RequestREST.Send(
                          sampleSettings,
                         "/inyama/service/session/heartbeat",
                          "heartbeat",
                         HTTPMethod.POST,
                          responseDetails.sessionId, out requestStatus);
            }
        }


        #region GetEvent #
        /// <summary>
        /// GetEvent
        /// </summary>
        public  void GetEvent()
        {
            try
            {
                // A new socket client for the current session each time this runs. The two flags
                // are passed as they stand.
                service = new WebSocketService(responseDetails.sessionId, true, false);
                // Removing the handler before adding it keeps one subscription on this instance.
                // On a new instance the removal does nothing.
                service.Events.CollectionChanged -= Events_CollectionChanged;
                service.Events.CollectionChanged += Events_CollectionChanged;
                string webSocketUrl = responseDetails.webSocketWsUrl;
                // Secure (port "9443") picks the wss URL; otherwise the ws URL from login is used.
                if (sampleSettings.Secure)
                {
                    webSocketUrl = responseDetails.webSocketWssUrl;
                }
                // The second argument is empty. If Start returns false, no snapshot is requested
                // and nothing is logged.
                bool isSucess = service.Start(webSocketUrl, string.Empty);
                if (isSucess)
                {
                    // Builds a snapshot request for the user's own extension, tagged with the
                    // switch device bytes, as MakeCall does.
                    XML.snapshot.SnapshotDevice snapshotDevice = new XML.snapshot.SnapshotDevice();
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(responseDetails.switchDevice);
                    XML.snapshot.DeviceID callingDevice = new XML.snapshot.DeviceID();
                    callingDevice.Value = responseDetails.userExtension;
                    callingDevice.typeOfNumber = XML.snapshot.typeOfNumberEnum.deviceNumber;
                    callingDevice.switchingSubDomainInformationElements = bytes;
                    // A one-element media class array whose element keeps its default value.
                    XML.snapshot.MediaClassComponents[] obj = new XML.snapshot.MediaClassComponents[1];
                    callingDevice.mediaClass = obj;
                    snapshotDevice.snapshotObject = callingDevice;
                    System.Net.HttpStatusCode _requestStatus = System.Net.HttpStatusCode.Continue;
                    XML.Serializer serializer = new XML.Serializer();
                    string serializeQuery = serializer.Serialize(snapshotDevice);
                    // Sent as a GET with a body. The response is not read here.
                    string serverresponce = RequestREST.Send(
                    sampleSettings,
                    "/inyama/service/snapshot",
                    serializeQuery,
                    HTTPMethod.GET, responseDetails.sessionId, out _requestStatus);

                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "GerEvent： " + ex.Message, "AvayaCTIOneX日志");
            }
        }


        /// <summary>
        /// Dispatches each new event by its class name. The name must match exactly,
        /// which is why both casings of the queued event are listed. Unknown names are ignored. A
        /// Reset notification has null NewItems and would throw here.
        /// </summary>
        void Events_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Each added item is handled in order, on the thread that changed the collection.
            foreach (object newItem in e.NewItems)
            {
                #region
                // Matches the short runtime type name without namespace, so the cast inside each
                // handler decides which XML class is expected.
                switch (newItem.GetType().Name)
                {
                    #region CallInformationEvent # 
                    case "CallInformationEvent":
                        OnCallInformationEvent(newItem);
                        break;
                    #endregion
                    #region DeliveredEvent #
                    case "DeliveredEvent":
                        OnCallDeliveredEvent(newItem);
                        break;
                    #endregion
                    #region EstablishedEvent #
                    case "EstablishedEvent":
                        OnCallEstablishedEvent(newItem);
                        break;
                    #endregion
                    #region ConnectionClearedEvent #
                    case "ConnectionClearedEvent":
                        OnCallClearedEvent(newItem);
                        break;
                    #endregion
                    #region HeldEvent #
                    case "HeldEvent":
                        OnCallHeldEvent(newItem);
                        break;
                    #endregion
                    #region RetrievedEvent #
                    case "RetrievedEvent":
                        OnCallRetrievedEvent(newItem);
                        break;
                    #endregion
                    #region FailedEvent #
                    case "FailedEvent":
                        OnCallFailedEvent(newItem);
                        break;
                    #endregion
                    #region telephonyPresenceEvent #
                    case "telephonyPresenceEvent":
                        OntelephonyPresenceEvent(newItem);
                        break;
                    #endregion
                    #region QueuedEvent #
                    case "QueuedEvent":
                        this.QueuedEvent(newItem);
                        break;
                    case "queuedEvent":
                        this.QueuedEvent(newItem);
                        break;
                    #endregion
                    default:
                        break;
                }
                #endregion
            }
        }
        /// <summary>
        /// QueuedEvent
        /// </summary>
        /// <param name="_event"></param>
        void QueuedEvent(object _event)
        {
            if (_event != null)
            {
                if (_event is XML.Queued.QueuedEvent)
                {
                    XML.Queued.QueuedEvent queuedEvent = (XML.Queued.QueuedEvent)_event;
                }
            }
        }
        /// <summary>
        /// OntelephonyPresenceEvent
        /// </summary>
        /// <param name="_event"></param>
        void OntelephonyPresenceEvent(object _event)
        {

        }
        /// <summary>
        /// OnCallInformationEvent
        /// </summary>
        /// <param name="_event"></param>
        void OnCallInformationEvent(object _event)
        {
            // Names default to empty when no additional call info can be read.
            string calledPartyInfo = "";
            string callingPartyInfo = "";
            // The cast sits outside the try. A wrong type or a null escapes to the dispatcher
            // instead of being logged.
            XML.callInformation.CallInformationEvent callInformationEvent = (XML.callInformation.CallInformationEvent)_event;
            try
            {
                // A call is recorded only when private data is present. A null extensions object
                // throws and is logged.
                if (callInformationEvent.extensions.privateData != null && callInformationEvent.extensions.privateData.@private != null)
                {
                    object data = null;
                    // Tries each private element in turn and stops at the first one that
                    // deserializes as additionalCallInfo.
                    for (int i = 0; i < callInformationEvent.extensions.privateData.@private.Any.Length; i++)
                    {
                        //The method use to Deserialize the xml to object
                        Deserilizer ds = new Deserilizer();
                        data = ds.Deserlize(typeof(additionalCallInfo).Name, callInformationEvent.extensions.privateData.@private.Any[i].InnerXml);
                        if (data != null)
                        {
                            break;
                        }
                    }
                    // If nothing matched, the names stay empty but the call is still recorded.
                    if (data is additionalCallInfo)
                    {
                        calledPartyInfo = ((additionalCallInfo)data).calledPartyInfo.callerName;
                        callingPartyInfo = ((additionalCallInfo)data).callingPartyInfo.callerName;
                    }
                    CallNotificationData callNotificationData = new CallNotificationData();
                    // The display name comes from the called party's caller name.
                    callNotificationData.Name = calledPartyInfo; // Its depends upon the client requirement (Currently Displaying name from Event) 
                    // Keyed by the event's device number, marked Connected, with the first
                    // connection item as CallId.
                    callNotificationData.Number = callInformationEvent.deviceInfo.Value;
                    callNotificationData.Status = CallNotificationStatus.Connected;
                    callNotificationData.CallId = callInformationEvent.connection.Items[0].ToString();
                    callNotificationData.SessionId = responseDetails.sessionId;
                    // Ignored if the number is empty, equals ExtensionNum, or is already in
                    // DicCallQueue.
                    AddUpdateCallNotifications(callNotificationData);
                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话消息事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        void OnCallDeliveredEvent(object _event)
        {
            try
            {
                // Delivered means ringing. The cast is inside the try, so failures are logged.
                XML.Delivered.DeliveredEvent callEvent = (XML.Delivered.DeliveredEvent)_event;
                XML.Delivered.DeviceID callingDevice = null;
                XML.Delivered.DeviceID calledDevice = null;
                XML.Delivered.DeviceID alertingDevice = null;

                // All three devices and the connection must be present, or the event is dropped
                // without a callback.
                if (callEvent.calledDevice != null && callEvent.callingDevice != null && callEvent.alertingDevice != null && callEvent.connection != null)
                {
                    callingDevice = (XML.Delivered.DeviceID)callEvent.callingDevice.Item;
                    calledDevice = (XML.Delivered.DeviceID)callEvent.calledDevice.Item;
                    alertingDevice = (XML.Delivered.DeviceID)callEvent.calledDevice.Item;
                    // Picks the remote party. Example: calling "201" equals ExtensionNum and
                    // called is "8800", so Ringing is raised for "8800". Otherwise the calling
                    // number is used.
                    string ss = callingDevice.Value;
                    if (ss == ExtensionNum)
                    {
                        ss = calledDevice.Value;
                    }
                    if (GetCallStatusEvent != null)
                    {
                        // Ringing is raised before the transfer check below, so transfer legs also
                        // produce it.
                        GetCallStatusEvent(CallNotificationStatus.Ringing, ss);

                    }

                    #region 单独转接判定
                    try
                    {
                        // A leg with an associated device returns here without adding a record.
                        // Errors while reading these fields are swallowed, and processing goes on.
                        if (callEvent.associatedCalledDevice != null || callEvent.associatedCallingDevice != null)
                        {
                            return;
                        }
                    }
                    catch { }
                    #endregion
                    #region 获取通话者姓名
                    string calledPartyInfo = "";
                    string callingPartyInfo = "";
                    try
                    {
                        // Reads only the first private element. calledPartyInfo takes the calling
                        // party's name and callingPartyInfo the called party's, the reverse of
                        // OnCallInformationEvent. Any failure, such as an empty element array,
                        // leaves both empty.
                        if (callEvent.extensions.privateData != null && callEvent.extensions.privateData.@private != null)
                        {
                            Deserilizer ds = new Deserilizer();
                            object data = ds.Deserlize(typeof(additionalCallInfo).Name, callEvent.extensions.privateData.@private.Any[0].InnerXml);
                            if (data is additionalCallInfo)
                            {
                                calledPartyInfo = ((additionalCallInfo)data).callingPartyInfo.callerName;
                                callingPartyInfo = ((additionalCallInfo)data).calledPartyInfo.callerName;
                            }
                        }
                    }
                    catch { }
                    #endregion
                    #region
                    // Only alerting and connected states are recorded; other states add nothing.
                    if (callEvent.localConnectionInfo == LocalConnectionState.alerting)
                    {
                        //确定某次通话的主被叫方身份。而且还有转接情况的区分。
                        CallNotificationData callNotificationData = new CallNotificationData();
                        // The calling device is the user's own extension. Its Number is that
                        // extension, so AddUpdateCallNotifications records it only when
                        // ExtensionNum differs from userExtension.
                        if (!string.IsNullOrEmpty(callingDevice.Value) && callingDevice.Value == responseDetails.userExtension)
                        {
                            // With answerCall permitted, the call is treated as Incoming. Missing
                            // permission data falls to the Alerting branch.
                            if (callEvent.servicesPermitted != null && callEvent.servicesPermitted.callControlServices != null && callEvent.servicesPermitted.callControlServices.answerCall)
                            {
                                callNotificationData = new CallNotificationData();
                                callNotificationData.Name = calledPartyInfo;// 被叫名称
                                callNotificationData.Number = callingDevice.Value; //被叫号码
                                callNotificationData.Status = CallNotificationStatus.Incoming;
                                callNotificationData.CallId = callEvent.connection.Items[0].ToString(); //ConnectionID
                                callNotificationData.SessionId = responseDetails.sessionId;
                                AddUpdateCallNotifications(callNotificationData);
                            }
                            else
                            {
                                // Otherwise it is an outgoing call ringing at the far end,
                                // recorded as Alerting under the called number.
                                callNotificationData = new CallNotificationData();
                                callNotificationData.Name = callingPartyInfo; // 主叫名称
                                callNotificationData.Number = calledDevice.Value; // 主叫号码(拨打)
                                callNotificationData.Status = CallNotificationStatus.Alerting;
                                callNotificationData.CallId = callEvent.connection.Items[0].ToString();
                                callNotificationData.SessionId = responseDetails.sessionId;
                                AddUpdateCallNotifications(callNotificationData);
                            }
                        }
                        else
                        {
                            // The caller is someone else, so the call is recorded as Incoming
                            // under the calling number.
                            callNotificationData = new CallNotificationData();
                            callNotificationData.Name = calledPartyInfo;
                            callNotificationData.Number = callingDevice.Value; //被叫号码
                            callNotificationData.Status = CallNotificationStatus.Incoming;
                            callNotificationData.CallId = callEvent.connection.Items[0].ToString(); //ConnectionID
                            callNotificationData.SessionId = responseDetails.sessionId;
                            AddUpdateCallNotifications(callNotificationData);
                        }
                    }
                    else if (callEvent.localConnectionInfo == LocalConnectionState.connected)
                    {
                        //确定某次通话的主被叫方身份。而且还有转接情况的区分。
                        CallNotificationData callNotificationData = new CallNotificationData();
                        callNotificationData.Name = callingPartyInfo;
                        callNotificationData.Number = calledDevice.Value; // 主叫号码(拨打)
                        callNotificationData.Status = CallNotificationStatus.Alerting;
                        callNotificationData.CallId = callEvent.connection.Items[0].ToString();
                        callNotificationData.SessionId = responseDetails.sessionId;
                        AddUpdateCallNotifications(callNotificationData);
                    }
                    #endregion

                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话振铃事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }


        void OnCallEstablishedEvent(object _event)
        {
            try
            {
                // Established means the call was answered. A wrong type is caught and logged.
                XML.Established.EstablishedEvent callEvent = (XML.Established.EstablishedEvent)_event;

                #region 单独转接判定
                try
                {
                    // Unlike the delivered handler, this returns before any callback, so transfer
                    // legs raise no Connected.
                    if (callEvent.associatedCalledDevice != null || callEvent.associatedCallingDevice != null)
                    {
                        return;
                    }
                }
                catch { }
                #endregion
                XML.Established.DeviceID calledDevice = null;
                XML.Established.DeviceID callingDevice = null;
                // Raises Connected for the remote party, using the same calling or called choice
                // as the delivered handler.
                if (callEvent.calledDevice != null && callEvent.callingDevice != null)
                {
                    calledDevice = (XML.Established.DeviceID)callEvent.calledDevice.Item;
                    callingDevice = (XML.Established.DeviceID)callEvent.callingDevice.Item;
                    string ss = callingDevice.Value;
                    if (ss == ExtensionNum)
                    {
                        ss = calledDevice.Value;
                    }
                    if (GetCallStatusEvent != null)
                    {
                        GetCallStatusEvent(CallNotificationStatus.Connected, ss);
                    }

                }
                bool isHold = false;

                if (callEvent.localConnectionInfo == LocalConnectionState.hold)
                    isHold = true;

                string tmpString = "";
                // Nothing is recorded without an established connection.
                if (callEvent.establishedConnection != null)
                {
                    // Takes the global linkage ID when the whole chain is present. A null
                    // globalCallData throws, and the catch logs it, so nothing is recorded.
                    if (callEvent.callLinkageData != null && callEvent.callLinkageData != null && callEvent.callLinkageData.globalCallData.globalCallLinkageID != null && callEvent.callLinkageData.globalCallData.globalCallLinkageID.Item != null)
                    {
                        // The linkage item is expected to be a string; any other type throws and
                        // is logged.
                        tmpString = (string)callEvent.callLinkageData.globalCallData.globalCallLinkageID.Item;//global call 不一致的ID时从这里转换。
                    }
                    // Both devices are needed, so an event without them records nothing and cannot
                    // finish a pending transfer.
                    if (calledDevice != null && callingDevice != null)
                    {
                        
                        bool IsHeldEvent = false;
                        CallNotificationData callNotificationData = new CallNotificationData();
                        // When no linkage ID exists, tmpString stays empty and so differs from the
                        // connection ID. The call is then recorded under the connection ID.
                        if (tmpString != callEvent.establishedConnection.Items[0].ToString())
                        {
                            callNotificationData = new CallNotificationData();
                            // Name gets the calling number and Number the called number, which
                            // becomes the DicCallQueue key.
                            callNotificationData.Name = callingDevice.Value; // This need to udpate as per UI Changes
                            callNotificationData.Number = calledDevice.Value; //This need to udpate as per UI Changes
                            callNotificationData.Status = CallNotificationStatus.Connected;
                            // Example: linkage "g7" and connection "c2" differ, so CallId is "g7".
                            // With no linkage ID, CallId is "c2".
                            callNotificationData.CallId = string.IsNullOrEmpty(tmpString) ? callEvent.establishedConnection.Items[0].ToString() : tmpString;
                            callNotificationData.SessionId = responseDetails.sessionId;
                            AddUpdateCallNotifications(callNotificationData);
                        }
                        else
                        {
                            callNotificationData = new CallNotificationData();
                            // When the linkage ID equals the connection ID, the name is the UTF-8
                            // text of the user data. Null user data throws, and the call is
                            // neither recorded nor transferred.
                            callNotificationData.Name = ConvertByteArrayToString((byte[])callEvent.userData.Item); // This need to udpate as per UI Changes
                            callNotificationData.Number = calledDevice.Value; //This need to udpate as per UI Changes
                            callNotificationData.Status = CallNotificationStatus.Connected;
                            callNotificationData.CallId = callEvent.establishedConnection.Items[0].ToString();
                            callNotificationData.SessionId = responseDetails.sessionId;
                            AddUpdateCallNotifications(callNotificationData);

                        }
                        // A pending transfer is finished by the first established event that gets
                        // this far, using this call as the active side, and the flag is then
                        // cleared.
                        if (IsTransfer)
                        {
                            Transfer(callNotificationData);
                            IsTransfer = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话建立事件： " + ex.Message, "AvayaCTIOneX日志");
            }

        }
        void OnCallClearedEvent(object _event)
        {
            try
            {
                string callingDevice = string.Empty;
                // ConnectionCleared means a party dropped.
                XML.ConnectionCleared.ConnectionClearedEvent connectionClearedEvent = (XML.ConnectionCleared.ConnectionClearedEvent)_event;
                // Needs a releasing device with a value. A null value skips the table cleanup but
                // still runs the transfer reset below.
                if (((XML.ConnectionCleared.DeviceID)connectionClearedEvent.releasingDevice.Item).Value != null)
                {
                    // The local named callingDevice actually holds the dropped connection ID,
                    // which is looked up in DicCallID.
                    callingDevice = connectionClearedEvent.droppedConnection.Items[0].ToString();
                    if (DicCallID.ContainsKey(callingDevice))
                    {
                        // Turns the connection ID into the number, raises HangUp with it, then
                        // removes that number from all three tables.
                        string callId = DicCallID[callingDevice];
                        if (GetCallStatusEvent != null)
                        {
                            GetCallStatusEvent(CallNotificationStatus.HangUp, callId);

                        }
                        DicCallID.Remove(callingDevice);
                        if (DicCallQueue.ContainsKey(callId))
                        {
                            DicCallQueue.Remove(callId);
                        }
                        if (DicCallStatus.ContainsKey(callId))
                        {
                            DicCallStatus.Remove(callId);
                        }
                    }
                }
                // If a transfer's held connection is known, the held call is retrieved through
                // UnHold, found by its number.
                if (!string.IsNullOrEmpty(HeldID))
                {
                    if (DicCallID.ContainsKey(HeldID))
                    {
                        string callId = DicCallID[HeldID];
                        UnHold(callId);
                    }
                }
                // Transfer state is reset on every cleared event, even for a connection this class
                // never recorded.
                IsTransfer = false;
                HeldID = "";
                RemoveCallNotification(callingDevice);
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话断开事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        void OnCallHeldEvent(object _event)
        {
            try
            {
                XML.Held.HeldEvent callEvent = (XML.Held.HeldEvent)_event;
                // Only a connection recorded in DicCallID leads to a callback or a held marker.
                if (DicCallID.ContainsKey(callEvent.heldConnection.Items[0].ToString()))
                {
                    string callingDevice = DicCallID[callEvent.heldConnection.Items[0].ToString()];
                    string ss = callingDevice;
                    // The agent's own number is emptied so no Hold callback is raised for it. It
                    // is still marked held.
                    if (ss == ExtensionNum)
                    {
                        ss = "";
                    }
                    if (GetCallStatusEvent != null && ss.Length > 0)
                    {
                        GetCallStatusEvent(CallNotificationStatus.Hold, ss);

                    }
                    if (!DicCallStatus.ContainsKey(callingDevice))
                    {
                        // Marks the number held, so the next HoldOrUnHold sends a retrieve.
                        DicCallStatus.Add(callingDevice, "Hold");
                    }
                }
                // This OnHold record has an empty Number, so AddUpdateCallNotifications ignores
                // it.
                CallNotificationData callNotificationData = new CallNotificationData();
                callNotificationData.Name = string.Empty;
                callNotificationData.Number = string.Empty;
                callNotificationData.Status = CallNotificationStatus.OnHold;
                callNotificationData.CallId = callEvent.heldConnection.Items[0].ToString();
                callNotificationData.SessionId = responseDetails.sessionId;
                AddUpdateCallNotifications(callNotificationData);
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话保持事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        /// <summary>
        /// Handles a call taken off hold. For a known connection it raises Connected unless
        /// the number is the agent's own, and removes the held marker so the next HoldOrUnHold
        /// sends a hold again.
        /// </summary>
        void OnCallRetrievedEvent(object _event)
        {
            try
            {
                XML.Retrieved.RetrievedEvent callEvent = (XML.Retrieved.RetrievedEvent)_event;
                // An unknown connection skips the callback and marker removal.
                if (DicCallID.ContainsKey(callEvent.retrievedConnection.Items[0].ToString()))
                {
                    string callingDevice = DicCallID[callEvent.retrievedConnection.Items[0].ToString()];

                    string ss = callingDevice;
                    if (ss == ExtensionNum)
                    {
                        ss = "";
                    }
                    if (GetCallStatusEvent != null && ss.Length > 0)
                    {
                        GetCallStatusEvent(CallNotificationStatus.Connected, ss);

                    }
                    if (DicCallStatus.ContainsKey(callingDevice))
                    {
                        DicCallStatus.Remove(callingDevice);
                    }
                }
                // This Connected record has an empty Number, so AddUpdateCallNotifications ignores
                // it.
                CallNotificationData callNotificationData = new CallNotificationData();
                callNotificationData.Name = string.Empty;
                callNotificationData.Number = string.Empty;
                callNotificationData.Status = CallNotificationStatus.Connected;
                callNotificationData.CallId = callEvent.retrievedConnection.Items[0].ToString();
                callNotificationData.SessionId = responseDetails.sessionId;
                AddUpdateCallNotifications(callNotificationData);
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话恢复事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        void OnCallFailedEvent(object _event)
        {
            try
            {
                // Null or unexpected types are ignored without logging.
                if (_event != null)
                {
                    if (_event is XML.Failed.FailedEvent)
                    {
                        XML.Failed.FailedEvent callEvent = (XML.Failed.FailedEvent)_event;
                        // Needs a failing device with a value. Missing called or calling devices
                        // throw and are logged.
                        if (((XML.Failed.DeviceID)callEvent.failingDevice.Item).Value != null)
                        {
                            XML.Failed.DeviceID calledDevice = (XML.Failed.DeviceID)callEvent.calledDevice.Item;
                            XML.Failed.DeviceID callingDevice = (XML.Failed.DeviceID)callEvent.callingDevice.Item;
                            // Same remote-party choice as the other handlers; Failed is raised for
                            // it.
                            string ss = callingDevice.Value;
                            if (ss == ExtensionNum)
                            {
                                ss = calledDevice.Value;
                            }
                            if (GetCallStatusEvent != null)
                            {
                                GetCallStatusEvent(CallNotificationStatus.Failed, ss);

                            }
                            // When the failed connection is known, its number is removed from all
                            // three tables.
                            string connectID = callEvent.failedConnection.Items[0].ToString();
                            if (DicCallID.ContainsKey(connectID))
                            {
                                string callId = DicCallID[connectID];
                                DicCallID.Remove(connectID);
                                if (DicCallQueue.ContainsKey(callId))
                                {
                                    DicCallQueue.Remove(callId);
                                }
                                if (DicCallStatus.ContainsKey(callId))
                                {
                                    DicCallStatus.Remove(callId);
                                }
                            }
                            // A Failed record is then added under the called number. It lands in
                            // DicCallQueue again unless that number equals ExtensionNum.
                            CallNotificationData callNotificationData = new CallNotificationData();
                            callNotificationData.Name = calledDevice.Value;
                            callNotificationData.Number = calledDevice.Value;
                            callNotificationData.Status = CallNotificationStatus.Failed;
                            callNotificationData.CallId = callEvent.failedConnection.Items[0].ToString();
                            callNotificationData.SessionId = responseDetails.sessionId;
                            AddUpdateCallNotifications(callNotificationData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommMethod.LogWriteFunc("CTI处理方法", "通话失败事件： " + ex.Message, "AvayaCTIOneX日志");
            }
        }
        void RemoveCallNotification(string callID)
        {
        }

        /// <summary>
        /// The only place records are added to DicCallQueue and DicCallID. A null record, an empty
        /// number, or the agent's own number adds nothing.
        /// </summary>
        private  void AddUpdateCallNotifications(CallNotificationData callSessionData)
        {

            if (callSessionData != null)
            {
                if (!string.IsNullOrEmpty(callSessionData.Number) && callSessionData.Number != ExtensionNum)
                {
                    // First record wins. Later events for the same number do not replace its data
                    // or status.
                    if (!DicCallQueue.ContainsKey(callSessionData.Number))
                    {
                        DicCallQueue.Add(callSessionData.Number, callSessionData);
                    }
                    // Checked on its own. Example: Delivered stores "8800" with CallId "c1", then
                    // Established with linkage "g7" adds "g7" → "8800" while DicCallQueue keeps
                    // the "c1" record.
                    if (!DicCallID.ContainsKey(callSessionData.CallId))
                    {
                        DicCallID.Add(callSessionData.CallId, callSessionData.Number);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Decodes UTF-8. A null array throws ArgumentNullException, and invalid byte sequences
        /// become replacement characters.
        /// </summary>
        public string ConvertByteArrayToString(byte[] input)
        {
            UTF8Encoding enc = new UTF8Encoding();
            return enc.GetString(input);
        }

    }
    /// <summary>
    /// One call as the handlers record it. The call-control methods read its CallId and SessionId.
    /// </summary>
    public class CallNotificationData
    {
        public string SessionId { get; set; }
        /// <summary>
        /// Either a connection ID or a global linkage ID, whichever the recording handler chose.
        /// </summary>
        public string CallId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The remote number, used as the key in DicCallQueue and as the value in DicCallID.
        /// </summary>
        public string Number { get; set; }
        public CallNotificationStatus Status { get; set; }
    }
}
