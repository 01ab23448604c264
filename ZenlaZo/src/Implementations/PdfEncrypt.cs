/*
 * Encrypts a PDF with the public key from a key file, writes the result beside the source and
 * returns the encryptor's status text.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ZenlaZo.Helper;

namespace ZenlaZo.Implementations
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2CF2AB53-D991-4AD9-A504-D26E8753E098")]
    [ComVisible(true)]
    [ProgId("MedSyseClaimsPDF")]
    public class PdfEncrypt :IPdfEncrypt
    {
        #region Public Methods.

        public string Encrypt(string keyFilePath, string pdfSourcePath)
        {
            // A missing key file yields a message instead of an exception, so callers must inspect
            // the returned text.
            if (!File.Exists(keyFilePath))
                return "Cannot find the indicated public key file!";

            // For example, C:\Docs\Scan.PDF becomes c:\docs\scan.pdf.enc, because the whole path
            // is lowercased.
            var outputFile = string.Format("{0}{1}", pdfSourcePath.ToLower(), ".enc");
            var cryptor = new PhilHealthEClaimsEncryptor(keyFilePath);
            cryptor.LoggingEnabled = false;
            var status = cryptor.EncryptImageFile(pdfSourcePath, "application/pdf", outputFile);
            return status;
        }

        #endregion
    }
}
