/*
 * Builds a filled-in generator input and a helper that records what a build hands back, for the
 * generator tests. Every settings page is populated, so each optional area of the output has data
 * to write. The helper's only job is to keep the counter values it receives, in order, so tests
 * can compare them.
 */
using System;
using System.Collections.Generic;
using MELSALIO.FXM.CipDatatypes;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.Tests
{
    /// <summary>
    /// A small project: two authorized addresses and two CIP connections, the first with both
    /// assemblies and every optional area, the second with an input assembly only.
    /// </summary>
    internal static class TestProject
    {
        /// <summary>
        /// Each call returns a new object graph, so a test that edits the result cannot affect
        /// other tests.
        /// </summary>
        public static PrmDataSource Create()
        {
            // Each DataBitSize is the byte total in the comment above it times eight, for example
            // 4 + 20 + 104 + 2 + 8 = 138 bytes, giving 1104 bits. Device numbering continues
            // across connections: the first connection covers D1 and D2 from id 1, and the second
            // covers D3 from id 3. The second authorized address turns on subnet matching and a
            // different set of services from the first. The binary configuration is stored as
            // Base64 text of two bytes.
            return new PrmDataSource
            {
                DtmInfo = new DtmInfo { Tag = "CXM_1" },
                ControlParameters = new CetControlParameter
                {
                    DeviceName = "Gateway1",
                    SysLogEnabled = true,
                    SysLogAddress = "127.0.0.1",
                    SysLogPortNumber = 514,
                    SysLogProtocol = 1,
                    ConnectionSignature = "305419896",
                },
                ExtendParameters = new PrmGeneratorExtendParameter(),
                SecurityPageParameters = new SecurityPageParameters
                {
                    AuthedAddresses =
                    {
                        new AuthedAddress { IpAddress = "127.0.0.2", SubnetMask = "255.255.255.0", EnableFtp = true },
                        new AuthedAddress { EnableSubnet = SubnetState.Enabled, IpAddress = "127.0.1.0", SubnetMask = "255.255.255.0", EnableEip = true, EnableHttp = true },
                    },
                    EnableFtpService = true,
                    EnableEipService = true,
                    ReadOnly = true,
                },
                NtpPageParameters = new NtpPageParameters { EnabledNtp = true, PollingPeriod = 60, PrimaryServer = "127.0.0.3", SecondaryServer = "127.0.0.4" },
                SnmpSectionParameters = new SnmpSectionParameters { IpAddressManager1 = "127.0.0.5", SysLocation = "Hall 2", SysContact = "Operator", GetCommunityName = "public", EnableAuthFailureTrap = true },
                ProcessData = new ProcessData
                {
                    CipConnections =
                    {
                        new FxmCipConnection
                        {
                            // 4 + 20 + 104 + 2 health bytes + 8 bytes of device data
                            InputAssembly = new FxmAssembly { InstanceId = 101, IsInputAssembly = true, DataBitSize = 138 * 8, HasStatusFxm = true, DeviceHealthCount = 2, HasDeviceData = true, DataCrossingFirstDeviceId = 1, DeviceIds = { "D1", "D2" } },
                            // 4 + 28 + 4 + 6 bytes of device data
                            OutputAssembly = new FxmAssembly { InstanceId = 151, DataBitSize = 42 * 8, HasCommandFxm = true, HasDeviceData = true, DataCrossingFirstDeviceId = 1, DeviceIds = { "D1", "D2" } },
                        },
                        new FxmCipConnection
                        {
                            // 4 + 20 + 10 bytes of device data
                            InputAssembly = new FxmAssembly { InstanceId = 102, IsInputAssembly = true, DataBitSize = 34 * 8, HasDeviceData = true, DataCrossingFirstDeviceId = 3, DeviceIds = { "D3" } },
                        },
                    },
                },
                CurrentTask = new TaskParameters
                {
                    Holduptime = 1000,
                    RpiO2T = new RpiRange { MinValue = 2, MaxValue = 750 },
                    RpiT2O = new RpiRange { MinValue = 0.5, MaxValue = 100 },
                },
                BinaryConfiguration = Convert.ToBase64String(new byte[] { 0xAB, 0xCD }),
                BaudRate = 500,
            };
        }
    }

    /// <summary>
    /// Keeps every counter that a build hands back.
    /// </summary>
    internal class RecordingDataHelper : IPrmDataHelper
    {
        /// <summary>
        /// The list is never cleared, so it keeps growing across every build made with the same
        /// helper instance.
        /// </summary>
        public List<uint> Counters { get; } = new List<uint>();

        /// <summary>
        /// Only the counter is taken from the parameter object; every other property it carries is
        /// ignored.
        /// </summary>
        public void SetPrmGeneratorParameter(PrmGeneratorExtendParameter prmGeneratorExtendParameter)
        {
            // Values are appended in call order, which lets a test compare the sequence directly,
            // for example { 1, 2 } after two headers.
            Counters.Add(prmGeneratorExtendParameter.CcotfCounter);
        }
    }
}
