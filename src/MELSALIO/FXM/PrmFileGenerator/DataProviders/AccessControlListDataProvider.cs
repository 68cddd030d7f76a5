using System.Collections.Generic;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    /// <summary>
    /// Builds one ACL entry for each authorized address, in list order. The ids start at 0 and
    /// increase by one for each address.
    /// </summary>
    public class AccessControlListDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public AccessControlListDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public AccessControlList GetAccessControlList()
        {
            var aclEntries = new List<AclEntry>();

            //get ACL based on AuthedAddresses
            int id = 0;
            foreach (AuthedAddress a in _prmDataSource.SecurityPageParameters.AuthedAddresses)
            {
                var addressIsSubnet = a.EnableSubnet ==SubnetState.Enabled;

                var entryEnabled = true;
                var ipAddress = a.IpAddress;
                var subnetMask = addressIsSubnet ? a.SubnetMask : "255.255.0.0";
                var ftp = a.EnableFtp;
                var eipServer = a.EnableEip;
                var snmp = a.EnableSnmp;
                var http = a.EnableHttp;


                var aclEntry = new AclEntry
                               {
                                   id =(byte)id,
                                   AclEntrySettings = new AclEntrySettings
                                                      {
                                                          addressIsSubnet = addressIsSubnet,
                                                          entryEnabled = entryEnabled,
                                                          ipAddress = ipAddress,
                                                          subnetMask = subnetMask,
                                                      },
                                   AclServices = new AclServices
                                                    {
                                                        ftp = ftp,
                                                        eipServer = eipServer,
                                                        snmp = snmp,
                                                        http = http,
                                                    }
                               };

                aclEntries.Add(aclEntry);
                id++;
            }

            // The ACL entries are written even though this section is marked as disabled.
            var accessControlList = new AccessControlList
                                    {
                                        id=7,
                                        enabled=false,
                                        name = "ST_ACCESSLIST",
                                        version = 1M,
                                        ACLEntries = aclEntries
                                    };
            return accessControlList;
        }
    }
}
