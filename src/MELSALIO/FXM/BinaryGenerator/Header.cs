/*
 * Holds the header, which has no Section id, name, switch or version. It is written as the creator
 * version and info, then the device's CCOTF counter, firmware version, hardware id, product code
 * and product string.
 */
namespace MELSALIO.FXM.BinaryGenerator
{
    public class Header
    {
        public ConfigInfo ConfigInfo { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
    }

    public class ConfigInfo
    {
        public ushort createrVersion { get; set; }
        public string creatorInfo { get; set; }
    }

    public class DeviceInfo
    {
        public uint CCOTFCounter { get; set; }
        public uint fwVersion { get; set; }
        public ushort hardwareId { get; set; }
        public ushort productCode { get; set; }
        public string productIdentifier { get; set; }
    }
}
