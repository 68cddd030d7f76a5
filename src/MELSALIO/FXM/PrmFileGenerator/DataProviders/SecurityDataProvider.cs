using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class SecurityDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public SecurityDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public Security GetSecurity()
        {

            // Builds a disabled security section, version 1.1, from the security page, the NTP
            // page and the control parameters. The ReadOnly value is inverted before conversion:
            // ReadOnly true sends "False" for the access control list, because bool.ToString gives
            // "True" or "False". ntpServer uses the same EnabledNtp flag that enables the SNTP
            // section. sysLog and FirmwareSaltPwd are passed through without conversion.
            Security security = new Security
            {
                enabled = false,
                id = 6,
                name = "ST_SECURITY",
                version = 1.1M,
                SecuritySettings = new SecuritySettings
                {
                    ftp=_prmDataSource.SecurityPageParameters.EnableFtpService.ToString(),
                    firmwareUpgrade=_prmDataSource.SecurityPageParameters.EnableFtpService.ToString(),
                    webServer=_prmDataSource.SecurityPageParameters.EnableHttpService.ToString(),
                    eipServer=_prmDataSource.SecurityPageParameters.EnableEipService.ToString(),
                    accessControlList = (!_prmDataSource.SecurityPageParameters.ReadOnly).ToString(),
                    snmp=_prmDataSource.SecurityPageParameters.EnableSnmpService.ToString(),
                    ntpServer=_prmDataSource.NtpPageParameters.EnabledNtp.ToString(),

                    //** 1.0.0.9 HotFix 1 to Enable/Disable Syslog control
                    sysLog =_prmDataSource.ControlParameters.SysLogEnabled,
                },
                //** 1.0.0.9 HotFix 1 to set FirmwareSaltPwd
                FirmwareSaltPwd = _prmDataSource.ControlParameters.FirmwareSaltPwd,             
            };

            return security;
        }
    }
}
