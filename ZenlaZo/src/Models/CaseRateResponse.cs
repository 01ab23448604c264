/*
 * Maps XML with root eCASERATES onto objects through XmlSerializer attributes: each CASERATES
 * element becomes a CaseRates whose p-prefixed attributes fill its string properties, and its
 * nested AMOUNT elements fill the Amount array.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml;

namespace ZenlaZo.Models
{
    [XmlRoot("eCASERATES"), XmlType("eCASERATES"), ProgIdAttribute("CaseRateResponse"), ComVisible(true)]
    public class CaseRateResponse
    {
        [XmlElement("CASERATES")]
        public CaseRates[] CaseRates { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of serialization, so deserializing never fills it and
        /// serializing never writes it.
        /// </summary>
        [XmlIgnore]
        public string Xml { get; set; }
    }

    [ComVisible(true)]
    public class CaseRates
    {
        [XmlAttribute("pCaseRateCode")]
        public string CaseRateCode { get; set; }

        [XmlAttribute("pCaseRateDescription")]
        public string CaseRateDescription { get; set; }

        [XmlAttribute("pItemCode")]
        public string ItemCode { get; set; }

        [XmlAttribute("pItemDescription")]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Dates stay raw strings; no parsing or format check happens here.
        /// </summary>
        [XmlAttribute("pEffectivityDate")]
        public string EffectivityDate { get; set; }

        [XmlAttribute("pEffectivityEndDate")]
        public string EffectivityEndDate { get; set; }

        [XmlElement("AMOUNT")]
        public Amount[] Amount { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }
    }
}
