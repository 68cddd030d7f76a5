/*
 * Holds the SNMP page values. There is no system name here; the tests expect sysName to equal the
 * device name.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class SnmpSectionParameters
    {
        public string IpAddressManager1 { get; set; }
        public string IpAddressManager2 { get; set; }
        public string SysLocation { get; set; }
        public string SysContact { get; set; }
        public string GetCommunityName { get; set; }
        public string SetCommunityName { get; set; }
        public string TrapCommunityName { get; set; }
        public bool EnableAuthFailureTrap { get; set; }
    }
}
