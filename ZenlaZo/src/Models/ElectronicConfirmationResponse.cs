/*
 * Maps an eCONFIRMATION element: a receipt ticket number, hospital code, transmittal number, claim
 * total and received date. It also holds one Mapping per MAPPING child, giving a claim number,
 * patient name, confinement dates and series value. The type is exposed to COM under its ProgId.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("eCONFIRMATION")]
    [XmlType("eCONFIRMATION")]
    [ProgId("ElectronicConfirmationResponse")]
    public class ElectronicConfirmationResponse
    {
        [XmlAttribute("pReceiptTicketNumber")] public string ReceiptTicketNumber { get; set; }

        [XmlAttribute("pHospitalCode")] public string HospitalCode { get; set; }

        [XmlAttribute("pHospitalTransmittalNo")]
        public string HospitalTransmittalNo { get; set; }

        /// <summary>
        /// Kept as attribute text; nothing compares it with the number of Mapping entries.
        /// </summary>
        [XmlAttribute("pTotalClaims")] public string TotalClaims { get; set; }

        [XmlAttribute("pReceivedDate")] public string ReceivedDate { get; set; }

        [XmlElement("MAPPING")]
        public Mapping[] Mapping { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

        /// <summary>
        /// With no XmlIgnore or other XML attribute, XmlSerializer maps this public property to a
        /// child element named Xml.
        /// </summary>
        public string Xml { get; set; }
    }

    [ComVisible(true)]
    public class Mapping
    {
        [XmlAttribute("pClaimNumber")] public string ClaimNumber { get; set; }

        [XmlAttribute("pPatientLastName")] public string PatientLastName { get; set; }

        [XmlAttribute("pPatientFirstName")] public string PatientFirstName { get; set; }

        [XmlAttribute("pPatientMiddleName")] public string PatientMiddleName { get; set; }

        [XmlAttribute("pPatientSuffix")] public string PatientSuffix { get; set; }

        [XmlAttribute("pAdmissionDate")] public string AdmissionDate { get; set; }

        [XmlAttribute("pDischargeDate")] public string DischargeDate { get; set; }

        [XmlAttribute("pClaimSeriesLhio")] public string ClaimSeriesLhio { get; set; }
    }
}
