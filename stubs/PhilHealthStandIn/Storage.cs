// STAND-IN: PhilHealth's secure storage and download points, for PdfStorage's multipart uploads,
// ElectronicClaims.GetClientKey (client keys behind HTTP Basic authentication) and
// DownLoadDbUpdates (files in data/updates, behind the same authentication). Users, PMCC numbers, description codes and keys
// come from data/eclaims-data.xml; stored files go under the storage folder given on the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ZenlaZo.Helper;
using static PhilHealthStandIn.Program;

namespace PhilHealthStandIn
{
    /// <summary>
    /// Routes HTTP requests by method and path, and TryHandle returns false for any other request.
    /// POST .../storage/upload parses the multipart body and matches the name and password fields
    /// to a storage user. It checks the PMCC against that user's list and writes the file under
    /// StorageRoot while holding Lock. With no description field, the file goes to
    /// pmcc/claimcount/timestamp-name. Otherwise a body starting with { and containing RSA-OAEP is
    /// decrypted first, and the file becomes pmcc/idnum/description.extension, where an empty
    /// description takes the first code with no file yet. The reply is the stored file's URL. GET
    /// .../storage/files/ sends stored files, while keys.xml and .../updates/ first require HTTP
    /// Basic credentials.
    /// </summary>
    public static class Storage
    {
        private class Part
        {
            public string FileName;
            public byte[] Data;
        }

        public static bool TryHandle(HttpListenerContext context, string path)
        {
            var method = context.Request.HttpMethod;
            if (method == "POST" && path.EndsWith("/storage/upload"))
                Upload(context, path.Substring(0, path.Length - "upload".Length) + "files/");
            else if (method == "GET" && path.Contains("/storage/files/"))
                SendFile(context, Path.Combine(StorageRoot, Uri.UnescapeDataString(path.Substring(path.IndexOf("/storage/files/") + 15))));
            else if (method == "GET" && path.EndsWith("/keys.xml"))
                ClientKeys(context);
            else if (method == "GET" && path.Contains("/updates/"))
            {
                if (BasicUser(context) != null) SendFile(context, Path.Combine(AppContext.BaseDirectory, "data", "updates", Path.GetFileName(path)));
            }
            else
                return false;
            return true;
        }

        private static XElement User(string name, string password)
        {
            return Section("storage").FirstOrDefault(u => u.Name == "user" && name != null && (string)u.Attribute("name") == name && (string)u.Attribute("password") == password);
        }

        private static void Upload(HttpListenerContext context, string filesPath)
        {
            var parts = Multipart(context.Request);
            string Field(string name) => parts.TryGetValue(name, out var part) ? Encoding.UTF8.GetString(part.Data).Trim() : null;

            var user = User(Field("name"), Field("password"));
            if (user == null) { Send(context, 401, "text/plain", "Upload refused: invalid user name or password."); return; }
            if (!parts.TryGetValue("uploadFile", out var file)) { Send(context, 400, "text/plain", "Upload refused: no uploadFile part."); return; }
            var pmccs = ((string)user.Attribute("pmcc")).Split(' ');
            var pmcc = string.IsNullOrEmpty(Field("pmccno")) ? pmccs[0] : Field("pmccno");
            if (!pmccs.Contains(pmcc)) { Send(context, 403, "text/plain", "Upload refused: PMCC " + pmcc + " is not assigned to " + Field("name") + "."); return; }

            string relative;
            var data = file.Data;
            lock (Lock)
            {
                if (Field("description") == null)
                {
                    // UploadClaimCount sends no description, id number or extension.
                    relative = pmcc + "/claimcount/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Path.GetFileName(file.FileName);
                }
                else
                {
                    var text = Encoding.UTF8.GetString(data).TrimStart();
                    if (text.StartsWith("{") && text.Contains("RSA-OAEP"))
                    {
                        try { data = PhilHealthEClaimsEncryptor.DecryptFileEnvelope(text, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "storage-private-key.xml"))); }
                        catch (Exception e) { Send(context, 400, "text/plain", "Upload refused: the file could not be decrypted: " + e.Message); return; }
                    }
                    var idNum = string.IsNullOrEmpty(Field("idnum")) ? DateTime.Now.ToString("yyyyMMdd") : Field("idnum");
                    var folder = pmcc + "/" + idNum + "/";
                    var description = Field("description");
                    if (description == "")
                    {
                        // The next free slot: the first description code with no file yet under this PMCC and id number.
                        description = ((string)Data.Element("storage").Attribute("descriptionCodes")).Split(' ')
                            .FirstOrDefault(code => !Directory.Exists(Path.Combine(StorageRoot, folder)) || !Directory.GetFiles(Path.Combine(StorageRoot, folder), code + ".*").Any());
                        if (description == null) { Send(context, 409, "text/plain", "Upload refused: no free slot for PMCC " + pmcc + " and id " + idNum + "."); return; }
                    }
                    relative = folder + description + "." + (Field("fileExtension") ?? "").TrimStart('.');
                }
                var target = Path.Combine(StorageRoot, relative);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllBytes(target, data);
            }
            Send(context, 200, "text/plain", "http://" + context.Request.Url.Authority + filesPath + relative);
        }

        private static void SendFile(HttpListenerContext context, string file)
        {
            var full = Path.GetFullPath(file);
            if (File.Exists(full) && (full.StartsWith(Path.GetFullPath(StorageRoot)) || full.StartsWith(AppContext.BaseDirectory)))
                Send(context, 200, "application/octet-stream", File.ReadAllBytes(full));
            else
                Send(context, 404, "text/plain", "No such file.");
        }

        /// <summary>The storage user named by HTTP Basic authentication, or null after answering 401.</summary>
        private static XElement BasicUser(HttpListenerContext context)
        {
            var header = context.Request.Headers["Authorization"] ?? "";
            var credentials = header.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2) : new string[2];
            var user = User(credentials[0], credentials.Length > 1 ? credentials[1] : null);
            if (user == null)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"PhilHealth stand-in\"");
                Send(context, 401, "text/plain", "Authentication required.");
            }
            return user;
        }

        private static void ClientKeys(HttpListenerContext context)
        {
            var user = BasicUser(context);
            if (user == null) return;
            var pmccs = ((string)user.Attribute("pmcc")).Split(' ');
            var keys = new XElement("Keys", Data.Element("keys").Elements().Where(k => pmccs.Contains((string)k.Attribute("Pmcc"))));
            Send(context, 200, "application/xml", keys.ToString());
        }

        /// <summary>The parts of a multipart/form-data body by field name (Latin-1 keeps the bytes as they are).</summary>
        private static Dictionary<string, Part> Multipart(HttpListenerRequest request)
        {
            var parts = new Dictionary<string, Part>();
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)\"?").Groups[1].Value;
            if (boundary == "") return parts;
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var latin1 = Encoding.Latin1;
            foreach (var section in latin1.GetString(body).Split("--" + boundary).Skip(1))
            {
                var split = section.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                var headers = section.Substring(0, split);
                var content = section.Substring(split + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                var name = Regex.Match(headers, ";\\s*name=\"?([^\";\r\n]+)\"?").Groups[1].Value;
                var fileName = Regex.Match(headers, "filename=\"?([^\";\r\n]+)\"?").Groups[1].Value;
                parts[name] = new Part { FileName = fileName, Data = latin1.GetBytes(content) };
            }
            return parts;
        }
    }
}
