/*
 * Holds the security section: after the Section header, seven switch strings, the sysLog byte and
 * then the salt password string. Because the switches are strings, their size varies: "True" takes
 * 5 bytes with its length prefix and "False" takes 6.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class Security : Section
    {
        public SecuritySettings SecuritySettings { get; set; }
        public string FirmwareSaltPwd { get; set; }
    }

    /// <summary>
    /// The service switches are "True" or "False".
    /// </summary>
    public class SecuritySettings
    {
        public string ftp { get; set; }
        public string firmwareUpgrade { get; set; }
        public string webServer { get; set; }
        public string eipServer { get; set; }
        public string accessControlList { get; set; }
        public string snmp { get; set; }
        public string ntpServer { get; set; }
        public bool sysLog { get; set; }
    }
}
