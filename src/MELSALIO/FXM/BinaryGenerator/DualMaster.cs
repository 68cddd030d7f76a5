/*
 * Holds the dual master section: after the Section header, the two IP addresses and two device
 * names as length-prefixed strings, then the mode byte.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class DualMaster : Section
    {
        public DualMasterSettings DualMasterSettings { get; set; }
    }

    public class DualMasterSettings
    {
        public string activeIP { get; set; }
        public string standbyIP { get; set; }
        public string deviceNameA { get; set; }
        public string deviceNameB { get; set; }
        public byte masterMode { get; set; }
    }
}
