/*
 * Holds the CCOTF section: after the Section header, the counter as a four-byte uint, then the
 * type byte.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class CCOTF : Section
    {
        public CCOTFSettings CCOTFSettings { get; set; }
    }

    public class CCOTFSettings
    {
        public uint ccotfCounter { get; set; }
        public byte ccotfType { get; set; }
    }
}
