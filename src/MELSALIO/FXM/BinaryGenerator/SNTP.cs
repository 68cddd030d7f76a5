/*
 * Holds the SNTP section: after the Section header, the ushort polling period and the two server
 * names as length-prefixed strings.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class SNTP : Section
    {
        public SNTPSettings SNTPSettings { get; set; }
    }

    public class SNTPSettings
    {
        public ushort pollingPeriod { get; set; }
        public string primaryServer { get; set; }
        public string secondaryServer { get; set; }
    }
}
