/*
 * Holds the EtherNet/IP section: after the Section header, the stop behavior, check switches,
 * signature, hold-up time and RPI limits, each in its own width, then the assembly list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MELSALIO.FXM.BinaryGenerator
{
    public class EthernetIP : Section
    {
        public EthernetIPSettings EthernetIPSettings { get; set; }
    }

    /// <summary>
    /// The RPI limits are in µs.
    /// </summary>
    public class EthernetIPSettings
    {
        public byte plcStopBehavior { get; set; }
        public bool hsbyStateCheck { get; set; }
        /// <summary>
        /// XmlSerializer sets this flag only when the element is present and leaves the element out
        /// on writing when it is false. The binary skips the flag as [XmlIgnore], so an absent
        /// element still takes one byte, holding false.
        /// </summary>
        [XmlIgnore]
        public bool hsbyStateCheckSpecified { get; set; }
        public bool ccotfCounterCheck { get; set; }
        [XmlIgnore]
        public bool ccotfCounterCheckSpecified { get; set; }
        public bool enableSignatureCheck { get; set; }
        [XmlIgnore]
        public bool enableSignatureCheckSpecified { get; set; }
        public bool reduntantOwnerCheck { get; set; }
        [XmlIgnore]
        public bool reduntantOwnerCheckSpecified { get; set; }
        public uint signature { get; set; }
        public uint holdupTime { get; set; }
        public uint minOTRPI { get; set; }
        public uint maxOTRPI { get; set; }
        public uint minTORPI { get; set; }
        public uint maxTORPI { get; set; }
        public byte timeoutMultipliers { get; set; }
        [XmlIgnore]
        public bool timeoutMultipliersSpecified { get; set; }
        /// <summary>
        /// Written as a ushort count, then each assembly as 2+1+2+4+1 = 10 bytes, so three
        /// assemblies take 2+30 = 32 bytes.
        /// </summary>
        public List<Assembly> Assemblies { get; set; }
    }

    public class Assembly
    {
        public ushort assemblySize { get; set; }
        public byte assemblyType { get; set; }
        public ushort instanceNumber { get; set; }
        public uint ioSignature { get; set; }
        public byte operatingMode { get; set; }
    }
}
