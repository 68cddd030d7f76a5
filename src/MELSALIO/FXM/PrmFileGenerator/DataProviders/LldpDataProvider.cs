/*
 * Builds a constant, enabled LLDP section. It takes no data source, so this section changes only
 * when the values below are edited.
 */
using MELSALIO.FXM.BinaryGenerator;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class LldpDataProvider
    {
        public LLDP GetLldp()
        {
            // The timing values are 30, 4, 2, 2 and 5, for message interval, hold multiplier,
            // reinitialization delay, transmit delay and notification interval. Notifications and
            // remote-table traps are on, and every TLV flag except management address is set.
            LLDP lldp = new LLDP
            {
                id = 8,
                name = "ST_LLDP",
                enabled = true,
                version = 1M,
                LLDPSettings = new LLDPSettings
                               {
                                   agentOperationMode = 1,
                                   messageInterval = 30,
                                   messageHoldMultipliers = 4,
                                   reinitializationDelay = 2,
                                   transmitDelay = 2,
                                   notificationInterval = 5,
                                   enableNotification = true,
                                   enableRemoteTableChangeTrap = true,
                                   portDescriptorTLV = true,
                                   systemNameTLV = true,
                                   systemDescriptionTLV = true,
                                   systemCapabilitiesTLV = true,
                                   managementAddressTLV = false
                               }
            };

            return lldp;
        }
    }
}
