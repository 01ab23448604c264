/*
 * Maps a VOUCHER element: voucher number and date, a Claim per CLAIM child, and a SUMMARY of
 * totals with per-payee breakdowns. Claim comes from the claim model, so each claim's trail,
 * payment and charge data nest inside the voucher.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("VOUCHER")]
    [XmlType("VOUCHER")]
    [ProgId("VoucherResponse")]
    public class VoucherResponse
    {
        [XmlAttribute("pVoucherNo")] public string VoucherNo { get; set; }

        [XmlAttribute("pVoucherDate")] public string VoucherDate { get; set; }

        /// <summary>
        /// Entries follow the order of CLAIM elements; with none present the array is null.
        /// </summary>
        [XmlElement("CLAIM")]
        public Claim[] Claim { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

        /// <summary>
        /// NumberOfClaims is a string taken from the XML; nothing here checks it against the length
        /// of Claim.
        /// </summary>
        [XmlElement("SUMMARY")] public Summary Summary { get; set; }

        /// <summary>
        /// Excluded from serialization, so it is set only by code outside this class.
        /// </summary>
        [XmlIgnore] public string Xml { get; set; }

    }

    [ComVisible(true)]
    public class Summary
    {
        [XmlAttribute("pTotalAmount")] public string TotalAmount { get; set; }

        [XmlAttribute("pNumberOfClaims")] public string NumberOfClaims { get; set; }

        [XmlElement("PAYEE")]
        public SummaryPayee[] Payee { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }


    }

    /// <summary>
    /// Repeats the amount attributes of Charge and adds pCheckNo and pCheckDate. It does not derive
    /// from Charge, so a change to one type does not reach the other.
    /// </summary>
    [ComVisible(true)]
    public class SummaryPayee
    {
        [XmlAttribute("pPayeeType")] public string PayeeType { get; set; }

        [XmlAttribute("pPayeeCode")] public string PayeeCode { get; set; }

        [XmlAttribute("pPayeeName")] public string PayeeName { get; set; }

        [XmlAttribute("pRMBD")] public string RMBD { get; set; }

        [XmlAttribute("pDRUGS")] public string DRUGS { get; set; }

        [XmlAttribute("pXRAY")] public string XRAY { get; set; }

        [XmlAttribute("pOPRM")] public string OPRM { get; set; }

        [XmlAttribute("pSPFee")] public string SPFee { get; set; }

        [XmlAttribute("pGPFee")] public string GPFee { get; set; }

        [XmlAttribute("pSURFee")] public string SURFee { get; set; }

        [XmlAttribute("pANESFee")] public string ANESFee { get; set; }

        [XmlAttribute("pGrossAmount")] public string GrossAmount { get; set; }

        [XmlAttribute("pTaxAmount")] public string TaxAmount { get; set; }

        [XmlAttribute("pNetAmount")] public string NetAmount { get; set; }

        [XmlAttribute("pCheckNo")] public string CheckNo { get; set; }

        [XmlAttribute("pCheckDate")] public string CheckDate { get; set; }
    }
}
