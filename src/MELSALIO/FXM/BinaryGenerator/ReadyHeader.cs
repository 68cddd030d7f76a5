/*
 * Holds the ready header, which, unlike the Section types, starts directly with the IO error byte.
 * Each enum takes one byte and the version is a 16-byte decimal. Each list is a ushort count, then
 * 2 bytes per class or profile and 3 per service.
 */
using System.Collections.Generic;

namespace MELSALIO.FXM.BinaryGenerator
{
    public enum DeviceClassType : byte
    {
        /// <summary>
        /// Implicitly 0, so an unset class value is written as this member.
        /// </summary>
        Level2_ConditionallyExecutable
    }

    /// <summary>
    /// Each profile's value is its profile id.
    /// </summary>
    public enum DeviceProfileType : byte
    {
        /// <summary>
        /// No member is 0, so an unset configuredProfile is written as 0, which matches neither
        /// profile.
        /// </summary>
        MODBUS = 8,
        STANDARD_COMM_PROFILE = 32
    }

    public enum ServiceType : byte
    {
        /// <summary>
        /// Implicitly 0, so an unset service name is written as this member.
        /// </summary>
        SAFEDeviceIdentification_Service
    }

    public class ReadyHeader
    {
        public bool IOError { get; set; }
        public string tagName { get; set; }
        public string deviceName { get; set; }
        public decimal version { get; set; }
        public DeviceClassType configuredClass { get; set; }
        public DeviceProfileType configuredProfile { get; set; }
        public List<DeviceClass> DeviceClassifications { get; set; }
        public List<DeviceProfile> DeviceProfiles { get; set; }
        public List<Service> Services { get; set; }
    }

    public class DeviceClass
    {
        public byte id { get; set; }
        public DeviceClassType name { get; set; }
    }

    public class DeviceProfile
    {
        public byte id { get; set; }
        public DeviceProfileType name { get; set; }
    }

    public class Service
    {
        public byte id { get; set; }
        public ServiceType name { get; set; }
        public bool configured { get; set; }
    }
}
