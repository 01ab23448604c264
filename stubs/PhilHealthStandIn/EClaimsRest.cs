// STAND-IN: the eClaims REST calls (Claims3.0/<op>) and the WADL document of the PhilHealth
// stand-in, answering from data/eclaims-data.xml and from what was uploaded; results are encrypted with the
// hospital's cipher key through the library's own encryptor (ZenlaZo.Helper).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenlaZo.Helper;
using static PhilHealthStandIn.Program;

namespace PhilHealthStandIn
{
    /// <summary>A refused call: success false (or the HTTP status), the message, and the result text to encrypt.</summary>
    public class Refused : Exception
    {
        public int Status { get; }
        public string Result { get; }

        public Refused(string message, int status = 200, string result = null) : base(message)
        {
            Status = status;
            Result = result ?? message;
        }
    }

    public static class EClaimsRest
    {
        private static readonly string[] Operations =
        {
            "GET getToken", "GET getServerVersion", "GET getServerDateTime", "POST isClaimEligible", "POST getMemberPIN",
            "POST isDoctorAccredited", "POST getDoctorPAN", "POST searchEmployer", "POST uploadeClaims", "GET getUploadedClaimsMap",
            "GET getClaimStatus", "GET getVoucherDetails", "POST searchCaseRates", "POST addRequiredDocument", "POST validateeSOA", "POST validateCF5",
        };

        private static readonly PhilHealthEClaimsEncryptor Encryptor = new PhilHealthEClaimsEncryptor();
        private static readonly Dictionary<string, XElement> Tokens = new Dictionary<string, XElement>();
        private static readonly Dictionary<string, JObject> Receipts = new Dictionary<string, JObject>();
        private static int _sequence;

        public static void Wadl(HttpListenerContext context, string prefix)
        {
            XNamespace ns = "http://wadl.dev.java.net/2009/02";
            var wadl = new XElement(ns + "application",
                new XElement(ns + "resources", new XAttribute("base", "http://" + context.Request.Url.Authority + prefix),
                    new XElement(ns + "resource", new XAttribute("path", "Claims3.0"),
                        Operations.Select(op => new XElement(ns + "resource", new XAttribute("path", op.Split(' ')[1]),
                            new XElement(ns + "method", new XAttribute("name", op.Split(' ')[0]),
                                new XElement(ns + "response", "application/json")))))));
            Send(context, 200, "application/xml", new XDocument(wadl).ToString());
        }

        public static void Handle(HttpListenerContext context, string op)
        {
            var request = context.Request;
            if (op == "getToken")
            {
                var found = Accreditation("accreditationNo", request.Headers["accreditationNo"]);
                if (found == null || (string)found.Attribute("softwareCertificateId") != request.Headers["softwareCertificateId"])
                {
                    Json(context, 200, new JObject { ["success"] = false, ["message"] = "Invalid accreditation number or software certificate id.", ["result"] = "" });
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                lock (Lock) Tokens[token] = found;
                Json(context, 200, new JObject { ["success"] = true, ["message"] = "", ["result"] = token });
                return;
            }

            XElement hospital;
            lock (Lock) Tokens.TryGetValue(request.Headers["token"] ?? "", out hospital);
            if (hospital == null)
            {
                Json(context, 401, new JObject { ["success"] = false, ["message"] = "Invalid or missing token." });
                return;
            }

            if (op == "getServerVersion")
            {
                Json(context, 200, new JObject { ["success"] = true, ["message"] = "", ["result"] = (string)Data.Element("server").Attribute("version") });
                return;
            }
            if (op == "getServerDateTime")
            {
                // One body for both branches of the library: the demo branch reads the top level, the live one the result string.
                var time = new JObject { ["server"] = (string)Data.Element("server").Attribute("name"), ["datetime"] = DateTime.Now.ToString("MM-dd-yyyy hh:mm:ss tt"), ["remarks"] = "" };
                var body = (JObject)time.DeepClone();
                body["success"] = true;
                body["message"] = "";
                body["result"] = time.ToString(Formatting.None);
                Json(context, 200, body);
                return;
            }

            var key = (string)hospital.Attribute("cipherKey");
            var hospitalCode = (string)hospital.Attribute("hospitalCode");
            var text = request.HttpMethod == "POST" ? ReadText(request) : "";
            try
            {
                string result;
                lock (Lock)
                {
                    switch (op)
                    {
                        case "isClaimEligible": result = IsClaimEligible(JObject.Parse(Plain(text, key))); break;
                        case "getMemberPIN": result = GetMemberPin(JObject.Parse(Plain(text, key))); break;
                        case "isDoctorAccredited": result = IsDoctorAccredited(JObject.Parse(Plain(text, key))); break;
                        case "getDoctorPAN": result = GetDoctorPan(JObject.Parse(Plain(text, key))); break;
                        case "searchEmployer": result = SearchEmployer(JObject.Parse(Plain(text, key))); break;
                        case "searchCaseRates": result = SearchCaseRates(JObject.Parse(Plain(text, key))); break;
                        case "uploadeClaims": result = UploadEClaims(Plain(text, key), hospitalCode); break;
                        case "getUploadedClaimsMap": result = GetUploadedClaimsMap(request.QueryString["receiptTicketNumber"], hospitalCode); break;
                        case "getClaimStatus": result = GetClaimStatus(request.QueryString["serieslhionos"], hospitalCode); break;
                        case "getVoucherDetails": result = GetVoucherDetails(request.QueryString["voucherno"], hospitalCode); break;
                        case "addRequiredDocument": result = AddRequiredDocument(JObject.Parse(text), key, hospitalCode); break;
                        case "validateeSOA": result = ValidateESoa(Plain(text, key)); break;
                        case "validateCF5": result = ValidateCF5(JObject.Parse(text), key, hospitalCode); break;
                        default: throw new Refused("Unknown operation " + op, 404);
                    }
                }
                Json(context, 200, new JObject { ["success"] = true, ["message"] = "", ["result"] = Encrypt(result, key) });
            }
            catch (Refused refused)
            {
                Json(context, refused.Status, new JObject { ["success"] = false, ["message"] = refused.Message, ["result"] = Encrypt(refused.Result, key) });
            }
            catch (JsonException e)
            {
                Json(context, 400, new JObject { ["success"] = false, ["message"] = "Malformed request: " + e.Message });
            }
        }

        private static void Json(HttpListenerContext context, int status, JObject body)
        {
            Send(context, status, "application/json", body.ToString(Formatting.None));
        }

        private static JObject Encrypt(string text, string key)
        {
            return JObject.Parse(Encryptor.EncryptXmlPayload(text, key));
        }

        /// <summary>The request text, decrypted with the hospital's cipher key when it is an envelope.</summary>
        private static string Plain(string text, string key)
        {
            var trimmed = text.Trim();
            if (!trimmed.StartsWith("{") || !trimmed.Contains("\"key2\"")) return trimmed;
            var envelope = JObject.Parse(trimmed);
            return envelope["doc"] == null ? trimmed : Decrypt(envelope, key);
        }

        private static string Decrypt(JToken envelope, string key)
        {
            try
            {
                return Encryptor.DecryptPayloadDataToXml(envelope.ToString(Formatting.None), key);
            }
            catch (Exception)
            {
                throw new Refused("The request could not be decrypted with the hospital's cipher key.");
            }
        }

        private static string Next(string prefix, int width)
        {
            return prefix + (++_sequence).ToString().PadLeft(width, '0');
        }

        private static string Today => DateTime.Now.ToString("MM-dd-yyyy");

        private static DateTime RequireDate(string text, string what)
        {
            return ParseDate(text) ?? throw new Refused("Invalid " + what + ": " + text);
        }

        private static bool Covers(XElement entry, string from, string until, DateTime date)
        {
            return ParseDate((string)entry.Attribute(from)) <= date && date <= ParseDate((string)entry.Attribute(until));
        }

        private static XElement FindPerson(string section, JObject request)
        {
            var birth = ParseDate((string)request["birthdate"] ?? (string)request["dateOfBirth"]);
            return Section(section).FirstOrDefault(p =>
                Same((string)p.Attribute("lastName"), (string)request["lastname"]) &&
                Same((string)p.Attribute("firstName"), (string)request["firstname"]) &&
                (string.IsNullOrWhiteSpace((string)request["middlename"]) || Same((string)p.Attribute("middleName"), (string)request["middlename"])) &&
                ParseDate((string)p.Attribute("birthDate")) == birth);
        }

        private static string IsClaimEligible(JObject request)
        {
            var pin = (string)request["memberPIN"];
            var member = Section("members").FirstOrDefault(m => !string.IsNullOrWhiteSpace(pin) && (string)m.Attribute("pin") == pin)
                ?? FindPerson("members", (JObject)request["memberBasicInformation"] ?? new JObject());
            if (member == null) throw new Refused("No member found with PIN " + pin + " or the given name and birth date.");
            var admitted = RequireDate((string)request["admissionDate"], "admission date");
            var eligible = Covers(member, "eligibleFrom", "eligibleUntil", admitted);
            var employer = Section("employers").FirstOrDefault(e => (string)e.Attribute("pen") == (string)member.Attribute("pen"));
            return new JObject
            {
                ["isOk"] = eligible ? "YES" : "NO",
                ["referenceno"] = Next("REF" + DateTime.Now.ToString("yyyyMMdd"), 6),
                ["trackingno"] = Next("TRK" + DateTime.Now.ToString("yyMMdd"), 8),
                ["asOf"] = Today,
                ["membertype"] = (string)member.Attribute("memberType"),
                ["membercategoryid"] = (string)member.Attribute("categoryId"),
                ["membercategorydescription"] = (string)member.Attribute("categoryDescription"),
                ["REMAINING_DAYS"] = eligible ? (string)member.Attribute("remainingDays") : "0",
                ["isNhts"] = (string)member.Attribute("isNhts"),
                ["With3Over6"] = eligible ? "YES" : "NO",
                ["With9Over12"] = eligible ? "YES" : "NO",
                ["code"] = eligible ? "" : "PBEF",
                ["name"] = eligible ? "" : "No contributions covering the admission date " + admitted.ToString("MM-dd-yyyy"),
                ["Value"] = "",
                ["Pen"] = (string)employer?.Attribute("pen") ?? "",
                ["Name"] = (string)employer?.Attribute("name") ?? "",
            }.ToString(Formatting.None);
        }

        private static string GetMemberPin(JObject request)
        {
            var member = FindPerson("members", request) ?? throw new Refused("No member found with the given name and birth date.");
            return new JObject { ["pin"] = (string)member.Attribute("pin") }.ToString(Formatting.None);
        }

        private static string GetDoctorPan(JObject request)
        {
            var doctor = FindPerson("doctors", request) ?? throw new Refused("No doctor found with the given name and birth date.");
            return new JObject { ["pan"] = (string)doctor.Attribute("accreCode") }.ToString(Formatting.None);
        }

        private static string IsDoctorAccredited(JObject request)
        {
            var code = (string)request["accrecode"];
            var doctor = Section("doctors").FirstOrDefault(d => (string)d.Attribute("accreCode") == code)
                ?? throw new Refused("No doctor with accreditation code " + code);
            var admitted = RequireDate((string)request["admissiondate"], "admission date");
            var discharged = RequireDate((string)request["dischargedate"], "discharge date");
            var accredited = Covers(doctor, "accreditationStart", "accreditationEnd", admitted) && Covers(doctor, "accreditationStart", "accreditationEnd", discharged);
            return new JObject
            {
                ["isaccredited"] = accredited ? "YES" : "NO",
                ["accrecode"] = code,
                ["admissiondate"] = (string)request["admissiondate"],
                ["dischargedate"] = (string)request["dischargedate"],
                ["accreditationstart"] = (string)doctor.Attribute("accreditationStart"),
                ["accreditationend"] = (string)doctor.Attribute("accreditationEnd"),
            }.ToString(Formatting.None);
        }

        private static string SearchEmployer(JObject request)
        {
            var pen = ((string)request["philhealthno"] ?? "").Trim();
            var name = ((string)request["employername"] ?? "").Trim();
            if (pen == "" && name == "") throw new Refused("Give a PhilHealth employer number or an employer name.");
            var found = Section("employers").Where(e =>
                (pen == "" || (string)e.Attribute("pen") == pen) &&
                (name == "" || ((string)e.Attribute("name")).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0));
            return new JObject
            {
                ["asof"] = Today,
                ["employers"] = new JArray(found.Select(e => new JObject
                {
                    ["philhealthno"] = (string)e.Attribute("pen"),
                    ["name"] = (string)e.Attribute("name"),
                    ["address"] = (string)e.Attribute("address"),
                })),
            }.ToString(Formatting.None);
        }

        private static string SearchCaseRates(JObject request)
        {
            var icd = ((string)request["icdcode"] ?? "").Trim();
            var rvs = ((string)request["rvscode"] ?? "").Trim();
            var description = ((string)request["description"] ?? "").Trim();
            var target = string.IsNullOrWhiteSpace((string)request["targetdate"]) ? (DateTime?)null : RequireDate((string)request["targetdate"], "target date");
            if (icd == "" && rvs == "" && description == "") throw new Refused("Give an ICD code, an RVS code or a description.");
            var found = Section("caserates").Where(c =>
                (icd == "" || (string)c.Attribute("type") == "ICD" && Same((string)c.Attribute("itemCode"), icd)) &&
                (rvs == "" || (string)c.Attribute("type") == "RVS" && Same((string)c.Attribute("itemCode"), rvs)) &&
                (description == "" || ((string)c.Attribute("description") + " " + (string)c.Attribute("itemDescription")).IndexOf(description, StringComparison.OrdinalIgnoreCase) >= 0) &&
                (target == null || Covers(c, "effectivityDate", "effectivityEndDate", target.Value)));
            return new JObject
            {
                ["caserates"] = new JArray(found.Select(c => new JObject
                {
                    ["pcaseRateCode"] = (string)c.Attribute("code"),
                    ["pcaseRateDescription"] = (string)c.Attribute("description"),
                    ["pitemCode"] = (string)c.Attribute("itemCode"),
                    ["pitemDescription"] = (string)c.Attribute("itemDescription"),
                    ["peffectivityDate"] = (string)c.Attribute("effectivityDate"),
                    ["peffectivityEndDate"] = (string)c.Attribute("effectivityEndDate"),
                    ["amount"] = new JArray(new JObject(c.Element("amount").Attributes().Select(a => new JProperty(a.Name.LocalName, a.Value)))),
                })),
            }.ToString(Formatting.None);
        }

        /// <summary>The value of the first attribute with this name on the element or below it.</summary>
        private static string Find(XElement element, string attribute)
        {
            return element.DescendantsAndSelf().Select(e => (string)e.Attribute(attribute)).FirstOrDefault(v => v != null) ?? "";
        }

        private static string UploadEClaims(string xml, string hospitalCode)
        {
            var errors = new List<string>();
            XElement root = null;
            try { root = XElement.Parse(xml); }
            catch (System.Xml.XmlException e) { errors.Add("The eClaims XML is not well formed: " + e.Message); }
            if (root != null && root.Name.LocalName != "eCLAIMS") errors.Add("The root element is " + root.Name.LocalName + ", not eCLAIMS.");
            var claims = root?.Descendants("CLAIM").ToList() ?? new List<XElement>();
            var transmittalNo = root == null ? "" : Find(root, "pHospitalTransmittalNo");
            if (root != null)
            {
                if (Find(root, "pHospitalCode") is var code && code != "" && code != hospitalCode) errors.Add("The hospital code " + code + " is not the one of the token's accreditation.");
                if (transmittalNo == "") errors.Add("pHospitalTransmittalNo is missing.");
                if (Receipts.Values.Any(r => (string)r["phospitalCode"] == hospitalCode && (string)r["phospitalTransmittalNo"] == transmittalNo))
                    errors.Add("The transmittal " + transmittalNo + " was already received.");
                if (claims.Count == 0) errors.Add("The transmittal holds no CLAIM.");
                if (Find(root, "pTotalClaims") is var total && total != "" && total != claims.Count.ToString()) errors.Add("pTotalClaims is " + total + " but " + claims.Count + " claims were sent.");
            }
            foreach (var claim in claims)
                foreach (var required in new[] { "pClaimNumber", "pPatientLastName", "pPatientFirstName", "pAdmissionDate" })
                    if (Find(claim, required) == "") errors.Add("Claim " + Find(claim, "pClaimNumber") + ": " + required + " is missing.");
            if (errors.Count > 0) throw new Refused("The eClaims upload was refused.", 200, new JObject { ["errors"] = new JArray(errors) }.ToString(Formatting.None));

            var now = DateTime.Now;
            var ticket = Next(now.ToString("yyyyMMdd"), 8);
            var mapping = new JArray();
            foreach (var claim in claims)
            {
                var series = Next(now.ToString("yyMMdd"), 9);
                var held = new XElement("CLAIM", new XAttribute("hospitalCode", hospitalCode), new XAttribute("pClaimNumber", Find(claim, "pClaimNumber")),
                    new XAttribute("pClaimSeriesLhio", series), new XAttribute("pPin", Find(claim, "pPatientPIN") is var pin && pin != "" ? pin : Find(claim, "pMemberPIN")),
                    new[] { "pPatientLastName", "pPatientFirstName", "pPatientMiddleName", "pPatientSuffix", "pAdmissionDate", "pDischargeDate" }.Select(a => new XAttribute(a, Find(claim, a))),
                    new XAttribute("pClaimDateReceived", Today), new XAttribute("pClaimDateRefile", ""), new XAttribute("pStatus", "IN PROCESS"), new XAttribute("pIsAdjustment", "N"),
                    new XElement("TRAIL", new XElement("PROCESS", new XAttribute("pProcessStage", "RECEIVED"), new XAttribute("pProcessDate", Today))));
                Data.Element("claims").Add(held);
                mapping.Add(new JObject
                {
                    ["pclaimNumber"] = Find(claim, "pClaimNumber"),
                    ["ppatientLastName"] = Find(claim, "pPatientLastName"),
                    ["ppatientFirstName"] = Find(claim, "pPatientFirstName"),
                    ["ppatientMiddleName"] = Find(claim, "pPatientMiddleName"),
                    ["ppatientSuffix"] = Find(claim, "pPatientSuffix"),
                    ["padmissionDate"] = Find(claim, "pAdmissionDate"),
                    ["pdischargeDate"] = Find(claim, "pDischargeDate"),
                    ["pclaimSeriesLhio"] = series,
                });
            }
            Receipts[ticket] = new JObject
            {
                ["preceiptTicketNumber"] = ticket,
                ["phospitalCode"] = hospitalCode,
                ["phospitalTransmittalNo"] = transmittalNo,
                ["ptotalClaims"] = claims.Count.ToString(),
                ["preceivedDate"] = now.ToString("MM-dd-yyyy hh:mm:ss tt"),
                ["mapping"] = mapping,
            };
            return new XElement("eRECEIPT",
                new XAttribute("pHospitalTransmittalNo", transmittalNo), new XAttribute("pTotalClaims", claims.Count),
                new XAttribute("pTransmissionControlNumber", hospitalCode + "-" + ticket), new XAttribute("pReceiptTicketNumber", ticket),
                new XAttribute("pTransmissionDate", now.ToString("MM-dd-yyyy")), new XAttribute("pTransmissionTime", now.ToString("hh:mm:ss tt")),
                new XAttribute("pHospitalCode", hospitalCode),
                new XElement("REMARKS", new XAttribute("pRemarks", claims.Count + " claim(s) received"))).ToString();
        }

        private static string GetUploadedClaimsMap(string ticket, string hospitalCode)
        {
            if (ticket == null || !Receipts.TryGetValue(ticket, out var receipt) || (string)receipt["phospitalCode"] != hospitalCode)
                throw new Refused("No transmittal with receipt ticket number " + ticket, 404);
            return receipt.ToString(Formatting.None);
        }

        private static XElement HeldClaim(string series, string hospitalCode)
        {
            return Data.Element("claims").Elements().FirstOrDefault(c => (string)c.Attribute("pClaimSeriesLhio") == series && (string)c.Attribute("hospitalCode") == hospitalCode);
        }

        /// <summary>A claim as PhilHealth sends it: the held element without the stand-in's own attributes.</summary>
        private static XElement Answer(XElement claim)
        {
            var copy = new XElement(claim);
            copy.Attribute("hospitalCode")?.Remove();
            copy.Attribute("pClaimNumber")?.Remove();
            return copy;
        }

        private static string GetClaimStatus(string seriesList, string hospitalCode)
        {
            var claims = new List<XElement>();
            foreach (var series in (seriesList ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                claims.Add(Answer(HeldClaim(series, hospitalCode) ?? throw new Refused("No claim with series " + series, 404)));
            if (claims.Count == 0) throw new Refused("No claim series given.", 404);
            return new XElement("STATUS", new XAttribute("pAsOf", Today), new XAttribute("pAsOfTime", DateTime.Now.ToString("hh:mm:ss tt")), claims).ToString();
        }

        private static string GetVoucherDetails(string voucherNo, string hospitalCode)
        {
            var voucher = Section("vouchers").FirstOrDefault(v => (string)v.Attribute("pVoucherNo") == voucherNo && (string)v.Attribute("hospitalCode") == hospitalCode)
                ?? throw new Refused("No voucher with number " + voucherNo);
            return new XElement("VOUCHER", voucher.Attributes().Where(a => a.Name.LocalName.StartsWith("p")),
                ((string)voucher.Attribute("claims")).Split(' ').Select(s => Answer(HeldClaim(s, hospitalCode))),
                voucher.Elements()).ToString();
        }

        private static string AddRequiredDocument(JObject request, string key, string hospitalCode)
        {
            var series = (string)request["pSeriesLhioNo"];
            var claim = HeldClaim(series, hospitalCode) ?? throw new Refused("No claim with series " + series);
            var document = Decrypt(request["pXML"], key);
            try { XElement.Parse(document); }
            catch (System.Xml.XmlException e) { throw new Refused("The document is not well formed XML: " + e.Message); }
            var trail = claim.Element("TRAIL") ?? new XElement("TRAIL");
            if (trail.Parent == null) claim.AddFirst(trail);
            trail.Add(new XElement("PROCESS", new XAttribute("pProcessStage", "REQUIRED DOCUMENT RECEIVED"), new XAttribute("pProcessDate", Today)));
            return "The required document for claim " + series + " was received.";
        }

        private static string ValidateESoa(string text)
        {
            var errors = new List<string>();
            try
            {
                var root = XElement.Parse(text);
                if (root.Name.LocalName != "eSOA") errors.Add("The root element is " + root.Name.LocalName + ", not eSOA.");
                if (!root.Elements().Any()) errors.Add("The eSOA holds no item.");
                foreach (var amount in root.DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName.EndsWith("Amount") && !decimal.TryParse(a.Value, out _)))
                    errors.Add(amount.Parent.Name.LocalName + "/@" + amount.Name.LocalName + " is not an amount: " + amount.Value);
            }
            catch (System.Xml.XmlException e)
            {
                errors.Add("The eSOA is not well formed: " + e.Message);
            }
            var result = new JObject { ["errors"] = new JArray(errors) }.ToString(Formatting.None);
            if (errors.Count > 0) throw new Refused("The eSOA is not valid.", 200, result);
            return result;
        }

        private static string ValidateCF5(JObject request, string key, string hospitalCode)
        {
            XElement cf5, eclaims;
            try
            {
                cf5 = XElement.Parse(Decrypt(request["cf5"], key));
                eclaims = XElement.Parse(Decrypt(request["eclaims"], key));
            }
            catch (System.Xml.XmlException e)
            {
                throw new Refused("The CF5 or the eClaims XML is not well formed: " + e.Message);
            }
            var problems = new List<string>();
            if (cf5.Name.LocalName != "CF5") problems.Add("The CF5 root element is " + cf5.Name.LocalName + ".");
            var codes = cf5.DescendantsAndSelf().Attributes()
                .Where(a => a.Name.LocalName.IndexOf("ICD", StringComparison.OrdinalIgnoreCase) >= 0 || a.Name.LocalName.IndexOf("RVS", StringComparison.OrdinalIgnoreCase) >= 0)
                .SelectMany(a => a.Value.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)).Distinct().ToList();
            if (codes.Count == 0) problems.Add("The CF5 holds no ICD or RVS code.");
            var rates = new List<XElement>();
            foreach (var code in codes)
            {
                var rate = Section("caserates").FirstOrDefault(c => Same((string)c.Attribute("itemCode"), code));
                if (rate == null) problems.Add("Unknown ICD or RVS code " + code + ".");
                else rates.Add(rate);
            }
            var claims = eclaims.Descendants("CLAIM").ToList();
            if (eclaims.Name.LocalName != "eCLAIMS" || claims.Count == 0) problems.Add("The eClaims XML holds no CLAIM.");
            var issues = string.Join(" ", problems);
            return new JArray((claims.Count == 0 ? new List<XElement> { new XElement("CLAIM") } : claims).Select(c =>
            {
                var number = (string)c.Attribute("pClaimNumber") ?? "";
                var held = Data.Element("claims").Elements().FirstOrDefault(h => (string)h.Attribute("pClaimNumber") == number && number != "" && (string)h.Attribute("hospitalCode") == hospitalCode);
                return new JObject
                {
                    ["series"] = (string)held?.Attribute("pClaimSeriesLhio") ?? "",
                    ["claimid"] = number,
                    ["errors"] = issues,
                    ["warningerror"] = issues,
                    ["remarks"] = problems.Count == 0 ? "CF5 grouped" : "CF5 not grouped",
                    ["drg"] = new JArray(rates.Select(r => (string)r.Attribute("code"))),
                    ["drgname"] = new JArray(rates.Select(r => (string)r.Attribute("description"))),
                };
            })).ToString(Formatting.None);
        }
    }
}
