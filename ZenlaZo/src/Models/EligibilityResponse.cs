/*
 * Maps an eligibility RESPONSE element: flags and counters as attribute strings, optional PATIENT,
 * CONFINMENT, MEMBER and EMPLOYER children, a DOCUMENTS list and a REFERENCENO element. Patient
 * and Member share name and birth-date attributes through the abstract Person base. Each child
 * object is null when its element is missing.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Models
{
    [ComVisible(true)]
    [XmlRoot("RESPONSE")]
    [XmlType("RESPONSE")]
    [ProgId("EligibilityResponse")]
    public class EligibilityResponse
    {
        /// <summary>
        /// ISOK, ISNHTS and the WITH attributes stay as text, so the caller decides which values
        /// mean yes.
        /// </summary>
        [XmlAttribute("ISOK")] public string IsOk { get; set; }

        [XmlAttribute("TRACKING_NUMBER")] public string TrackingNumber { get; set; }

        /// <summary>
        /// Not parsed into a number; an empty attribute gives an empty string and a missing one
        /// gives null.
        /// </summary>
        [XmlAttribute("REMAINING_DAYS")] public string RemainingDays { get; set; }

        [XmlAttribute("ISNHTS")] public string IsNhts { get; set; }

        [XmlAttribute("WITH3OVER6")] public string With3Over6 { get; set; }

        [XmlAttribute("WITH9OVER12")] public string With9Over12 { get; set; }

        [XmlAttribute("ASOF")] public string AsOf { get; set; }

        [XmlElement("PATIENT")] public Patient Patient { get; set; }

        [XmlElement("CONFINMENT")] public Confinement Confinement { get; set; }

        [XmlElement("MEMBER")] public Member Member { get; set; }

        [XmlElement("EMPLOYER")] public Employer Employer { get; set; }

        [XmlElement("DOCUMENTS")] public Documents Documents { get; set; }

        /// <summary>
        /// A child element, not an attribute, so its value is the text inside REFERENCENO.
        /// </summary>
        [XmlElement("REFERENCENO")] public string ReferenceNo { get; set; }

        [XmlAttribute("ISFOROPDHEMODIALYSISCLAIM")]
        public string isForOPDHemodialysisClaim { get; set; }

        public string Xml { get; set; }
    }

    /// <summary>
    /// Abstract, so it is only created as Patient or Member; these inherited attributes are read
    /// and written on both.
    /// </summary>
    [ComVisible(true)]
    public abstract class Person
    {
        [XmlAttribute("LASTNAME")] public string LastName { get; set; }

        [XmlAttribute("FIRSTNAME")] public string FirstName { get; set; }

        [XmlAttribute("MIDDLENAME")] public string MiddleName { get; set; }

        [XmlAttribute("MAIDENNAME")] public string MaidenName { get; set; }

        [XmlAttribute("SUFFIX")] public string Suffix { get; set; }

        [XmlAttribute("BIRTHDATE")] public string BirthDate { get; set; }
    }

    [ComVisible(true)]
    public class Patient : Person
    {
        [XmlAttribute("PATIENTIS")] public string PatientIs { get; set; }
    }

    /// <summary>
    /// Has its own XmlRoot, so MEMBER can also be deserialized on its own, not only inside
    /// RESPONSE.
    /// </summary>
    [ComVisible(true)]
    [XmlRoot("MEMBER")]
    [XmlType("MEMBER")]
    public class Member : Person
    {
        [XmlAttribute("PIN")] public string Pin { get; set; }

        [XmlAttribute("MEMBERSHIPTYPE")] public string MemberType { get; set; }

        [XmlAttribute("MEMBER_CATEGORY_ID")] public string MemberCategoryId { get; set; }

        [XmlAttribute("MEMBER_CATEGORY_DESC")]
        public string MemberCategoryDescription { get; set; }
    }

    [ComVisible(true)]
    public class Confinement
    {
        [XmlAttribute("ADMITTED")] public string Admitted { get; set; }

        [XmlAttribute("DISCHARGE")] public string Discharge { get; set; }
    }

    [ComVisible(true)]
    public class Employer
    {
        [XmlAttribute("PEN")] public string Pen { get; set; }

        [XmlAttribute("NAME")] public string Name { get; set; }
    }

    [ComVisible(true)]
    public class Documents
    {
        /// <summary>
        /// Each DOCUMENT, with code, name and text content, becomes one entry; the DOCUMENTS
        /// wrapper itself is null if absent.
        /// </summary>
        [XmlElement("DOCUMENT")]
        public Document[] Document { [return: MarshalAs(UnmanagedType.AsAny)] get; set; }
    }

    [ComVisible(true)]
    public class Document
    {
        [XmlAttribute("CODE")] public string Code { get; set; }

        [XmlAttribute("NAME")] public string Name { get; set; }

        [XmlText] public string Value { get; set; }
    }
}
