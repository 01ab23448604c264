using System.IO;
using System.Xml.Serialization;

namespace ZenlaZo.Helper
{
    public static class XmlConvert
    {
        /// <summary>
        /// Serializes an object to an XML string.
        /// </summary>
        /// <typeparam name="T">The type of object to serialize.</typeparam>
        /// <param name="dataObject">The object to serialize.</param>
        /// <returns>An XML string representing the object.</returns>
        public static string SerializeObject<T>(T dataObject)
        {
            // A null input returns an empty string; a failed serialization throws.
            if (dataObject == null)
            {
                return string.Empty;
            }

            try
            {
                // StringWriter reports UTF-16 as its encoding, so the XML declaration reads
                // encoding="utf-16" even if the text is later saved as another encoding.
                using (var stringWriter = new StringWriter())
                {
                    // Serializes against the declared type T, not the runtime type of dataObject.
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(stringWriter, dataObject);
                    return stringWriter.ToString();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deserializes an XML string to an object of type T.
        /// </summary>
        /// <typeparam name="T">The type of object to deserialize to. Must have a parameterless constructor.</typeparam>
        /// <param name="xml">The XML string to deserialize.</param>
        /// <returns>An object of type T deserialized from the XML string.</returns>
        public static T DeserializeObject<T>(string xml) where T : new()
        {
            // Null or empty XML gives a fresh default T; unparsable XML throws.
            if (string.IsNullOrEmpty(xml))
            {
                return new T();
            }

            try
            {
                using (var stringReader = new StringReader(xml))
                {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    return (T)xmlSerializer.Deserialize(stringReader);
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
