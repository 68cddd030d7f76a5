/*
 * Holds the FDR section: after the Section header, each setting is written in declaration order.
 * storedMode's byte therefore lies between the two server address strings and the two mode bytes,
 * and the Value string ends the section.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class FDR : Section
    {
        public FDRSettings FDRSettings { get; set; }
    }

    public class FDRSettings
    {
        public uint controlInterval { get; set; }
        public bool enableServedMode { get; set; }
        public bool manualUpdateTrigger { get; set; }
        public bool removeFileOnServer { get; set; }
        public string serverIP1 { get; set; }
        public string serverIP2 { get; set; }
        public bool storedMode { get; set; }
        public byte syncDirection { get; set; }
        public byte syncMode { get; set; }
        public string Value { get; set; }
    }
}
