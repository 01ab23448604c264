/*
 * Reads an eACCREDITATION element's attributes and its text content into one object, exposed to
 * COM under the DoctorAccreditedResponse ProgId.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("eACCREDITATION")]
    [XmlType("eACCREDITATION")]
    [ProgId("DoctorAccreditedResponse")]
    public class DoctorAccreditedResponse
    {
        [XmlAttribute("IsAccredited")] public string IsAccredited { get; set; }

        [XmlAttribute("pDoctorAccreCode")] public string DoctorAccreCode { get; set; }

        [XmlAttribute("pAdmissionDate")] public string AdmissionDate { get; set; }

        [XmlAttribute("pDischargeDate")] public string DischargeDate { get; set; }

        [XmlAttribute("pAccreditationStart")] public string AccreditationStart { get; set; }

        [XmlAttribute("pAccreditationEnd")] public string AccreditationEnd { get; set; }

        /// <summary>
        /// Receives the element's own text, if any, alongside the attributes.
        /// </summary>
        [XmlText] public string Value { get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of the XML mapping, so deserialization never fills it; code
        /// outside this class must set it.
        /// </summary>
        [XmlIgnore] public string Xml { get; set; }

    }
}
