/*
 * Holds the values that a build passes back through IPrmDataHelper: the CCOTF counter, three check
 * switches and two mode bytes.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class PrmGeneratorExtendParameter
    {
        public uint CcotfCounter { get; set; }
        public bool HsbyStateCheck { get; set; }
        public bool CcotfCounterCheck { get; set; }
        public bool EnableSignatureCheck { get; set; }
        public byte FallbackStrategy { get; set; }
        public byte OperationMode { get; set; }
    }
}
