/*
 * Maps a ClientToken root whose repeated ClientToken children carry username, password, hospital,
 * accreditation and certificate attributes. ClientTokenResponse has no XML mapping and just holds
 * a message, a result string and a success flag.
 */
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [XmlRoot("ClientToken")]
    [XmlType("ClientToken")]
    public class ClientTokenHeader
    {
        [XmlElement("ClientToken")] public ClientToken[] ClientToken { get; set; }
    }

    public class ClientToken
    {
        [XmlAttribute("Username")] public string Username { get; set; }

        [XmlAttribute("Password")] public string Password { get; set; }

        [XmlAttribute("HospitalCode")] public string HospitalCode { get; set; }

        [XmlAttribute("AccreNo")] public string AccreNo { get; set; }

        [XmlAttribute("SoftCertID")] public string SoftCertID { get; set; }
    }

    public class ClientTokenResponse
    {
        public string Message { get; set; }
        public string Result { get; set; }
        public bool Success { get; set; }
    }
}
