/*
 * Builds the ready header, which names the device and tag and declares one device class, two
 * supported profiles and one configured service. Only the tag, the device name and the active
 * profile come from outside; everything else is fixed.
 */
using System.Collections.Generic;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class ReadyHeaderDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public ReadyHeaderDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }

        public ReadyHeader GetReadyHeader(string tag)
        {
            sbyte activeProfileId = _prmDataSource.ActiveProfileId;
            // Only 8 selects MODBUS. Any other value, including 32 or 0, becomes
            // STANDARD_COMM_PROFILE, so the configured profile is always one of the two listed
            // below.
            DeviceProfileType activeProfileType = ((activeProfileId == 8) ? DeviceProfileType.MODBUS : DeviceProfileType.STANDARD_COMM_PROFILE);

            ReadyHeader readyHeader = new ReadyHeader
            {
                IOError = false,
                tagName = tag,
                deviceName = _prmDataSource.ControlParameters.DeviceName,
                version = 1M,
                configuredClass = DeviceClassType.Level2_ConditionallyExecutable,
                configuredProfile = activeProfileType,
                DeviceClassifications = new List<DeviceClass>
                {
                    new DeviceClass
                    {
                        // This single classification repeats the configuredClass value set above.
                        id=0,
                        name=DeviceClassType.Level2_ConditionallyExecutable
                    }
                },
                DeviceProfiles = new List<DeviceProfile>
                {
                    new DeviceProfile
                    {
                        // Ids 8 and 32 pair with their profile names, and 8 is the same value the
                        // active-profile check compares against.
                        id=8, 
                        name=DeviceProfileType.MODBUS
                    },
                    new DeviceProfile
                    {
                        id=32,
                        name=DeviceProfileType.STANDARD_COMM_PROFILE
                    }
                },
                Services = new List<Service>
                {
                    new Service
                    {
                        // The identification service is the only service listed, and it is marked
                        // as configured.
                        id=0,
                        name=ServiceType.SAFEDeviceIdentification_Service,
                        configured=true
                    },
                }
            };

            return readyHeader;
        }
    }
}
