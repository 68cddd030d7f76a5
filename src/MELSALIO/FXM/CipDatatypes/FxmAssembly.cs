/*
 * Describes one assembly of a CIP connection as the project holds it: its instance, direction,
 * data size in bits and signature, what it carries and the device ids it serves.
 */
using System.Collections.Generic;

namespace MELSALIO.FXM.CipDatatypes
{
    public class FxmAssembly
    {
        public ushort InstanceId { get; set; }
        public bool IsInputAssembly { get; set; }
        public int DataBitSize { get; set; }
        public uint Signature { get; set; }
        public bool HasCommandFxm { get; set; }
        public bool HasStatusFxm { get; set; }
        public bool HasDeviceData { get; set; }
        public int DeviceHealthCount { get; set; }
        public ushort DataCrossingFirstDeviceId { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> DeviceIds { get; set; } = new List<string>();
    }
}
