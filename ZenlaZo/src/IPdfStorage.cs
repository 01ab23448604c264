/*
 * COM-visible, IDispatch-only contract for sending files to a request URI and for splitting a PDF.
 * Both upload methods take the URI and credentials as arguments on every call.
 */
using System;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;

namespace ZenlaZo
{
    [ComVisible(true)]
    [Guid("E94DCBFF-827C-47B6-815C-8269A1D2F4EC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPdfStorage
    {
        string UploadEncryptedFile(string requestUri, string pUserName, string pUserPassword, string filePath, string fileDescriptionCode, string pmccNo, string idNum , string fileExtension);

        string UploadClaimCount(string requestUri, string pUserName, string pUserPassword, string filePath, string pmccNo);

        /// <summary>
        /// sizeLimit is the only non-string parameter here, and the contract states no unit for it.
        /// </summary>
        string SplitPDF(string inputPath, string outputPath, int sizeLimit);
    }
}
