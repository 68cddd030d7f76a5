/*
 * Fills the SNMP section from the data source. The manager addresses, location, contact and three
 * community names come from the SNMP page parameters. The data source is read on each call to
 * GetSnmp, which returns a new object. Of the seven trap switches, six are fixed off and only the
 * authentication failure trap follows the page setting.
 */
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    /// <summary>
    /// Supplies the SNMP section. sysName is the device name that is also written in the ready
    /// header, and the other values come from the SNMP page.
    /// </summary>
    public class SnmpDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public SnmpDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public SNMP GetSnmp()
        {
            // No value is validated or defaulted here, so whatever the page holds, including null
            // or an empty string, is passed into the section as it is.
            var snmp = new SNMP
            {
                id = 3,
                name = "ST_SNMP",
                enabled = true,
                version = 1M,
                SNMPSettings = new SNMPSettings
                {
                    ipAddressManager1 = _prmDataSource.SnmpSectionParameters.IpAddressManager1,
                    ipAddressManager2 = _prmDataSource.SnmpSectionParameters.IpAddressManager2,
                    AgentSettings = new AgentSettings
                    {
                        sysName = _prmDataSource.ControlParameters.DeviceName,
                        sysLocation = _prmDataSource.SnmpSectionParameters.SysLocation,
                        sysContact = _prmDataSource.SnmpSectionParameters.SysContact,
                    },
                    CommunityNames = new CommunityNames
                    {
                        getCommunityName = _prmDataSource.SnmpSectionParameters.GetCommunityName,
                        setCommunityName = _prmDataSource.SnmpSectionParameters.SetCommunityName,
                        trapCommunityName = _prmDataSource.SnmpSectionParameters.TrapCommunityName
                    },
                    ControlTrapSettings = new ControlTrapSettings
                    {
                        coldStartTrap = false,
                        warmStartTrap = false,
                        linkDownTrap = false,
                        linkUpTrap = false,
                        authenticationFailureTrap = _prmDataSource.SnmpSectionParameters.EnableAuthFailureTrap,
                        egpNeighbourLostTrap = false,
                        enterpriseTrap = false
                    }
                }
            };

            return snmp;
        }
    }
}
