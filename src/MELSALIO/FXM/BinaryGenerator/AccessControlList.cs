/*
 * Holds the access control list section: after the Section header comes a ushort entry count. Each
 * entry is then its id byte, two switch bytes, the IP address and subnet mask as length-prefixed
 * strings, and four service bytes in ftp, eipServer, snmp, http order.
 */
using System.Collections.Generic;

namespace MELSALIO.FXM.BinaryGenerator
{
    public class AccessControlList : Section
    {
        public List<AclEntry> ACLEntries { get; set; }
    }

    public class AclEntry
    {
        public byte id { get; set; }
        public AclEntrySettings AclEntrySettings { get; set; }
        public AclServices AclServices { get; set; }
    }

    public class AclEntrySettings
    {
        public bool addressIsSubnet { get; set; }
        public bool entryEnabled { get; set; }
        public string ipAddress { get; set; }
        public string subnetMask { get; set; }
    }

    public class AclServices
    {
        public bool ftp { get; set; }
        public bool eipServer { get; set; }
        public bool snmp { get; set; }
        public bool http { get; set; }
    }
}
