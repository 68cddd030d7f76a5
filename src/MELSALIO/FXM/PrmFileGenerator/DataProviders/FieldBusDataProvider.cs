/*
 * Turns the Base64 fieldbus configuration held by the data source into the FieldBus section.
 * GetFieldBus decodes it and passes it to AddAdditionalInformationToCustomData, which puts a
 * six-byte prefix in front: version, data offset and baud rate. The result is hex-encoded as
 * custom data, and GetDevices fills the device list. GetBytes, GetVersionBytes and
 * CalculateAdditionalInformationOffset serve only that prefix, while fallback strategy and
 * operating mode are copied straight from the extended parameters.
 */
using System.Collections.Generic;
using System.Linq;
using MELSALIO.FXM.BinaryGenerator;
using MELSALIO.FXM.ConfigurationDataTypes;
using System;

namespace MELSALIO.FXM.PrmFileGenerator.DataProviders
{
    public class FieldBusDataProvider
    {
        private readonly PrmDataSource _prmDataSource;

        public FieldBusDataProvider(PrmDataSource prmDataSource)
        {
            _prmDataSource = prmDataSource;
        }


        public FieldBus GetFieldBus()
        {
            // Convert.FromBase64String throws on null or malformed text, and nothing here catches
            // it. An empty string decodes to zero bytes, which still yields the six-byte prefix.
            var bytes = Convert.FromBase64String(_prmDataSource.BinaryConfiguration);
            bytes = AddAdditionalInformationToCustomData(bytes);
            // The result is uppercase hex without separators. For example, the bytes 01 00 become
            // "0100".
            string binaryConfigurationHex = BitConverter.ToString(bytes);
            binaryConfigurationHex = binaryConfigurationHex.Replace("-", "");

            
            FieldBus fieldBus = new FieldBus
                                {
                                    id = 52,
                                    name = "ST_FIELDBUS",
                                    enabled = true,
                                    version = 1M,
                                    FieldBusSettings = new FieldBusSettings
                                                        {
                                                            fieldbusType = 0,
                                                            fallbackStrategy = _prmDataSource.ExtendParameters.FallbackStrategy,
                                                            operatingMode = _prmDataSource.ExtendParameters.OperationMode,
                                                            CustomData = new CustomData
                                                                        {
                                                                            value = binaryConfigurationHex
                                                                        },
                                                            Devices = GetDevices()
                                                        }
                                };

            return fieldBus;
        }

        /// <summary>
        /// Result layout: bytes 0-1 hold the version major and minor, bytes 2-3 the offset of the
        /// customer data, bytes 4-5 the baud rate, and the customer bytes follow from the offset.
        /// Both 16-bit fields are big-endian. Example: BaudRate 100 with customer bytes AA BB gives
        /// 01 00 00 06 00 64 AA BB, which becomes the hex "010000060064AABB".
        /// </summary>
        private byte[] AddAdditionalInformationToCustomData(byte[] customerBytes)
        {
            //below information is additional information about custom data 
            //refer to FXM-214467,section 5.1.13
            string FBConfigDataVersion       = "1.0";
            ushort Fbps_BD_parametrize       = _prmDataSource.BaudRate;       //Fieldbus Plugin Specific field BD parameter, Mbits/s
            ushort AdditionalInformationSize = 2;                             //the bytes length of Fbps_BD_parametrize

            byte[] FbConfigVersionBytes      = GetVersionBytes(FBConfigDataVersion);
            byte[] FbpsBDParametrizeValueBytes = GetBytes(Fbps_BD_parametrize); 
            ushort AdditionalInformationOffset = CalculateAdditionalInformationOffset(AdditionalInformationSize);
            // The new array is sized as customer length plus this offset (6), so the three
            // two-byte prefix fields exactly fill the space before the customer data.
            byte[] AdditionalInformationOffsetBytes = GetBytes(AdditionalInformationOffset);

            //Add Additional Information to the customer bytes,and generate a new bytes variable
            byte[] recoverCustomerBytes = new byte[customerBytes.Length + AdditionalInformationOffset];
            //Set new bytes , start position is 0,the length is 2 bytes
            Array.Copy(FbConfigVersionBytes, 0, recoverCustomerBytes, 0, 2); 
            //Set new bytes , start position is 2 , the length is 2 bytes
            Array.Copy(AdditionalInformationOffsetBytes, 0, recoverCustomerBytes, 2, 2);         
            //Set new bytes , start position is 4 , the length is 2 bytes
            Array.Copy(FbpsBDParametrizeValueBytes, 0, recoverCustomerBytes, 4, 2);             
            //Set new bytes , start position is AdditionalInformationOffset , the length is customerBytes.Length
            Array.Copy(customerBytes, 0, recoverCustomerBytes, AdditionalInformationOffset, customerBytes.Length);

            return recoverCustomerBytes;

        }

        /// <summary>
        /// BitConverter writes in machine order, and reversing on little-endian hosts makes the
        /// result big-endian on every platform. For example, 6 becomes 00 06.
        /// </summary>
        private byte[] GetBytes(ushort value)
        {
            byte[] bytesValue = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)     
            {
                Array.Reverse(bytesValue);//For Little-Endian,need reverse the bytes order
            }
            
           return bytesValue;
        }


        /// <summary>
        /// Accepts only "major.minor" with each part in 0-255. "1.0" gives {1, 0}, "1.0.0" throws
        /// ArgumentException here, and "1.x" or "1.256" make Convert.ToByte throw.
        /// </summary>
        private byte[] GetVersionBytes(string version)
        {
            string[] temp = version.Split('.');
            if (temp.Length != 2)
            {
                   throw new ArgumentException("The used version format is not supported: " + version, "version");
            }
            else
            {
                byte versionMajorValue    = Convert.ToByte(temp[0]);
                byte versionMinorValue    = Convert.ToByte(temp[1]);
                return new byte[] { versionMajorValue, versionMinorValue };
            }
        }

        //The customer data offset = 4 bytes + additional information length(two bytes)
        private ushort CalculateAdditionalInformationOffset(ushort additionalInfoLength)
        {
            // With the fixed size of 2 this returns 6. A larger size would move the customer data
            // and grow the array, yet the copies still write only two bytes at positions 4-5.
            return(ushort)(4 + additionalInfoLength);
        }

        /// <summary>
        /// Collects the distinct device ids from every input and output assembly of the CIP
        /// connections and skips null assemblies. Union drops duplicates and keeps the order in
        /// which ids were first seen. No connections gives an empty list.
        /// </summary>
        private List<Device> GetDevices()
        {
            var devices = new List<Device>();
            var connections = _prmDataSource.ProcessData.CipConnections;

            var deviceIds = new List<string>();
            foreach (var connection in connections)
            {
                if (connection.InputAssembly != null)
                {
                    deviceIds = deviceIds.Union(connection.InputAssembly.DeviceIds).ToList();
                }
                if (connection.OutputAssembly != null)
                {
                    deviceIds = deviceIds.Union(connection.OutputAssembly.DeviceIds).ToList();
                }
            }

            // Only the number of distinct ids affects the result. Each id becomes one Device with
            // the same fixed address, enabled flag and id, so ids "A", "B", "A" produce two
            // identical entries.
            devices.AddRange(deviceIds.Select(unionDeviceId => new Device
            {
                deviceAddress = 0,
                enabled = 1,
                id = 1
            }));

            return devices;
        }
    }
}
