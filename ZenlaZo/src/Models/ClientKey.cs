/*
 * Maps a Keys root of repeated Key elements, each with a Pmcc and a Code attribute.
 */
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [XmlRoot("Keys")]
    [XmlType("Keys")]
    public class ClientKey
    {
        [XmlElement("Key")] public Key[] Key { get; set; }
    }

    public class Key
    {
        [XmlAttribute("Pmcc")] public string Pmcc { get; set; }

        [XmlAttribute("Code")] public string Code { get; set; }
    }
}
