using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ZenlaZo.Helper;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ZenlaZo.Implementations
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("433834D4-CE45-42E7-AD5B-58B3340F7621")]
    [ComVisible(true)]
    [ProgId("CalraVoPdfStorage")]
    public class PdfStorage : IPdfStorage
    {
        #region Public Methods.
        /// <summary>
        /// Upload an encrypted image files to PHIC secure object storage server. 
        /// If you specify the PMCC number without specifying the id-num or file description code, the server will upload
        /// the files in the next available slots (based on the server date). 
        /// If you only specify the pmccno and id-num but not the file description code, the server will upload the files to all 
        /// of the available slot (e.g. if there are three files to upload, the server will upload all three files to each slot).
        /// If you use the POST upload method with encrypted files, the server-side application will attempt to decrypt your files and store 
        /// these decrypted files to the PHIC object storage server. If you use the POST1 upload method with encrypted files, the server-side 
        /// application will store these encrypted files to the PHIC object storage server.
        /// </summary>
        /// <param name="requestUri">The host (and optional port) containing the secure upload REST method.</param>
        /// <param name="pUserName">Provide you username to identify and secure your POST.</param>
        /// <param name="pUserPassword"> Your password to identify and secure your POST</param>
        /// <param name="filePath">the path containing the image to be uploaded.</param>
        /// <param name="fileDescriptionCode">(Optional)The File description code for this encrypted image file. If null or empty strings, the next available slot will be used.</param>
        /// <param name="pmccNo">(Optional)The PMCC medical number this encrypted image file will be uploaded. If null or empty strings, the application will use
        ///                      the next available PMCC medical number starting from the assigned medical number whose date matches the server date.</param>
        /// <param name="idNum">(Optional)The user-created identifier of this encrypted image file(e.g.search Date without separators eg. 20121218)</param>
        /// <param name="fileExtension">The extension of the uploaded file.</param>
        /// <returns>An string indicating the status of the upload.</returns>
        public string UploadEncryptedFile(string requestUri, string pUserName, string pUserPassword, string filePath, string fileDescriptionCode, string pmccNo, string idNum, string fileExtension)
        {
            try
            {
                //HttpClient
                using HttpClient httpClient = new HttpClient();
                // Each field goes in as a multipart part whose name the server reads;
                // StringContent throws on null, so optional values must be passed as empty
                // strings.
                using MultipartFormDataContent form = new MultipartFormDataContent();
                var fileContent = File.ReadAllBytes(filePath);
                HttpContent stringUserNameContent = new StringContent(pUserName);
                HttpContent stringPasswordContent = new StringContent(pUserPassword );
                HttpContent stringFileDescriptionCodeContent = new StringContent(fileDescriptionCode);
                HttpContent stringPmccNoContent = new StringContent(pmccNo);
                HttpContent stringIdNumContent = new StringContent(idNum);
                HttpContent stringFileExtensionContent = new StringContent(fileExtension);
                HttpContent bytesContent = new ByteArrayContent(fileContent, 0, fileContent.Length);
                
                form.Add(stringUserNameContent, "name");
                form.Add(stringPasswordContent, "password");
                form.Add(stringFileDescriptionCodeContent, "description");
                form.Add(stringPmccNoContent, "pmccno");
                form.Add(stringIdNumContent, "idnum");
                form.Add(stringFileExtensionContent, "fileExtension");
                // The uploaded file name is the lowercased file name from the path.
                form.Add(bytesContent, "uploadFile", Path.GetFileName(filePath.ToLower()));

                // These are process-wide settings, so forcing TLS 1.2 here affects every other
                // connection in the process.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Task.Run keeps the blocking wait off the caller's synchronization context, which
                // avoids a deadlock when called from a UI or COM thread.
                HttpResponseMessage response = Task.Run(() => httpClient.PostAsync(requestUri,form)).Result;
                httpClient.Dispose();
                string status = response.Content.ReadAsStringAsync().Result;
                return status;
            }
            catch (Exception ex)
            {
                // Only one level is unwrapped here, unlike the SOAP classes.
                throw ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Upload an provided encrypted zip file containing eClaims XML, PDF documents and/or JSON files to PHIC secure object storage server.
        /// </summary>
        /// <param name="requestUri">The host (and optional port) containing the secure upload REST method.</param>
        /// <param name="pUserName">Provide your username to identify and secure your POST.</param>
        /// <param name="pUserPassword">Your password to identify and secure your POST</param>
        /// <param name="filePath">the path containing the zipped XML, PDF and JSON file documents to be uploaded.</param>
        /// <param name="pmccNo">(Optional for post method)The PMCC medical number these encrypted eClaims files are going to be uploaded. If null or empty strings, the application will use
        ///                     the next available PMCC medical number starting from the assigned medical number whose date matches the server date.</param> 
        /// <returns>An string indicating the status of the upload.</returns>
        public string UploadClaimCount(string requestUri, string pUserName, string pUserPassword, string filePath, string pmccNo)                     
        {
            try
            {
                using HttpClient httpClient = new HttpClient();
                using MultipartFormDataContent form = new MultipartFormDataContent();
                var fileContent = File.ReadAllBytes(filePath);

                HttpContent stringUserNameContent = new StringContent(pUserName);
                HttpContent stringPasswordContent = new StringContent(pUserPassword);
                HttpContent stringPmccNoContent = new StringContent(pmccNo);
                HttpContent bytesContent = new ByteArrayContent(fileContent, 0, fileContent.Length);

                form.Add(stringUserNameContent, "name");
                form.Add(stringPasswordContent, "password");
                form.Add(stringPmccNoContent, "pmccno");
                form.Add(bytesContent, "uploadFile", Path.GetFileName(filePath.ToLower()));

                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                HttpResponseMessage response = Task.Run(() => httpClient.PostAsync(requestUri, form)).Result;
                httpClient.Dispose();
                string status = response.Content.ReadAsStringAsync().Result;
                return status;
            }
            catch (Exception ex)
            {
                throw ex.InnerException ?? ex;
            }
        }

        public string SplitPDF(string inputPath, string outputPath, int sizeLimit)
        {
            using PdfReader pdfReader = new PdfReader(inputPath);
            FileInfo pdfSource = new FileInfo(inputPath);
            // Size is rounded up to whole megabytes of 1,000,000 bytes, e.g. 2,500,000 bytes gives
            // 3.
            decimal fileSizeMb = Math.Ceiling(Convert.ToDecimal(pdfSource.Length) / 1000 / 1000);
            
            // Pages per part equal page count divided by the number of parts needed; e.g. 100
            // pages, 3 MB, limit 2 gives 100 / 2 = 50. A sizeLimit of zero throws
            // DivideByZeroException.
            int pagesPerPart = pdfReader.NumberOfPages / Convert.ToInt32(Math.Ceiling(fileSizeMb / Convert.ToDecimal(sizeLimit)));
            // When only one part would result, the file is still split in half, e.g. 7 pages gives
            // 4 per part.
            pagesPerPart = Convert.ToInt32(pagesPerPart == pdfReader.NumberOfPages ? Math.Ceiling(Convert.ToDecimal(pdfReader.NumberOfPages) / 2) : pagesPerPart);
            // Keeps the loop step at least one page so the loop always advances.
            pagesPerPart = Math.Max(pagesPerPart, 1);
            int counter = 0;
            // Throws when the file name has no dot, because LastIndexOf returns -1.
            string pdfName = pdfSource.Name.Substring(0, pdfSource.Name.LastIndexOf(".")) + "-";
            string outputFile = string.Empty;
            for (int startPage = 1; startPage <= pdfReader.NumberOfPages; startPage+=pagesPerPart)
            {
                counter++;
                var pdfFileName = string.Format(pdfName+"{0}", counter);
                
                SplitAndSaveInterval(inputPath, outputPath, startPage, pagesPerPart, pdfFileName);
                // Returns every output path joined with a trailing semicolon, e.g.
                // "out\a-1.pdf;out\a-2.pdf;".
                outputFile = outputFile + outputPath + "\\" + pdfFileName + ".pdf;";
            }
            return outputFile;
            
        }
        
        /// <summary>
        /// Reopens the source for each part and copies pages startPage to startPage+interval-1,
        /// stopping at the last page.
        /// </summary>
        private void SplitAndSaveInterval(string pdfFilePath, string outputPath, int startPage, int interval, string pdfFileName  )
        {
            using (PdfReader reader = new PdfReader(pdfFilePath))
            {
                // create your new document - use an appropriate size..
                Document doc = new Document();
                
                // get an instance of the PDFCopy object, which helps copy documents..
                using FileStream output = new FileStream(outputPath + "\\" + pdfFileName+ ".pdf", FileMode.Create);
                PdfCopy pdfCopy = new PdfCopy(doc, output);
                
                doc.Open();
                
                for (int i = startPage; i < (startPage + interval); i++)
                {
                    if (reader.NumberOfPages >= i)
                    {
                        pdfCopy.AddPage(pdfCopy.GetImportedPage(reader, i));
                    }
                    else
                    {
                        // we've reached the end - just break out of the loop..
                        break;
                    }
                }
                // Closing the document finishes and flushes the copied file; the FileStream is
                // also closed when copying a page throws.
                doc.Close();
            }
        }
                
        #endregion
    }
}
