using MELSALIO.FXM.BinaryGenerator;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class DualMasterDataProvider
    {

        public DualMaster GetDualMaster()
        {
            DualMaster dualMaster = new DualMaster
            {
                id = 1,
                name = "ST_DUALMASTER",
                enabled = false,
                version = 1M,
                DualMasterSettings = new DualMasterSettings
                {
                    activeIP="0.0.0.0",
                    standbyIP="0.0.0.0",
                    deviceNameA="NameA",
                    deviceNameB="NameB",
                    masterMode=0
                }
            };

            // A new object is created on each call, so a caller may change the returned section
            // without affecting later calls.
            return dualMaster;
        }
    }

}
