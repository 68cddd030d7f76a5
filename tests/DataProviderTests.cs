/*
 * Checks the data providers against one shared test project. Each test builds it with
 * TestProject.Create, sometimes changes one value, asks one provider for its section and compares
 * fields. Several assertions join fields into one string, so a single comparison covers many
 * values and a failure shows them all together.
 */
using System;
using System.Linq;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.PrmFileGenerator.DataProviders;
using Xunit;

namespace MELSALIO.FXM.PrmFileGenerator.Tests
{
    public class DataProviderTests
    {
        [Fact]
        public void AccessControlListHasOneEntryPerAuthorizedAddress()
        {
            var entries = new AccessControlListDataProvider(TestProject.Create()).GetAccessControlList().ACLEntries;

            // Ids count from 0 in address order; the four flags in each entry are in ftp,
            // eipServer, snmp, http order.
            Assert.Equal(new byte[] { 0, 1 }, entries.Select(e => e.id));
            Assert.Equal(new[] { "255.255.0.0", "255.255.255.0" }, entries.Select(e => e.AclEntrySettings.subnetMask));
            Assert.Equal(new[] { false, true }, entries.Select(e => e.AclEntrySettings.addressIsSubnet));
            Assert.Equal(new[] { "True False False False", "False True False True" },
                entries.Select(e => $"{e.AclServices.ftp} {e.AclServices.eipServer} {e.AclServices.snmp} {e.AclServices.http}"));
        }

        [Fact]
        public void DataCrossingLaysOutEachAssemblyAndSharesTheIoBuffers()
        {
            var blocks = new DataCrossingDataProvider(TestProject.Create()).GetDataCrossing().DataBlocks.DataBlock;

            // Block ids run from 1 to 12 across all three assemblies without restarting. Within an
            // assembly, each block starts where the previous one ended: 0+4 gives 4, 4+20 gives 24
            // and 24+104 gives 128. Only the last block of 102 has an I/O buffer offset other than
            // 0.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => (ushort)i), blocks.Select(b => b.id));
            // instance: assembly offset + block size @ I/O buffer offset
            Assert.Equal(new[]
            {
                "101:0+4@0", "101:4+20@0", "101:24+104@0", "101:128+2@0", "101:130+8@0",
                "151:0+4@0", "151:4+28@0", "151:32+4@0", "151:36+6@0",
                "102:0+4@0", "102:4+20@0", "102:24+10@8",
            }, blocks.Select(b => $"{b.assemblyInstance}:{b.assemblyOffset}+{b.blockSize}@{b.ioBufferOffset}"));
        }

        /// <summary>
        /// Case 5 is outside 0 to 2 and gives 3, the same as case 1.
        /// </summary>
        [Theory]
        [InlineData(0, 2)]
        [InlineData(1, 3)]
        [InlineData(2, 1)]
        [InlineData(5, 3)]
        public void EthernetIpMapsTheCpuStateBehavior(int cpuStateBehavior, byte plcStopBehavior)
        {
            var source = TestProject.Create();
            source.ControlParameters.CpuStateBehavior = cpuStateBehavior;

            Assert.Equal(plcStopBehavior, new EthernetIpDataProvider(source).GetEthernetIp().EthernetIPSettings.plcStopBehavior);
        }

        [Fact]
        public void EthernetIpTakesRpisInMicrosecondsAndInputsBeforeOutputs()
        {
            var settings = new EthernetIpDataProvider(TestProject.Create()).GetEthernetIp().EthernetIPSettings;

            // The order is min and max O→T, then min and max T→O. These are in µs, so 2000 is 2 ms
            // in RpiRange units.
            Assert.Equal(new uint[] { 2000, 750000, 500, 100000 }, new[] { settings.minOTRPI, settings.maxOTRPI, settings.minTORPI, settings.maxTORPI });
            // Instances keep this order rather than being sorted: 151 sits between 101 and 102.
            Assert.Equal(new ushort[] { 101, 151, 102 }, settings.Assemblies.Select(a => a.instanceNumber));
            Assert.Equal(305419896u, settings.signature);
        }

        [Fact]
        public void FieldBusPrefixesTheCustomDataAndHasOneDevicePerId()
        {
            var source = TestProject.Create();
            var settings = new FieldBusDataProvider(source).GetFieldBus().FieldBusSettings;

            // The expected value is uppercase hex, while the project keeps the bytes as Base64.
            Assert.Equal("0100000601F4ABCD", settings.CustomData.value);
            Assert.Equal(3, settings.Devices.Count);
            // Text that is not Base64 makes GetFieldBus throw FormatException instead of returning
            // a section.
            source.BinaryConfiguration = "not base64!";
            Assert.Throws<FormatException>(() => new FieldBusDataProvider(source).GetFieldBus());
        }

        [Theory]
        [InlineData(8, DeviceProfileType.MODBUS)]
        [InlineData(32, DeviceProfileType.STANDARD_COMM_PROFILE)]
        public void ReadyHeaderSelectsTheProfile(sbyte activeProfileId, DeviceProfileType profile)
        {
            var source = TestProject.Create();
            // The id equals the enum value, so 8 selects MODBUS and 32 selects
            // STANDARD_COMM_PROFILE.
            source.ActiveProfileId = activeProfileId;
            var readyHeader = new ReadyHeaderDataProvider(source).GetReadyHeader("CXM_1");

            Assert.Equal(profile, readyHeader.configuredProfile);
            // The tag comes from the argument to GetReadyHeader and the device name from the
            // project.
            Assert.Equal("CXM_1 Gateway1", readyHeader.tagName + " " + readyHeader.deviceName);
        }

        [Fact]
        public void SecurityWritesTheSwitchesAsText()
        {
            var source = TestProject.Create();
            var settings = new SecurityDataProvider(source).GetSecurity().SecuritySettings;

            // Each switch is the bool text "True" or "False", in ftp, webServer, eipServer, snmp,
            // accessControlList order.
            Assert.Equal(new[] { "True", "False", "True", "False", "False" },
                new[] { settings.ftp, settings.webServer, settings.eipServer, settings.snmp, settings.accessControlList });
            // ntpServer must equal the SNTP section's enabled flag as text, whatever the project
            // sets, so the two sections agree.
            Assert.Equal(new SntpDataProvider(source).GetSntp().enabled.ToString(), settings.ntpServer);
        }

        [Fact]
        public void SnmpSntpAndSyslogPassThePageValues()
        {
            var source = TestProject.Create();
            var snmp = new SnmpDataProvider(source).GetSnmp().SNMPSettings;
            var sntp = new SntpDataProvider(source).GetSntp().SNTPSettings;
            var syslog = new SyslogServerDataProvider(source).GetSyslogServer().SyslogServerSettings;

            // The values are joined by spaces, so only the joined text is checked. A value
            // containing a space, as here, could split differently between fields and still pass.
            Assert.Equal("127.0.0.5 Gateway1 Hall 2 Operator public True",
                $"{snmp.ipAddressManager1} {snmp.AgentSettings.sysName} {snmp.AgentSettings.sysLocation} {snmp.AgentSettings.sysContact} {snmp.CommunityNames.getCommunityName} {snmp.ControlTrapSettings.authenticationFailureTrap}");
            // The polling period and both servers are compared as text.
            Assert.Equal("60 127.0.0.3 127.0.0.4", $"{sntp.pollingPeriod} {sntp.primaryServer} {sntp.secondaryServer}");
            // Port and protocol are printed as numbers, so their ushort and byte widths are not
            // checked here.
            Assert.Equal("127.0.0.1 514 1", $"{syslog.serverIP} {syslog.port} {syslog.protocol}");
        }
    }
}
