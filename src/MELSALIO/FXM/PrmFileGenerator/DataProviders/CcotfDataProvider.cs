/*
 * Builds a fixed CCOTF section from no input: enabled, version 1, with both counter and type set
 * to zero.
 */
using MELSALIO.FXM.BinaryGenerator;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class CcotfDataProvider
    {
        public CCOTF GetCcotf()
        {
            // The header's CCOTF counter comes from HeaderDataProvider. The counter in this
            // section stays zero on every call.
            CCOTF ccotf = new CCOTF
            {
                id = 27,
                name = "ST_CCOTF",
                enabled = true,
                version = 1M,
                CCOTFSettings = new CCOTFSettings
                {
                    ccotfCounter=0,
                    ccotfType=0
                }
            };

            return ccotf;
        }
    }
}
