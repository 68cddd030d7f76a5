/*
 * Holds the NTP page values: the switch, the polling period and two server names for the SNTP
 * section.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class NtpPageParameters
    {
        public bool EnabledNtp { get; set; }
        public ushort PollingPeriod { get; set; }
        public string PrimaryServer { get; set; }
        public string SecondaryServer { get; set; }
    }
}
