/*
 * Holds the control values set for the device: its name, syslog target, salt password, redundant
 * owner switch, signature text and CPU state behavior.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class CetControlParameter
    {
        public string DeviceName { get; set; }
        public bool SysLogEnabled { get; set; }
        public string FirmwareSaltPwd { get; set; }
        public string SysLogAddress { get; set; }
        public ushort SysLogPortNumber { get; set; }
        public byte SysLogProtocol { get; set; }
        public bool RedundantOwner { get; set; }

        /// <summary>
        /// The connection signature as decimal text.
        /// </summary>
        public string ConnectionSignature { get; set; }
        /// <summary>
        /// The tests expect the values 0, 1, 2 and 5 to become plcStopBehavior 2, 3, 1 and 3.
        /// </summary>
        public int CpuStateBehavior { get; set; }
    }
}
