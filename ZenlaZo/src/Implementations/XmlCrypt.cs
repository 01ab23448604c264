/*
 * Exposes payload encryption and decryption with a passphrase to COM callers. Each call creates a
 * fresh encryptor with logging turned off, so no state is shared between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using ZenlaZo.Helper;

namespace ZenlaZo.Implementations
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F77CD26C-7B4B-4D23-ACD0-566B20F4076D")]
    [ComVisible(true)]
    [ProgId("CalraVoXmlCrypt")]
    public class XmlCrypt : IXmlCrypt
    {
        #region Public Methods.

        /// <summary>
        /// The argument order is passphrase first and payload second, the reverse of the
        /// encryptor's own methods.
        /// </summary>
        public string DecryptXmlPayLoad(string pUserPassword, string encryptedXml)
        {
            var cryptor = new PhilHealthEClaimsEncryptor();
            cryptor.LoggingEnabled = false;
            var xml = cryptor.DecryptPayloadDataToXml(encryptedXml, pUserPassword);
            return xml;
        }

        public string EncryptXmlPayLoad(string pUserPassword, string xmlContent)
        {
            var cryptor = new PhilHealthEClaimsEncryptor();
            cryptor.LoggingEnabled = false;
            var xml = cryptor.EncryptXmlPayload(xmlContent, pUserPassword);
            return xml;
        }

        #endregion
    }
}
