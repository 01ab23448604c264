// STAND-IN: a PhilHealth server for tests and tries, not PhilHealth's code. One HTTP server on
// 127.0.0.1 serving the eClaims WADL and REST calls (EClaimsRest.cs), the storage uploads and
// downloads (Storage.cs), the eClaims SOAP service (EClaimsSoap.cs) and, through EpcbDohSoap, the
// ePCB and DOH SOAP services. It answers from data/eclaims-data.xml and from what it was sent while running.
//
// Usage: dotnet PhilHealthStandIn.dll <port> [storage folder]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PhilHealthStandIn
{
    public static class Program
    {
        public static readonly object Lock = new object();
        public static XElement Data;
        public static string StorageRoot;

        public static void Main(string[] args)
        {
            var port = int.Parse(args[0]);
            StandIns.ParentProcess.EndWithIt();
            Data = XElement.Load(Path.Combine(AppContext.BaseDirectory, "data", "eclaims-data.xml"));
            StorageRoot = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "PhilHealthStandIn-" + port);
            Directory.CreateDirectory(StorageRoot);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("PhilHealth stand-in on http://127.0.0.1:" + port + "/PHIC/ , storage in " + StorageRoot);
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            try
            {
                if (path.StartsWith("/soap/epcb") || path.StartsWith("/soap/doh"))
                    EpcbDohSoap.Handle(context, ReadText(context.Request), path.StartsWith("/soap/doh"));
                else if (path.StartsWith("/soap/eclaims"))
                    EClaimsSoap.Handle(context, ReadText(context.Request));
                else if (path.EndsWith("/application.wadl"))
                    EClaimsRest.Wadl(context, path.Substring(0, path.Length - "application.wadl".Length));
                else if (path.Contains("/Claims3.0/"))
                    EClaimsRest.Handle(context, path.Substring(path.LastIndexOf('/') + 1));
                else if (!Storage.TryHandle(context, path))
                    Send(context, 404, "text/plain", "Not found: " + path);
            }
            catch (Exception e)
            {
                Console.WriteLine(path + ": " + e);
                try { Send(context, 500, "text/plain", e.Message); } catch (Exception) { }
            }
        }

        public static string ReadText(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public static void Send(HttpListenerContext context, int status, string contentType, string text)
        {
            Send(context, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        public static void Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>Sends a SOAP 1.1 envelope whose body holds the content (a reply element or a soap:Fault).</summary>
        public static void SendSoap(HttpListenerContext context, int status, XElement content)
        {
            var envelope = new XElement(SoapEnvelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapEnvelope.NamespaceName), new XElement(SoapEnvelope + "Body", content));
            Send(context, status, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        public static readonly XNamespace SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>The accreditation entry of eclaims-data.xml whose attribute has the value, or null.</summary>
        public static XElement Accreditation(string attribute, string value)
        {
            return Data.Element("accreditations").Elements()
                .FirstOrDefault(a => value != null && (string)a.Attribute(attribute) == value);
        }

        public static IEnumerable<XElement> Section(string name)
        {
            return Data.Element(name).Elements();
        }

        private static readonly string[] DateFormats =
            { "MM-dd-yyyy", "yyyy-MM-dd", "MM/dd/yyyy", "M/d/yyyy", "yyyyMMdd", "MM-dd-yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "M/d/yyyy h:mm:ss tt" };

        public static DateTime? ParseDate(string text)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date.Date : (DateTime?)null;
        }

        public static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
