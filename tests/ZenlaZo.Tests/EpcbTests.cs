/*
 * Calls the library's Epcb and NehEhrSv clients against StandIn.PhilHealth and checks the XML they
 * return. Replies are checked plain or, when crypt is on, as envelopes opened with
 * PhilHealthEClaimsEncryptor and the shared passphrase. Each client gets StandIn.LibraryToken
 * through XmlCryptSetting before use; the token test shows that every value-returning IEpcb method
 * throws InvalidTokenException without it. Each crypt setting has its own user and hospital. Demo
 * mode is compared with the sample files under ZenlaZo/Stub, and one test starts a second server
 * from edited data to see authentication fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;
using ZenlaZo.Helper;
using ZenlaZo.Implementations;
using ZenlaZo.Models;

namespace ZenlaZo.Tests
{
    /// <summary>
    /// Epcb and NehEhrSv against the ePCB and DOH parts of the PhilHealth stand-in, which answer from
    /// stubs/PhilHealthStandIn/data/epcb-data.xml and from what they were sent.
    /// </summary>
    public class EpcbTests
    {
        /// <summary>
        /// Plain-mode credentials; when crypt is on, the pair below replaces them, and both share
        /// Password.
        /// </summary>
        private const string User = "epcb-user", Password = "epcb-pass", Hospital = "H92000001";
        private const string CryptUser = "epcb-crypt", CryptHospital = "H92000002", Passphrase = "standin-passphrase";

        /// <summary>
        /// The token must be set before any service call, and crypt decides whether replies arrive
        /// as encrypted envelopes.
        /// </summary>
        private static Epcb NewEpcb(bool crypt = false)
        {
            _ = StandIn.PhilHealth;
            var epcb = new Epcb();
            epcb.XmlCryptSetting(StandIn.LibraryToken, Passphrase, crypt);
            return epcb;
        }

        private static NehEhrSv NewDoh()
        {
            _ = StandIn.PhilHealth;
            var doh = new NehEhrSv();
            // NehEhrSv replies are always read plain in these tests.
            doh.XmlCryptSetting(StandIn.LibraryToken, Passphrase, false);
            return doh;
        }

        /// <summary>
        /// Opens a passphrase envelope: key2 must be PBKDF2, the AES key is derived from Passphrase
        /// with key1 as salt, and a SHA-256 mismatch throws.
        /// </summary>
        private static string Open(string envelope) => new PhilHealthEClaimsEncryptor().DecryptPayloadDataToXml(envelope, Passphrase);

        /// <summary>
        /// Only user, hospital, PIN and last name vary; the patient copies the member's name and
        /// birth date, with admission 2024-06-01 and discharge 2024-06-03.
        /// </summary>
        private static EligibilityResponse Eligible(Epcb epcb, string user, string hospital, string pin, string lastName) =>
            epcb.IsClaimEligible(user, Password, hospital, pin, lastName, "MARIA", "", "", "1980-04-12", "", "", "M", "2024-06-01", "2024-06-03",
                lastName, "MARIA", "", "", "1980-04-12", "female", "S", "", "", "90801", "1500", "1500", "");

        [Fact]
        public void IsMemberAssigned_SaysYesForTheHospitalsMemberOnly_AndRefusesAWrongPassword()
        {
            var epcb = NewEpcb();

            // PINs are accepted with or without dashes; the first belongs to this hospital's
            // members, the second does not.
            Assert.Equal("<isMemberAssigned>YES</isMemberAssigned>", epcb.IsMemberAssigned(User, Password, Hospital, "010000000011"));
            Assert.Equal("<isMemberAssigned>NO</isMemberAssigned>", epcb.IsMemberAssigned(User, Password, Hospital, "01-000000003-3"));
            // A wrong password arrives as a FaultException from the service, not as a return
            // value.
            Assert.Contains("Invalid user name or password", Assert.Throws<FaultException>(() => epcb.IsMemberAssigned(User, "wrong", Hospital, "010000000011")).Message);
        }

        [Fact]
        public void ExtractAssignedList_ListsTheMembersAssignedBetweenTheDates()
        {
            var epcb = NewEpcb();
            // First names of the ASSIGNED elements, in reply order.
            Func<string, string, string, IEnumerable<string>> names = (from, to, pin) =>
                XElement.Parse(epcb.ExtractAssignedList(User, Password, Hospital, from, to, pin)).Elements("ASSIGNED").Select(a => (string)a.Element("pPatientFirstName"));

            // January to March holds only MARIA, the whole year adds ANA, and ANA's PIN narrows
            // the list to her. A slash-dated start makes the fault name the required yyyy-MM-dd
            // form.
            Assert.Equal(new[] { "MARIA" }, names("2024-01-01", "2024-03-31", ""));
            Assert.Equal(new[] { "MARIA", "ANA" }, names("2024-01-01", "2024-12-31", ""));
            Assert.Equal(new[] { "ANA" }, names("2024-01-01", "2024-12-31", "01-000000002-2"));
            Assert.Contains("yyyy-MM-dd", Assert.Throws<FaultException>(() => names("2024/01/01", "2024-12-31", "")).Message);
        }

        [Fact]
        public void IsAtcValid_ChecksThePinsAtcOnTheAdmissionDate()
        {
            var epcb = NewEpcb();

            // Same PIN and ATC: valid on 2024-06-10 but not on 2024-11-10, and ATC24-0001 is not
            // this PIN's code.
            Assert.Equal("<isATCValid>YES</isATCValid>", epcb.IsAtcValid(User, Password, "01-000000002-2", "ATC24-0002", "2024-06-10", Hospital));
            Assert.Equal("<isATCValid>NO</isATCValid>", epcb.IsAtcValid(User, Password, "01-000000002-2", "ATC24-0002", "2024-11-10", Hospital));
            Assert.Equal("<isATCValid>NO</isATCValid>", epcb.IsAtcValid(User, Password, "01-000000002-2", "ATC24-0001", "2024-06-10", Hospital));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void IsClaimEligible_AnswersForTheMemberSent_PlainOrEncrypted(bool crypt)
        {
            // Each crypt setting uses its own user, hospital and PIN, with SANTOS and CRUZ as the
            // matching last names.
            string user = crypt ? CryptUser : User, hospital = crypt ? CryptHospital : Hospital, pin = crypt ? "01-000000003-3" : "01-000000001-1";

            var eligible = Eligible(NewEpcb(crypt), user, hospital, pin, crypt ? "CRUZ" : "SANTOS");
            // Same PIN under a last name that does not match; the reply must be NO with an MDR
            // document.
            var other = Eligible(NewEpcb(crypt), user, hospital, pin, "NOBODY");

            // IsOk, Member and Confinement are filled in both modes, and Xml keeps the raw
            // RESPONSE.
            Assert.Equal(new[] { "YES", pin, "2024-06-01" }, new[] { eligible.IsOk, eligible.Member.Pin, eligible.Confinement.Admitted });
            Assert.Contains("<RESPONSE", eligible.Xml);
            Assert.Equal(new[] { "NO", "MDR" }, new[] { other.IsOk, other.Documents.Document[0].Code });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SubmitReport_IsKept_ForCheckUploadStatusAndExtractUploadedReport(bool crypt)
        {
            var epcb = NewEpcb(crypt);
            // A new transmittal id for each run, so reports the server kept from earlier runs
            // cannot match.
            string user = crypt ? CryptUser : User, hospital = crypt ? CryptHospital : Hospital, id = "TR-" + Guid.NewGuid().ToString("N");
            // In crypt mode the replies are envelopes and are opened before parsing.
            Func<string, string> read = reply => crypt ? Open(reply) : reply;
            // Two claims; the second has a PIN outside the data and an ATC that contains a comma.
            const string report = "<REPORT><CLAIM pPIN=\"01-000000001-1\" pAtc=\"ATC24-0001\"/><CLAIM pPIN=\"99-999999999-9\" pAtc=\"A, B\"/></REPORT>";

            var submitted = XElement.Parse(read(epcb.SubmitReport(user, Password, hospital, "2024-06-01", "2024-06-30", id, report)));
            var status = XElement.Parse(read(epcb.CheckUploadStatus(user, Password, hospital, id, "")));

            Assert.Equal(new[] { "2", "RECEIVED" }, new[] { (string)submitted.Attribute("pTotalClaims"), (string)submitted.Attribute("pStatus") });
            // Of the two claims one is processed and one fails eligibility.
            Assert.Equal(new[] { id, "2", "1", "1" }, new[] { "pTransmittalID", "pTotalClaims", "pProcessedClaims", "pErrorClaimsEligibility" }.Select(n => (string)status.Element(n)));
            // The report comes back as CSV with the attribute names as header, and the value
            // containing a comma is quoted.
            Assert.Equal("pPIN,pAtc\n01-000000001-1,ATC24-0001\n99-999999999-9,\"A, B\"", read(epcb.ExtractUploadedReport(user, Password, hospital, id)));
            // An unknown id is refused with a fault that names it.
            Assert.Contains(id + "-X", Assert.Throws<FaultException>(() => epcb.CheckUploadStatus(user, Password, hospital, id + "-X", "")).Message);
            Assert.Contains(id + "-X", Assert.Throws<FaultException>(() => epcb.ExtractUploadedReport(user, Password, hospital, id + "-X")).Message);
        }

        [Fact]
        public void GenerateSap_GivesANumberThatIsDescribedListedAndGivenAStatus()
        {
            var epcb = NewEpcb();

            // A new SAP number, then looked up by info, status and listing.
            var sapNo = (string)XElement.Parse(epcb.GenerateSap(User, Password, Hospital)).Attribute("pSAPNo");

            Assert.Equal(Hospital, (string)XElement.Parse(epcb.GetSapInfo(User, Password, Hospital, sapNo)).Attribute("pHospitalCode"));
            Assert.Equal("ACTIVE", (string)XElement.Parse(epcb.GetSapStatus(User, Password, Hospital, sapNo)).Attribute("pStatus"));
            Assert.Contains(sapNo, XElement.Parse(epcb.GetSapListing(User, Password, Hospital, "")).Elements().Select(s => (string)s.Attribute("pSAPNo")));
            // An empty filter lists every SAP; a number lists exactly one.
            Assert.Single(XElement.Parse(epcb.GetSapListing(User, Password, Hospital, sapNo)).Elements());
            Assert.Contains("Unknown SAP number", Assert.Throws<FaultException>(() => epcb.GetSapInfo(User, Password, Hospital, "SAP-NONE")).Message);
            Assert.Contains("Unknown SAP number", Assert.Throws<FaultException>(() => epcb.GetSapStatus(User, Password, Hospital, "SAP-NONE")).Message);
        }

        [Fact]
        public void GetServerDateTime_AsksTheEClaimsSoapService()
        {
            // The server time is live, so only a non-blank value is checked.
            Assert.False(string.IsNullOrWhiteSpace(NewEpcb().GetServerDateTime()));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DemoMode_ReturnsTheShippedSamples_EncryptedWhenCryptIsOn(bool crypt)
        {
            // Sample replies shipped with the library, one file per method.
            var stub = Path.Combine(StandIn.Root, "ZenlaZo", "Stub");
            Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "C:", "eClaimsWebService", "Stub"));
            // Copies overwrite, so each run refreshes the samples.
            foreach (var file in Directory.GetFiles(stub))
                File.Copy(file, @"C:\eClaimsWebService\Stub\" + Path.GetFileName(file), true);
            var epcb = NewEpcb(crypt);
            epcb.RunInDemoMode(true);
            var doh = NewDoh();
            doh.RunInDemoMode(true);
            // Each key is also the sample's file name; every argument is empty because demo mode
            // must ignore them.
            var calls = new Dictionary<string, Func<string>>
            {
                ["CheckUploadStatus"] = () => epcb.CheckUploadStatus("", "", "", "", ""),
                ["ExtractAssignedList"] = () => epcb.ExtractAssignedList("", "", "", "", "", ""),
                ["IsMemberAssigned"] = () => epcb.IsMemberAssigned("", "", "", ""),
                ["SubmitReport"] = () => epcb.SubmitReport("", "", "", "", "", "", ""),
                ["IsAtcValid"] = () => epcb.IsAtcValid("", "", "", "", "", ""),
                ["ExtractUploadedReport"] = () => epcb.ExtractUploadedReport("", "", "", ""),
                ["GenerateSap"] = () => epcb.GenerateSap("", "", ""),
                ["GetSapInfo"] = () => epcb.GetSapInfo("", "", "", ""),
                ["GetSapStatus"] = () => epcb.GetSapStatus("", "", "", ""),
                ["GetSapListing"] = () => epcb.GetSapListing("", "", "", ""),
            };

            foreach (var call in calls)
                Assert.Equal(File.ReadAllText(Path.Combine(stub, call.Key + ".xml")), crypt ? Open(call.Value()) : call.Value());
            // The GetServerDateTime sample is compared with surrounding whitespace removed.
            Assert.Equal(File.ReadAllText(Path.Combine(stub, "GetServerDateTime.xml")).Trim(), epcb.GetServerDateTime());
            Assert.Equal("TRK-DEMO-0001", Eligible(epcb, "", "", "", "").TrackingNumber);
            var claims = new ElectronicClaims();
            claims.XmlCryptSetting(StandIn.LibraryToken, "", false);
            claims.RunInDemoMode(true);
            // ElectronicClaims has its own demo switch, and with crypt off its sample comes back
            // unchanged.
            Assert.Equal(File.ReadAllText(Path.Combine(stub, "CheckSinglePeriod.xml")), claims.CheckSinglePeriod("", "", "", "", "", "", "", "", "", "", "", ""));
            // In demo mode the DOH test reports Offline.
            Assert.Equal("Offline", doh.AuthenticationTest());
        }

        [Fact]
        public void EveryServiceMember_IsRefusedWithoutTheLibraryToken()
        {
            _ = StandIn.PhilHealth;
            var epcb = new Epcb();
            // Any token other than StandIn.LibraryToken; each value-returning IEpcb method is then
            // invoked with empty strings.
            epcb.XmlCryptSetting("YOUR_XML_CRYPT_PASSWORD", Passphrase, false);
            // No XmlCryptSetting call at all; AuthenticationTest must still throw
            // InvalidTokenException.
            var doh = new NehEhrSv();

            // Invoke wraps what the method throws, so the inner exception is the one checked.
            foreach (var member in typeof(IEpcb).GetMethods().Where(m => m.ReturnType != typeof(void)))
            {
                var thrown = Assert.Throws<TargetInvocationException>(() => member.Invoke(epcb, member.GetParameters().Select(p => (object)"").ToArray()));
                Assert.IsType<InvalidTokenException>(thrown.InnerException);
            }
            Assert.Throws<InvalidTokenException>(() => doh.AuthenticationTest());
        }

        [Fact]
        public void AuthenticationTest_IsOnlineForTheHeldServiceUser_AndRefusedByAServiceWithoutIt()
        {
            // With the normal data the held DOH user authenticates.
            Assert.Equal("Online", NewDoh().AuthenticationTest());

            var data = XElement.Load(Path.Combine(StandIn.Root, "stubs", "PhilHealthStandIn", "data", "epcb-data.xml"));
            // Without the dohUser password the edited data cannot authenticate the service user.
            data.Elements("dohUser").Attributes("password").Remove();
            var path = Path.Combine(Path.GetTempPath(), "epcb-data-" + Guid.NewGuid().ToString("N") + ".xml");
            data.Save(path);
            // EPCB_STANDIN_DATA points the second server at the edited file.
            Environment.SetEnvironmentVariable("EPCB_STANDIN_DATA", path);
            try
            {
                using (var other = new StandIn("PhilHealthStandIn"))
                {
                    // The client is created while the library points at the second server, then
                    // the library is pointed back. The fault shows the client kept the address it
                    // was created with.
                    StandIn.PointLibraryAt(other.Port);
                    var doh = NewDoh();
                    StandIn.PointLibraryAt(StandIn.PhilHealth.Port);
                    Assert.Contains("Authentication failed", Assert.Throws<FaultException>(() => doh.AuthenticationTest()).Message);
                }
            }
            finally
            {
                // Restored in finally, so a failure cannot leave later tests on a stopped server
                // or the edited data.
                StandIn.PointLibraryAt(StandIn.PhilHealth.Port);
                Environment.SetEnvironmentVariable("EPCB_STANDIN_DATA", null);
                File.Delete(path);
            }
        }
    }
}
