// Part of the phone-system stand-in: the CSTA ed4 event elements it pushes.
using System;
using System.Text;
using System.Xml.Linq;

namespace PhoneSystemStandIn
{
    public static class CstaEvents
    {
        public static readonly XNamespace Csta = "http://www.ecma-international.org/standards/ecma-323/csta/ed4";

        public static XElement E(string name, params object[] content)
        {
            return new XElement(Csta + name, content);
        }

        static XElement Conn(string name, string callId)
        {
            return E(name, E("callID", callId));
        }

        static XElement Dev(string name, string device)
        {
            return E(name, E("deviceIdentifier", device));
        }

        public static XElement Delivered(Connection to, Call call, string alerting)
        {
            return E("DeliveredEvent", Conn("connection", to.CallId), Dev("alertingDevice", alerting),
                Dev("callingDevice", call.Calling), Dev("calledDevice", call.Called), E("localConnectionInfo", to.State),
                to.State == "alerting" ? E("servicesPermitted", E("callControlServices", E("answerCall", "true"))) : null);
        }

        /// <summary>The user data carries the other party's number, as the name to show.</summary>
        public static XElement Established(Connection to, Call call, string answering)
        {
            Connection other = call.Other(to);
            string otherDevice = other == null ? "" : other.Device;
            return E("EstablishedEvent", Conn("establishedConnection", to.CallId), Dev("answeringDevice", answering),
                Dev("callingDevice", call.Calling), Dev("calledDevice", call.Called), E("localConnectionInfo", to.State),
                E("callLinkageData", E("globalCallData", E("globalCallLinkageID", E("subDomainCallLinkageID", to.CallId)))),
                E("userData", E("string", ToHex(Encoding.UTF8.GetBytes(otherDevice)))));
        }

        public static XElement Cleared(Connection to, string releasing)
        {
            return E("ConnectionClearedEvent", Conn("droppedConnection", to.CallId), Dev("releasingDevice", releasing));
        }

        public static XElement Held(Connection to, string holding)
        {
            return E("HeldEvent", Conn("heldConnection", to.CallId), Dev("holdingDevice", holding), E("localConnectionInfo", to.State));
        }

        public static XElement Retrieved(Connection to, string retrieving)
        {
            return E("RetrievedEvent", Conn("retrievedConnection", to.CallId), Dev("retrievingDevice", retrieving), E("localConnectionInfo", to.State));
        }

        public static XElement Failed(Connection to, Call call, string failing)
        {
            return E("FailedEvent", Conn("failedConnection", to.CallId), Dev("failingDevice", failing),
                Dev("callingDevice", call.Calling), Dev("calledDevice", call.Called));
        }

        /// <summary>The form sent: the event declares and carries the csta prefix.</summary>
        public static string Prefixed(XElement ev)
        {
            XElement copy = new XElement(ev);
            copy.SetAttributeValue(XNamespace.Xmlns + "csta", Csta.NamespaceName);
            return copy.ToString(SaveOptions.DisableFormatting);
        }

        static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
