/*
 * COM-visible, IDispatch-only pair of string-to-string methods. Each takes the user password
 * first, and the plain or encrypted XML text second.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaZo
{
    [ComVisible(true)]
    [Guid("36F2E0B2-A057-4D02-A38F-2334F65A963A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IXmlCrypt
    {
        string EncryptXmlPayLoad(string pUserPassword, string xmlContent);

        string DecryptXmlPayLoad(string pUserPassword, string encryptedXml);
    }
}
