/*
 * Tests the library's local helpers without a server: XmlCrypt round trips, the token check and
 * crypt switch in ElectronicClaims.WriteXmlToFile, DTD validation for both root elements, and
 * PdfStorage.SplitPDF on a generated five-page PDF. Each test instance gets its own new temp
 * folder from the _dir initializer, and Dispose removes it with everything written into it, so
 * tests share no files. StandIn.LibraryToken, read by reflection from the library, is the token
 * that lets WriteXmlToFile run.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using ZenlaZo.Helper;
using ZenlaZo.Implementations;

namespace ZenlaZo.Tests
{
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs once per test; the Guid in N
        /// format (32 hex digits, no dashes) keeps each folder apart from any left behind by
        /// earlier runs.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zenlazo-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The recursive flag deletes the files the tests wrote inside _dir along with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void XmlCrypt_DecryptsWhatItEncrypted_AndRefusesAnotherPassphrase()
        {
            var crypt = new XmlCrypt();
            // The passphrase comes first and the payload second; the result is a string envelope
            // that DecryptXmlPayLoad takes back.
            var envelope = crypt.EncryptXmlPayLoad("secret", "<CLAIM pClaimNumber=\"1\"/>");

            // The element name must not show in the envelope, so the payload is not passed through
            // as plain text.
            Assert.DoesNotContain("CLAIM", envelope);
            Assert.Equal("<CLAIM pClaimNumber=\"1\"/>", crypt.DecryptXmlPayLoad("secret", envelope));
            // ThrowsAny accepts any CryptographicException subtype, so a wrong passphrase must
            // fail in decryption rather than return altered text.
            Assert.ThrowsAny<CryptographicException>(() => crypt.DecryptXmlPayLoad("other", envelope));
        }

        [Fact]
        public void WriteXmlToFile_IsRefusedWithoutTheLibraryToken()
        {
            var claims = new ElectronicClaims();
            // Crypt is off here, so the refusal below can only come from the token check and not
            // from encryption.
            claims.XmlCryptSetting("YOUR_XML_CRYPT_PASSWORD", "key", false);

            Assert.Throws<InvalidTokenException>(() => claims.WriteXmlToFile(Path.Combine(_dir, "a.xml"), "<a/>"));
            // The refusal must come before the file is created.
            Assert.False(File.Exists(Path.Combine(_dir, "a.xml")));
        }

        [Fact]
        public void WriteXmlToFile_WritesPlainOrEncryptedAsCryptIsSet()
        {
            var claims = new ElectronicClaims();
            // The same instance is reconfigured between the two writes, so each XmlCryptSetting
            // call takes effect for the writes that follow it.
            claims.XmlCryptSetting(StandIn.LibraryToken, "key", false);
            claims.WriteXmlToFile(Path.Combine(_dir, "plain.xml"), "<a/>");
            claims.XmlCryptSetting(StandIn.LibraryToken, "key", true);
            claims.WriteXmlToFile(Path.Combine(_dir, "crypt.xml"), "<a/>");

            Assert.Equal("<a/>", File.ReadAllText(Path.Combine(_dir, "plain.xml")));
            // A new XmlCrypt with the same key reads the file back, so the envelope does not
            // depend on the instance that made it.
            Assert.Equal("<a/>", new XmlCrypt().DecryptXmlPayLoad("key", File.ReadAllText(Path.Combine(_dir, "crypt.xml"))));
        }

        [Theory]
        [InlineData("EPCB")]
        [InlineData("eCLAIMS")]
        public void DtdValidation_ReturnsEmptyForAFittingFile_AndTheErrorOtherwise(string root)
        {
            var dtd = Path.Combine(_dir, "rules.dtd");
            // The DTD requires at least one ITEM, each with a pCode attribute; bad.xml leaves
            // pCode out, so only it fails.
            File.WriteAllText(dtd, "<!ELEMENT " + root + " (ITEM+)>\n<!ELEMENT ITEM EMPTY>\n<!ATTLIST ITEM pCode CDATA #REQUIRED>\n");
            File.WriteAllText(Path.Combine(_dir, "good.xml"), "<" + root + "><ITEM pCode=\"1\"/></" + root + ">");
            File.WriteAllText(Path.Combine(_dir, "bad.xml"), "<" + root + "><ITEM/></" + root + ">");
            var claims = new ElectronicClaims();
            // EPCB goes through the CF4 validator and eCLAIMS through the eClaims one; both must
            // return an empty string on success and a text starting with Validation error on
            // failure.
            Func<string, string> validate = file => root == "EPCB" ? claims.ValidateCf4XmlToDtd(file, dtd) : claims.ValidateEclaimsXmlToDtd(file, dtd);

            Assert.Equal("", validate(Path.Combine(_dir, "good.xml")));
            Assert.StartsWith("Validation error", validate(Path.Combine(_dir, "bad.xml")));
        }

        [Fact]
        public void SplitPDF_WritesPartsOfThePagesAndReturnsTheirPaths()
        {
            var source = Path.Combine(_dir, "claim.pdf");
            var document = new Document();
            PdfWriter.GetInstance(document, new FileStream(source, FileMode.Create));
            document.Open();
            for (var page = 1; page <= 5; page++)
            {
                // NewPage comes only before pages two to five, so the source ends with exactly
                // five pages.
                if (page > 1) document.NewPage();
                document.Add(new Paragraph("Page " + page));
            }
            // Close writes out the PDF, and it must come before SplitPDF reads the file.
            document.Close();

            // With 1 as the third argument, the asserts below expect a first part of three pages
            // and a second of two, named after the source with -1 and -2; the paths come back
            // joined by semicolons, and RemoveEmptyEntries drops an empty entry after a trailing
            // separator.
            var parts = new PdfStorage().SplitPDF(source, _dir, 1).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(new[] { _dir + "\\claim-1.pdf", _dir + "\\claim-2.pdf" }, parts);
            Assert.Equal(3, new PdfReader(Path.Combine(_dir, "claim-1.pdf")).NumberOfPages);
            Assert.Equal(2, new PdfReader(Path.Combine(_dir, "claim-2.pdf")).NumberOfPages);
        }
    }
}
