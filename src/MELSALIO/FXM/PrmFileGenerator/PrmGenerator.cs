/*
 * Turns one PrmDataSource into the binary configuration file. The constructor creates one provider
 * per section; all of them share the data source, and the header provider also gets the data
 * helper. GenerateBinary collects every section, serializes the assembled configuration to XML
 * with FxmXmlSerializer and passes that text to FxmBinGenerator. It returns the generator's
 * success flag, bytes and error text unchanged.
 */
using MELSALIO.FXM.ConfigurationDataTypes;
using MELSALIO.FXM.PrmFileGenerator.DataProviders;
using MELSALIO.FXM.UtilityLib;

namespace MELSALIO.FXM.PrmFileGenerator
{
    public class PrmGenerator
    {
        private readonly AccessControlListDataProvider _accessControlListDataProvider;
        private readonly CcotfDataProvider _ccotfDataProvider;
        private readonly DataCrossingDataProvider _dataCrossingDataProvider;
        private readonly EthernetIpDataProvider _ethernetIpDataProvider;
        private readonly FieldBusDataProvider _fieldBusDataProvider;
        private readonly HeaderDataProvider _headerDataProvider;
        private readonly LldpDataProvider _lldpDataProvider;
        private readonly QosDataProvider _qosDataProvider;
        private readonly ReadyHeaderDataProvider _readyHeaderDataProvider;
        private readonly SecurityDataProvider _securityDataProvider;
        private readonly SnmpDataProvider _snmpDataProvider;
        private readonly SntpDataProvider _sntpDataProvider;
        private readonly SyslogServerDataProvider _syslogServerDataProvider;
        private readonly DualMasterDataProvider _dualMasterDataProvider;
        private readonly FdrDataProvider _fdrDataProvider;


        private readonly PrmDataSource _prmDataSource;

        /// <summary>
        /// Providers such as FieldBusDataProvider and SntpDataProvider read the data source only
        /// inside their Get methods. Their output therefore reflects the data source as it is when
        /// GenerateBinary runs, not when this constructor runs.
        /// </summary>
        public PrmGenerator(PrmDataSource prmDataSource, IPrmDataHelper prmDataHelper)
        {
            _prmDataSource = prmDataSource;
            _accessControlListDataProvider = new AccessControlListDataProvider(prmDataSource);
            _ccotfDataProvider = new CcotfDataProvider();
            _dataCrossingDataProvider = new DataCrossingDataProvider(prmDataSource);
            _ethernetIpDataProvider = new EthernetIpDataProvider(prmDataSource);
            _fieldBusDataProvider = new FieldBusDataProvider(prmDataSource);
            _headerDataProvider = new HeaderDataProvider(prmDataSource, prmDataHelper);
            _lldpDataProvider = new LldpDataProvider();
            _qosDataProvider = new QosDataProvider();
            _readyHeaderDataProvider = new ReadyHeaderDataProvider(prmDataSource);
            _securityDataProvider = new SecurityDataProvider(prmDataSource);
            _snmpDataProvider = new SnmpDataProvider(prmDataSource);
            _sntpDataProvider = new SntpDataProvider(prmDataSource);

            _syslogServerDataProvider = new SyslogServerDataProvider(prmDataSource);
            _dualMasterDataProvider = new DualMasterDataProvider();
            _fdrDataProvider = new FdrDataProvider();
        }

        /// <summary>
        /// Each call rebuilds the whole configuration, so the header's CCOTF counter rises once per
        /// call even when binary generation then fails. Exceptions thrown while sections are built,
        /// such as one from a malformed Base64 fieldbus configuration, leave this method instead of
        /// becoming false and errorInfo.
        /// </summary>
        public bool GenerateBinary(out byte[] outConfigurationBytes, out string errorInfo)
        {
            
            BinaryGenerator.FxmBinGenerator fxmGenerator = new BinaryGenerator.FxmBinGenerator();
            var xmlConfigString = FxmXmlSerializer.Serialize(GetConfigurationData());

            return fxmGenerator.GenerateBinary(xmlConfigString, out outConfigurationBytes, out errorInfo);
        }


        private BinaryGenerator.Configuration GetConfigurationData()
        {

            // Property initializers run in the order written, so FieldBus is built before Header,
            // and a fieldbus failure stops the counter increment. Only the ready header receives
            // an argument, the DtmInfo tag; the other providers take what they need from the data
            // source themselves.
            var configuration = new BinaryGenerator.Configuration
            {
                AccessControlList = _accessControlListDataProvider.GetAccessControlList(),
                CCOTF = _ccotfDataProvider.GetCcotf(),
                DataCrossing = _dataCrossingDataProvider.GetDataCrossing(),
                EthernetIP = _ethernetIpDataProvider.GetEthernetIp(),
                FieldBus = _fieldBusDataProvider.GetFieldBus(),
                Header = _headerDataProvider.GetHeader(),
                LLDP = _lldpDataProvider.GetLldp(),
                QOS = _qosDataProvider.GetQos(),
                ReadyHeader = _readyHeaderDataProvider.GetReadyHeader(_prmDataSource.DtmInfo.Tag),
                Security = _securityDataProvider.GetSecurity(),
                SNMP = _snmpDataProvider.GetSnmp(),
                SNTP = _sntpDataProvider.GetSntp(),

                //** 1.0.0.9 Add SYSLOG and Redundant
                SyslogServer= _syslogServerDataProvider.GetSyslogServer(),
                DualMaster = _dualMasterDataProvider.GetDualMaster(),
                FDR = _fdrDataProvider.GetFdr() 
            };

            return configuration;
        }
               
    }

}
