namespace Devices
{
    /// <summary>
    /// A call on the stand-in desk phone.
    /// </summary>
    public class PhoneCall
    {
        public int Id;

        /// <summary>
        /// The other party.
        /// </summary>
        public string Number;

        /// <summary>
        /// ringing (incoming, not answered), dialing (outgoing, not answered), talking or held.
        /// </summary>
        public string State;
    }
}
