/*
 * Holds the LLDP section: after the Section header, the operation mode and message settings in
 * their own widths, then seven switch bytes.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class LLDP : Section
    {
        public LLDPSettings LLDPSettings { get; set; }
    }

    /// <summary>
    /// The intervals and delays are in seconds.
    /// </summary>
    public class LLDPSettings
    {
        public byte agentOperationMode { get; set; }
        public ushort messageInterval { get; set; }
        /// <summary>
        /// The settings before the switches take 1+2+1+2+2+2 = 10 bytes, so with the seven switch
        /// bytes LLDPSettings is 17 bytes.
        /// </summary>
        public byte messageHoldMultipliers { get; set; }
        public ushort reinitializationDelay { get; set; }
        public ushort transmitDelay { get; set; }
        public ushort notificationInterval { get; set; }
        public bool enableNotification { get; set; }
        public bool enableRemoteTableChangeTrap { get; set; }
        public bool portDescriptorTLV { get; set; }
        public bool systemNameTLV { get; set; }
        public bool systemDescriptionTLV { get; set; }
        public bool systemCapabilitiesTLV { get; set; }
        public bool managementAddressTLV { get; set; }
    }
}
