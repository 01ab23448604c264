// STAND-IN: the eClaims SOAP service (PhilhealthService, SOAP 1.1, RPC style) of the PhilHealth
// stand-in, for the operations the library calls over SOAP (SearchHospital, CheckSinglePeriod)
// and the plain service checks (GetServerDateTime, GetServerVersion, GetDbServerDateTime,
// CheckWS). Request fields are read by local name; the reply wraps <Result> in <OpResponse>.
using System;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using ZenlaZo.Helper;
using static PhilHealthStandIn.Program;

namespace PhilHealthStandIn
{
    public static class EClaimsSoap
    {
        private static readonly XNamespace Namespace = "http://philhealth.gov.ph";
        private const int SinglePeriodDays = 90;

        public static void Handle(HttpListenerContext context, string body)
        {
            XElement operation;
            try
            {
                operation = XElement.Parse(body).Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            }
            catch (Exception e)
            {
                Fault(context, "Client", "Not a SOAP request: " + e.Message);
                return;
            }
            string Field(string name) => operation.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";

            var op = operation.Name.LocalName;
            string result;
            switch (op)
            {
                case "GetServerDateTime":
                case "GetDbServerDateTime":
                    result = DateTime.Now.ToString("MM-dd-yyyy hh:mm:ss tt");
                    break;
                case "GetServerVersion":
                    result = (string)Data.Element("server").Attribute("version");
                    break;
                case "CheckWS":
                    result = Field("X");
                    break;
                case "SearchHospital":
                case "CheckSinglePeriod":
                    var hospital = Accreditation("softwareCertificateId", Field("pUserName"));
                    if (hospital == null || (string)hospital.Attribute("password") != Field("pUserPassword") || (string)hospital.Attribute("hospitalCode") != Field("pHospitalCode"))
                    {
                        Fault(context, "Client", "Invalid user name, password or hospital code.");
                        return;
                    }
                    if (op == "CheckSinglePeriod")
                    {
                        result = CheckSinglePeriod(Field("pPIN"), Field("pPatientLastName"), Field("pPatientFirstName"), Field("pAdmissionDate"));
                        break;
                    }
                    var hospitals = new XElement("eHospitals", Section("hospitals")
                        .Where(h => ((string)h.Attribute("pHospitalName")).IndexOf(Field("pHospitalName").Trim(), StringComparison.OrdinalIgnoreCase) >= 0)).ToString();
                    result = (string)hospital.Attribute("encryptSoap") == "true"
                        ? new PhilHealthEClaimsEncryptor().EncryptXmlPayload(hospitals, (string)hospital.Attribute("cipherKey"))
                        : hospitals;
                    break;
                default:
                    Fault(context, "Client", "The stand-in does not serve " + op + ".");
                    return;
            }
            SendSoap(context, 200, new XElement(Namespace + (op + "Response"), new XElement("Result", result)));
        }

        /// <summary>Whether a held claim of the same patient was admitted within the single period before or after the date.</summary>
        private static string CheckSinglePeriod(string pin, string lastName, string firstName, string admissionDate)
        {
            var admitted = ParseDate(admissionDate);
            if (admitted == null) return new XElement("SINGLEPERIOD", new XAttribute("pResult", "ERROR"), new XAttribute("pRemarks", "Invalid admission date: " + admissionDate)).ToString();
            var earlier = Data.Element("claims").Elements().FirstOrDefault(c =>
                (pin == "" || (string)c.Attribute("pPin") == pin) &&
                Same((string)c.Attribute("pPatientLastName"), lastName) && Same((string)c.Attribute("pPatientFirstName"), firstName) &&
                ParseDate((string)c.Attribute("pAdmissionDate")) is DateTime other && Math.Abs((other - admitted.Value).TotalDays) <= SinglePeriodDays);
            return earlier == null
                ? new XElement("SINGLEPERIOD", new XAttribute("pResult", "NO")).ToString()
                : new XElement("SINGLEPERIOD", new XAttribute("pResult", "YES"), new XAttribute("pClaimSeriesLhio", (string)earlier.Attribute("pClaimSeriesLhio")),
                    new XAttribute("pAdmissionDate", (string)earlier.Attribute("pAdmissionDate"))).ToString();
        }

        private static void Fault(HttpListenerContext context, string code, string message)
        {
            SendSoap(context, 500, new XElement(SoapEnvelope + "Fault", new XElement("faultcode", "soap:" + code), new XElement("faultstring", message)));
        }
    }
}
