/*
 * Holds the fieldbus section: after the Section header, the type, fallback and mode bytes and the
 * custom data as one length-prefixed hex string. A ushort device count follows, then three bytes
 * per device.
 */
using System.Collections.Generic;

namespace MELSALIO.FXM.BinaryGenerator
{
    public class FieldBus : Section
    {
        public FieldBusSettings FieldBusSettings { get; set; }
    }

    public class FieldBusSettings
    {
        public byte fieldbusType { get; set; }
        public byte fallbackStrategy { get; set; }
        public byte operatingMode { get; set; }
        public CustomData CustomData { get; set; }
        public List<Device> Devices { get; set; }
    }

    /// <summary>
    /// The fieldbus configuration bytes as uppercase hex.
    /// </summary>
    public class CustomData
    {
        public string value { get; set; }
    }

    public class Device
    {
        public byte deviceAddress { get; set; }
        /// <summary>
        /// A byte rather than a bool, though either takes one byte in the binary.
        /// </summary>
        public byte enabled { get; set; }
        public byte id { get; set; }
    }
}
