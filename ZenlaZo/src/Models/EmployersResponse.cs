/*
 * Maps an eEMPLOYERS element with an ASOF attribute to an array built from lowercase employer
 * children, each holding PEN, name, address and PhilHealthNo attributes.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("eEMPLOYERS")]
    [XmlType("eEMPLOYERS")]
    [ProgId("EmployersResponse")]
    public class EmployersResponse
    {
        [XmlAttribute("ASOF")] public string AsOf { get; set; }

        [XmlElement("employer")]
        public Emp[] Employer { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of the mapping, so only code outside this class fills it.
        /// </summary>
        [XmlIgnore] public string Xml { get; set; }
    }

    [ComVisible(true)]
    public class Emp
    {
        [XmlAttribute("pPEN")] public string Pen { get; set; }

        [XmlAttribute("pEmployerName")] public string Name { get; set; }

        [XmlAttribute("pEmployerAddress")] public string Address { get; set; }

        [XmlAttribute("PhilHealthNo")] public string PhilhealthNo { get; set; }
    }
}
