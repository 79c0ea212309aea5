/*
 * Turns objects into XML or JSON text and back. The XML pair uses XmlSerializer; the JSON pair
 * uses System.Text.Json with Globals.JsonSerializerOptions.
 */
using CyreLio.Translation;
using System.IO;
using System.Text.Json;
using System.Xml.Serialization;

namespace CyreLio.Extensions
{
    internal static class SerializationExtensions
    {
        /// <summary>
        /// Serializes by the instance's own type, so a subtype keeps its own members.
        /// </summary>
        public static string FromXml(this object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static string FromJson(this object value)
        {
            return JsonSerializer.Serialize(value, value.GetType(), Globals.JsonSerializerOptions);
        }

        public static T ToXml<T>(this string value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(value))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static T ToJson<T>(this string value)
        {
            return JsonSerializer.Deserialize<T>(value, Globals.JsonSerializerOptions);
        }
    }
}
