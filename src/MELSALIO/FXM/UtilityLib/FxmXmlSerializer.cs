/*
 * Turns objects into XML text and back, building a new XmlSerializer on each call. FxmBinGenerator
 * and the example both read and write through it.
 */
using System.IO;
using System.Xml.Serialization;

namespace MELSALIO.FXM.UtilityLib
{
    /// <summary>
    /// Writes objects to XML text and reads them back with XmlSerializer.
    /// </summary>
    public static class FxmXmlSerializer
    {
        public static string Serialize(object value)
        {
            using (var writer = new StringWriter())
            {
                // The serializer is built from the runtime type, so a null value throws here.
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                // A parse failure comes out of XmlSerializer as an InvalidOperationException whose
                // inner exception holds the cause.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
