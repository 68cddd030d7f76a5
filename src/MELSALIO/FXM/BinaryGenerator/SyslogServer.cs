/*
 * Holds the syslog section: after the Section header, the server address as a length-prefixed
 * string, the ushort port and the protocol byte.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class SyslogServer : Section
    {
        public SyslogServerSettings SyslogServerSettings { get; set; }
    }

    public class SyslogServerSettings
    {
        public string serverIP { get; set; }
        public ushort port { get; set; }
        public byte protocol { get; set; }
    }
}
