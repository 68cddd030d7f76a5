/*
 * Builds the file header with fixed creator and product identity fields and a CCOTF counter taken
 * from the extended parameters. Every GetHeader call raises that counter by one, puts the new
 * value in the header and hands the updated parameters to SetPrmGeneratorParameter. Calling it
 * twice for one file therefore counts twice.
 */
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class HeaderDataProvider
    {
        private readonly PrmDataSource _prmDataSource;
        private readonly IPrmDataHelper _prmDataHelper;

        public HeaderDataProvider(PrmDataSource prmDataSource, IPrmDataHelper prmDataHelper)
        {
            _prmDataSource = prmDataSource;
            _prmDataHelper = prmDataHelper;
        }

        public Header GetHeader()
        {
            var prmGeneratorExtendParameter = _prmDataSource.ExtendParameters;
            // The counter is incremented before use, so a stored value of 4 puts 5 in the header.
            prmGeneratorExtendParameter.CcotfCounter++;

            Header header = new Header
            {
                ConfigInfo=new ConfigInfo
                {
                    createrVersion = 258,
                    creatorInfo="BinGen CXMDTM"
                },
                DeviceInfo = new DeviceInfo
                {
                    CCOTFCounter=prmGeneratorExtendParameter.CcotfCounter,
                    fwVersion=0,
                    hardwareId=0,
                    productCode=2076,
                    productIdentifier="BMECXM0100"
                }
            };

            _prmDataHelper.SetPrmGeneratorParameter(prmGeneratorExtendParameter);

            return header;
        }
    }
}
