/*
 * Holds the QoS section: after the Section header come two port priority bytes, then the network
 * id, the switch and eight traffic classes. Each class is three valid/value byte pairs, 6 bytes,
 * so QOSSettings takes 1+1+8×6 = 50 bytes.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class QOS : Section
    {
        /// <summary>
        /// PortSettings is declared first, so its two bytes precede QOSSettings in the binary.
        /// </summary>
        public PortSettings PortSettings { get; set; }
        public QOSSettings QOSSettings { get; set; }
    }

    public class PortSettings
    {
        public byte port1Priority { get; set; }
        public byte port2Priority { get; set; }
    }

    /// <summary>
    /// One DSCP value, queue and 802.1Q priority for each traffic class.
    /// </summary>
    public class QOSSettings
    {
        public byte networkId { get; set; }
        public bool enabled { get; set; }
        public DSCPInfo CIPExplicit { get; set; }
        public DSCPInfo CIPHigh { get; set; }
        public DSCPInfo CIPLow { get; set; }
        public DSCPInfo CIPScheduled { get; set; }
        public DSCPInfo CIPUrgent { get; set; }
        public DSCPInfo DefaultOutbound { get; set; }
        public DSCPInfo PTPEvent { get; set; }
        public DSCPInfo PTPGeneral { get; set; }
    }

    /// <summary>
    /// A class missing from the XML is written as a new DSCPInfo, which is six zero bytes.
    /// </summary>
    public class DSCPInfo
    {
        public DSCPPriority DSCPPriority { get; set; }
        public Queue Queue { get; set; }
        public Tag8021Q Tag8021Q { get; set; }
    }

    public class DSCPPriority
    {
        /// <summary>
        /// valid is written before value, and value is written even when valid is false, so each
        /// pair always takes two bytes.
        /// </summary>
        public bool valid { get; set; }
        public byte value { get; set; }
    }

    public class Queue
    {
        public bool valid { get; set; }
        public byte value { get; set; }
    }

    public class Tag8021Q
    {
        public bool valid { get; set; }
        public byte value { get; set; }
    }
}
