using MELSALIO.FXM.BinaryGenerator;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    /// <summary>
    /// Supplies a fixed FDR section that is disabled, with zeroed settings and an empty value. It
    /// reads no project data.
    /// </summary>
    public class FdrDataProvider
    {
        public FDR GetFdr()
        {
            FDR fdr = new FDR
            {
                id = 2,
                enabled = false,
                name = "ST_FDR",
                version = 1M,
                FDRSettings = new FDRSettings
                {
                    controlInterval = 0,
                    enableServedMode = false,
                    manualUpdateTrigger = false,
                    removeFileOnServer = false,
                    serverIP1 = "0.0.0.0",
                    serverIP2 = "0.0.0.0",
                    storedMode = false,
                    syncDirection = 0,
                    syncMode = 0,
                    Value = ""
                }
            };

            return fdr;
        }
    }
}
