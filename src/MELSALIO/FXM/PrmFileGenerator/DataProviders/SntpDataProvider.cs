/*
 * Builds the SNTP section from the NTP page, copying the polling period and both server addresses
 * as given, with no checks.
 */
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class SntpDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public SntpDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public SNTP GetSntp()
        {
            // Enabled follows EnabledNtp, the same flag sent as ntpServer in the security section,
            // so the two sections agree within one generated file.
            SNTP sntp = new SNTP
            {
                id = 5,
                name = "ST_SNTP",
                enabled=_prmDataSource.NtpPageParameters.EnabledNtp,
                version = 1M,
                SNTPSettings = new SNTPSettings
                {
                    pollingPeriod=_prmDataSource.NtpPageParameters.PollingPeriod,
                    primaryServer=_prmDataSource.NtpPageParameters.PrimaryServer,
                    secondaryServer=_prmDataSource.NtpPageParameters.SecondaryServer
                }
            };

            return sntp;
        }
    }

}
