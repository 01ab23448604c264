/*
 * Describes one claim as XmlSerializer reads it, with nested types for its processing trail,
 * return defects, denial reasons, payment payees and charge lines. Every scalar, including dates
 * and amounts, stays as the raw attribute string, so callers parse and validate it themselves. A
 * missing attribute leaves its property null. Repeated children bind to arrays without a wrapper
 * element, and an absent child leaves its object or array null, not empty.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    /// <summary>
    /// Has no XmlRoot, so its element name comes from the property that holds it; in
    /// VoucherResponse that is CLAIM.
    /// </summary>
    [ComVisible(true)]
    public class Claim
    {
        [XmlAttribute("pClaimSeriesLhio")] public string ClaimSeriesLhio { get; set; }

        [XmlAttribute("pPin")] public string Pin { get; set; }

        [XmlAttribute("pPatientLastName")] public string PatientLastName { get; set; }

        [XmlAttribute("pPatientFirstName")] public string PatientFirstName { get; set; }

        [XmlAttribute("pPatientMiddleName")] public string PatientMiddleName { get; set; }

        [XmlAttribute("pPatientSuffix")] public string PatientSuffix { get; set; }

        [XmlAttribute("pAdmissionDate")] public string AdmissionDate { get; set; }

        [XmlAttribute("pDischargeDate")] public string DischargeDate { get; set; }

        [XmlAttribute("pClaimDateReceived")] public string ClaimDateReceived { get; set; }

        [XmlAttribute("pClaimDateRefile")] public string ClaimDateRefile { get; set; }

        [XmlAttribute("pStatus")] public string Status { get; set; }

        /// <summary>
        /// IsAdjustment is a string, not a bool, so the flag text is kept as written and the caller
        /// decides what counts as true.
        /// </summary>
        [XmlAttribute("pIsAdjustment")] public string IsAdjustment { get; set; }

        /// <summary>
        /// TRAIL, RETURN, DENIED and PAYMENT are single optional children; each stays null when its
        /// element is absent, so check before walking into them.
        /// </summary>
        [XmlElement("TRAIL")] public Trail Trail { get; set; }

        [XmlElement("RETURN")] public Return Return { get; set; }

        [XmlElement("DENIED")] public Denied Denied { get; set; }

        [XmlElement("PAYMENT")] public Payment Payment { get; set; }

        /// <summary>
        /// Each CHARGE element directly under the claim becomes one entry in document order; the
        /// getter's return carries MarshalAs AsAny for COM callers, as on the other array
        /// properties here.
        /// </summary>
        [XmlElement("CHARGE")]
        public Charge[] Charge { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

    }
    [ComVisible(true)]
    public class Trail
    {
        [XmlElement("PROCESS")]
        public Process[] Process { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

    }
    [ComVisible(true)]
    public class Process
    {
        [XmlAttribute("pProcessStage")]
        public string ProcessStage { get; set; }
        [XmlAttribute("pProcessDate")]
        public string ProcessDate { get; set; }
    }

    [ComVisible(true)]
    public class Return
    {
        [XmlElement("DEFECTS")]
        public Defects[] Defects { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

    }
    /// <summary>
    /// One DEFECTS element: a deficiency text plus any REQUIREMENT children nested under it.
    /// </summary>
    [ComVisible(true)]
    public class Defects
    {
        [XmlAttribute("pDeficiency")]
        public string Deficiency { get; set; }
        [XmlElement("REQUIREMENT")]
        public Requirement[] Requirement { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }
    }

    [ComVisible(true)]
    public class Requirement
    {
        [XmlAttribute("pRequirement")]
        public string pRequirement { get; set; }
    }

    [ComVisible(true)]
    public class Denied
    {
        [XmlElement("REASON")]
        public Reason[] Reason { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }

    }
    [ComVisible(true)]
    public class Reason
    {
        [XmlAttribute("pReason")]
        public string pReason { get; set; }
    }

    /// <summary>
    /// Holds the claim-level paid total next to the PAYEE entries; nothing here checks that payee
    /// amounts add up to it.
    /// </summary>
    [ComVisible(true)]
    public class Payment
    {
        [XmlAttribute("pTotalClaimAmountPaid")]
        public string TotalClaimAmountPaid { get; set; }
        [XmlElement("PAYEE")]
        public Payee[] Payee { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }
    }
    [ComVisible(true)]
    public class Payee
    {
        [XmlAttribute("pVoucherNo")]
        public string VoucherNo { get; set; }
        [XmlAttribute("pVoucherDate")]
        public string VoucherDate { get; set; }
        [XmlAttribute("pCheckNo")]
        public string CheckNo { get; set; }
        [XmlAttribute("pCheckDate")]
        public string CheckDate { get; set; }
        [XmlAttribute("pCheckAmount")]
        public string CheckAmount { get; set; }
        [XmlAttribute("pClaimAmount")]
        public string ClaimAmount { get; set; }
        [XmlAttribute("pClaimPayeeName")]
        public string ClaimPayeeName { get; set; }

    }

    /// <summary>
    /// One CHARGE line of per-category amounts plus gross, tax and net figures, all strings; no
    /// arithmetic links them, so their relation is whatever the XML supplied.
    /// </summary>
    [ComVisible(true)]
    public class Charge
    {
        [XmlAttribute("pPayeeType")]
        public string PayeeType { get; set; }
        [XmlAttribute("pPayeeCode")]
        public string PayeeCode { get; set; }
        [XmlAttribute("pPayeeName")]
        public string PayeeName { get; set; }
        [XmlAttribute("pRMBD")]
        public string RMBD { get; set; }
        [XmlAttribute("pDRUGS")]
        public string DRUGS { get; set; }
        [XmlAttribute("pXRAY")]
        public string XRAY { get; set; }
        [XmlAttribute("pOPRM")]
        public string OPRM { get; set; }
        [XmlAttribute("pSPFee")]
        public string SPFee { get; set; }
        [XmlAttribute("pGPFee")]
        public string GPFee { get; set; }
        [XmlAttribute("pSURFee")]
        public string SURFee { get; set; }
        [XmlAttribute("pANESFee")]
        public string ANESFee { get; set; }
        [XmlAttribute("pGrossAmount")]
        public string GrossAmount { get; set; }
        [XmlAttribute("pTaxAmount")]
        public string TaxAmount { get; set; }
        [XmlAttribute("pNetAmount")]
        public string NetAmount { get; set; }
    }
}
