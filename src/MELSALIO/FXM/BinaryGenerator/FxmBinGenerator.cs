using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using MELSALIO.FXM.UtilityLib;

namespace MELSALIO.FXM.BinaryGenerator
{
    /// <summary>
    /// Converts the configuration XML to the binary that is downloaded to the device. The XML is
    /// read back into a Configuration, whose members are written in declaration order, base class
    /// members first, little-endian: each number in its own width, bool as one byte, decimal as
    /// BinaryWriter writes it (16 bytes), an enum as its underlying value, a string as
    /// BinaryWriter's length-prefixed UTF-8 (null as empty), a list as a ushort count followed by
    /// its items and a nested object as its members (null as a new one). [XmlIgnore] members are
    /// not written.
    /// </summary>
    public class FxmBinGenerator
    {
        public bool GenerateBinary(string xmlConfiguration, out byte[] configurationBytes, out string errorInfo)
        {
            Configuration configuration;
            try
            {
                configuration = FxmXmlSerializer.Deserialize<Configuration>(xmlConfiguration);
            }
            catch (Exception ex)
            {
                configurationBytes = new byte[0];
                errorInfo = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                return false;
            }

            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    Write(writer, typeof(Configuration), configuration);
                }
                configurationBytes = stream.ToArray();
            }
            errorInfo = string.Empty;
            return true;
        }

        private static void Write(BinaryWriter writer, Type type, object value)
        {
            // An enum's type code is that of its underlying type.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    writer.Write((bool)value);
                    return;
                case TypeCode.Byte:
                    writer.Write((byte)value);
                    return;
                case TypeCode.UInt16:
                    writer.Write((ushort)value);
                    return;
                case TypeCode.UInt32:
                    writer.Write((uint)value);
                    return;
                case TypeCode.Decimal:
                    writer.Write((decimal)value);
                    return;
                case TypeCode.String:
                    writer.Write((string)value ?? string.Empty);
                    return;
            }

            if (typeof(IList).IsAssignableFrom(type))
            {
                var items = (IList)value ?? new object[0];
                var itemType = type.GetGenericArguments()[0];
                writer.Write((ushort)items.Count);
                foreach (var item in items)
                {
                    Write(writer, itemType, item);
                }
                return;
            }

            value = value ?? Activator.CreateInstance(type);
            foreach (var property in GetMembers(type))
            {
                Write(writer, property.PropertyType, property.GetValue(value));
            }
        }

        private static IEnumerable<PropertyInfo> GetMembers(Type type)
        {
            var declared = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => !p.IsDefined(typeof(XmlIgnoreAttribute)))
                .OrderBy(p => p.MetadataToken);
            return type.BaseType == typeof(object) ? declared : GetMembers(type.BaseType).Concat(declared);
        }
    }
}
