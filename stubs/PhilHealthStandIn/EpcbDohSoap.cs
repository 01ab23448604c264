// STAND-IN: PhilHealth's ePCB SOAP service (PHICWSIntf, path /soap/epcb) and DOH's report service
// (path /soap/doh) inside the PhilHealth stand-in, for tests and tries; not their code. It answers
// from data/epcb-data.xml (or the file named by EPCB_STANDIN_DATA) and from what it was sent in
// this run. Replies are SOAP 1.1: <opResponse><return>...</return></opResponse>; a mistake is a
// soap:Fault whose faultstring says what was wrong.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using ZenlaZo.Helper;

namespace PhilHealthStandIn
{
    public static class EpcbDohSoap
    {
        private static readonly XNamespace Soap = Program.SoapEnvelope;
        private static readonly XNamespace Epcb = "http://philhealth.gov.ph/";
        private static readonly XNamespace Doh = "urn:nehehrsv";
        private static readonly XElement Data = XElement.Load(Environment.GetEnvironmentVariable("EPCB_STANDIN_DATA")
            ?? Path.Combine(AppContext.BaseDirectory, "data", "epcb-data.xml"));
        private static readonly Dictionary<string, XElement> Reports = new Dictionary<string, XElement>();
        private static readonly List<XElement> Saps = new List<XElement>();
        private static readonly object Lock = new object();

        /// <summary>Answers a SOAP call to /soap/epcb, or to /soap/doh when isDoh.</summary>
        public static void Handle(HttpListenerContext context, string body, bool isDoh)
        {
            XElement reply;
            var status = 200;
            try
            {
                var call = XDocument.Parse(body).Descendants(Soap + "Body").Elements().First();
                var args = call.Elements().GroupBy(e => e.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value);
                object value;
                lock (Lock) value = isDoh ? Authenticate(call.Name.LocalName, args) : Answer(call.Name.LocalName, args);
                reply = new XElement((isDoh ? Doh : Epcb) + (call.Name.LocalName + "Response"), new XElement("return", value));
            }
            catch (Exception e)
            {
                reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message),
                    e is JsonFault ? new XElement("detail", new XElement(Epcb + "JSONException", new XElement("message", e.Message))) : null);
                status = 500;
            }
            Program.SendSoap(context, status, reply);
        }

        /// <summary>DOH: authenticationTest answers Online for a service user and password held; others are refused.</summary>
        private static object Authenticate(string operation, Dictionary<string, string> args)
        {
            if (operation != "authenticationTest") throw new Exception("The DOH stand-in does not provide " + operation);
            var known = Data.Elements("dohUser").Any(u => (string)u.Attribute("name") == Arg(args, "username") && (string)u.Attribute("password") == Arg(args, "password"));
            if (!known) throw new Exception("Authentication failed: unknown service user or wrong password");
            return "Online";
        }

        /// <summary>ePCB: every call names an account it holds; an account with a passphrase gets its answers encrypted.</summary>
        private static object Answer(string operation, Dictionary<string, string> args)
        {
            string A(string name) => Arg(args, name);
            var account = Data.Elements("account").FirstOrDefault(a => (string)a.Attribute("user") == A("pUserName") && (string)a.Attribute("password") == A("pUserPassword"))
                ?? throw new Exception("Invalid user name or password");
            var hospital = (string)account.Attribute("hospital");
            var passphrase = (string)account.Attribute("passphrase");
            if (args.ContainsKey("pHospitalCode") && A("pHospitalCode") != hospital) throw new Exception("Hospital code " + A("pHospitalCode") + " is not the account's");
            string Seal(object answer)
            {
                var text = answer is XElement x ? x.ToString(SaveOptions.DisableFormatting) : answer.ToString();
                return passphrase == null ? text : new PhilHealthEClaimsEncryptor().EncryptXmlPayload(text, passphrase);
            }
            var member = Data.Elements("member").FirstOrDefault(m => Pin((string)m.Element("pMEMBERPIN")) == Pin(A("pPIN") + A("pMemberPin")));
            var key = hospital + "|" + A("pTransmittalID");
            var sap = Saps.FirstOrDefault(s => (string)s.Attribute("pHospitalCode") == hospital && (string)s.Attribute("pSAPNo") == A("pSAPNo"));
            switch (operation)
            {
                case "isMemberAssigned":
                    return new XElement("result", Seal(new XElement("isMemberAssigned", (string)member?.Attribute("hospital") == hospital ? "YES" : "NO")));
                case "extractAssignedList":
                    string from = Date(A("pStartDate")), to = Date(A("pEndtDate"));
                    return Seal(new XElement("ASSIGNEDLIST", Data.Elements("member")
                        .Where(m => (string)m.Attribute("hospital") == hospital && string.CompareOrdinal((string)m.Attribute("assigned"), from) >= 0 && string.CompareOrdinal((string)m.Attribute("assigned"), to) <= 0)
                        .Where(m => A("pPIN") == "" || m == member)
                        .Select(m => new XElement("ASSIGNED", m.Elements()))));
                case "isATCValid":
                    var date = Date(A("pEffectivityDate"));
                    var valid = member != null && (string)member.Element("pAtc") == A("pATC")
                        && string.CompareOrdinal((string)member.Attribute("atcFrom"), date) <= 0 && string.CompareOrdinal((string)member.Attribute("atcTo"), date) >= 0;
                    return Seal(new XElement("isATCValid", valid ? "YES" : "NO"));
                case "isClaimEligible":
                    var ok = member != null && string.Equals((string)member.Element("pMEMBERLastname"), A("pMemberLastName"), StringComparison.OrdinalIgnoreCase);
                    return Seal(new XElement("RESPONSE", Attributes("ISOK", ok ? "YES" : "NO", "TRACKING_NUMBER", "TRK-" + Pin(A("pPIN")) + "-" + A("pAdmissionDate"),
                            "REMAINING_DAYS", ok ? "45" : "0", "ISNHTS", "NO", "WITH3OVER6", ok ? "YES" : "NO", "WITH9OVER12", ok ? "YES" : "NO", "ASOF", DateTime.Today.ToString("yyyy-MM-dd")),
                        new XElement("PATIENT", Attributes("LASTNAME", A("pPatientLastName"), "FIRSTNAME", A("pPatientFirstName"), "MIDDLENAME", A("pPatientMiddleName"),
                            "SUFFIX", A("pPatientSuffix"), "BIRTHDATE", A("pPatientBirthDate"), "PATIENTIS", A("pPatientIs"))),
                        new XElement("CONFINMENT", Attributes("ADMITTED", A("pAdmissionDate"), "DISCHARGE", A("pDischargeDate"))),
                        new XElement("MEMBER", Attributes("PIN", A("pPIN"), "MEMBERSHIPTYPE", A("pMembershipType"), "LASTNAME", A("pMemberLastName"),
                            "FIRSTNAME", A("pMemberFirstName"), "MIDDLENAME", A("pMemberMiddleName"), "SUFFIX", A("pMemberSuffix"), "BIRTHDATE", A("pMemberBirthDate"))),
                        new XElement("EMPLOYER", Attributes("PEN", A("pPEN"), "NAME", A("pEmployerName"))),
                        ok ? null : new XElement("DOCUMENTS", new XElement("DOCUMENT", Attributes("CODE", "MDR", "NAME", "Member Data Record"), "The PIN is not held or the member's name differs"))));
                case "submitReport":
                    string start = Date(A("pStartDate")), end = Date(A("pEndtDate"));
                    var report = A("pReport").TrimStart().StartsWith("{") && passphrase != null ? new PhilHealthEClaimsEncryptor().DecryptPayloadDataToXml(A("pReport"), passphrase) : A("pReport");
                    XElement claims;
                    try { claims = XElement.Parse(report); }
                    catch (Exception) { throw new Exception("The report is not XML, nor encrypted with the account's passphrase"); }
                    var errors = claims.Elements().Count(c => c.Attribute("pPIN") != null && !Data.Elements("member").Any(m => Pin((string)m.Element("pMEMBERPIN")) == Pin((string)c.Attribute("pPIN"))));
                    Reports[key] = new XElement("UPLOADSTATUS", new XElement("pTransmittalID", A("pTransmittalID")), new XElement("pTotalClaims", claims.Elements().Count()),
                        new XElement("pProcessedClaims", claims.Elements().Count() - errors), new XElement("pErrorClaimsEligibility", errors),
                        new XElement("pErrorClaimsDischarge", 0), new XElement("pErrorClaimsGeneration", 0), new XElement("pErrorClaimsDisposition", 0), new XElement("REPORT", claims));
                    return Seal(new XElement("SUBMITREPORT", Attributes("pTransmittalID", A("pTransmittalID"), "pStartDate", start, "pEndDate", end,
                        "pTotalClaims", claims.Elements().Count().ToString(), "pStatus", "RECEIVED")));
                case "checkUploadStatus":
                case "extractUploadedReport":
                    if (!Reports.TryGetValue(key, out var stored)) throw new Exception("No report was submitted under transmittal id " + A("pTransmittalID"));
                    if (operation == "checkUploadStatus") return Seal(new XElement(stored.Name, stored.Elements().Where(e => e.Name != "REPORT")));
                    var rows = stored.Element("REPORT").Elements().First().Elements().ToList();
                    var columns = rows.SelectMany(r => r.Attributes().Select(c => c.Name.LocalName)).Distinct().ToList();
                    return Seal(string.Join("\n", new[] { string.Join(",", columns) }.Concat(rows.Select(r => string.Join(",", columns.Select(c => Csv((string)r.Attribute(c))))))));
                case "generateSAP":
                    var generated = new XElement("SAP", Attributes("pSAPNo", "SAP-" + hospital + "-" + (Saps.Count + 1).ToString("D5"), "pHospitalCode", hospital,
                        "pDateGenerated", DateTime.Today.ToString("yyyy-MM-dd"), "pValidUntil", DateTime.Today.AddDays(60).ToString("yyyy-MM-dd")));
                    Saps.Add(generated);
                    return Seal(generated);
                case "getSAPInfo":
                case "getSAPStatus":
                    if (sap == null) throw new Exception("Unknown SAP number " + A("pSAPNo"));
                    if (operation == "getSAPInfo") return Seal(sap);
                    var status = string.CompareOrdinal((string)sap.Attribute("pValidUntil"), DateTime.Today.ToString("yyyy-MM-dd")) >= 0 ? "ACTIVE" : "EXPIRED";
                    return Seal(new XElement("SAPSTATUS", Attributes("pSAPNo", A("pSAPNo"), "pStatus", status)));
                case "getSAPListing":
                    return Seal(new XElement("SAPLISTING", Saps.Where(s => (string)s.Attribute("pHospitalCode") == hospital && (A("pSAPNo") == "" || s == sap))));
                default:
                    throw new Exception("The ePCB stand-in does not provide " + operation);
            }
        }

        private static string Arg(Dictionary<string, string> args, string name) => args.TryGetValue(name, out var value) ? value : "";

        private static string Pin(string pin) => (pin ?? "").Replace("-", "");

        private static string Date(string text)
        {
            if (!DateTime.TryParseExact(text, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out _))
                throw new JsonFault("Invalid date '" + text + "', expected yyyy-MM-dd");
            return text;
        }

        private static IEnumerable<XAttribute> Attributes(params string[] pairs) =>
            Enumerable.Range(0, pairs.Length / 2).Select(i => new XAttribute(pairs[2 * i], pairs[2 * i + 1] ?? ""));

        private static string Csv(string value) =>
            value != null && value.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;

        /// <summary>The ePCB service's JSONException fault (extractAssignedList, isATCValid).</summary>
        private sealed class JsonFault : Exception
        {
            public JsonFault(string message) : base(message) { }
        }
    }
}
