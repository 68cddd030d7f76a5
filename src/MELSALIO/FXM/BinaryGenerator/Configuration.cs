/*
 * Is the root that FxmBinGenerator reads from XML and writes. Each section follows the one before
 * it with no length or separator, so adding, removing or moving a property shifts every byte after
 * it. A section missing from the XML is still written, with default values.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    /// <summary>
    /// The whole device configuration. The sections are written to the binary in this order.
    /// </summary>
    public class Configuration
    {
        public AccessControlList AccessControlList { get; set; }
        public CCOTF CCOTF { get; set; }
        public DataCrossing DataCrossing { get; set; }
        public EthernetIP EthernetIP { get; set; }
        public FieldBus FieldBus { get; set; }
        public Header Header { get; set; }
        public LLDP LLDP { get; set; }
        public QOS QOS { get; set; }
        public ReadyHeader ReadyHeader { get; set; }
        public Security Security { get; set; }
        public SNMP SNMP { get; set; }
        public SNTP SNTP { get; set; }
        public SyslogServer SyslogServer { get; set; }
        public DualMaster DualMaster { get; set; }
        public FDR FDR { get; set; }
    }
}
