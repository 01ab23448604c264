/*
 * COM-visible, IDispatch-only contract with one method that takes a key file path and a PDF source
 * path and returns a string.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenlaZo
{
    [ComVisible(true)]
    [Guid("8AACA690-0837-4148-A480-A1266A6FB04D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPdfEncrypt
    {
        string Encrypt(string keyFilePath, string pdfSourcePath);
    }
}
