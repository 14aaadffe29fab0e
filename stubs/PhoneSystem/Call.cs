// Part of the phone-system stand-in: a call the stand-in has set up.
using System.Collections.Generic;
using System.Linq;

namespace PhoneSystemStandIn
{
    public class Call
    {
        public string Calling { get; set; }
        public string Called { get; set; }
        public List<Connection> Parties { get; } = new List<Connection>();

        public Connection Other(Connection party)
        {
            return Parties.FirstOrDefault(p => p != party);
        }
    }
}
