namespace MELSALIO.FXM.ConfigurationDataTypes
{
    /// <summary>
    /// All project data that the providers read to build one configuration. It can be read from
    /// and written to XML.
    /// </summary>
    public class PrmDataSource
    {
        public DtmInfo DtmInfo { get; set; }
        public CetControlParameter ControlParameters { get; set; }
        public PrmGeneratorExtendParameter ExtendParameters { get; set; }
        public SecurityPageParameters SecurityPageParameters { get; set; }
        public NtpPageParameters NtpPageParameters { get; set; }
        public SnmpSectionParameters SnmpSectionParameters { get; set; }
        public ProcessData ProcessData { get; set; }
        public TaskParameters CurrentTask { get; set; }

        /// <summary>
        /// The fieldbus configuration bytes as Base64.
        /// </summary>
        public string BinaryConfiguration { get; set; }
        public ushort BaudRate { get; set; }
        public sbyte ActiveProfileId { get; set; }
    }
}
