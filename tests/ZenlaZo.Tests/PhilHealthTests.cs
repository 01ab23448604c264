/*
 * Drives ElectronicClaims, PdfStorage and PdfEncrypt over HTTP and SOAP against the PhilHealth
 * server that StandIn starts, checking answers fixed by the held data and the exact error texts
 * each call returns or throws. Claims() builds a client in a set order: reading StandIn.PhilHealth
 * first starts the server and rewrites the library config to point at it, then GetToken,
 * XmlCryptSetting and RunInDemoMode configure the client. Each test gets its own temp folder
 * through _dir, deleted again on Dispose. Calls that show Windows Forms message boxes run through
 * ClosingBoxes, which dismisses each box so the call can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;
using ZenlaZo.Helper;
using ZenlaZo.Implementations;
using ZenlaZo.Models;

namespace ZenlaZo.Tests
{
    /// <summary>
    /// ElectronicClaims, PdfStorage and PdfEncrypt against the PhilHealth stand-in, which answers from
    /// stubs/PhilHealthStandIn/data/eclaims-data.xml and from what it was sent.
    /// </summary>
    public class PhilHealthTests : IDisposable
    {
        /// <summary>
        /// Credentials and cipher key the server holds; Key must match the server's cipher key or
        /// the answers cannot be decrypted, as the wrong-key test shows.
        /// </summary>
        private const string AccreNo = "H93012345", SoftCert = "SC-CALRAVO-0001", Password = "calravo-pw", Hospital = "012345", Key = "CalraVo-Cipher-2024";
        /// <summary>
        /// Claim series in the held data, in the order GetClaimStatus reports them: in process,
        /// returned, denied and paid with cheque.
        /// </summary>
        private const string Juan = "240115000000101", Maria = "240116000000102", Pedro = "240117000000103", Paid = "240118000000104";
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "philhealth-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Reading the port goes through StandIn.PhilHealth, which starts the server on first use.
        /// </summary>
        private static string Base => "http://127.0.0.1:" + StandIn.PhilHealth.Port + "/PHIC/";

        /// <summary>
        /// The defaults give a working encrypted live client; each parameter lets a test break one
        /// piece on its own, such as the cipher key, the token, demo mode or the software
        /// certificate id.
        /// </summary>
        private static ElectronicClaims Claims(bool crypt = true, string key = Key, string token = null, bool demo = false, string softCert = SoftCert)
        {
            // The discard forces the lazy server start and config rewrite first, so the config
            // already points at the server when the client is built and used.
            _ = StandIn.PhilHealth;
            var claims = new ElectronicClaims();
            claims.GetToken(AccreNo, softCert);
            // A null token means the library's own token, the only one these tests expect to be
            // accepted.
            claims.XmlCryptSetting(token ?? StandIn.LibraryToken, key, crypt);
            claims.RunInDemoMode(demo);
            return claims;
        }

        /// <summary>
        /// Overwrites any file of the same name, which the cf5 helper relies on when it rewrites
        /// cf5.xml for each code.
        /// </summary>
        private string WriteFile(string name, byte[] content)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Runs a call that shows message boxes (Windows Forms under Mono, in the X display that
        /// xvfb-run gives the test run) and presses Enter on each box from outside with xdotool.
        /// </summary>
        private static T ClosingBoxes<T>(Func<T> call)
        {
            // The call runs on a pool thread so this thread stays free to dismiss boxes while the
            // call blocks on them.
            var task = Task.Run(call);
            // Every 300 ms while the call is still running, xdotool looks for a visible window
            // titled exactly Error, Success, CF5 Info or Submission Failed, focuses it and sends
            // Return; WaitForExit keeps one search from overlapping the next.
            while (!((IAsyncResult)task).AsyncWaitHandle.WaitOne(300))
                using (var xdotool = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                    "search --onlyvisible --name \"^(Error|Success|CF5 Info|Submission Failed)$\" windowfocus --sync key Return") { UseShellExecute = false }))
                    xdotool.WaitForExit();
            // GetResult rethrows the call's own exception rather than an AggregateException, so
            // tests can assert on its type and message.
            return task.GetAwaiter().GetResult();
        }

        [Fact]
        public void WADLToken_IssuesATokenForHeldCredentials_AndRefusesOthers()
        {
            // A token is 32 lowercase hex digits; a software certificate id the server does not
            // hold brings back the service's error text in a plain Exception.
            Assert.Matches("^[0-9a-f]{32}$", Claims().WADLToken());
            Assert.Equal("Error from service: Invalid accreditation number or software certificate id.",
                Assert.Throws<Exception>(() => Claims(softCert: "SC-OTHER").WADLToken()).Message);
        }

        [Fact]
        public void GetClaimStatus_ReturnsTrailDefectsDenialAndPayment()
        {
            // The four series go as one comma-separated string, and the answer lists their claims
            // in the same order.
            var status = Claims().GetClaimStatus(SoftCert, "", Hospital, string.Join(",", Juan, Maria, Pedro, Paid));

            // AsOf is compared with today's date in MM-dd-yyyy, the date format these calls use.
            Assert.Equal(DateTime.Now.ToString("MM-dd-yyyy"), status.AsOf);
            Assert.Equal(new[] { "IN PROCESS", "RETURN", "DENIED", "WITH CHEQUE" }, status.Claim.Select(c => c.Status));
            Assert.Equal("N", status.Claim[0].IsAdjustment);
            Assert.Equal(new[] { "RECEIVED", "EVALUATION" }, status.Claim[0].Trail.Process.Select(p => p.ProcessStage));
            Assert.Equal("Incomplete CF2", status.Claim[1].Return.Defects[0].Deficiency);
            Assert.Equal(new[] { "Attending physician signature on CF2", "Discharge diagnosis" }, status.Claim[1].Return.Defects[0].Requirement.Select(r => r.pRequirement));
            Assert.Equal("Filed beyond 60 days after discharge", status.Claim[2].Denied.Reason[0].pReason);
            Assert.Equal("15000.00", status.Claim[3].Payment.TotalClaimAmountPaid);
            Assert.Equal(new[] { "CHK-778899", "CHK-778900" }, status.Claim[3].Payment.Payee.Select(p => p.CheckNo));
            // Charge[1] is the second charge line of the paid claim, so this checks the charge
            // list as well as the payment total.
            Assert.Equal("4050.00", status.Claim[3].Charge[1].NetAmount);
        }

        [Fact]
        public void GetClaimStatus_RefusesAnUnknownSeriesAWrongCipherKeyAndAWrongToken()
        {
            // Three separate failures: an unknown series comes back as the HTTP status text, a
            // wrong cipher key as a decryption failure, and a token other than the library's own
            // as InvalidTokenException.
            Assert.Equal("Error: NotFound", Assert.Throws<Exception>(() => Claims().GetClaimStatus(SoftCert, "", Hospital, "999999999999999")).Message);
            Assert.ThrowsAny<CryptographicException>(() => Claims(key: "wrong-key").GetClaimStatus(SoftCert, "", Hospital, Juan));
            Assert.Throws<InvalidTokenException>(() => Claims(token: "YOUR_XML_CRYPT_PASSWORD").GetClaimStatus(SoftCert, "", Hospital, Juan));
        }

        [Fact]
        public void UploadClaimCount_StoresTheFileAndAnswersItsUrl_AndRefusesAWrongPassword()
        {
            var file = WriteFile("count.xml", System.Text.Encoding.UTF8.GetBytes("<COUNTS><COUNT pMonth=\"2024-01\" pClaims=\"3\"/></COUNTS>"));
            var storage = new PdfStorage();

            // Success returns the stored file's URL and a refusal returns its text, so neither
            // path throws.
            var url = storage.UploadClaimCount(Base + "storage/upload", "calravo", "storage-pw", file, Hospital);
            // The URL sits under the hospital code and a claimcount folder; the rest of the name
            // is not fixed.
            Assert.StartsWith(Base + "storage/files/012345/claimcount/", url);
            // Downloading the URL must give back the uploaded bytes unchanged.
            Assert.Equal(File.ReadAllBytes(file), new WebClient().DownloadData(url));
            Assert.Equal("Upload refused: invalid user name or password.", storage.UploadClaimCount(Base + "storage/upload", "calravo", "wrong", file, Hospital));
        }

        [Fact]
        public void PdfEncrypt_WritesAnEncFileThatTheStorageDecryptsIntoItsSlot()
        {
            // A minimal PDF body whose bytes are compared again after the encrypt, upload and
            // decrypt round trip.
            var pdf = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");
            // The upper-case name shows, through the path built below, that Encrypt writes its
            // output at the lower-cased source path with .enc appended.
            var source = WriteFile("Scan.PDF", pdf);
            var publicKey = Path.Combine(StandIn.Root, "stubs", "PhilHealthStandIn", "data", "storage-public-key.xml");
            var storage = new PdfStorage();

            // A missing key file is reported as a return string, not as an exception.
            Assert.Equal("Cannot find the indicated public key file!", new PdfEncrypt().Encrypt(Path.Combine(_dir, "none.xml"), source));
            Assert.Equal("SUCCESS", new PdfEncrypt().Encrypt(publicKey, source));
            var encrypted = source.ToLower() + ".enc";
            // The PDF header must not survive encryption.
            Assert.DoesNotContain("%PDF", File.ReadAllText(encrypted));

            // A new id keeps these slots clear of uploads from earlier runs.
            var idNum = Guid.NewGuid().ToString("N");
            // With empty file type and hospital code, successive uploads under one id are named
            // CF1 and then CF2, and the folder falls back to the Hospital code.
            var first = storage.UploadEncryptedFile(Base + "storage/upload", "calravo", "storage-pw", encrypted, "", "", idNum, "pdf");
            var second = storage.UploadEncryptedFile(Base + "storage/upload", "calravo", "storage-pw", encrypted, "", "", idNum, "pdf");
            // Naming SOA and another hospital code overrides both, and the extension given with or
            // without its dot still ends in .pdf.
            var named = storage.UploadEncryptedFile(Base + "storage/upload", "calravo", "storage-pw", encrypted, "SOA", "012346", idNum, ".pdf");
            Assert.Equal(Base + "storage/files/012345/" + idNum + "/CF1.pdf", first);
            Assert.Equal(Base + "storage/files/012345/" + idNum + "/CF2.pdf", second);
            Assert.Equal(Base + "storage/files/012346/" + idNum + "/SOA.pdf", named);
            // The server decrypts the upload, so the download equals the original PDF bytes.
            Assert.Equal(pdf, new WebClient().DownloadData(named));
            // A wrong password gives the refusal text as the return value, even with an empty id.
            Assert.Equal("Upload refused: invalid user name or password.", storage.UploadEncryptedFile(Base + "storage/upload", "calravo", "x", encrypted, "", "", "", "pdf"));
        }

        [Fact]
        public void ServerVersionAndDateTime_AnswerInLiveAndDemoMode()
        {
            Assert.Equal("eClaims 3.0 stand-in 1.0", Claims().GetServerVersion());
            Assert.StartsWith(DateTime.Now.ToString("MM-dd-yyyy"), Claims().GetServerDateTime());
            Assert.StartsWith(DateTime.Now.ToString("MM-dd-yyyy"), Claims(demo: true).GetServerDateTime());
            // The token check also guards the version call.
            Assert.Throws<InvalidTokenException>(() => Claims(token: "x").GetServerVersion());

            // Demo mode takes its token from the test server alone, so it answers while the live address is down.
            var config = typeof(ServiceManager).Assembly.Location + ".config";
            // Matches the base URL entry as PointLibraryAt wrote it, so Replace changes only that
            // entry, to port 1 on loopback.
            var live = "key=\"PhilHealthBaseUrl\" value=\"" + Base;
            var saved = File.ReadAllText(config);
            File.WriteAllText(config, saved.Replace(live, "key=\"PhilHealthBaseUrl\" value=\"http://127.0.0.1:1/PHIC/"));
            var demo = Claims(demo: true);
            // The config is restored before the assertion, so a failed assert cannot leave the
            // address broken for later tests.
            File.WriteAllText(config, saved);
            Assert.StartsWith(DateTime.Now.ToString("MM-dd-yyyy"), demo.GetServerDateTime());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MemberPinAndEligibility_FollowTheHeldMembers(bool crypt)
        {
            // Runs once with crypt on and once off, so the same answers must come through both
            // payload paths.
            var claims = Claims(crypt);
            // Only the PIN, the names and the admission date vary; admission and discharge are the
            // same day, and the patient's names repeat the member's.
            Func<string, string, string, string, EligibilityResponse> eligible = (pin, last, first, admitted) => claims.IsClaimEligible(SoftCert, "", Hospital, pin,
                last, first, "", "", "1980-01-15", "", "", "M", admitted, admitted, last, first, "", "", "1980-01-15", "M", "S", "", "", "", "", "", "1", "N");

            Assert.Equal("190123456789", claims.GetMemberPin(SoftCert, "", Hospital, "DELA CRUZ", "JUAN", "SANTOS", "", "1980-01-15"));
            // The member found by GetMemberPin is eligible for this admission and gets tracking
            // and reference numbers with fixed prefixes.
            var yes = eligible("190123456789", "DELA CRUZ", "JUAN", "06-01-2024");
            Assert.Equal("YES", yes.IsOk);
            Assert.StartsWith("TRK", yes.TrackingNumber);
            Assert.StartsWith("REF", yes.ReferenceNo);
            Assert.Equal(("45", "N", "YES", "YES", "EP", "EMPLOYED PRIVATE"), (yes.RemainingDays, yes.IsNhts, yes.With3Over6, yes.With9Over12, yes.Member.MemberCategoryId, yes.Member.MemberCategoryDescription));
            // The second member's admission is not covered by contributions, so the answer is NO
            // and the first required document states the reason.
            var no = eligible("010987654321", "REYES", "MARIA", "09-01-2024");
            Assert.Equal("NO", no.IsOk);
            Assert.Equal(("PBEF", "No contributions covering the admission date 09-01-2024"), (no.Documents.Document[0].Code, no.Documents.Document[0].Name));
            // An unknown member brings the server error with a fixed prefix, whether through
            // GetMemberPin or through IsClaimEligible with an empty PIN.
            Assert.Equal("Service responded with an error: No member found with the given name and birth date.",
                Assert.Throws<Exception>(() => claims.GetMemberPin(SoftCert, "", Hospital, "NOBODY", "JUAN", "", "", "1980-01-15")).Message);
            Assert.StartsWith("Service responded with an error: No member found", Assert.Throws<Exception>(() => eligible("", "NOBODY", "X", "06-01-2024")).Message);
        }

        [Fact]
        public void Doctors_AccreditationPeriodAndPan()
        {
            var claims = Claims();

            // An accredited doctor's answer carries the accreditation period the server holds.
            var accredited = claims.IsDoctorAccredited(SoftCert, "", Hospital, "1101-1234567-8", "06-01-2024", "06-05-2024");
            Assert.Equal(("YES", "01-01-2024", "12-31-2026"), (accredited.IsAccredited, accredited.AccreditationStart, accredited.AccreditationEnd));
            Assert.Equal("NO", claims.IsDoctorAccredited(SoftCert, "", Hospital, "1102-7654321-0", "06-01-2024", "06-05-2024").IsAccredited);
            // A lookup by name and birth date returns the same accreditation number checked above.
            Assert.Equal("1101-1234567-8", claims.GetDoctorPAN(SoftCert, "", Hospital, "", "SANTOS", "ANA", "REYES", "", "1975-07-20"));
            Assert.StartsWith("Service responded with an error: No doctor", Assert.Throws<Exception>(() => claims.GetDoctorPAN(SoftCert, "", Hospital, "", "X", "Y", "", "", "1975-07-20")).Message);
            // A malformed accreditation number gives an answer the library cannot deserialize,
            // thrown as an Exception rather than read as NO.
            Assert.StartsWith("Failed to deserialize", Assert.Throws<Exception>(() => claims.IsDoctorAccredited(SoftCert, "", Hospital, "0000", "06-01-2024", "06-05-2024")).Message);
        }

        [Fact]
        public void SearchEmployerAndCaseRate_FilterTheHeldLists()
        {
            var claims = Claims();

            // The name search ignores case and keeps the held order; a search by number alone
            // returns exactly one employer.
            Assert.Equal(new[] { "ACME TRADING CORPORATION", "ACME FOODS INCORPORATED" }, claims.SearchEmployer(SoftCert, "", Hospital, "", "acme").Employer.Select(e => e.Name));
            Assert.Equal("8 QUIRINO STREET, DAVAO CITY", claims.SearchEmployer(SoftCert, "", Hospital, "200000777777", "").Employer.Single().Address);
            // A code search yields one case rate, whose first Amount row holds both the primary
            // and secondary fees.
            var dengue = claims.SearchCaseRate(SoftCert, "", Hospital, "A90", "", "", "06-01-2024").CaseRates.Single();
            Assert.Equal(("CR-A90", "7000", "3000"), (dengue.CaseRateCode, dengue.Amount[0].PrimaryHCIFee, dengue.Amount[0].PrimaryProfFee));
            Assert.Equal(("5000", "3500", "1500"), (dengue.Amount[0].SecondaryCaseRate, dengue.Amount[0].SecondaryHCIFee, dengue.Amount[0].SecondaryProfFee));
            // A description search depends on the date: the same term finds nothing at the later
            // date and one rate at the earlier one.
            Assert.Empty(claims.SearchCaseRate(SoftCert, "", Hospital, "", "", "appendectomy", "06-01-2024").CaseRates);
            Assert.Single(claims.SearchCaseRate(SoftCert, "", Hospital, "", "", "appendectomy", "06-01-2021").CaseRates);
            // With both search terms empty, the answer cannot be deserialized.
            Assert.StartsWith("Failed to deserialize", Assert.Throws<Exception>(() => claims.SearchEmployer(SoftCert, "", Hospital, "", "")).Message);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EClaimsUpload_ThenClaimsMapStatusAndRequiredDocument(bool crypt)
        {
            // Crypt on runs live and crypt off runs demo; with the second client in the loop
            // below, each parameter covers both upload branches.
            var claims = Claims(crypt, demo: !crypt);
            // A new transmittal number per run, since the server remembers received transmittals
            // and refuses a repeat, as the loop below shows.
            var transmittal = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var xml = "<eCLAIMS pHospitalCode=\"012345\"><eTRANSMITTAL pHospitalTransmittalNo=\"" + transmittal + "\" pTotalClaims=\"1\"><CLAIM pClaimNumber=\"C-1\">"
                + "<CF1 pMemberPIN=\"190123456789\" pPatientLastName=\"DELA CRUZ\" pPatientFirstName=\"ANA\" pPatientMiddleName=\"\" pPatientSuffix=\"\"/>"
                + "<CF2 pAdmissionDate=\"06-01-2024\" pDischargeDate=\"06-03-2024\"/></CLAIM></eTRANSMITTAL></eCLAIMS>";

            // The receipt repeats the transmittal number, claim count and hospital code from the
            // XML.
            var receipt = claims.EClaimsUpload(SoftCert, "", Hospital, xml);
            Assert.Equal((transmittal, "1", "012345"), (receipt.HospitalTransmittalNo, receipt.TotalClaims, receipt.HospitalCode));
            // The receipt ticket number leads to the map that links claim C-1 to the series it was
            // given.
            var map = claims.GetUploadedClaimsMap(SoftCert, "", Hospital, receipt.ReceiptTicketNumber);
            Assert.Equal(("C-1", "ANA"), (map.Mapping.Single().ClaimNumber, map.Mapping.Single().PatientFirstName));
            var series = map.Mapping.Single().ClaimSeriesLhio;
            Assert.Equal("IN PROCESS", claims.GetClaimStatus(SoftCert, "", Hospital, series).Claim.Single().Status);
            // Adding a document appends a stage to the claim's trail, seen as the last process
            // stage.
            Assert.True(claims.AddRequiredDocument(SoftCert, "", Hospital, series, "<DOCUMENT pType=\"OR\"/>"));
            Assert.Equal("REQUIRED DOCUMENT RECEIVED", claims.GetClaimStatus(SoftCert, "", Hospital, series).Claim.Single().Trail.Process.Last().ProcessStage);

            // A refused upload: the live and the demo branch throw the decrypted errors, with crypt on or off.
            foreach (var branch in new[] { claims, Claims(crypt, demo: crypt) })
                Assert.Equal("Error processing eReceipt | DecryptedReceipt: {\"errors\":[\"The transmittal " + transmittal + " was already received.\"]}",
                    Assert.Throws<Exception>(() => branch.EClaimsUpload(SoftCert, "", Hospital, xml)).Message);
            // An unknown ticket number comes back as the HTTP status text.
            Assert.Equal("Error: NotFound", Assert.Throws<Exception>(() => claims.GetUploadedClaimsMap(SoftCert, "", Hospital, "0")).Message);
        }

        [Fact]
        public void GetVoucherDetails_ReturnsTheHeldVoucher()
        {
            // The voucher covers only the paid claim, with its two charges and the same two
            // cheques as its status.
            var voucher = Claims().GetVoucherDetails(SoftCert, "", Hospital, "V2024-000501");

            Assert.Equal("V2024-000501", voucher.VoucherNo);
            Assert.Equal(Paid, voucher.Claim.Single().ClaimSeriesLhio);
            Assert.Equal(2, voucher.Claim.Single().Charge.Length);
            Assert.Equal(("01-25-2024", "15000.00"), (voucher.VoucherDate, voucher.Summary.TotalAmount));
            Assert.Equal(new[] { "CHK-778899", "CHK-778900" }, voucher.Summary.Payee.Select(p => p.CheckNo));
        }

        [Fact]
        public void ValidateESOA_ThrowsTheStandInsErrors()
        {
            // The amount is not numeric, which the ANY content in the DTD does not check, so the
            // error can only come from the server.
            var soa = WriteFile("soa.xml", System.Text.Encoding.UTF8.GetBytes("<eSOA><ITEM pTotalAmount=\"abc\"/></eSOA>"));
            File.WriteAllText(Path.Combine(_dir, "esoa.dtd"), "<!ELEMENT eSOA ANY>");

            Assert.Equal("Service responded with an error: {\"errors\":[\"ITEM/@pTotalAmount is not an amount: abc\"]}",
                Assert.Throws<Exception>(() => Claims().ValidateESOAXmlToDtd(soa, Path.Combine(_dir, "esoa.dtd"))).Message);
        }

        [Fact]
        public void SoapSearchHospitalAndCheckSinglePeriod()
        {
            // SOAP calls take the password directly, and both crypt and plain clients must work
            // with them.
            var crypt = Claims();
            var plain = Claims(false);

            Assert.Equal("CALRAVO GENERAL HOSPITAL", crypt.SearchHospital(SoftCert, Password, Hospital, "calravo").Hospital.Single().HospitalName);
            // Another hospital's credentials also work through the plain client, and its search
            // finds two hospitals.
            Assert.Equal(2, plain.SearchHospital("SC-MERCY-0002", "mercy-pw", "077777", "general").Hospital.Length);
            // A wrong password comes back as a SOAP fault whose message is the server's text.
            Assert.Equal("Invalid user name, password or hospital code.", Assert.Throws<FaultException>(() => crypt.SearchHospital(SoftCert, "x", Hospital, "a")).Message);
            // A matching member and date return XML naming the first held series in
            // pClaimSeriesLhio.
            Assert.Equal(Juan, (string)XElement.Parse(plain.CheckSinglePeriod(SoftCert, Password, Hospital, "190123456789", "M", "DELA CRUZ", "JUAN", "02-10-2024", "", "", "", "")).Attribute("pClaimSeriesLhio"));
            // A later date returns a NO element, compared as exact text, so its spacing must
            // match.
            Assert.Equal("<SINGLEPERIOD pResult=\"NO\" />", plain.CheckSinglePeriod(SoftCert, Password, Hospital, "190123456789", "M", "DELA CRUZ", "JUAN", "09-10-2024", "", "", "", ""));
        }

        [Fact]
        public void ClientKeyAndDbUpdates_AreServedAtTheirUrls()
        {
            var claims = Claims();
            var target = Path.Combine(_dir, "update.xml");

            Assert.Equal("CK-012346-2Z8P", claims.GetClientKey("calravo", "storage-pw", Base + "keys.xml", "012346"));
            Assert.Equal("", claims.GetClientKey("calravo", "storage-pw", Base + "keys.xml", "077777"));
            Assert.Contains("401", Assert.Throws<WebException>(() => claims.GetClientKey("calravo", "wrong", Base + "keys.xml", "012345")).Message);
            claims.DownLoadDbUpdates("calravo", "storage-pw", Base + "updates/caserates-update.xml", target);
            Assert.Equal(File.ReadAllText(Path.Combine(StandIn.Root, "stubs", "PhilHealthStandIn", "data", "updates", "caserates-update.xml")), File.ReadAllText(target));
            Assert.Contains("401", Assert.Throws<WebException>(() => claims.DownLoadDbUpdates("calravo", "wrong", Base + "updates/caserates-update.xml", target)).Message);
        }

        [Fact]
        public void MessageBoxPaths_VoucherAndDocumentRefusals_ESoaAndCF5Results()
        {
            // Every call here may show message boxes; ClosingBoxes dismisses them so the calls can
            // return.
            var claims = Claims();
            var dtd = Path.Combine(_dir, "check.dtd");
            // One DTD serves both the eSOA and the CF5 files, so each passes local validation and
            // the CF5 results differ only by the ICD code.
            File.WriteAllText(dtd, "<!ELEMENT eSOA (ITEM)*><!ELEMENT ITEM EMPTY><!ATTLIST ITEM pTotalAmount CDATA #REQUIRED><!ELEMENT CF5 EMPTY><!ATTLIST CF5 pICDCode CDATA #REQUIRED>");
            var soa = WriteFile("soa.xml", System.Text.Encoding.UTF8.GetBytes("<eSOA><ITEM pTotalAmount=\"12.50\"/></eSOA>"));
            // Rewrites the same cf5.xml on each call with the given ICD code.
            Func<string, string> cf5 = code => WriteFile("cf5.xml", System.Text.Encoding.UTF8.GetBytes("<CF5 pICDCode=\"" + code + "\"/>"));
            const string eclaims = "<eCLAIMS><CLAIM pClaimNumber=\"C-9\"/></eCLAIMS>";

            // Uses object as the type because the voucher is not used; the service error comes out
            // as the thrown message.
            Assert.Equal("Error from service: No voucher with number V-0",
                Assert.Throws<Exception>(() => ClosingBoxes<object>(() => claims.GetVoucherDetails(SoftCert, "", Hospital, "V-0"))).Message);
            // A document for an unknown series returns false rather than throwing.
            Assert.False(ClosingBoxes(() => claims.AddRequiredDocument(SoftCert, "", Hospital, "999999999999999", "<DOCUMENT/>")));
            Assert.Equal("", ClosingBoxes(() => claims.ValidateESOAXmlToDtd(soa, dtd)));
            Assert.Equal("", ClosingBoxes(() => claims.ValidateCF5XmlToDtd(cf5("J18.9"), dtd, eclaims)));
            // An unknown code comes back as returned text, not as an exception.
            Assert.Equal("Unknown ICD or RVS code X00.", ClosingBoxes(() => claims.ValidateCF5XmlToDtd(cf5("X00"), dtd, eclaims)));
            // A code with a quote and > makes the CF5 XML malformed; in demo mode this is thrown
            // as a service error, without ClosingBoxes.
            Assert.StartsWith("Service responded with an error: The CF5 or the eClaims XML is not well formed",
                Assert.Throws<Exception>(() => Claims(demo: true).ValidateCF5XmlToDtd(cf5("J18.9\">"), dtd, eclaims)).Message);
        }
    }
}
