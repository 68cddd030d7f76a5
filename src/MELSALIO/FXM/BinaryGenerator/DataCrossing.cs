using System.Collections.Generic;

namespace MELSALIO.FXM.BinaryGenerator
{
    public class DataCrossing : Section
    {
        public DataBlocks DataBlocks { get; set; }
    }

    public class DataBlocks
    {
        public ushort blockEntrySize { get; set; }
        public List<DataBlock> DataBlock { get; set; }
    }

    /// <summary>
    /// Where one block of an assembly lies, in bytes, and where its data goes in the I/O buffer.
    /// </summary>
    public class DataBlock
    {
        public ushort id { get; set; }
        public ushort assemblyInstance { get; set; }
        public ushort assemblyOffset { get; set; }
        public ushort blockSize { get; set; }
        public byte datatType { get; set; }
        public byte ioType { get; set; }
        public ushort deviceId { get; set; }
        public ushort ioBufferOffset { get; set; }
        public byte stationAddress { get; set; }
    }
}
