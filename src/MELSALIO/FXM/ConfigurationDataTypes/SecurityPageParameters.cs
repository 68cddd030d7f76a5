/*
 * Holds the security page values: the allowed addresses, each becoming one access control list
 * entry, plus four service switches and a read-only flag.
 */
using System.Collections.Generic;

namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class SecurityPageParameters
    {
        public List<AuthedAddress> AuthedAddresses { get; set; } = new List<AuthedAddress>();
        public bool EnableFtpService { get; set; }
        public bool EnableHttpService { get; set; }
        public bool EnableEipService { get; set; }
        public bool EnableSnmpService { get; set; }
        public bool ReadOnly { get; set; }
    }
}
