/*
 * Lists the event families a login can subscribe to. Each member name is written verbatim as
 * element text inside eventTypes, so renaming a member changes the wire value. Incoming text that
 * matches no member makes deserialization throw.
 */
using System;
using System.Xml.Serialization;

namespace XML.userLogin
{
    [XmlType(Namespace = "http://openapi.common.avaya.com/")]
    public enum EventType
    {
        CallControlFeaturesEvents,
        CallLogEvents,
        PhysicalDeviceFeaturesEvents,
        DeviceMaintenanceEvents,
        VoicemailServicesEvents,
        CapabilityExchangeServicesCallbackEvents,
        SystemServicesCallbackEvents,
        MonitoringServicesCallbackEvents,
        IOServicesFeaturesCallbackEvents,
        LogicalDeviceFeaturesEvents,
        SnapshotServicesCallbackEvents,
        CallAssociatedFeaturesEvents,
        LogoutEvents,
        PresenceEvents,
        DirectoryEvents,
        RecordingServicesEvents,
        ImEvents,
        PhotoChangeEvents,
        IPOConfigChangeEvents
    }
}
