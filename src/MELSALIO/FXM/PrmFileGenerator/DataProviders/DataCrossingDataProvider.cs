/*
 * Builds the data-crossing table by walking every CIP connection in the process data and turning
 * each input and output assembly into a run of data blocks. Each assembly becomes fixed-size
 * header blocks, optional blocks, and a final device-data block that fills the rest of the
 * assembly. Three instance fields carry state across assemblies: a running block id and two
 * running offsets into the input and output I/O buffers. Only device-data blocks advance the
 * buffer offsets. GetDataCrossing resets the buffer offsets and drives the two per-assembly
 * builders, which append to one shared list.
 */
using System.Collections.Generic;
using MELSALIO.FXM.ConfigurationDataTypes;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.CipDatatypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class DataCrossingDataProvider
    {
        /// <summary>
        /// Read on every call to GetDataCrossing, so the table reflects the connections present at
        /// that moment.
        /// </summary>
        private readonly PrmDataSource _prmDataSource;
        /// <summary>
        /// Each device-data block takes the current value as its buffer offset and then advances it
        /// by its own size. This places device data from successive assemblies end to end, with
        /// input and output counted separately.
        /// </summary>
        private ushort _inputBufferOffset;
        private ushort _outputBufferOffset;
        /// <summary>
        /// Starts at 1 and is incremented after every block of either direction, so ids are
        /// consecutive in the order blocks are added. GetDataCrossing does not reset it, so a
        /// second call on the same instance continues numbering where the first stopped.
        /// </summary>
        private ushort _blockId = 1;

        public DataCrossingDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public DataCrossing GetDataCrossing()
        {
            // The buffer offsets restart for each table, so the first device-data block in each
            // direction sits at buffer offset 0.
            _inputBufferOffset = 0;
            _outputBufferOffset = 0;
            var connections = _prmDataSource.ProcessData.CipConnections;
			var dataBlocks = new List<DataBlock>();
            
            // Within a connection, the input assembly's blocks come before the output assembly's.
            // With two connections the list reads input1, output1, input2, output2. A null
            // assembly contributes no blocks.
            foreach (var fxmCipConnection in connections)
            {
                if (fxmCipConnection.InputAssembly != null)
                {
                    // Both builders add to and return the same list instance, so the reassignment
                    // keeps the one list.
                    dataBlocks = GetInputAssemblyBlocks(fxmCipConnection.InputAssembly, dataBlocks);
                }
                if (fxmCipConnection.OutputAssembly != null)
                {
                    dataBlocks = GetOutputAssemblyBlocks(fxmCipConnection.OutputAssembly, dataBlocks);
                }
            }

			// All header fields are constants; only the block list depends on the connections.
			var dcrossing = new DataCrossing
			{
				id = 0x33,
				name = "ST_DATACROSS",
				enabled = true,
				version = 1.0m,
				DataBlocks = new DataBlocks
				{
					blockEntrySize = 16,
					DataBlock = dataBlocks
				}
			};
			return dcrossing;
        }

        /// <summary>
        /// Lays out the output assembly in this order: consumed header (4 bytes), device control
        /// header (28), an optional command area (4), then device data. Each block starts where the
        /// previous one ends.
        /// </summary>
        private List<DataBlock> GetOutputAssemblyBlocks(FxmAssembly assembly, List<DataBlock> dataBlocks)
        {
            // The offset within the assembly restarts at zero for each assembly, unlike the buffer
            // offsets, which run across assemblies.
            ushort assebmlyOffset = 0;
            // ST_OCONSUMEDASSY
            var block = new DataBlock
            {
                // manually incremented id for each block
                id = _blockId,
                assemblyInstance = assembly.InstanceId,

                //4
                assemblyOffset = assebmlyOffset,
                blockSize = 4,

                datatType = 1,
                ioType = 1,
                deviceId = 0,
                ioBufferOffset = 0,
                stationAddress = 255,
            };
            dataBlocks.Add(block);
            _blockId++;
            assebmlyOffset += block.blockSize;

            // ST_DEVCTRLHDR
            var devctrlblock = new DataBlock
            {
                id = _blockId,
                assemblyInstance = assembly.InstanceId,

                //28 ST_DEVCTRLHDR
                assemblyOffset = assebmlyOffset,
                blockSize = 28,

                datatType = 3,
                ioType = 1,
                deviceId = 0,
                ioBufferOffset = 0,
                stationAddress = 255,
            };
            dataBlocks.Add(devctrlblock);
            _blockId++;
            assebmlyOffset += devctrlblock.blockSize;

            // When present, the command block starts at offset 32, right after the two headers.
            // Without it, device data starts at 32 instead.
            if (assembly.HasCommandFxm)
            {
                // ST_FIXEDSIZECMD
                var cmd = new DataBlock
                {
                    id = _blockId,
                    assemblyInstance = assembly.InstanceId,

                    // 32 ST_FIXEDSIZECMD
                    assemblyOffset = assebmlyOffset,
                    blockSize = 4,

                    datatType = 5,
                    ioType = 1,
                    deviceId = 0,
                    ioBufferOffset = 0,
                    stationAddress = 255,
                };
                dataBlocks.Add(cmd);
                _blockId++;
                assebmlyOffset += cmd.blockSize;
            }

            // Device data takes whatever the assembly has left: its byte length (DataBitSize / 8)
            // minus the bytes the earlier blocks used. For example, DataBitSize 512 gives 64
            // bytes; with the command block the headers use 36, leaving 28 bytes at offset 36.
            // Only this block carries a real device id and buffer offset; the header blocks use 0
            // for both.
            if (assembly.HasDeviceData)
            {
                // Device data
                var devctrl = new DataBlock
                {
                    id = _blockId,
                    assemblyInstance = assembly.InstanceId,
                    assemblyOffset = assebmlyOffset,
                    blockSize = (ushort)(assembly.DataBitSize / 8 - assebmlyOffset),
                    datatType = 7,
                    ioType = 1,
                    deviceId = assembly.DataCrossingFirstDeviceId,
                    ioBufferOffset = _outputBufferOffset,
                    stationAddress = 255,
                };
                dataBlocks.Add(devctrl);
                // This moves the output buffer offset past this block, so the next output
                // assembly's device data follows it.
                _outputBufferOffset += devctrl.blockSize;
                _blockId++;
            }
            return dataBlocks;
        }

        /// <summary>
        /// Lays out an input assembly as: consumed header (4 bytes), ST_DEVSTHDR (20), an optional
        /// fixed status block (104), an optional health block of DeviceHealthCount bytes, then
        /// device data. Each input block is marked ioType 0, while output blocks use 1.
        /// </summary>
        private List<DataBlock> GetInputAssemblyBlocks(FxmAssembly assembly, List<DataBlock> dataBlocks)
        {
            ushort assebmlyOffset = 0;
            // ST_ICONSUMEDASSY
            var block = new DataBlock
            {
                id = _blockId,
                assemblyInstance = assembly.InstanceId,

                //4
                assemblyOffset = assebmlyOffset,
                blockSize = 4,

                datatType = 0,
                ioType = 0,
                deviceId = 0,
                ioBufferOffset = 0,
                stationAddress = 255
            };
            dataBlocks.Add(block);
            _blockId++;
            // Plain assignment gives the same result as adding, because the offset was still zero.
            assebmlyOffset = block.blockSize;

            // ST_DEVSTHDR
            var devstblock = new DataBlock
            {
                id = _blockId,
                assemblyInstance = assembly.InstanceId,

                //20 ST_DEVSTHDR
                assemblyOffset = assebmlyOffset,
                blockSize = 20,

                datatType = 2,
                ioType = 0,
                deviceId = 0,
                ioBufferOffset = 0,
                stationAddress = 255
            };
            dataBlocks.Add(devstblock);
            _blockId++;
            assebmlyOffset += devstblock.blockSize;

            if (assembly.HasStatusFxm)
            {
                // ST_FIXEDSIZESTS
                var sts = new DataBlock
                {
                    id = _blockId,
                    assemblyInstance = assembly.InstanceId,

                    assemblyOffset = assebmlyOffset,
                    blockSize = 104,

                    datatType = 4,
                    ioType = 0,
                    deviceId = 0,
                    ioBufferOffset = 0,
                    stationAddress = 255
                };
                dataBlocks.Add(sts);
                _blockId++;
                assebmlyOffset += sts.blockSize;
            }

            // A count of zero or less skips the block entirely. Otherwise the count is used
            // directly as the block's size in bytes.
            if (assembly.DeviceHealthCount > 0)
            {
                // Device Health
                var devhealth = new DataBlock
                {
                    id = _blockId,
                    assemblyInstance = assembly.InstanceId,

                    assemblyOffset = assebmlyOffset,
                    blockSize = (ushort)assembly.DeviceHealthCount,

                    datatType = 8,
                    ioType = 0,
                    deviceId = 0,
                    ioBufferOffset = 0,
                    stationAddress = 255
                };
                dataBlocks.Add(devhealth);
                _blockId++;
                assebmlyOffset += (ushort)assembly.DeviceHealthCount;
            }

            // Example: DataBitSize 2048 gives 256 bytes. With the status block and a health count
            // of 8, the earlier blocks use 4+20+104+8 = 136 bytes, so device data is 120 bytes at
            // offset 136. The input buffer offset then advances by 120.
            if (assembly.HasDeviceData)
            {
                // Device data
                var devsts = new DataBlock
                {
                    id = _blockId,
                    assemblyInstance = assembly.InstanceId,
                    assemblyOffset = assebmlyOffset,
                    blockSize = (ushort)(assembly.DataBitSize / 8 - assebmlyOffset),
                    datatType = 6,
                    ioType = 0,
                    deviceId = assembly.DataCrossingFirstDeviceId,
                    ioBufferOffset = _inputBufferOffset,
                    stationAddress = 255,
                };
                dataBlocks.Add(devsts);
                _inputBufferOffset += devsts.blockSize;
                _blockId++;
            }

            return dataBlocks;
        }
    }
}
