/*
 * Turns the authorized addresses of the security page into an access control list section. The
 * constructor only stores the data source, and GetAccessControlList reads the address list on
 * every call, so each call reflects the source's current state and returns new objects. Each
 * address becomes one entry that copies its IP address, subnet choice and four service flags. The
 * entries are wrapped in a section with a fixed id, name and version.
 */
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
            // An empty address list produces a section with no entries.
            foreach (AuthedAddress a in _prmDataSource.SecurityPageParameters.AuthedAddresses)
            {
                var addressIsSubnet = a.EnableSubnet ==SubnetState.Enabled;

                // When the subnet is not enabled, the entry is marked as a plain address and a
                // fixed mask is written instead of the address's own SubnetMask.
                var subnetMask = addressIsSubnet ? a.SubnetMask : "255.255.0.0";


                // Under the default unchecked arithmetic the byte cast wraps, so the 257th address
                // (id 256) would get id 0.
                var aclEntry = new AclEntry
                               {
                                   id =(byte)id,
                                   AclEntrySettings = new AclEntrySettings
                                                      {
                                                          addressIsSubnet = addressIsSubnet,
                                                          entryEnabled = true,
                                                          ipAddress = a.IpAddress,
                                                          subnetMask = subnetMask,
                                                      },
                                   AclServices = new AclServices
                                                    {
                                                        ftp = a.EnableFtp,
                                                        eipServer = a.EnableEip,
                                                        snmp = a.EnableSnmp,
                                                        http = a.EnableHttp,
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
