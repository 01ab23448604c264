/*
 * Maps an eRECEIPT element's user, hospital and transmission attributes, including date and time
 * as separate strings. It also reads any REMARKS children, each with an error code and
 * description.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("eRECEIPT")]
    [XmlType("eRECEIPT")]
    [ProgId("ElectronicReceiptResponse")]
    public class ElectronicReceiptResponse
    {
        [XmlAttribute("pUserName")] public string UserName { get; set; }

        [XmlAttribute("pUserPassword")] public string UserPassword { get; set; }

        [XmlAttribute("pHospitalCode")] public string HospitalCode { get; set; }

        [XmlAttribute("pHospitalTransmittalNo")]
        public string HospitalTransmittalNo { get; set; }

        [XmlAttribute("pTotalClaims")] public string TotalClaims { get; set; }

        [XmlAttribute("pTransmissionControlNumber")]
        public string TransmissionControlNumber { get; set; }

        [XmlAttribute("pTransmissionDate")] public string TransmissionDate { get; set; }

        [XmlAttribute("pTransmissionTime")] public string TransmissionTime { get; set; }

        [XmlAttribute("pReceiptTicketNumber")] public string ReceiptTicketNumber { get; set; }

        /// <summary>
        /// Stays null when no REMARKS element appears; each one present adds an entry in order.
        /// </summary>
        [XmlElement("REMARKS")]
        public Remarks[] Remarks { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

        /// <summary>
        /// Has no XML attribute, so XmlSerializer treats it as a child element named Xml.
        /// </summary>
        public string Xml { get; set; }
    }

    [ComVisible(true)]
    public class Remarks
    {
        [XmlAttribute("pErrCode")] public string ErrCode { get; set; }

        [XmlAttribute("pErrDescription")] public string ErrDescription { get; set; }
    }
}
