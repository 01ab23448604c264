/*
 * Maps a STATUS XML root, carrying as-of date and time attributes and its CLAIM child elements,
 * for use by XmlSerializer and COM.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;


namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [ProgId("ClaimStatusResponse")]
    [XmlRootAttribute(ElementName = "STATUS")]
    [XmlType("STATUS")]

    public class ClaimStatusResponse
    {
        [XmlAttribute("pAsOf")]
        public string AsOf { get; set; }
        [XmlAttribute("pAsOfTime")]
        public string AsOfTime { get; set; }

        /// <summary>
        /// Without a wrapper element, each CLAIM element sits directly under STATUS and becomes one
        /// array entry.
        /// </summary>
        [XmlElement("CLAIM")]
        public Claim[] Claim { get; set; }

        /// <summary>
        /// Left out of serialization, so it can hold the raw XML text.
        /// </summary>
        [XmlIgnore]
        public string Xml { get; set; }
    }
}
