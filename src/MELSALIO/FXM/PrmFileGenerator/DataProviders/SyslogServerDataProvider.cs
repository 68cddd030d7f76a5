/*
 * Builds the syslog section from the control parameters, copying the server address, port and
 * protocol without checks.
 */
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class SyslogServerDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public SyslogServerDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public SyslogServer GetSyslogServer()
        {
            // Enabled is always true here. SysLogEnabled is not read in this method; it is sent as
            // the security section's sysLog value instead.
            SyslogServer syslogServer = new SyslogServer
            {
                id = 26,
                name = "ST_SYSLOG",
                enabled = true,
                version = 1M,
                SyslogServerSettings = new SyslogServerSettings
                {
                    serverIP=_prmDataSource.ControlParameters.SysLogAddress,
                    port=_prmDataSource.ControlParameters.SysLogPortNumber,
                    protocol=_prmDataSource.ControlParameters.SysLogProtocol
                }
            };

            return syslogServer;
        }
    }
}
