/*
 * Holds the SNMP section: after the Section header, the two manager addresses, then the agent and
 * community settings as three length-prefixed strings each, then seven trap switch bytes.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class SNMP : Section
    {
        public SNMPSettings SNMPSettings { get; set; }
    }

    public class SNMPSettings
    {
        public string ipAddressManager1 { get; set; }
        public string ipAddressManager2 { get; set; }
        /// <summary>
        /// A null group is written as a new one, so each of its three strings becomes a single zero
        /// length byte.
        /// </summary>
        public AgentSettings AgentSettings { get; set; }
        public CommunityNames CommunityNames { get; set; }
        public ControlTrapSettings ControlTrapSettings { get; set; }
    }

    public class AgentSettings
    {
        public string sysName { get; set; }
        public string sysLocation { get; set; }
        public string sysContact { get; set; }
    }

    public class CommunityNames
    {
        public string getCommunityName { get; set; }
        public string setCommunityName { get; set; }
        public string trapCommunityName { get; set; }
    }

    public class ControlTrapSettings
    {
        public bool coldStartTrap { get; set; }
        public bool warmStartTrap { get; set; }
        public bool linkDownTrap { get; set; }
        public bool linkUpTrap { get; set; }
        public bool authenticationFailureTrap { get; set; }
        public bool egpNeighbourLostTrap { get; set; }
        public bool enterpriseTrap { get; set; }
    }
}
