/*
 * Maps a message name to a serializer type through one of two fixed tables chosen at construction,
 * then parses the XML with a new XmlSerializer for that type. Both tables are static and shared by
 * every instance; an instance only keeps a reference to one. Callers get an object back and cast
 * it by the name they passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace OneXAdapterSample
{
    /// <summary>
    /// Turns a server message into its object by the message's name. OneXSendMethod reads the
    /// XML.* classes; OneXRecordingMethod (isRecording) reads the classes of this assembly's root.
    /// Unknown names and messages that don't parse give null.
    /// </summary>
    public class Deserilizer
    {
        static readonly Dictionary<string, Type> SendTypes = new Dictionary<string, Type>
        {
            { "userLoginResponse", typeof(XML.userLogin.userLoginResponse) },
            { "additionalCallInfo", typeof(additionalCallInfo) },
            { "CallInformationEvent", typeof(XML.callInformation.CallInformationEvent) },
            { "DeliveredEvent", typeof(XML.Delivered.DeliveredEvent) },
            { "EstablishedEvent", typeof(XML.Established.EstablishedEvent) },
            { "ConnectionClearedEvent", typeof(XML.ConnectionCleared.ConnectionClearedEvent) },
            { "HeldEvent", typeof(XML.Held.HeldEvent) },
            { "RetrievedEvent", typeof(XML.Retrieved.RetrievedEvent) },
            { "FailedEvent", typeof(XML.Failed.FailedEvent) },
            { "QueuedEvent", typeof(XML.Queued.QueuedEvent) },
        };

        /// <summary>
        /// Four names only: for a recording instance, DeliveredEvent, HeldEvent and the other
        /// send-only names return null.
        /// </summary>
        static readonly Dictionary<string, Type> RecordingTypes = new Dictionary<string, Type>
        {
            { "userLoginResponse", typeof(userLoginResponse) },
            { "EstablishedEvent", typeof(EstablishedEvent) },
            { "ConnectionClearedEvent", typeof(ConnectionClearedEvent) },
            { "FailedEvent", typeof(FailedEvent) },
        };

        readonly Dictionary<string, Type> types;

        public Deserilizer() : this(false)
        {
        }

        public Deserilizer(bool isRecording)
        {
            types = isRecording ? RecordingTypes : SendTypes;
        }

        public object Deserlize(string name, string xml)
        {
            Type type;
            // A null or empty name is turned away before the lookup, since Dictionary throws on a
            // null key.
            if (string.IsNullOrEmpty(name) || !types.TryGetValue(name, out type))
                return null;
            try
            {
                // A null xml makes StringReader throw inside the try, so it also ends as null.
                using (StringReader reader = new StringReader(xml))
                {
                    // The type must match the XML root; a different root element throws, and the
                    // catch below turns that into null.
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
