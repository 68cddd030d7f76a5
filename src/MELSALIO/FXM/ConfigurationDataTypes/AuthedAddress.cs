namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public enum SubnetState
    {
        Disabled,
        Enabled
    }

    /// <summary>
    /// An address that may use the services switched on here.
    /// </summary>
    public class AuthedAddress
    {
        public SubnetState EnableSubnet { get; set; }
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public bool EnableFtp { get; set; }
        public bool EnableEip { get; set; }
        public bool EnableSnmp { get; set; }
        public bool EnableHttp { get; set; }
    }
}
