// Part of the phone-system stand-in: one device's part in a call.
namespace PhoneSystemStandIn
{
    public class Connection
    {
        public string Device { get; set; }

        /// <summary>Call ID as this device knows it (the two sides differ only after a transfer).</summary>
        public string CallId { get; set; }

        /// <summary>CSTA local connection state: alerting, connected, hold or fail.</summary>
        public string State { get; set; }
    }
}
