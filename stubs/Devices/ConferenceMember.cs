namespace Devices
{
    /// <summary>
    /// A member of a conference on the stand-in UC server, as its replies list it.
    /// </summary>
    public class ConferenceMember
    {
        public string cee;

        /// <summary>
        /// 1 in the meeting, 2 left, 3 muted, 5 being called.
        /// </summary>
        public string status;

        /// <summary>
        /// chairman or normal.
        /// </summary>
        public string auth;

        /// <summary>
        /// When it joined, "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public string time;
    }
}
