/*
 * Builds the EtherNet/IP section from the extended parameters, the control parameters and the
 * current task, then adds one record for each input or output assembly of the CIP connections.
 * GetEthernetIp fills the settings in one initializer, calls GetAssemblies from inside it, and
 * afterwards replaces the stop behavior according to CpuStateBehavior. GetAssemblies walks the
 * connections and passes each assembly to GetAssemblyInfo for conversion. The control parameters
 * are captured once in the constructor, while the other parameter groups are read from the data
 * source on each call.
 */
using System.Collections.Generic;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.CipDatatypes;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    /// <summary>
    /// Supplies the EtherNet/IP section. This includes the check flags from the extended
    /// parameters, the RPI limits of the current task and one assembly for each configured
    /// direction.
    /// </summary>
    public class EthernetIpDataProvider
    {
        private readonly PrmDataSource _prmDataSource;
        /// <summary>
        /// Read once at construction rather than on each call, unlike the other parameter groups.
        /// </summary>
        private readonly CetControlParameter _cetControlParameter;

        public EthernetIpDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
            _cetControlParameter = prmDataSource.ControlParameters;
        }

        public EthernetIP GetEthernetIp()
        {

            // The RPI limits are multiplied by 1000 before the uint cast, which drops any
            // fraction, so a MinValue of 2.5 gives 2500. Convert.ToUInt32 throws an
            // OverflowException when the connection signature is outside the UInt32 range.
            EthernetIP ethernetIP = new EthernetIP
            {
                id = 28,
                name = "ST_EIP",
                enabled = true,
                version = 1M,
                EthernetIPSettings = new EthernetIPSettings
                                     {
                                         plcStopBehavior = 3,
                                         hsbyStateCheck = _prmDataSource.ExtendParameters.HsbyStateCheck,
                                         hsbyStateCheckSpecified = true,
                                         ccotfCounterCheck = _prmDataSource.ExtendParameters.CcotfCounterCheck,
                                         ccotfCounterCheckSpecified = true,
                                         enableSignatureCheck = _prmDataSource.ExtendParameters.EnableSignatureCheck,
                                         enableSignatureCheckSpecified = true,
                                         reduntantOwnerCheck = _cetControlParameter.RedundantOwner,
                                         reduntantOwnerCheckSpecified = true,
                                         signature = System.Convert.ToUInt32(_cetControlParameter.ConnectionSignature),
                                         holdupTime = _prmDataSource.CurrentTask.Holduptime,
                                         minOTRPI =(uint)(_prmDataSource.CurrentTask.RpiO2T.MinValue*1000),
                                         maxOTRPI =(uint)(_prmDataSource.CurrentTask.RpiO2T.MaxValue*1000),
                                         minTORPI =(uint) (_prmDataSource.CurrentTask.RpiT2O.MinValue*1000),
                                         maxTORPI =(uint) (_prmDataSource.CurrentTask.RpiT2O.MaxValue*1000),
                                         timeoutMultipliers = 15,
                                         timeoutMultipliersSpecified = true,
                                         Assemblies = GetAssemblies()
                                     }
            };

            // Maps CpuStateBehavior to the device code: 0 gives 2, 1 gives 3 and 2 gives 1. Any
            // other value falls back to 3.
            switch (_cetControlParameter.CpuStateBehavior)
            {
                // Every branch assigns plcStopBehavior, so the 3 set in the initializer is always
                // replaced here.
                case 0:
                    ethernetIP.EthernetIPSettings.plcStopBehavior = 2;//HOLD_LAST
                    break;
                case 1:
                    ethernetIP.EthernetIPSettings.plcStopBehavior = 3;//USE_SAFE_VALUES
                    break;
                case 2:
                    ethernetIP.EthernetIPSettings.plcStopBehavior = 1;//CLEAR
                    break;
                default:
                    ethernetIP.EthernetIPSettings.plcStopBehavior = 3;//USE_SAFE_VALUES
                    break;
            }

            return ethernetIP;
        }

        /// <summary>
        /// Inputs come before outputs within each connection, and connection order is kept. A
        /// connection with neither assembly adds nothing.
        /// </summary>
        private List<Assembly> GetAssemblies()
        {
            var assemblies = new List<Assembly>();
            var connections = _prmDataSource.ProcessData.CipConnections;

            // Nothing here removes duplicates, so an assembly reached through two connections is
            // added once for each connection.
            foreach (var connection in connections)
            {
                if (connection.InputAssembly != null)
                {
                    assemblies.Add(GetAssemblyInfo(connection.InputAssembly));
                }
                if (connection.OutputAssembly != null)
                {
                    assemblies.Add(GetAssemblyInfo(connection.OutputAssembly));
                }
            }

            return assemblies;
        }

        private Assembly GetAssemblyInfo(FxmAssembly fxmAssembly)
        {
            // assemblySize is the bit size divided by 8 with integer division, so 20 bits give 2
            // bytes and 7 bits give 0. assemblyType is 0 for an input and 1 for an output. It
            // comes from the assembly's own IsInputAssembly flag, not from the connection slot it
            // was read from.
            var assembly = new Assembly
            {
                assemblySize = (ushort)(fxmAssembly.DataBitSize / 8),
                assemblyType = (byte)(fxmAssembly.IsInputAssembly ? 0 : 1),
                instanceNumber = fxmAssembly.InstanceId,
                ioSignature = fxmAssembly.Signature,
                operatingMode = 1,
            };

            return assembly;
        }
    }
}
