/*
 * Maps an eHospitals element to one Hospital per HOSPITAL child, with accreditation code, PMCC
 * number and name as strings. The type is exposed to COM under the HospitalResponse ProgId.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("eHospitals")]
    [XmlType("eHospitals")]
    [ProgId("HospitalResponse")]
    public class HospitalResponse
    {
        [XmlElement("HOSPITAL")]
        public Hospital[] Hospital { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }
    }

    [ComVisible(true)]
    public class Hospital
    {
        [XmlAttribute("pAccreCode")] public string AccreCode { get; set; }

        [XmlAttribute("pPMCCNo")] public string PMCCNo { get; set; }

        [XmlAttribute("pHospitalName")] public string HospitalName { get; set; }
    }
}
