/*
 * Holds one XML element's fee, case-rate, facility-check and item data as string properties, each
 * bound to an attribute whose name has a "p" prefix, so XmlSerializer fills or writes them with no
 * type conversion. Primary and secondary fee groups sit side by side with facility flags and
 * code/description pairs.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace ZenlaZo.Models
{
    /// <summary>
    /// Exposes the public properties to COM clients; unlike ClaimStatusResponse it sets no ProgId.
    /// </summary>
    [ComVisible(true)]

    public class Amount
    {
        /// <summary>
        /// All values are strings, so amounts are kept exactly as written in the XML and are never
        /// checked or parsed as numbers here.
        /// </summary>
        [XmlAttribute("pPrimaryHCIFee")]
        public string PrimaryHCIFee { get; set; }

        [XmlAttribute("pPrimaryProfFee")]
        public string PrimaryProfFee { get; set; }

        [XmlAttribute("pPrimaryCaseRate")]
        public string PrimaryCaseRate { get; set; }

        [XmlAttribute("pSecondaryHCIFee")]
        public string SecondaryHCIFee { get; set; }

        [XmlAttribute("pSecondaryProfFee")]
        public string SecondaryProfFee { get; set; }

        [XmlAttribute("pSecondaryCaseRate")]
        public string SecondaryCaseRate { get; set; }
        /// <summary>
        /// Each facility-type check is a separate attribute; an absent attribute leaves its
        /// property null after deserialization.
        /// </summary>
        [XmlAttribute("pCheckFacilityH1")]
        public string CheckFacilityH1 { get; set; }
        [XmlAttribute("pCheckFacilityH2")]
        public string CheckFacilityH2 { get; set; }
        [XmlAttribute("pCheckFacilityH3")]
        public string CheckFacilityH3 { get; set; }
        [XmlAttribute("pCheckFacilityASC")]
        public string CheckFacilityASC { get; set; }
        [XmlAttribute("pCheckFacilityPCF")]
        public string CheckFacilityPCF { get; set; }
        [XmlAttribute("pCheckFacilityMAT")]
        public string CheckFacilityMAT { get; set; }
        [XmlAttribute("pCheckFacilityFSDC")]
        public string CheckFacilityFSDC { get; set; }
        [XmlAttribute("pCaseRateCode")]
        public string CaseRateCode { get; set; }
        [XmlAttribute("pCaseRateDescription")]
        public string CaseRateDescription { get; set; }
        [XmlAttribute("pItemCode")]
        public string ItemCode { get; set; }
        [XmlAttribute("pItemDescription")]
        public string ItemDescription { get; set; }
        /// <summary>
        /// Kept as raw text; no date format is enforced.
        /// </summary>
        [XmlAttribute("pEffectivityDate")]
        public string EffectivityDate { get; set; }
    }
}
