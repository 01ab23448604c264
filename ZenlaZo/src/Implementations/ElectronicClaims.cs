/*
 * Wraps a claims web service behind one COM-visible object. Most public methods first compare the
 * caller token from XmlCryptSetting with DEFAULT_TOKEN. If the stored service token is 19 or more
 * seconds old, they refresh it through WADLToken. They then build a request under the Claims3.0
 * resource and send it with a fresh HttpClient. Demo mode points every REST call at the test
 * WADL's base URL, and the two SOAP-backed lookups read local stub files instead. Most replies are
 * a JSON envelope whose Result is re-serialized, decrypted with the shared encryptor and
 * passphrase, and mapped into model objects whose Xml property holds their own XmlSerializer
 * output.
 */
using ZenlaZo.Helper;
using ZenlaZo.Models;
using ZenlaZo.PhicSoapService;
using static ZenlaZo.WADL.WADL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using static ZenlaZo.WADL.WADL.WADLGETvalidateCF5Response;

namespace ZenlaZo.Implementations
{
    /// <summary>
    /// Exposed to COM with a fixed class id and ProgId and no generated class interface, so COM
    /// clients reach it only through IElectronicClaims. All state lives in instance fields, so each
    /// created object keeps its own caller token, passphrase, demo flag and service token.
    /// </summary>
    [Guid("AE7333DD-BD52-4826-A214-FA58FC094E19")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CalraVoElectronicClaims")]
    [ComVisible(true)]
    public class ElectronicClaims : IElectronicClaims
    {
        /// <summary>
        /// Built once per instance during field initialisation from the named binding. Only
        /// SearchHospital and CheckSinglePeriod call it, and only outside demo mode.
        /// </summary>
        private readonly PhilhealthService _serviceClient = ServiceManager.CreateServiceClient<PhilhealthService>("PhilhealthServiceBinding");
        /// <summary>
        /// Shared by every request and response in this class. Each call passes _cryptPassPhrase
        /// explicitly, so the encryptor is given no passphrase of its own here. The constructor
        /// switches its logging off.
        /// </summary>
        PhilHealthEClaimsEncryptor xmlCryptor = new PhilHealthEClaimsEncryptor();
        /// <summary>
        /// Passphrase handed to every EncryptXmlPayload and DecryptPayloadDataToXml call. It is set
        /// only through XmlCryptSetting and stays null until then.
        /// </summary>
        private string _cryptPassPhrase;
        /// <summary>
        /// Caller token that the guarded public methods compare with DEFAULT_TOKEN. It is null
        /// until XmlCryptSetting runs, so calling any guarded method first throws
        /// InvalidTokenException.
        /// </summary>
        private string _token;
        /// <summary>
        /// Controls encryption of outgoing payloads in several calls. Most REST replies are
        /// decrypted whatever its value, and AddRequiredDocument and ValidateCF5XmlToDtd encrypt
        /// their payloads regardless of it.
        /// </summary>
        private bool _isUseCrypt;
        /// <summary>
        /// Read at the start of each method that branches on it. It chooses between the test WADL
        /// with its declared base URL, or local stub files, and the configured production
        /// addresses.
        /// </summary>
        private bool _isDemo;
        /// <summary>
        /// The only value _token is accepted as. The comparison is ordinal and case-sensitive, so
        /// any difference in letters or case is rejected.
        /// </summary>
        private const string DEFAULT_TOKEN = "wecare@calravo";
        // PhilHealth's addresses, from the appSettings of ZenlaZo.dll.config (read at construction, like the SOAP endpoint).
        private readonly string _baseUrl = ServiceManager.Setting("PhilHealthBaseUrl", "https://phicweb.philhealth.gov.ph/PHIC/");
        /// <summary>
        /// Test server's WADL document. In demo mode its declared BaseUrl, rather than _baseUrl,
        /// prefixes every REST request path.
        /// </summary>
        private readonly string _testWadlUrl = ServiceManager.Setting("PhilHealthTestWadlUrl", "https://ecstest.philhealth.gov.ph/PHIC/application.wadl");
        /// <summary>
        /// Production WADL address, filled in by the constructor from _baseUrl. Production branches
        /// still download it, but they build request URLs from _baseUrl.
        /// </summary>
        public readonly string _wadlUrl;

        /// <summary>
        /// Starts at DateTime.MinValue, so on the first call the age check is vastly over the limit
        /// and always triggers a token fetch. Only a successful WADLToken call moves it forward.
        /// </summary>
        private DateTime _tokenLastRetrieved; // Holds the last token fetch time
        /// <summary>
        /// Maximum age of _WADLtoken before a refresh. The checks use &gt;=, so a token 18.9
        /// seconds old is reused while one exactly 19 seconds old is replaced.
        /// </summary>
        private const int TOKEN_EXPIRATION_SECONDS = 19;
        /// <summary>
        /// Sent by WADLToken as the accreditationNo header. It is stored by GetToken and null until
        /// then.
        /// </summary>
        private string _AccreNo;
        /// <summary>
        /// Sent by WADLToken as the softwareCertificateId header and masked in its console log
        /// line. It is stored by GetToken.
        /// </summary>
        private string _SoftCert;
        /// <summary>
        /// Service token sent in a header named token on every REST call. It is overwritten
        /// whenever the age check decides the stored one is stale.
        /// </summary>
        private string _WADLtoken;
        private string _eclaimCF5;
        private bool _iseclaimCF5;
        /// <summary>
        /// Holds the last message recorded by the CF4 validation callback. ValidateCf4XmlToDtd
        /// clears it before reading and returns it afterwards, so an empty string means no
        /// validation event occurred.
        /// </summary>
        private string _validatedCf4Result;
        /// <summary>
        /// Same role for the eSOA validator and its callback. It is cleared before the service call
        /// and returned after the local check.
        /// </summary>
        private string _validatedESOAResult;
        /// <summary>
        /// Result of ValidateCF5XmlToDtd. It is written both by warning items in the service reply
        /// and by the CF5 validation callback, and whichever write comes last is returned.
        /// </summary>
        private string _validatedCF5Result;
        /// <summary>
        /// Result of ValidateEclaimsXmlToDtd. Only its own callback writes it.
        /// </summary>
        private string _validatedEclaimsXmlResult;

        /// <summary>
        /// Field initialisers run before this body, so _baseUrl already holds the configured value.
        /// It must end in a slash because the WADL name is appended directly: a base ending in
        /// PHIC/ yields PHIC/application.wadl.
        /// </summary>
        public ElectronicClaims()
        {
            _wadlUrl = _baseUrl + "application.wadl";
            // New instances start in production mode with payload encryption off, until
            // RunInDemoMode or XmlCryptSetting changes that.
            _isDemo = false;
            _isUseCrypt = false;
            // Turns off the encryptor's own logging for the whole lifetime of this instance.
            xmlCryptor.LoggingEnabled = false;
        }

        /// <summary>
        /// Must run before any guarded method. It supplies the token they compare with
        /// DEFAULT_TOKEN and the passphrase every encrypt and decrypt call uses. Calling it again
        /// simply replaces all three values.
        /// </summary>
        public void XmlCryptSetting(string token, string pCryptPassPhrase, bool pIsUseCrypt)
        {
            _token = token;
            _cryptPassPhrase = pCryptPassPhrase;
            _isUseCrypt = pIsUseCrypt;
        }

        /// <summary>
        /// Takes effect from the next call onward. The token timestamp is not reset, so a token
        /// fetched under the other mode stays in use until it is 19 seconds old.
        /// </summary>
        public void RunInDemoMode(bool value)
        {
            _isDemo = value;
        }

        /// <summary>
        /// Makes no request. It only stores the two header values that WADLToken sends, so it has
        /// to be called before the first service call that needs a token.
        /// </summary>
        public void GetToken(string pAccreNo, string pSoftCertID)
        {
            _AccreNo = pAccreNo;
            _SoftCert = pSoftCertID;
        }

        /// <summary>
        /// Fetches a fresh service token with a GET to Claims3.0/getToken, authenticated only by
        /// the stored accreditation and certificate headers. Guarded REST methods call it whenever
        /// the stored token is stale. On success it updates _WADLtoken and _tokenLastRetrieved and
        /// returns the token. A non-success status, a non-JSON body or a Success value other than
        /// the exact string true throws instead.
        /// </summary>
        public string WADLToken()
        {
            // Demo mode takes its token from the test server, whose calls use it.
            string wadlUrl = _isDemo ? _testWadlUrl : _wadlUrl;
            // The WADL is downloaded on every call in both modes, before the token request is
            // made.
            WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

            // Production ignores the base address declared in the WADL and uses the configured
            // _baseUrl instead.
            string baseUrl = _isDemo ? wadlInfo.BaseUrl : _baseUrl;

            // Define the resource path
            string resourcePath = "Claims3.0";

            // Joined with the base and the resource path as base + Claims3.0/getToken, so the base
            // address must end in a slash for the path to be well formed.
            string methodPath = "getToken";

            // Build the request URL
            string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

            // Make the HTTP GET request
            using (HttpClient client = new HttpClient())
            {
                // Add headers to the client
                client.DefaultRequestHeaders.Add("accreditationNo", _AccreNo);
                // Each call builds and disposes its own HttpClient, so these default headers
                // belong to this single request only.
                client.DefaultRequestHeaders.Add("softwareCertificateId", _SoftCert);

                // Blocks on the task. A transport failure therefore surfaces as an
                // AggregateException wrapping the real cause, which the calling methods unwrap in
                // their catch blocks.
                HttpResponseMessage response = client.GetAsync(requestUrl).Result;

                // Log the request URL and headers for debugging
                Console.WriteLine("Request URL: " + requestUrl);
                // Only the accreditation number is printed; the certificate id is replaced by a
                // fixed mask.
                Console.WriteLine("Headers: accreditationNo=" + _AccreNo + ", softwareCertificateId=<hidden>");

                // The status is tested first, so an error status with a JSON body still ends in
                // the status exception at the bottom.
                if (response.IsSuccessStatusCode)
                {
                    // MediaType excludes parameters, so a header of application/json;
                    // charset=utf-8 still matches. Any other media type is rejected.
                    if (response.Content.Headers.ContentType.MediaType == "application/json")
                    {
                        // Read synchronously through .Result, like the request itself.
                        string responseContent = response.Content.ReadAsStringAsync().Result;

                        // This envelope type carries Success as a string, the token in Result and
                        // an error text in Message.
                        WADLTokenResponse responseWadl = JsonConvert.DeserializeObject<WADLTokenResponse>(responseContent);

                        // Compared as an exact string: true passes, while True, false or a missing
                        // value all go to the error branch.
                        if (responseWadl.Success == "true")
                        {
                            // Assign the token to the class property
                            _WADLtoken = responseWadl.Result;

                            // Update the token last retrieved time
                            _tokenLastRetrieved = DateTime.UtcNow;

                            // Return the token as the result
                            return _WADLtoken;
                        }
                        else
                        {
                            // Carries the service's Message. The token and timestamp stay
                            // unchanged, so the next guarded call retries the fetch.
                            throw new Exception("Error from service: " + responseWadl.Message);
                        }
                    }
                    else
                    {
                        // Reached when the call succeeded but the body is declared as something
                        // other than JSON, for example an HTML page.
                        throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                    }
                }
                else
                {
                    // StatusCode prints as the enum name, so a 401 reply gives Error:
                    // Unauthorized.
                    throw new Exception($"Error: {response.StatusCode}");
                }
            }
        }

        /// <summary>
        /// Returns the server's version text from a GET to Claims3.0/getServerVersion, after the
        /// caller-token check and a token refresh when the stored token is stale. The two modes
        /// differ only in where the WADL and base URL come from.
        /// </summary>
        public string GetServerVersion()
        {

            // This check sits outside the try, so InvalidTokenException reaches the caller without
            // passing through the unwrapping catch.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            // Everything from the token refresh to the reply parsing runs inside this try, so
            // every failure is unwrapped the same way.
            try
            {
                // Demo mode reads its base URL from the test WADL; production uses the configured
                // address.
                if (_isDemo)
                {
                    // The first call after construction always refreshes here, because
                    // _tokenLastRetrieved still holds its initial minimum value.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        // WADLToken's own exceptions are raised inside this try and pass through
                        // the unwrapping catch below.
                        _WADLtoken = WADLToken();
                    }

                    string wadlUrl = _testWadlUrl;
                    // Downloaded on every call. The request URL depends on its BaseUrl, so a
                    // failed download stops the call before any request is sent.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);
                    // Demo requests go to whatever base address the test WADL declares.
                    string baseUrl = wadlInfo.BaseUrl;
                    string resourcePath = "Claims3.0";
                    string methodPath = "getServerVersion";
                    // Built as base + Claims3.0/getServerVersion.
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";
                    using (HttpClient client = new HttpClient())
                    {
                        // Only the service token is sent on this call; the accreditation and
                        // certificate headers are used just for getToken.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking GET. Failures come back wrapped in an AggregateException and
                        // are unwrapped by the catch.
                        HttpResponseMessage response = client.GetAsync(requestUrl).Result;
                        Console.WriteLine("Request URL: " + requestUrl);
                        Console.WriteLine("Headers: token=<hidden>");
                        // Status first, then media type, then the envelope's own Success flag.
                        // Each failure throws a differently worded exception.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                // The version reply uses the same string-valued Success check as
                                // the token reply.
                                WADLServerVersionResponse responseWadl = JsonConvert.DeserializeObject<WADLServerVersionResponse>(responseContent);
                                // Only the exact string true returns Result as the version;
                                // anything else throws with the service's Message.
                                if (responseWadl.Success == "true")
                                {
                                    return responseWadl.Result;
                                }
                                else
                                {
                                    throw new Exception("Error from service: " + responseWadl.Message);
                                }
                            }
                            else
                            {
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Status failures print the enum name, for example Error: NotFound for
                            // a 404.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
                else
                {
                    // Same staleness check as in demo mode; a fresh token is fetched at 19 seconds
                    // or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }
                    // The production WADL is still downloaded before the request, so its
                    // availability is required even though the URL below comes from the
                    // configuration.
                    string wadlUrl = _wadlUrl;
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);
                    // Production builds the URL from the configured base address.
                    string baseUrl = _baseUrl;
                    string resourcePath = "Claims3.0";
                    string methodPath = "getServerVersion";
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";
                    using (HttpClient client = new HttpClient())
                    {
                        // The token header is the only header on this request.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        HttpResponseMessage response = client.GetAsync(requestUrl).Result;
                        Console.WriteLine("Request URL: " + requestUrl);
                        Console.WriteLine("Headers: token=<hidden>");
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                // Parsed with the same envelope type as the demo branch; Success
                                // must be the exact string true.
                                WADLServerVersionResponse responseWadl = JsonConvert.DeserializeObject<WADLServerVersionResponse>(responseContent);
                                if (responseWadl.Success == "true")
                                {
                                    return responseWadl.Result;
                                }
                                else
                                {
                                    throw new Exception("Error from service: " + responseWadl.Message);
                                }
                            }
                            else
                            {
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Non-success statuses are reported by their enum name.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Picks the deepest of up to two inner levels. An AggregateException from .Result
                // wrapping an HttpRequestException that wraps a WebException rethrows the
                // WebException. With one inner level, that inner exception is rethrown. An
                // exception thrown directly inside the try has no inner, so it is rethrown itself.
                Exception root = ex.InnerException?.InnerException;
                if (root == null)
                {
                    root = ex.InnerException ?? ex;
                }
                // Only the chosen exception reaches the caller; the wrappers above it are
                // discarded.
                throw root;
            }

        }

        /// <summary>
        /// Returns the server's date-time text from Claims3.0/getServerDateTime. Demo reads the
        /// body directly as the date-time object, while production unwraps an envelope whose Result
        /// is itself a JSON string holding that object.
        /// </summary>
        public string GetServerDateTime()
        {

            // Outside the try, like every other caller-token check, so InvalidTokenException is
            // never unwrapped.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Refreshes the service token when it is 19 seconds old or more, and on the
                    // very first call.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download; its BaseUrl decides where the request goes.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Built into base + Claims3.0/getServerDateTime below.
                    string methodPath = "getServerDateTime";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking GET with only the token header.
                        HttpResponseMessage response = client.GetAsync(requestUrl).Result;

                        // Log the request URL and headers for debugging
                        Console.WriteLine("Request URL: " + requestUrl);
                        Console.WriteLine("Headers: token=<hidden>");

                        // Status, then media type, then the datetime field decide the outcome.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;

                                // In demo mode the body itself is parsed as the date-time object,
                                // with no envelope around it.
                                WADLServerDateTimeResponse responseWadl = JsonConvert.DeserializeObject<WADLServerDateTimeResponse>(responseContent);

                                // Null and empty datetime both count as failure. The exception
                                // then quotes the server field, since this shape has no message
                                // field.
                                if (responseWadl.datetime != "" && responseWadl.datetime != null)
                                {
                                    // The datetime text is returned as sent, with no parsing or
                                    // reformatting.
                                    return responseWadl.datetime;
                                }
                                else
                                {
                                    throw new Exception("Error from service: " + responseWadl.server);
                                }
                            }
                            else
                            {
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Non-success statuses are reported by their enum name.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
                else
                {
                    // Production staleness check, identical to the demo one.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production still downloads its WADL before each call.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // The request URL comes from the configured base address.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Built into base + Claims3.0/getServerDateTime below.
                    string methodPath = "getServerDateTime";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking GET; failures are unwrapped by the catch.
                        HttpResponseMessage response = client.GetAsync(requestUrl).Result;

                        // Log the request URL and headers for debugging
                        Console.WriteLine("Request URL: " + requestUrl);
                        Console.WriteLine("Headers: token=<hidden>");

                        // The same three-stage check as in demo mode, applied to the envelope
                        // shape.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;

                                // Two-stage parse. The envelope's Result must itself be JSON text
                                // with datetime and server fields. A null Result makes the second
                                // DeserializeObject throw ArgumentNullException, which the catch
                                // rethrows unwrapped.
                                WADLTokenResponse responseEnvelope = JsonConvert.DeserializeObject<WADLTokenResponse>(responseContent);
                                WADLServerDateTimeResponse responseWadl = JsonConvert.DeserializeObject<WADLServerDateTimeResponse>(responseEnvelope.Result);

                                // Same emptiness rule as demo: null or empty datetime throws with
                                // the server field.
                                if (responseWadl.datetime != "" && responseWadl.datetime != null)
                                {
                                    return responseWadl.datetime;
                                }
                                else
                                {
                                    throw new Exception("Error from service: " + responseWadl.server);
                                }
                            }
                            else
                            {
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Status failure text, for example Error: InternalServerError for a
                            // 500 reply.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same unwrapping as GetServerVersion, written as one expression: the inner
                // exception's inner if present, else the inner, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Checks a member's and patient's eligibility with a POST to Claims3.0/isClaimEligible. It
        /// then decrypts the reply's Result and merges the service's eligibility fields with the
        /// caller's own inputs into an EligibilityResponse, whose Xml property holds its serialized
        /// form. Patient, member, confinement and employer details in the result are echoed from
        /// the parameters rather than taken from the reply.
        /// </summary>
        public EligibilityResponse IsClaimEligible(string pUserName
                                                       , string pUserPassword
                                                       , string pHospitalCode
                                                       , string pPIN
                                                       , string pMemberLastName
                                                       , string pMemberFirstName
                                                       , string pMemberMiddleName
                                                       , string pMemberSuffix
                                                       , string pMemberBirthDate
                                                       , string pMailingAddress
                                                       , string pZipCode
                                                       , string pPatientIs
                                                       , string pAdmissionDate
                                                       , string pDischargeDate
                                                       , string pPatientLastName
                                                       , string pPatientFirstName
                                                       , string pPatientMiddleName
                                                       , string pPatientSuffix
                                                       , string pPatientBirthDate
                                                       , string pPatientGender
                                                       , string pMembershipType
                                                       , string pPEN
                                                       , string pEmployerName,
                                                         string pRVS,
                                                         string pTotalAmountActual,
                                                         string pTotalAmountClaimed,
                                                         string pIsFinal,
                                                         string pisHemoClaim)
        {
            // Rejects any caller token other than DEFAULT_TOKEN before any network activity.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Token refresh at 19 seconds of age or more, as in every REST call.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download; its BaseUrl is the request's base.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The request built next uses pPIN for both memberPIN and patientPIN,
                    // pPatientGender for both sexes and blank maiden names. isFinal is sent as
                    // true only when pIsFinal is exactly 1; any other value, including null, sends
                    // false.
                    string methodPath = "isClaimEligible";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLIsClaimEligible
                    {
                        hospitalCode = pHospitalCode,
                        isForOPDHemodialysisClaim = pisHemoClaim,
                        memberPIN = pPIN,
                        memberBasicInformation = new MemberBasicInformation
                        {
                            lastname = pMemberLastName,
                            firstname = pMemberFirstName,
                            middlename = pMemberMiddleName,
                            maidenname = "",
                            suffix = pMemberSuffix,
                            sex = pPatientGender,
                            dateOfBirth = pMemberBirthDate
                        },
                        patientIs = pPatientIs,
                        admissionDate = pAdmissionDate,
                        patientPIN = pPIN,
                        patientBasicInformation = new PatientBasicInformation
                        {
                            lastname = pPatientLastName,
                            firstname = pPatientFirstName,
                            middlename = pPatientMiddleName,
                            maidenname = "",
                            suffix = pPatientSuffix,
                            sex = pPatientGender,
                            dateOfBirth = pPatientBirthDate
                        },
                        membershipType = pMembershipType,
                        pEN = pPEN,
                        employerName = pEmployerName,
                        isFinal = pIsFinal == "1" ? "true" : "false"
                    };
                    // Logs the request object before serialization.
                    Console.WriteLine(request);

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // When encryption is on, the encryptor's output text replaces the plain
                        // JSON and is sent under the same JSON content type.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Logs the final body, encrypted or not, just before it is sent.
                    Console.WriteLine(jsonPayload);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Only the service token is sent as a header; no accreditation header goes
                        // with this request.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST. Failures arrive wrapped and are unwrapped by the catch at
                        // the end of the method.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // Checks run in order: status, media type, envelope, then the decrypted
                        // content.
                        if (response.IsSuccessStatusCode)
                        {
                            // The null-conditional makes a missing Content-Type fail this
                            // comparison rather than throw.
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // This envelope type carries Success as a bool, unlike the string
                                // flag checked in WADLToken.
                                WADLGetIsClaimEligible responseWadl = JsonConvert.DeserializeObject<WADLGetIsClaimEligible>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                // All three must hold: a parsed envelope, Success true and a
                                // non-null Result. Otherwise the exception quotes the service's
                                // Message, or nothing after the colon when the body was the
                                // literal null.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    // Logs the re-serialized Result, which is the encrypted form
                                    // the decryptor expects.
                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Result is re-serialized to JSON text and decrypted
                                        // whatever _isUseCrypt says. NUL characters are stripped
                                        // both before and after decryption, so the JSON parser
                                        // never sees them.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                        decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");
                                        // The decrypted JSON supplies IsOk, tracking and reference
                                        // numbers, remaining days, the NHTS and contribution
                                        // flags, the as-of date, the member category and one
                                        // document. Everything else in the result is copied from
                                        // the parameters.
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the expected values
                                        DecryptedIsClaimEligible decryptedContent = JsonConvert.DeserializeObject<DecryptedIsClaimEligible>(decryptedJsonPayload);

                                        // Fill the EligibilityResponse object using PIN and deserialized data
                                        var eligibilityResponse = new EligibilityResponse
                                        {
                                            IsOk = decryptedContent.IsOk,
                                            isForOPDHemodialysisClaim = pisHemoClaim,
                                            TrackingNumber = decryptedContent.trackingNumber,
                                            ReferenceNo = decryptedContent.referenceno,
                                            RemainingDays = decryptedContent.remainingdays,
                                            IsNhts = decryptedContent.isnhts,
                                            With3Over6 = decryptedContent.with3over6,
                                            With9Over12 = decryptedContent.with9over12,
                                            AsOf = decryptedContent.asOf,
                                            Patient = new Patient
                                            {
                                                LastName = pPatientLastName,
                                                FirstName = pPatientFirstName,
                                                MiddleName = pPatientMiddleName,
                                                MaidenName = "", // Populate if available
                                                Suffix = pPatientSuffix,
                                                BirthDate = pPatientBirthDate,
                                                PatientIs = pPatientIs
                                            },
                                            Confinement = new Confinement
                                            {
                                                Admitted = pAdmissionDate,
                                                Discharge = pDischargeDate
                                            },
                                            Member = new Member
                                            {
                                                LastName = pMemberLastName,
                                                FirstName = pMemberFirstName,
                                                MiddleName = pMemberMiddleName,
                                                MaidenName = "", // Populate if available
                                                Suffix = pMemberSuffix,
                                                BirthDate = pMemberBirthDate,
                                                Pin = pPIN,
                                                MemberType = pMembershipType,
                                                MemberCategoryId = decryptedContent.membercategoryid,
                                                MemberCategoryDescription = decryptedContent.membercategorydescription
                                            },
                                            Employer = new Employer
                                            {
                                                Pen = pPEN,
                                                Name = pEmployerName
                                            },
                                            Documents = new Documents
                                            {
                                                Document = new Document[]
                                                {
                                                    new Document { Code = decryptedContent.code, Name = decryptedContent.name, Value = decryptedContent.value }
                                                }
                                            }
                                        };

                                        // Serialize EligibilityResponse to XML
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // Serializes the whole response to XML text in memory.
                                            XmlSerializer serializer = new XmlSerializer(typeof(EligibilityResponse));
                                            serializer.Serialize(writer, eligibilityResponse);
                                            // Xml is assigned only after serialization, so the
                                            // stored XML never contains a copy of itself.
                                            eligibilityResponse.Xml = writer.ToString(); // Set the XML result
                                        }

                                        // Returned with both the typed fields and their XML form
                                        // filled.
                                        return eligibilityResponse;
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Reached when the envelope is null, Success is false or Result is
                                // null.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Reached for a success status whose body is not declared as JSON.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Reached for any non-success status, for example Error: BadRequest for a
                        // 400 reply.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                else
                {
                    // Production token refresh, with the same 19-second rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production still downloads its WADL before each call.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // The configured base address prefixes the request path in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The request body below follows the same rules as in demo mode: one PIN for
                    // member and patient, the patient's sex for both, and isFinal true only for
                    // pIsFinal equal to 1.
                    string methodPath = "isClaimEligible";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLIsClaimEligible
                    {
                        hospitalCode = pHospitalCode,
                        isForOPDHemodialysisClaim = pisHemoClaim,
                        memberPIN = pPIN,
                        memberBasicInformation = new MemberBasicInformation
                        {
                            lastname = pMemberLastName,
                            firstname = pMemberFirstName,
                            middlename = pMemberMiddleName,
                            maidenname = "",
                            suffix = pMemberSuffix,
                            sex = pPatientGender,
                            dateOfBirth = pMemberBirthDate
                        },
                        patientIs = pPatientIs,
                        admissionDate = pAdmissionDate,
                        patientPIN = pPIN,
                        patientBasicInformation = new PatientBasicInformation
                        {
                            lastname = pPatientLastName,
                            firstname = pPatientFirstName,
                            middlename = pPatientMiddleName,
                            maidenname = "",
                            suffix = pPatientSuffix,
                            sex = pPatientGender,
                            dateOfBirth = pPatientBirthDate
                        },
                        membershipType = pMembershipType,
                        pEN = pPEN,
                        employerName = pEmployerName,
                        isFinal = pIsFinal == "1" ? "true" : "false"
                    };
                    // Logs the request object before serialization.
                    Console.WriteLine(request);

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // Optional encryption of the JSON body, keyed by _isUseCrypt.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Logs the body actually sent.
                    Console.WriteLine(jsonPayload);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // The service token header is the only authentication on this POST.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST; the catch unwraps AggregateException and its inner
                        // layers.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // Status, then media type, then the envelope and decrypted content decide
                        // the outcome.
                        if (response.IsSuccessStatusCode)
                        {
                            // A missing Content-Type fails this test instead of throwing.
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // The envelope's Success is a bool here.
                                WADLGetIsClaimEligible responseWadl = JsonConvert.DeserializeObject<WADLGetIsClaimEligible>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                // A null envelope, a false Success or a missing Result all lead to
                                // the service-error exception below.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    // Logs the encrypted Result as re-serialized.
                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Decrypted regardless of _isUseCrypt, with NUL characters
                                        // removed before and after.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                        decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");
                                        // Logs the decrypted JSON before it is parsed into
                                        // DecryptedIsClaimEligible.
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the expected values
                                        DecryptedIsClaimEligible decryptedContent = JsonConvert.DeserializeObject<DecryptedIsClaimEligible>(decryptedJsonPayload);

                                        // Fill the EligibilityResponse object using PIN and deserialized data
                                        var eligibilityResponse = new EligibilityResponse
                                        {
                                            IsOk = decryptedContent.IsOk,
                                            isForOPDHemodialysisClaim = pisHemoClaim,
                                            TrackingNumber = decryptedContent.trackingNumber,
                                            ReferenceNo = decryptedContent.referenceno,
                                            RemainingDays = decryptedContent.remainingdays,
                                            IsNhts = decryptedContent.isnhts,
                                            With3Over6 = decryptedContent.with3over6,
                                            With9Over12 = decryptedContent.with9over12,
                                            AsOf = decryptedContent.asOf,
                                            Patient = new Patient
                                            {
                                                LastName = pPatientLastName,
                                                FirstName = pPatientFirstName,
                                                MiddleName = pPatientMiddleName,
                                                MaidenName = "", // Populate if available
                                                Suffix = pPatientSuffix,
                                                BirthDate = pPatientBirthDate,
                                                PatientIs = pPatientIs
                                            },
                                            Confinement = new Confinement
                                            {
                                                Admitted = pAdmissionDate,
                                                Discharge = pDischargeDate
                                            },
                                            Member = new Member
                                            {
                                                LastName = pMemberLastName,
                                                FirstName = pMemberFirstName,
                                                MiddleName = pMemberMiddleName,
                                                MaidenName = "", // Populate if available
                                                Suffix = pMemberSuffix,
                                                BirthDate = pMemberBirthDate,
                                                Pin = pPIN,
                                                MemberType = pMembershipType,
                                                MemberCategoryId = decryptedContent.membercategoryid,
                                                MemberCategoryDescription = decryptedContent.membercategorydescription
                                            },
                                            Employer = new Employer
                                            {
                                                Pen = pPEN,
                                                Name = pEmployerName
                                            },
                                            Documents = new Documents
                                            {
                                                Document = new Document[]
                                                {
                                                    new Document { Code = decryptedContent.code, Name = decryptedContent.name, Value = decryptedContent.value }
                                                }
                                            }
                                        };

                                        // Serialize EligibilityResponse to XML
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // XML form of the merged response.
                                            XmlSerializer serializer = new XmlSerializer(typeof(EligibilityResponse));
                                            serializer.Serialize(writer, eligibilityResponse);
                                            // Assigned after serialization so the XML text does
                                            // not include itself.
                                            eligibilityResponse.Xml = writer.ToString(); // Set the XML result
                                        }

                                        // Returns the merged response; the caller's inputs fill
                                        // the patient, member, confinement and employer parts.
                                        return eligibilityResponse;
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Quotes the service's Message when the envelope exists.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Success status with a non-JSON body.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Any non-success status, reported by its enum name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the deepest of two inner exception levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }
        /// <summary>
        /// Looks up a member's PIN by name parts and birth date with a POST to
        /// Claims3.0/getMemberPIN, and returns the PIN read from the decrypted Result.
        /// </summary>
        public string GetMemberPin(string pUserName
                                       , string pUserPassword
                                       , string pHospitalCode
                                       , string pMemberLastName
                                       , string pMemberFirstName
                                       , string pMemberMiddleName
                                       , string pMemberSuffix
                                       , string pMemberBirthDate)
        {

            // Caller-token check outside the try, so its exception is never unwrapped.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Fetches a new service token when the stored one is 19 seconds old or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The request carries the four name parts and the birth date reformatted as
                    // MM-dd-yyyy, so 1980-03-07 is sent as 03-07-1980. DateTime.Parse uses the
                    // current culture, and an unparsable date throws FormatException before any
                    // request is made.
                    string methodPath = "getMemberPIN";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLGetMemberPinResponse
                    {
                        lastname = pMemberLastName,
                        firstname = pMemberFirstName,
                        middlename = pMemberMiddleName,
                        suffix = pMemberSuffix,
                        birthdate = DateTime.Parse(pMemberBirthDate).ToString("MM-dd-yyyy")
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // Encrypts the JSON body only when _isUseCrypt is on.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add token header to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; transport failures are unwrapped by the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // Status, then media type, then the envelope, then the decrypted Pin
                        // decide the result.
                        if (response.IsSuccessStatusCode)
                        {
                            // A missing Content-Type fails the comparison without throwing.
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                // Logs the raw body before parsing.
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Parsed with the PIN envelope type, whose Success is a bool.
                                var responseWadl = JsonConvert.DeserializeObject<WADLMemberPinResponse>(responseContent);

                                // A null envelope, a false Success or a null Result lead to the
                                // service-error exception.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // No NUL stripping on this path; the decrypted text goes
                                        // straight to the JSON parser.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                        Console.WriteLine(decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the PIN
                                        var decryptedContent = JsonConvert.DeserializeObject<DecryptedMemberPinResult>(decryptedJsonPayload);

                                        // Return the PIN
                                        if (decryptedContent != null && !string.IsNullOrEmpty(decryptedContent.Pin))
                                        {
                                            // Only a non-empty Pin is returned. A parsed object
                                            // with a null or empty Pin throws instead.
                                            string pin = decryptedContent.Pin;
                                            Console.WriteLine("Decrypted PIN: " + pin);

                                            // The PIN is returned as plain text, with no further
                                            // formatting.
                                            return pin;
                                        }

                                        // Reached when the decrypted JSON has no usable Pin, or is
                                        // the literal null.
                                        throw new Exception("Decrypted content does not contain a valid PIN.");
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Quotes the service's Message when the envelope parsed.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Success status but a body not declared as JSON.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success statuses are reported by their enum name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                else
                {
                    // Production refresh under the same 19-second rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download precedes every call.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Production prefixes the path with the configured base address.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same request shape as demo: name parts plus a birth date reformatted to
                    // MM-dd-yyyy through the current culture's parser.
                    string methodPath = "getMemberPIN";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLGetMemberPinResponse
                    {
                        lastname = pMemberLastName,
                        firstname = pMemberFirstName,
                        middlename = pMemberMiddleName,
                        suffix = pMemberSuffix,
                        birthdate = DateTime.Parse(pMemberBirthDate).ToString("MM-dd-yyyy")
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // Optional body encryption, keyed by _isUseCrypt.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add token header to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST with the token header only.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // Status, media type, envelope and decrypted Pin are checked in that
                        // order.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Bool-valued Success envelope, as in demo mode.
                                var responseWadl = JsonConvert.DeserializeObject<WADLMemberPinResponse>(responseContent);

                                // The same three conditions decide between decryption and the
                                // service-error exception.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Decrypts the re-serialized Result without stripping NUL
                                        // characters.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                        Console.WriteLine(decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the PIN
                                        var decryptedContent = JsonConvert.DeserializeObject<DecryptedMemberPinResult>(decryptedJsonPayload);

                                        // Return the PIN
                                        if (decryptedContent != null && !string.IsNullOrEmpty(decryptedContent.Pin))
                                        {
                                            // A non-empty Pin is the only successful outcome.
                                            string pin = decryptedContent.Pin;
                                            Console.WriteLine("Decrypted PIN: " + pin);

                                            return pin;
                                        }

                                        // Decrypted content without a usable Pin ends here.
                                        throw new Exception("Decrypted content does not contain a valid PIN.");
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Service refusal, quoting its Message.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Non-JSON body under a success status.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status, reported by name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }

                }
            }
            catch (Exception ex)
            {
                // Rethrows the deepest of two inner levels, or the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// Asks Claims3.0/isDoctorAccredited whether an accreditation code covers the given
        /// admission and discharge dates. It then decrypts the Result into accreditation data and
        /// maps it into a DoctorAccreditedResponse with its XML form. The request body is never
        /// encrypted, while the response is always decrypted.
        /// </summary>
        public DoctorAccreditedResponse IsDoctorAccredited(string pUserName,
                                                        string pUserPassword,
                                                        string pHospitalCode,
                                                        string pDoctorAccreCode,
                                                        string pAdmissionDate,
                                                        string pDischargeDate)
        {
            // Caller-token check before any network work.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds of age or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download; its BaseUrl prefixes the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The body holds only the accreditation code and the two dates, passed through
                    // unchanged as strings.
                    string methodPath = "isDoctorAccredited";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLisdoctoraccre
                    {
                        accrecode = pDoctorAccreCode,
                        admissiondate = pAdmissionDate,
                        dischargedate = pDischargeDate
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Only the token header is sent.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST; failures are unwrapped by the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        // Prints the response headers collection. Content headers such as
                        // Content-Type live in a separate collection and are not included.
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // This method checks the media type before the status code, so a non-JSON
                        // error page reaches the outermost exception whatever its status.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                // The body is read only after both the media type and the status
                                // have passed.
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // This envelope carries Success as a bool and the encrypted
                                    // payload in Result.
                                    WADLdoctoraccre responseWadl = JsonConvert.DeserializeObject<WADLdoctoraccre>(responseContent);
                                    Console.WriteLine(responseContent);

                                    // The literal null body leaves responseWadl null and goes to
                                    // the content-type exception below.
                                    if (responseWadl != null)
                                    {
                                        // Only a true Success proceeds to decryption.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to doctoraccreData
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            // The decrypted JSON must carry isaccredited,
                                            // accrecode, both dates and the accreditation start
                                            // and end.
                                            doctoraccreData doctorData = JsonConvert.DeserializeObject<doctoraccreData>(decryptedJson);
                                            Console.WriteLine(doctorData);

                                            // Map doctoraccreData to DoctorAccreditedResponse
                                            var result = new DoctorAccreditedResponse
                                            {
                                                IsAccredited = doctorData.isaccredited,
                                                DoctorAccreCode = doctorData.accrecode,
                                                AdmissionDate = doctorData.admissiondate,
                                                DischargeDate = doctorData.dischargedate,
                                                AccreditationStart = doctorData.accreditationstart,
                                                AccreditationEnd = doctorData.accreditationend
                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // XML serialization of the mapped result.
                                                XmlSerializer serializer = new XmlSerializer(typeof(DoctorAccreditedResponse));
                                                serializer.Serialize(writer, result);
                                                // Assigned after serialization, so the XML text does
                                                // not contain itself.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returned with the service's dates, not the ones sent
                                            // in the request.
                                            return result;
                                        }

                                        // Reached when the envelope parses but reports Success
                                        // false.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }

                                    throw new Exception("Unexpected response content type.");
                                }

                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // Reached for a JSON body with a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Reached when the body is not declared as JSON, whatever the status.
                        throw new Exception("Decrypted content does not contain valid member data or PIN.");
                    }
                }
                else
                {
                    // Production refresh with the same age rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Production uses the configured base address.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same unencrypted three-field body as in demo mode.
                    string methodPath = "isDoctorAccredited";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLisdoctoraccre
                    {
                        accrecode = pDoctorAccreCode,
                        admissiondate = pAdmissionDate,
                        dischargedate = pDischargeDate
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // The token header is the only authentication.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST; the catch unwraps failures.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        // Response headers only; the content headers are not part of this
                        // collection.
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // Media type is tested before status, exactly as in demo mode.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                // Read after the media type and status checks have passed.
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // Bool-valued Success envelope.
                                    WADLdoctoraccre responseWadl = JsonConvert.DeserializeObject<WADLdoctoraccre>(responseContent);
                                    Console.WriteLine(responseContent);

                                    // The body null parses to a null envelope and falls to the
                                    // content-type exception.
                                    if (responseWadl != null)
                                    {
                                        // Only a true Success reaches decryption and mapping.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to doctoraccreData
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            // Decrypted JSON mapped field for field into the
                                            // response below.
                                            doctoraccreData doctorData = JsonConvert.DeserializeObject<doctoraccreData>(decryptedJson);
                                            Console.WriteLine(doctorData);

                                            // Map doctoraccreData to DoctorAccreditedResponse
                                            var result = new DoctorAccreditedResponse
                                            {
                                                IsAccredited = doctorData.isaccredited,
                                                DoctorAccreCode = doctorData.accrecode,
                                                AdmissionDate = doctorData.admissiondate,
                                                DischargeDate = doctorData.dischargedate,
                                                AccreditationStart = doctorData.accreditationstart,
                                                AccreditationEnd = doctorData.accreditationend
                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // Serializes the mapped result to XML.
                                                XmlSerializer serializer = new XmlSerializer(typeof(DoctorAccreditedResponse));
                                                serializer.Serialize(writer, result);
                                                // Xml is set last so it is absent from its own
                                                // serialized text.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returns the typed result with its XML.
                                            return result;
                                        }

                                        // Parsed envelope with Success false.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }

                                    throw new Exception("Unexpected response content type.");
                                }

                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // JSON body under a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Body not declared as JSON.
                        throw new Exception("Decrypted content does not contain valid member data or PIN.");
                    }

                }
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Finds a doctor's PAN by name parts and birth date through Claims3.0/getDoctorPAN. It
        /// follows the same request shape and flow as GetMemberPin and returns the Pan field of the
        /// decrypted Result.
        /// </summary>
        public string GetDoctorPAN(string pUserName
                                       , string pUserPassword
                                       , string pHospitalCode
                                       , string pDoctorTIN
                                       , string pDoctorLastName
                                       , string pDoctorFirstName
                                       , string pDoctorMiddleName
                                       , string pDoctorSuffix
                                       , string pDoctorBirthdate)
        {

            // Caller-token check outside the try.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            try
            {
                if (_isDemo)
                {
                    // Token refresh at 19 seconds or more, and always on the first call.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download supplies the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The body has the doctor's four name parts and the birth date in MM-dd-yyyy
                    // form, so 1975-11-02 becomes 11-02-1975. An unparsable date throws
                    // FormatException before any request.
                    string methodPath = "getDoctorPAN";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLGetDoctorPanResponse
                    {
                        lastname = pDoctorLastName,
                        firstname = pDoctorFirstName,
                        middlename = pDoctorMiddleName,
                        suffix = pDoctorSuffix,
                        birthdate = DateTime.Parse(pDoctorBirthdate).ToString("MM-dd-yyyy")
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // Encrypts the body only when _isUseCrypt is on.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add token header to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST with the token header.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // Status, media type, envelope and decrypted Pan are checked in that
                        // order.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Parsed with the PAN envelope type, whose Success is a bool.
                                var responseWadl = JsonConvert.DeserializeObject<WADLDoctorPanResponse>(responseContent);

                                // Requires a parsed envelope, a true Success and a non-null
                                // Result.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Decrypted without NUL stripping, then parsed as JSON.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                        Console.WriteLine(decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the Doctor PAN
                                        var decryptedContent = JsonConvert.DeserializeObject<DecryptedDoctorPanResult>(decryptedJsonPayload);

                                        // Return the Doctor PAN
                                        if (decryptedContent != null && !string.IsNullOrEmpty(decryptedContent.Pan))
                                        {
                                            // A non-empty Pan is the only successful return.
                                            string panDoc = decryptedContent.Pan;
                                            Console.WriteLine("Decrypted PAN: " + panDoc);

                                            return panDoc;
                                        }

                                        // Decrypted JSON without a Pan, or the literal null, ends
                                        // here.
                                        throw new Exception("Decrypted content does not contain a valid PAN.");
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Quotes the service's Message when the envelope parsed.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Success status with a body not declared as JSON.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status, reported by its enum name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                else
                {
                    // Production refresh under the same rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address for production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same request body rules as in demo mode.
                    string methodPath = "getDoctorPAN";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLGetDoctorPanResponse
                    {
                        lastname = pDoctorLastName,
                        firstname = pDoctorFirstName,
                        middlename = pDoctorMiddleName,
                        suffix = pDoctorSuffix,
                        birthdate = DateTime.Parse(pDoctorBirthdate).ToString("MM-dd-yyyy")
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Encrypt the JSON payload
                    if (_isUseCrypt)
                    {
                        // Optional encryption keyed by _isUseCrypt.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add token header to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; failures are unwrapped by the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Bool-valued Success envelope, as in demo mode.
                                var responseWadl = JsonConvert.DeserializeObject<WADLDoctorPanResponse>(responseContent);

                                // A null envelope, a false Success or a null Result go to the
                                // service-error exception.
                                if (responseWadl != null && responseWadl.Success && responseWadl.Result != null)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Decrypts the re-serialized Result as is.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                        Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                        Console.WriteLine(decryptedJsonPayload);

                                        // Deserialize the decrypted JSON to get the Doctor PAN
                                        var decryptedContent = JsonConvert.DeserializeObject<DecryptedDoctorPanResult>(decryptedJsonPayload);

                                        // Return the Doctor PAN
                                        if (decryptedContent != null && !string.IsNullOrEmpty(decryptedContent.Pan))
                                        {
                                            // Returns the Pan only when it is non-empty.
                                            string panDoc = decryptedContent.Pan;
                                            Console.WriteLine("Decrypted PAN: " + panDoc);

                                            return panDoc;
                                        }

                                        // Decrypted content lacking a Pan.
                                        throw new Exception("Decrypted content does not contain a valid PAN.");
                                    }

                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }

                                // Service refusal with its Message.
                                throw new Exception("Service responded with an error: " + responseWadl?.Message);
                            }

                            // Non-JSON body under a success status.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Deepest of two inner exception levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Searches employers by PEN and name through Claims3.0/searchEmployer. The JSON body is
        /// not encrypted, and the decrypted Result is mapped employer by employer into Emp entries
        /// inside an EmployersResponse with its XML form.
        /// </summary>
        public EmployersResponse SearchEmployer(string pUserName
                                                    , string pUserPassword
                                                    , string pHospitalCode
                                                    , string pPEN
                                                    , string pEmployerName)
        {
            // Caller-token check before any request.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds of age or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The body below sends pPEN as philhealthno and pEmployerName as employername,
                    // both unchanged.
                    string methodPath = "searchEmployer";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLsearchEmployerPayload
                    {
                        philhealthno = pPEN,
                        employername = pEmployerName
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Only the service token header is added.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; transport failures are unwrapped in the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        // Logs the response headers; Content-Type is not part of this collection.
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // Media type is tested before status, so a non-JSON reply reaches the
                        // outermost exception whatever its status.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                // Read only after the media type and status checks.
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // Bool-valued Success envelope with an encrypted Result.
                                    WADLEmployerSearch responseWadl = JsonConvert.DeserializeObject<WADLEmployerSearch>(responseContent);
                                    Console.WriteLine(responseContent);

                                    // The body null parses to a null envelope and falls to the
                                    // content-type exception.
                                    if (responseWadl != null)
                                    {
                                        // Only a true Success goes on to decryption.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to DecryptedEmployerSearch
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);
                                            // The decrypted JSON must carry AsOf and an Employers
                                            // list. Each entry's PhilHealthNo becomes Pen, while
                                            // Name and Address are copied as they are.
                                            DecryptedEmployerSearch employersData = JsonConvert.DeserializeObject<DecryptedEmployerSearch>(decryptedJson);
                                            Console.WriteLine(employersData);

                                            // Map the decrypted employers to EmployersResponse
                                            var result = new EmployersResponse
                                            {
                                                AsOf = employersData.AsOf,
                                                Employer = employersData.Employers
                                                .Select(emp => new Emp
                                                {
                                                    Pen = emp.PhilHealthNo, // Mapping from PhilHealthNo to Pen
                                                    Name = emp.Name,       // Directly map Name
                                                    Address = emp.Address  // Directly map Address
                                                })
                                                .ToArray()

                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // XML serialization of the mapped employers.
                                                XmlSerializer serializer = new XmlSerializer(typeof(EmployersResponse));
                                                serializer.Serialize(writer, result);
                                                // Xml is assigned after serialization so it does not
                                                // contain itself.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returns all matching employers in service order.
                                            return result;
                                        }
                                        // Envelope parsed but Success false.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }
                                    throw new Exception("Unexpected response content type.");
                                }
                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // JSON body with a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Body not declared as JSON.
                        throw new Exception("Decrypted content does not contain valid member data or PIN.");
                    }
                }
                else
                {
                    // Production refresh with the same age limit.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before each request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same unencrypted two-field body as in demo mode.
                    string methodPath = "searchEmployer";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLsearchEmployerPayload
                    {
                        philhealthno = pPEN,
                        employername = pEmployerName
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Token header only.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; the catch unwraps failures.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // Media type first, then status, as in demo mode.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // Bool-valued Success envelope.
                                    WADLEmployerSearch responseWadl = JsonConvert.DeserializeObject<WADLEmployerSearch>(responseContent);
                                    Console.WriteLine(responseContent);

                                    if (responseWadl != null)
                                    {
                                        // Only success is decrypted and mapped.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to DecryptedEmployerSearch
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);
                                            // Parsed into the decrypted employer list;
                                            // PhilHealthNo becomes Pen in the mapping.
                                            DecryptedEmployerSearch employersData = JsonConvert.DeserializeObject<DecryptedEmployerSearch>(decryptedJson);
                                            Console.WriteLine(employersData);

                                            // Map the decrypted employers to EmployersResponse
                                            var result = new EmployersResponse
                                            {
                                                AsOf = employersData.AsOf,
                                                Employer = employersData.Employers
                                                .Select(emp => new Emp
                                                {
                                                    Pen = emp.PhilHealthNo, // Mapping from PhilHealthNo to Pen
                                                    Name = emp.Name,       // Directly map Name
                                                    Address = emp.Address  // Directly map Address
                                                })
                                                .ToArray()

                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // Serializes the employer list to XML.
                                                XmlSerializer serializer = new XmlSerializer(typeof(EmployersResponse));
                                                serializer.Serialize(writer, result);
                                                // Assigned after serialization, so the XML excludes
                                                // itself.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returns the typed list and its XML.
                                            return result;
                                        }
                                        // Parsed envelope reporting failure.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }
                                    throw new Exception("Unexpected response content type.");
                                }
                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // JSON body with a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Body not declared as JSON.
                        throw new Exception("Decrypted content does not contain valid member data or PIN.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the deepest of two inner levels, or the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// Uploads a claims document to Claims3.0/uploadeClaims and turns the decrypted receipt XML
        /// into an ElectronicReceiptResponse. A failure reply is decrypted, remembered and thrown.
        /// The catch wraps every failure in an eReceipt error that quotes that decrypted text when
        /// there is any.
        /// </summary>
        public ElectronicReceiptResponse EClaimsUpload(string pUserName
                                                        , string pUserPassword
                                                        , string pHospitalCode
                                                        , string pXML)
        {
            // Caller-token check outside the try, so it is not wrapped as an eReceipt error.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            // Declared outside the try so the catch can add the service's decrypted failure text
            // to its message.
            string decryptedReceipt = null;

            try
            {
                string result;

                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    string wadlUrl = _testWadlUrl;
                    // Test WADL download; its BaseUrl prefixes the upload path.
                    var wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);
                    string baseUrl = wadlInfo.BaseUrl;
                    string resourcePath = "Claims3.0";
                    // The path segment is uploadeClaims, joined as base + Claims3.0/uploadeClaims.
                    string methodPath = "uploadeClaims";
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    result = "";
                    string jsonPayload = pXML;
                    // Only outer whitespace is removed; the document is otherwise sent as given,
                    // encrypted first when _isUseCrypt is on.
                    jsonPayload = jsonPayload.Trim();

                    if (_isUseCrypt)
                    {
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // The body is declared as application/json whatever pXML contains.
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                    Console.WriteLine("Raw Response: " + content);

                    using (HttpClient client = new HttpClient())
                    {
                        // Only the service token authenticates the upload.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST; failures are collected by the wrapping catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        // A success status is required before the body is looked at.
                        if (response.IsSuccessStatusCode)
                        {
                            // The null-conditional makes a missing Content-Type fail this test
                            // without throwing.
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // The envelope's Success is a bool, and Result holds the encrypted
                                // receipt or error text.
                                WADLeSOAResponse responseWadl = JsonConvert.DeserializeObject<WADLeSOAResponse>(responseContent);
                                // Failure is handled first: when Success is false the Result is
                                // decrypted as the service's error text.
                                if (!responseWadl.Success)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // NUL characters are removed before and after decryption,
                                        // so the text placed in the message is clean.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                        decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");
                                        // Kept for the catch, which appends it after the
                                        // DecryptedReceipt label.
                                        decryptedReceipt = decryptedJsonPayload;
                                        // Deserialize the decrypted payload to get the eReceipt data
                                        ElectronicReceiptResponse receipt = JsonConvert.DeserializeObject<ElectronicReceiptResponse>(decryptedJsonPayload);
                                        // Always throws on this path, carrying the decrypted text
                                        // in its own message as well.
                                        throw new Exception("Service responded with an error: " + decryptedJsonPayload);
                                    }
                                    else
                                    {
                                        throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    // On success the decrypted Result is XML rather than JSON,
                                    // again stripped of NUL characters.
                                    string receiptXml = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                    receiptXml = receiptXml.Replace("\0", "");
                                    // Deserialize the decrypted XML to get the eReceipt data
                                    XmlSerializer serializerRes = new XmlSerializer(typeof(eReceipt));
                                    eReceipt eReceiptData;
                                    using (var reader = new StringReader(receiptXml))
                                    {
                                        // XmlSerializer throws InvalidOperationException when the
                                        // XML does not match eReceipt; the catch then wraps it.
                                        eReceiptData = (eReceipt)serializerRes.Deserialize(reader);
                                    }

                                    // Copies the control and transmittal numbers, claim count,
                                    // transmission date and time, hospital code and receipt ticket
                                    // number.
                                    var resultClaim = new ElectronicReceiptResponse
                                    {
                                        TransmissionControlNumber = eReceiptData.TransmissionControlNumber,
                                        HospitalTransmittalNo = eReceiptData.HospitalTransmittalNo,
                                        TotalClaims = eReceiptData.TotalClaims,
                                        TransmissionDate = eReceiptData.TransmissionDate,
                                        TransmissionTime = eReceiptData.TransmissionTime,
                                        HospitalCode = eReceiptData.HospitalCode,
                                        ReceiptTicketNumber = eReceiptData.ReceiptTicketNumber,

                                    };
                                    // Serialize ElectronicReceiptResponse to XML
                                    using (StringWriter writer = new StringWriter())
                                    {
                                        XmlSerializer serializer = new XmlSerializer(typeof(ElectronicReceiptResponse));
                                        serializer.Serialize(writer, resultClaim);
                                        // Assigned after serialization, so the XML does not
                                        // contain itself.
                                        resultClaim.Xml = writer.ToString(); // Set the XML result
                                    }

                                    // The successful upload returns from here.
                                    return resultClaim;

                                }


                            }
                            else
                            {
                                // Success status with a body not declared as JSON.
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // The status text is stored in result before being thrown, for example
                            // Error: Forbidden for a 403.
                            result = $"Error: {response.StatusCode}";
                            throw new Exception(result);
                        }
                    }
                }
                else
                {  //Production
                    // Production refresh with the same 19-second rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the upload.
                    var wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);
                    // Production prefixes the path with the configured base address.
                    string baseUrl = _baseUrl;
                    string resourcePath = "Claims3.0";
                    string methodPath = "uploadeClaims";
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    result = "";
                    string jsonPayload = pXML;
                    // Outer whitespace trimmed; the content is otherwise unchanged.
                    jsonPayload = jsonPayload.Trim();

                    if (_isUseCrypt)
                    {
                        // Encryption only when _isUseCrypt is on.
                        jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                    }

                    // Declared as JSON regardless of what pXML holds.
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                    Console.WriteLine("Raw Response: " + content);

                    using (HttpClient client = new HttpClient())
                    {
                        // Token header only.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);
                        // Blocking POST; the catch wraps any failure as an eReceipt error.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            // A missing Content-Type fails the comparison rather than throwing.
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Bool-valued Success envelope, as in demo mode.
                                WADLeSOAResponse responseWadl = JsonConvert.DeserializeObject<WADLeSOAResponse>(responseContent);
                                // A false Success is treated as a service error whose text is
                                // decrypted from Result.
                                if (!responseWadl.Success)
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    if (!string.IsNullOrEmpty(jsonContent))
                                    {
                                        // Decrypted with NUL characters stripped on both sides.
                                        string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                        decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");
                                        // Saved for the catch's DecryptedReceipt suffix.
                                        decryptedReceipt = decryptedJsonPayload;
                                        // Deserialize the decrypted payload to get the eReceipt data
                                        ElectronicReceiptResponse receipt = JsonConvert.DeserializeObject<ElectronicReceiptResponse>(decryptedJsonPayload);
                                        // The error path always throws with the decrypted text.
                                        throw new Exception("Service responded with an error: " + decryptedJsonPayload);
                                    }
                                    else
                                    {
                                        throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Deserialization Successful");

                                    // Serialize the Doc field back to JSON (as it was in the original response)
                                    string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);

                                    Console.WriteLine(jsonContent);

                                    // Successful replies hold receipt XML once decrypted.
                                    string receiptXml = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                    receiptXml = receiptXml.Replace("\0", "");
                                    // Deserialize the decrypted XML to get the eReceipt data
                                    XmlSerializer serializerRes = new XmlSerializer(typeof(eReceipt));
                                    eReceipt eReceiptData;
                                    using (var reader = new StringReader(receiptXml))
                                    {
                                        // Deserialization throws on a mismatched document, which
                                        // the catch wraps.
                                        eReceiptData = (eReceipt)serializerRes.Deserialize(reader);
                                    }

                                    var resultClaim = new ElectronicReceiptResponse
                                    {
                                        TransmissionControlNumber = eReceiptData.TransmissionControlNumber,
                                        HospitalTransmittalNo = eReceiptData.HospitalTransmittalNo,
                                        TotalClaims = eReceiptData.TotalClaims,
                                        TransmissionDate = eReceiptData.TransmissionDate,
                                        TransmissionTime = eReceiptData.TransmissionTime,
                                        HospitalCode = eReceiptData.HospitalCode,
                                        ReceiptTicketNumber = eReceiptData.ReceiptTicketNumber,

                                    };
                                    // Serialize ElectronicReceiptResponse to XML
                                    using (StringWriter writer = new StringWriter())
                                    {
                                        // XML form of the receipt response.
                                        XmlSerializer serializer = new XmlSerializer(typeof(ElectronicReceiptResponse));
                                        serializer.Serialize(writer, resultClaim);
                                        // Assigned after serialization.
                                        resultClaim.Xml = writer.ToString(); // Set the XML result
                                    }

                                    // Successful production upload returns here.
                                    return resultClaim;

                                }

                            }
                            else
                            {
                                // Success status with a non-JSON body.
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Status text kept in result, then thrown.
                            result = $"Error: {response.StatusCode}";
                            throw new Exception(result);
                        }
                    }
                }

                Logger.Instance.Information("EClaimsUpload", LoggerAction.RESPONSE.ToString(), result);

                string xml = _isUseCrypt ? xmlCryptor.DecryptPayloadDataToXml(result, _cryptPassPhrase) : result;

                var receiptResponse = XmlConvert.DeserializeObject<ElectronicReceiptResponse>(xml);
                receiptResponse.Xml = xml.Replace("\0", ""); // Clean the XML result
                return receiptResponse;
            }

            catch (Exception ex)
            {
                // Adds the saved decrypted service text only when a failure reply set it;
                // otherwise the message is just the fixed prefix.
                string decryptedInfo = string.IsNullOrEmpty(decryptedReceipt)
                ? ""
                : " | DecryptedReceipt: " + decryptedReceipt;

                // The cause is the deepest of two inner levels. A WebException inside an
                // HttpRequestException inside an AggregateException becomes the inner exception,
                // while a plain Exception thrown in the try is used itself.
                throw new Exception("Error processing eReceipt" + decryptedInfo, ex.InnerException?.InnerException ?? ex.InnerException ?? ex);
            }

        }

        /// <summary>
        /// Fetches the claim mapping for an upload receipt with a GET to
        /// Claims3.0/getUploadedClaimsMap. It decrypts the Result into an EConfirmation and maps
        /// its MAPPINGs into claim-number entries inside an ElectronicConfirmationResponse with its
        /// XML form.
        /// </summary>
        public ElectronicConfirmationResponse GetUploadedClaimsMap(string pUserName
                                                                       , string pUserPassword
                                                                       , string pHospitalCode
                                                                       , string pReceiptTicketNumber)
        {
            // Caller-token check before any request.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The ticket number goes into the query string after Uri.EscapeDataString, so
                    // a value such as A B/1 is sent as A%20B%2F1. A null ticket makes
                    // EscapeDataString throw ArgumentNullException.
                    string methodPath = "getUploadedClaimsMap";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?receiptTicketNumber=" + Uri.EscapeDataString(pReceiptTicketNumber);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Only a success status leads to reading the body.
                        if (response.IsSuccessStatusCode)
                        {
                            // Exact application/json media type required; parameters such as
                            // charset are ignored by MediaType.
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // The envelope's Result is decrypted here without checking its
                                // Success flag.
                                WADLGetuploadEclaimsMapResponse responseWadl = JsonConvert.DeserializeObject<WADLGetuploadEclaimsMapResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // NUL characters are stripped before and after decryption.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                    decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");

                                    // The decrypted JSON must hold the p-prefixed receipt fields
                                    // and a MAPPINGs list. Each mapping pairs a claim number with
                                    // patient names, dates and a series LHIO value.
                                    EConfirmation responsedecryptedJsonPayload = JsonConvert.DeserializeObject<EConfirmation>(decryptedJsonPayload);

                                    var result = new ElectronicConfirmationResponse
                                    {
                                        ReceiptTicketNumber = responsedecryptedJsonPayload.pReceiptTicketNumber,
                                        HospitalCode = responsedecryptedJsonPayload.pHospitalCode,
                                        HospitalTransmittalNo = responsedecryptedJsonPayload.pHospitalTransmittalNo,
                                        TotalClaims = responsedecryptedJsonPayload.pTotalClaims,
                                        ReceivedDate = responsedecryptedJsonPayload.pReceivedDate,
                                        Mapping = responsedecryptedJsonPayload.MAPPINGs
                                            .Select(m => new Mapping
                                            {
                                                ClaimNumber = m.pClaimNumber,
                                                PatientLastName = m.pPatientLastName,
                                                PatientFirstName = m.pPatientFirstName,
                                                PatientMiddleName = m.pPatientMiddleName,
                                                PatientSuffix = m.pPatientSuffix,
                                                AdmissionDate = m.pAdmissionDate,
                                                DischargeDate = m.pDischargeDate,
                                                ClaimSeriesLhio = m.pClaimSeriesLhio
                                            })
                                            .ToArray()
                                    };
                                    using (StringWriter writer = new StringWriter())
                                    {
                                        // XML form of the confirmation.
                                        XmlSerializer serializer = new XmlSerializer(typeof(ElectronicConfirmationResponse));
                                        serializer.Serialize(writer, result);
                                        // Assigned after serialization, so the XML excludes
                                        // itself.
                                        result.Xml = writer.ToString();
                                    }
                                    // Returns one Mapping per entry, in the service's order.
                                    return result;
                                }

                                throw new Exception("Error from service: " + responseWadl.Message);
                            }

                            // Success status with a body not declared as JSON.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status, reported by its enum name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                else
                {
                    // Production refresh with the same rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same escaped receiptTicketNumber query as in demo mode.
                    string methodPath = "getUploadedClaimsMap";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?receiptTicketNumber=" + Uri.EscapeDataString(pReceiptTicketNumber);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Status checked first.
                        if (response.IsSuccessStatusCode)
                        {
                            // Exact JSON media type required.
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // The envelope is parsed; its Result is decrypted below without
                                // consulting Success.
                                WADLGetuploadEclaimsMapResponse responseWadl = JsonConvert.DeserializeObject<WADLGetuploadEclaimsMapResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // Decrypted with NUL characters removed before and after.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                    decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");

                                    // Parsed into the confirmation model whose MAPPINGs become
                                    // Mapping entries.
                                    EConfirmation responsedecryptedJsonPayload = JsonConvert.DeserializeObject<EConfirmation>(decryptedJsonPayload);

                                    var result = new ElectronicConfirmationResponse
                                    {
                                        ReceiptTicketNumber = responsedecryptedJsonPayload.pReceiptTicketNumber,
                                        HospitalCode = responsedecryptedJsonPayload.pHospitalCode,
                                        HospitalTransmittalNo = responsedecryptedJsonPayload.pHospitalTransmittalNo,
                                        TotalClaims = responsedecryptedJsonPayload.pTotalClaims,
                                        ReceivedDate = responsedecryptedJsonPayload.pReceivedDate,
                                        Mapping = responsedecryptedJsonPayload.MAPPINGs
                                            .Select(m => new Mapping
                                            {
                                                ClaimNumber = m.pClaimNumber,
                                                PatientLastName = m.pPatientLastName,
                                                PatientFirstName = m.pPatientFirstName,
                                                PatientMiddleName = m.pPatientMiddleName,
                                                PatientSuffix = m.pPatientSuffix,
                                                AdmissionDate = m.pAdmissionDate,
                                                DischargeDate = m.pDischargeDate,
                                                ClaimSeriesLhio = m.pClaimSeriesLhio
                                            })
                                            .ToArray()
                                    };
                                    using (StringWriter writer = new StringWriter())
                                    {
                                        // XML form of the production confirmation.
                                        XmlSerializer serializer = new XmlSerializer(typeof(ElectronicConfirmationResponse));
                                        serializer.Serialize(writer, result);
                                        // Set after serialization.
                                        result.Xml = writer.ToString();
                                    }
                                    // Returns the mapped confirmation.
                                    return result;
                                }

                                throw new Exception("Error from service: " + responseWadl.Message);
                            }

                            // Non-JSON body under a success status.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// Fetches claim status for pSeriesLhioNos with a GET to Claims3.0/getClaimStatus. The
        /// decrypted Result is XML read into STATUS and mapped claim by claim, with optional trail,
        /// return, denial and payment sections and a list of charges.
        /// </summary>
        public ClaimStatusResponse GetClaimStatus(string pUserName
                                               , string pUserPassword
                                               , string pHospitalCode
                                               , string pSeriesLhioNos)
        {
            // Caller-token check outside the try.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The series value is sent as the serieslhionos query parameter after
                    // Uri.EscapeDataString, so spaces and slashes are percent-encoded.
                    string methodPath = "getClaimStatus";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?serieslhionos=" + Uri.EscapeDataString(pSeriesLhioNos);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Status first, then the JSON media type.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // The envelope's Result is decrypted below; its Success flag is
                                // not tested here.
                                WADLGetClaimStatusResponse responseWadl = JsonConvert.DeserializeObject<WADLGetClaimStatusResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // NUL characters are stripped on both sides of decryption.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                    decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");

                                    // Unlike most calls, this decrypted Result is XML, so
                                    // XmlSerializer reads it into STATUS and throws on a
                                    // mismatched document.
                                    XmlSerializer serializer = new XmlSerializer(typeof(STATUS));
                                    STATUS responsedecryptedJsonPayload;
                                    using (var reader = new StringReader(decryptedJsonPayload))
                                    {
                                        responsedecryptedJsonPayload = (STATUS)serializer.Deserialize(reader);
                                    }

                                    // No STATUS or no Claim list yields an empty response with no
                                    // Xml text, rather than an exception.
                                    if (responsedecryptedJsonPayload?.Claim == null)
                                    {
                                        return new ClaimStatusResponse();
                                    }
                                    else
                                    {
                                        // Each optional section is null unless its inner list
                                        // exists: Trail needs pProcess, Return needs pDefects,
                                        // Denied needs psReason and Payment needs pPayee. A defect
                                        // without psRequirement maps to a null Requirement array.
                                        // Charge is mapped for every claim, so each claim is
                                        // expected to carry pCharge.
                                        var result = new ClaimStatusResponse
                                        {
                                            AsOf = responsedecryptedJsonPayload.AsOf,
                                            AsOfTime = responsedecryptedJsonPayload.AsOfTime,
                                            Claim = responsedecryptedJsonPayload.Claim
                                                .Select(c => new Claim
                                                {
                                                    ClaimSeriesLhio = c.pClaimSeriesLhio,
                                                    Pin = c.Pin,
                                                    PatientLastName = c.PatientLastName,
                                                    PatientFirstName = c.PatientFirstName,
                                                    PatientMiddleName = c.PatientMiddleName,
                                                    PatientSuffix = c.PatientSuffix,
                                                    AdmissionDate = c.AdmissionDate,
                                                    DischargeDate = c.DischargeDate,
                                                    ClaimDateReceived = c.ClaimDateReceived,
                                                    ClaimDateRefile = c.ClaimDateRefile,
                                                    IsAdjustment = c.IsAdjustment,
                                                    Status = c.Status,
                                                    Trail = c.pTrail?.pProcess == null ? null : new Trail
                                                    {
                                                        Process = c.pTrail.pProcess
                                                        .Select(p => new Models.Process
                                                        {
                                                            ProcessStage = p.pProcessStage,
                                                            ProcessDate = p.pProcessDate
                                                        })
                                                        .ToArray()
                                                    },
                                                    Return = c.pReturn?.pDefects == null ? null : new Return
                                                    {
                                                        Defects = c.pReturn.pDefects
                                                        .Select(p => new Defects
                                                        {
                                                            Deficiency = p.pDeficiency,
                                                            Requirement = p.psRequirement?
                                                            .Select(r => new Requirement { pRequirement = r.psRequirement })
                                                            .ToArray()
                                                        })
                                                        .ToArray()
                                                    },
                                                    Denied = c.pDenied?.psReason == null ? null : new Denied
                                                    {
                                                        Reason = c.pDenied.psReason
                                                        ?.Select(r => new Reason { pReason = r.psReason })
                                                        .ToArray()
                                                    },
                                                    Payment = c.pPayment?.pPayee == null ? null : new Payment
                                                    {
                                                        TotalClaimAmountPaid = c.pPayment.TotalClaimAmountPaid,
                                                        Payee = c.pPayment.pPayee
                                                        .Select(p => new Payee
                                                        {
                                                            VoucherNo = p.VoucherNo,
                                                            VoucherDate = p.VoucherDate,
                                                            CheckNo = p.CheckNo,
                                                            CheckDate = p.CheckDate,
                                                            CheckAmount = p.CheckAmount,
                                                            ClaimAmount = p.ClaimAmount,
                                                            ClaimPayeeName = p.ClaimPayeeName
                                                        })
                                                        .ToArray()
                                                    },
                                                    Charge = c.pCharge.Select(p => new Charge
                                                    {
                                                        PayeeType = p.PayeeType,
                                                        PayeeCode = p.PayeeCode,
                                                        PayeeName = p.PayeeName,
                                                        RMBD = p.RMBD,
                                                        DRUGS = p.DRUGS,
                                                        XRAY = p.XRAY,
                                                        OPRM = p.OPRM,
                                                        SPFee = p.SPFee,
                                                        GPFee = p.GPFee,
                                                        SURFee = p.SURFee,
                                                        ANESFee = p.ANESFee,
                                                        GrossAmount = p.GrossAmount,
                                                        TaxAmount = p.TaxAmount,
                                                        NetAmount = p.NetAmount
                                                    }).ToArray()

                                                })
                                                .ToArray()
                                        };
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // XML form of the mapped status.
                                            XmlSerializer resultSerializer = new XmlSerializer(typeof(ClaimStatusResponse));
                                            resultSerializer.Serialize(writer, result);
                                            // Assigned after serialization.
                                            result.Xml = writer.ToString();
                                        }
                                        // Returns every claim in service order with its sections.
                                        return result;
                                    }

                                }

                                throw new Exception("Error from service: " + responseWadl.Message);
                            }

                            // Success status with a non-JSON body.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                else
                {
                    // Production refresh with the same age limit.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same escaped serieslhionos query as in demo mode.
                    string methodPath = "getClaimStatus";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?serieslhionos=" + Uri.EscapeDataString(pSeriesLhioNos);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Status first, then media type.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // Envelope parsed; Result decrypted below.
                                WADLGetClaimStatusResponse responseWadl = JsonConvert.DeserializeObject<WADLGetClaimStatusResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // Decrypted with NUL characters removed.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                    decryptedJsonPayload = decryptedJsonPayload.Replace("\0", "");

                                    // The decrypted XML is read into STATUS; a mismatch throws and
                                    // is unwrapped by the catch.
                                    XmlSerializer serializer = new XmlSerializer(typeof(STATUS));
                                    STATUS responsedecryptedJsonPayload;
                                    using (var reader = new StringReader(decryptedJsonPayload))
                                    {
                                        responsedecryptedJsonPayload = (STATUS)serializer.Deserialize(reader);
                                    }

                                    // An absent Claim list returns an empty response without Xml.
                                    if (responsedecryptedJsonPayload?.Claim == null)
                                    {
                                        return new ClaimStatusResponse();
                                    }
                                    else
                                    {
                                        // Same section rules as in demo mode: Trail, Return,
                                        // Denied and Payment are null unless their lists exist,
                                        // while Charge is always mapped.
                                        var result = new ClaimStatusResponse
                                        {
                                            AsOf = responsedecryptedJsonPayload.AsOf,
                                            AsOfTime = responsedecryptedJsonPayload.AsOfTime,
                                            Claim = responsedecryptedJsonPayload.Claim
                                                .Select(c => new Claim
                                                {
                                                    ClaimSeriesLhio = c.pClaimSeriesLhio,
                                                    Pin = c.Pin,
                                                    PatientLastName = c.PatientLastName,
                                                    PatientFirstName = c.PatientFirstName,
                                                    PatientMiddleName = c.PatientMiddleName,
                                                    PatientSuffix = c.PatientSuffix,
                                                    AdmissionDate = c.AdmissionDate,
                                                    DischargeDate = c.DischargeDate,
                                                    ClaimDateReceived = c.ClaimDateReceived,
                                                    ClaimDateRefile = c.ClaimDateRefile,
                                                    IsAdjustment = c.IsAdjustment,
                                                    Status = c.Status,
                                                    Trail = c.pTrail?.pProcess == null ? null : new Trail
                                                    {
                                                        Process = c.pTrail.pProcess
                                                        .Select(p => new Models.Process
                                                        {
                                                            ProcessStage = p.pProcessStage,
                                                            ProcessDate = p.pProcessDate
                                                        })
                                                        .ToArray()
                                                    },
                                                    Return = c.pReturn?.pDefects == null ? null : new Return
                                                    {
                                                        Defects = c.pReturn.pDefects
                                                        .Select(p => new Defects
                                                        {
                                                            Deficiency = p.pDeficiency,
                                                            Requirement = p.psRequirement?
                                                            .Select(r => new Requirement { pRequirement = r.psRequirement })
                                                            .ToArray()
                                                        })
                                                        .ToArray()
                                                    },
                                                    Denied = c.pDenied?.psReason == null ? null : new Denied
                                                    {
                                                        Reason = c.pDenied.psReason
                                                        ?.Select(r => new Reason { pReason = r.psReason })
                                                        .ToArray()
                                                    },
                                                    Payment = c.pPayment?.pPayee == null ? null : new Payment
                                                    {
                                                        TotalClaimAmountPaid = c.pPayment.TotalClaimAmountPaid,
                                                        Payee = c.pPayment.pPayee
                                                        .Select(p => new Payee
                                                        {
                                                            VoucherNo = p.VoucherNo,
                                                            VoucherDate = p.VoucherDate,
                                                            CheckNo = p.CheckNo,
                                                            CheckDate = p.CheckDate,
                                                            CheckAmount = p.CheckAmount,
                                                            ClaimAmount = p.ClaimAmount,
                                                            ClaimPayeeName = p.ClaimPayeeName
                                                        })
                                                        .ToArray()
                                                    },
                                                    Charge = c.pCharge.Select(p => new Charge
                                                    {
                                                        PayeeType = p.PayeeType,
                                                        PayeeCode = p.PayeeCode,
                                                        PayeeName = p.PayeeName,
                                                        RMBD = p.RMBD,
                                                        DRUGS = p.DRUGS,
                                                        XRAY = p.XRAY,
                                                        OPRM = p.OPRM,
                                                        SPFee = p.SPFee,
                                                        GPFee = p.GPFee,
                                                        SURFee = p.SURFee,
                                                        ANESFee = p.ANESFee,
                                                        GrossAmount = p.GrossAmount,
                                                        TaxAmount = p.TaxAmount,
                                                        NetAmount = p.NetAmount
                                                    }).ToArray()

                                                })
                                                .ToArray()
                                        };
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // XML form of the production status.
                                            XmlSerializer resultSerializer = new XmlSerializer(typeof(ClaimStatusResponse));
                                            resultSerializer.Serialize(writer, result);
                                            // Set after serialization.
                                            result.Xml = writer.ToString();
                                        }
                                        // Returns the mapped status.
                                        return result;
                                    }

                                }

                                throw new Exception("Error from service: " + responseWadl.Message);
                            }

                            // Non-JSON body under a success status.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Looks up hospitals by code and name. Production calls the SOAP SearchHospital operation
        /// with the caller's credentials, and demo reads a stub file. Either text is logged,
        /// decrypted when _isUseCrypt is on, and deserialized into a HospitalResponse. No REST
        /// service token is involved.
        /// </summary>
        public HospitalResponse SearchHospital(string pUserName
                                                , string pUserPassword
                                                , string pHospitalCode
                                                , string pHospitalName)
        {
            // Caller-token check before either branch.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            // Holds the possibly encrypted response text from either branch.
            string xml;

            try
            {
                if (_isDemo)
                {
                    // Demo reads a fixed local file and encrypts it when _isUseCrypt is on, so the
                    // decryption below handles it exactly like a service reply. A missing file
                    // makes ReadAllText throw.
                    string sampleXml = System.IO.File.ReadAllText(@"C:\eClaimsWebService\Stub\eHospitals.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(sampleXml, _cryptPassPhrase) : sampleXml;
                }
                else
                {
                    // The SOAP request carries the caller's user name, password, hospital code and
                    // hospital name unchanged.
                    var request = new SearchHospitalRequest
                    {
                        pUserName = pUserName,
                        pUserPassword = pUserPassword,
                        pHospitalCode = pHospitalCode,
                        pHospitalName = pHospitalName
                    };
                    // The first Result waits on the SOAP task and the second reads the response's
                    // payload string. Failures come wrapped in AggregateException and are
                    // unwrapped by the catch.
                    xml = _serviceClient.SearchHospitalAsync(request).Result.Result;
                }

                // The logged text is still encrypted when _isUseCrypt is on.
                Logger.Instance.Information("SearchHospital", LoggerAction.RESPONSE.ToString(), xml);

                // Decrypts only when _isUseCrypt is on, then deserializes the XML into
                // HospitalResponse.
                var response = XmlConvert.DeserializeObject<HospitalResponse>(_isUseCrypt ? xmlCryptor.DecryptPayloadDataToXml(xml, _cryptPassPhrase) : xml);
                return response;
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Fetches a voucher's summary and claims with a GET to Claims3.0/getVoucherDetails. The
        /// Result is decrypted before Success is checked. On failure the decrypted text is shown in
        /// a message box and thrown; on success it is read as XML into VOUCHER and mapped.
        /// </summary>
        public VoucherResponse GetVoucherDetails(string pUserName
                                                       , string pUserPassword
                                                       , string pHospitalCode
                                                       , string pVoucherNo)
        {
            // Caller-token check outside the try.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The voucher number is sent as the voucherno query parameter after
                    // Uri.EscapeDataString.
                    string methodPath = "getVoucherDetails";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";


                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?voucherno=" + Uri.EscapeDataString(pVoucherNo);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Status first, then the JSON media type.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // Envelope with a bool Success and an encrypted Result.
                                WADLGetVoucherResponse responseWadl = JsonConvert.DeserializeObject<WADLGetVoucherResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                // Decrypted whatever the outcome, because both branches below use
                                // this text.
                                string jsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                jsonPayload = jsonPayload.Replace("\0", "");

                                // Success decides between parsing the text as voucher XML and
                                // reporting it as an error.
                                if (responseWadl.Success)
                                {
                                    XmlSerializer serializer = new XmlSerializer(typeof(VOUCHER));
                                    VOUCHER responsedecryptedJsonPayload;
                                    using (var reader = new StringReader(jsonPayload))
                                    {
                                        // XmlSerializer throws on a document that does not match
                                        // VOUCHER.
                                        responsedecryptedJsonPayload = (VOUCHER)serializer.Deserialize(reader);
                                    }

                                    // A voucher without Claims returns an empty VoucherResponse
                                    // with no Xml, even if it has a summary.
                                    if (responsedecryptedJsonPayload?.Claims == null)
                                    {
                                        return new VoucherResponse();
                                    }
                                    else
                                    {
                                        // Summary is null when absent, and Payee is null when the
                                        // summary has none. Claims are mapped with their charges,
                                        // and each claim is expected to carry pCharge.
                                        var result = new VoucherResponse
                                        {
                                            VoucherNo = responsedecryptedJsonPayload.VoucherNo,
                                            VoucherDate = responsedecryptedJsonPayload.VoucherDate,
                                            Summary = responsedecryptedJsonPayload.Summary == null ? null : new Models.Summary
                                            {
                                                TotalAmount = responsedecryptedJsonPayload.Summary.TotalAmount,
                                                NumberOfClaims = responsedecryptedJsonPayload.Summary.NumberOfClaims,
                                                Payee = responsedecryptedJsonPayload.Summary.Payee?.Select(f => new Models.SummaryPayee
                                                {
                                                    PayeeType = f.PayeeType,
                                                    PayeeCode = f.PayeeCode,
                                                    PayeeName = f.PayeeName,
                                                    RMBD = f.RMBD,
                                                    DRUGS = f.DRUGS,
                                                    XRAY = f.XRAY,
                                                    OPRM = f.OPRM,
                                                    SPFee = f.SPFee,
                                                    GPFee = f.GPFee,
                                                    SURFee = f.SURFee,
                                                    ANESFee = f.ANESFee,
                                                    GrossAmount = f.GrossAmount,
                                                    TaxAmount = f.TaxAmount,
                                                    NetAmount = f.NetAmount,
                                                    CheckNo = f.CheckNo,
                                                    CheckDate = f.CheckDate
                                                }).ToArray()
                                            },
                                            Claim = responsedecryptedJsonPayload.Claims
                                               .Select(d => new Claim
                                               {
                                                   ClaimSeriesLhio = d.pClaimSeriesLhio,
                                                   Pin = d.Pin,
                                                   PatientLastName = d.PatientLastName,
                                                   PatientFirstName = d.PatientFirstName,
                                                   PatientMiddleName = d.PatientMiddleName,
                                                   PatientSuffix = d.PatientSuffix,
                                                   AdmissionDate = d.AdmissionDate,
                                                   DischargeDate = d.DischargeDate,
                                                   ClaimDateReceived = d.ClaimDateReceived,
                                                   ClaimDateRefile = d.ClaimDateRefile,
                                                   IsAdjustment = d.IsAdjustment,
                                                   Charge = d.pCharge.Select(f => new Charge
                                                   {
                                                       PayeeType = f.PayeeType,
                                                       PayeeCode = f.PayeeCode,
                                                       PayeeName = f.PayeeName,
                                                       RMBD = f.RMBD,
                                                       DRUGS = f.DRUGS,
                                                       XRAY = f.XRAY,
                                                       OPRM = f.OPRM,
                                                       SPFee = f.SPFee,
                                                       GPFee = f.GPFee,
                                                       SURFee = f.SURFee,
                                                       ANESFee = f.ANESFee,
                                                       GrossAmount = f.GrossAmount,
                                                       TaxAmount = f.TaxAmount,
                                                       NetAmount = f.NetAmount
                                                   }).ToArray()


                                               })
                                               .ToArray()
                                        };
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // XML form of the mapped voucher.
                                            XmlSerializer resultSerializer = new XmlSerializer(typeof(VoucherResponse));
                                            resultSerializer.Serialize(writer, result);
                                            // Assigned after serialization.
                                            result.Xml = writer.ToString();
                                        }
                                        // Returns the voucher with its summary and claims.
                                        return result;
                                    }

                                }
                                // Shows a modal dialog with the decrypted service text and blocks
                                // until it is closed. The exception follows only after that.
                                MessageBox.Show(jsonPayload, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Throws with the same decrypted text the dialog showed.
                                throw new Exception("Error from service: " + jsonPayload);
                            }

                            // Success status with a non-JSON body.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status, reported by its enum name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }

                }
                else
                {
                    // Production refresh with the same rule.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before each request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same escaped voucherno query as in demo mode.
                    string methodPath = "getVoucherDetails";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";


                    // Make the HTTP GET request
                    using (HttpClient client = new HttpClient())
                    {
                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Create the URL with query parameters
                        string url = requestUrl + "?voucherno=" + Uri.EscapeDataString(pVoucherNo);

                        // Make the HTTP GET request
                        HttpResponseMessage response = client.GetAsync(url).Result;

                        // Status first, then media type.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);
                                // Bool-valued Success envelope.
                                WADLGetVoucherResponse responseWadl = JsonConvert.DeserializeObject<WADLGetVoucherResponse>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                // Decrypted before the Success test so a failure can be displayed.
                                string jsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);
                                jsonPayload = jsonPayload.Replace("\0", "");

                                // Success leads to XML parsing; failure leads to the dialog and
                                // exception.
                                if (responseWadl.Success)
                                {
                                    XmlSerializer serializer = new XmlSerializer(typeof(VOUCHER));
                                    VOUCHER responsedecryptedJsonPayload;
                                    using (var reader = new StringReader(jsonPayload))
                                    {
                                        // Parsed into VOUCHER; a mismatch throws and is unwrapped
                                        // by the catch.
                                        responsedecryptedJsonPayload = (VOUCHER)serializer.Deserialize(reader);
                                    }
                                    // No Claims list gives an empty response with no Xml.
                                    if (responsedecryptedJsonPayload?.Claims == null)
                                    {
                                        return new VoucherResponse();
                                    }
                                    else
                                    {
                                        // Same mapping as in demo mode: optional summary and
                                        // payees, claims with their charges.
                                        var result = new VoucherResponse
                                        {
                                            VoucherNo = responsedecryptedJsonPayload.VoucherNo,
                                            VoucherDate = responsedecryptedJsonPayload.VoucherDate,
                                            Summary = responsedecryptedJsonPayload.Summary == null ? null : new Models.Summary
                                            {
                                                TotalAmount = responsedecryptedJsonPayload.Summary.TotalAmount,
                                                NumberOfClaims = responsedecryptedJsonPayload.Summary.NumberOfClaims,
                                                Payee = responsedecryptedJsonPayload.Summary.Payee?.Select(f => new Models.SummaryPayee
                                                {
                                                    PayeeType = f.PayeeType,
                                                    PayeeCode = f.PayeeCode,
                                                    PayeeName = f.PayeeName,
                                                    RMBD = f.RMBD,
                                                    DRUGS = f.DRUGS,
                                                    XRAY = f.XRAY,
                                                    OPRM = f.OPRM,
                                                    SPFee = f.SPFee,
                                                    GPFee = f.GPFee,
                                                    SURFee = f.SURFee,
                                                    ANESFee = f.ANESFee,
                                                    GrossAmount = f.GrossAmount,
                                                    TaxAmount = f.TaxAmount,
                                                    NetAmount = f.NetAmount,
                                                    CheckNo = f.CheckNo,
                                                    CheckDate = f.CheckDate
                                                }).ToArray()
                                            },
                                            Claim = responsedecryptedJsonPayload.Claims
                                               .Select(d => new Claim
                                               {
                                                   ClaimSeriesLhio = d.pClaimSeriesLhio,
                                                   Pin = d.Pin,
                                                   PatientLastName = d.PatientLastName,
                                                   PatientFirstName = d.PatientFirstName,
                                                   PatientMiddleName = d.PatientMiddleName,
                                                   PatientSuffix = d.PatientSuffix,
                                                   AdmissionDate = d.AdmissionDate,
                                                   DischargeDate = d.DischargeDate,
                                                   ClaimDateReceived = d.ClaimDateReceived,
                                                   ClaimDateRefile = d.ClaimDateRefile,
                                                   IsAdjustment = d.IsAdjustment,
                                                   Charge = d.pCharge.Select(f => new Charge
                                                   {
                                                       PayeeType = f.PayeeType,
                                                       PayeeCode = f.PayeeCode,
                                                       PayeeName = f.PayeeName,
                                                       RMBD = f.RMBD,
                                                       DRUGS = f.DRUGS,
                                                       XRAY = f.XRAY,
                                                       OPRM = f.OPRM,
                                                       SPFee = f.SPFee,
                                                       GPFee = f.GPFee,
                                                       SURFee = f.SURFee,
                                                       ANESFee = f.ANESFee,
                                                       GrossAmount = f.GrossAmount,
                                                       TaxAmount = f.TaxAmount,
                                                       NetAmount = f.NetAmount
                                                   }).ToArray()


                                               })
                                               .ToArray()
                                        };
                                        using (StringWriter writer = new StringWriter())
                                        {
                                            // XML form of the production voucher.
                                            XmlSerializer resultSerializer = new XmlSerializer(typeof(VoucherResponse));
                                            resultSerializer.Serialize(writer, result);
                                            // Set after serialization.
                                            result.Xml = writer.ToString();
                                        }
                                        // Returns the mapped voucher.
                                        return result;
                                    }

                                }
                                // Modal dialog with the decrypted text, shown before the
                                // exception.
                                MessageBox.Show(jsonPayload, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                throw new Exception("Error from service: " + jsonPayload);
                            }

                            // Non-JSON body under a success status.
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }

                        // Non-success status.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }



            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }



        /// <summary>
        /// Searches case rates by ICD and RVS codes, description and effect date through
        /// Claims3.0/searchCaseRates. The body is sent unencrypted, and the decrypted Result is
        /// mapped into CaseRates entries with their amount breakdowns, inside a CaseRateResponse
        /// with its XML form.
        /// </summary>
        public CaseRateResponse SearchCaseRate(string pUserName
                                                   , string pUserPassword
                                                   , string pHospitalCode
                                                   , string pICD
                                                   , string pRVS
                                                   , string pDescription
                                                   , string pEffectDate)
        {
            // Caller-token check before any request.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // The body below sends pICD as icdcode, pRVS as rvscode, pDescription as
                    // description and pEffectDate as targetdate, all unchanged.
                    string methodPath = "searchCaseRates";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLsearchCaseRatePayload
                    {
                        icdcode = pICD,
                        rvscode = pRVS,
                        description = pDescription,
                        targetdate = pEffectDate
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Token header only.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; failures are unwrapped by the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // Media type is tested before status, so a non-JSON error reply reaches
                        // the outermost exception.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                // Read only after the media type and status checks.
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // The envelope is parsed with the same type GetMemberPin uses;
                                    // only Success and Result are read from it.
                                    WADLMemberPinResponse responseWadl = JsonConvert.DeserializeObject<WADLMemberPinResponse>(responseContent);
                                    Console.WriteLine(responseContent);

                                    // The body null parses to a null envelope and falls to the
                                    // content-type exception.
                                    if (responseWadl != null)
                                    {
                                        // Only a true Success is decrypted.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to DecryptedCaseRateSearch
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            // The decrypted JSON must hold caserates, each with an
                                            // amount list. Primary and secondary HCI fee,
                                            // professional fee and case rate map one to one into
                                            // Amount.
                                            DecryptedCaseRateSearch caseRateData = JsonConvert.DeserializeObject<DecryptedCaseRateSearch>(decryptedJson);
                                            Console.WriteLine(caseRateData);

                                            // Map the decrypted case rates to CaseRateResponse
                                            var result = new CaseRateResponse
                                            {
                                                CaseRates = caseRateData.caserates
                                                    .Select(crs => new CaseRates
                                                    {
                                                        Amount = crs.amount
                                                                .Select(amt => new Amount
                                                                {
                                                                    PrimaryHCIFee = amt.pprimaryHCIFee,
                                                                    PrimaryProfFee = amt.primaryProfFee,
                                                                    PrimaryCaseRate = amt.pprimaryCaseRate,
                                                                    SecondaryHCIFee = amt.psecondaryHCIFee,
                                                                    SecondaryProfFee = amt.psecondaryProfFee,
                                                                    SecondaryCaseRate = amt.psecondaryCaseRate,
                                                                }).ToArray(),
                                                        CaseRateCode = crs.pcaseRateCode,
                                                        CaseRateDescription = crs.pcaseRateDescription,
                                                        ItemCode = crs.pitemCode,
                                                        ItemDescription = crs.pitemDescription,
                                                        EffectivityDate = crs.peffectivityDate,
                                                        EffectivityEndDate = crs.peffectivityEndDate,

                                                    })
                                                    .ToArray()

                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // XML form of the case-rate list.
                                                XmlSerializer serializer = new XmlSerializer(typeof(CaseRateResponse));
                                                serializer.Serialize(writer, result);
                                                // Assigned after serialization.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returns the case rates in service order.
                                            return result;
                                        }
                                        // Envelope parsed but Success false.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }
                                    throw new Exception("Unexpected response content type.");
                                }
                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // JSON body with a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Body not declared as JSON.
                        throw new Exception("Decrypted content does not contain valid member data or PIN.");
                    }
                }
                else
                {
                    // Production refresh with the same age limit.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same unencrypted four-field body as in demo mode.
                    string methodPath = "searchCaseRates";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                    // Create the serializable request object
                    var request = new WADLsearchCaseRatePayload
                    {
                        icdcode = pICD,
                        rvscode = pRVS,
                        description = pDescription,
                        targetdate = pEffectDate
                    };

                    // Serialize the request object to JSON
                    string jsonPayload = JsonConvert.SerializeObject(request);

                    // Create the HTTP content with JSON payload
                    var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Token header only.
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; the catch unwraps failures.
                        HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                        Console.WriteLine(response);
                        // Log the status code and headers for debugging
                        Console.WriteLine($"Response Status Code: {response.StatusCode}");
                        Console.WriteLine($"Response Headers: {response.Headers}");

                        // Media type first, then status.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            if (response.IsSuccessStatusCode)
                            {

                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine(responseContent); // Log the response for debugging

                                // Check if the response is in JSON format
                                if (response.Content.Headers.ContentType?.MediaType == "application/json")
                                {
                                    // Parsed with the PIN envelope type; Success is a bool.
                                    WADLMemberPinResponse responseWadl = JsonConvert.DeserializeObject<WADLMemberPinResponse>(responseContent);
                                    Console.WriteLine(responseContent);

                                    if (responseWadl != null)
                                    {
                                        // Only success reaches decryption and mapping.
                                        if (responseWadl.Success)
                                        {
                                            // Decrypt the data, then deserialize to DecryptedCaseRateSearch
                                            string decryptedJson = xmlCryptor.DecryptPayloadDataToXml(
                                                JsonConvert.SerializeObject(responseWadl.Result), _cryptPassPhrase
                                            );

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            Console.WriteLine("Decrypted JSON: " + decryptedJson);

                                            // Decrypted case rates, mapped with their amount lists
                                            // below.
                                            DecryptedCaseRateSearch caseRateData = JsonConvert.DeserializeObject<DecryptedCaseRateSearch>(decryptedJson);
                                            Console.WriteLine(caseRateData);

                                            // Map the decrypted case rates to CaseRateResponse
                                            var result = new CaseRateResponse
                                            {
                                                CaseRates = caseRateData.caserates
                                                    .Select(crs => new CaseRates
                                                    {
                                                        Amount = crs.amount
                                                                .Select(amt => new Amount
                                                                {
                                                                    PrimaryHCIFee = amt.pprimaryHCIFee,
                                                                    PrimaryProfFee = amt.primaryProfFee,
                                                                    PrimaryCaseRate = amt.pprimaryCaseRate,
                                                                    SecondaryHCIFee = amt.psecondaryHCIFee,
                                                                    SecondaryProfFee = amt.psecondaryProfFee,
                                                                    SecondaryCaseRate = amt.psecondaryCaseRate,
                                                                }).ToArray(),
                                                        CaseRateCode = crs.pcaseRateCode,
                                                        CaseRateDescription = crs.pcaseRateDescription,
                                                        ItemCode = crs.pitemCode,
                                                        ItemDescription = crs.pitemDescription,
                                                        EffectivityDate = crs.peffectivityDate,
                                                        EffectivityEndDate = crs.peffectivityEndDate,

                                                    })
                                                    .ToArray()

                                            };

                                            // Serialize to XML
                                            using (StringWriter writer = new StringWriter())
                                            {
                                                // XML form of the production case-rate list.
                                                XmlSerializer serializer = new XmlSerializer(typeof(CaseRateResponse));
                                                serializer.Serialize(writer, result);
                                                // Set after serialization.
                                                result.Xml = writer.ToString();
                                            }

                                            // Returns the mapped case rates.
                                            return result;
                                        }
                                        // Parsed envelope reporting failure.
                                        throw new Exception("Failed to deserialize response. The response content may not match the expected structure.");
                                    }
                                    throw new Exception("Unexpected response content type.");
                                }
                                throw new Exception($"Error: {response.StatusCode}");

                            }


                            // JSON body with a non-success status.
                            throw new Exception("Unexpected response content type. Expected 'application/json'.");

                        }

                        // Body not declared as JSON, reported with its status name.
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// Runs the SOAP CheckSinglePeriod operation with every parameter passed through, or reads
        /// a stub file in demo mode. The raw result text is logged and returned without decryption
        /// or parsing.
        /// </summary>
        public string CheckSinglePeriod(string pUserName
                                        , string pUserPassword
                                        , string pHospitalCode
                                        , string pPIN
                                        , string pPatientIs
                                        , string pPatientLastName
                                        , string pPatientFirstName
                                        , string pAdmissionDate
                                        , string pPhilhealthClaimType
                                        , string pICDCodes
                                        , string pHighRVSs
                                        , string pCaseRateCode)
        {
            // Caller-token check before either branch.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                string result = "";

                if (_isDemo)
                {
                    // Demo returns the content of a fixed local stub file; a missing file makes
                    // ReadAllText throw.
                    result = System.IO.File.ReadAllText(@"C:\eClaimsWebService\Stub\CheckSinglePeriod.xml");
                }
                else
                {

                    // Request fields match the parameters one to one, except that pHighRVSs fills
                    // the pHighRVS field.
                    var request = new CheckSinglePeriodRequest
                    {
                        pUserName = pUserName,
                        pUserPassword = pUserPassword,
                        pHospitalCode = pHospitalCode,
                        pPIN = pPIN,
                        pPatientIs = pPatientIs,
                        pPatientLastName = pPatientLastName,
                        pPatientFirstName = pPatientFirstName,
                        pAdmissionDate = pAdmissionDate,
                        pPhilhealthClaimType = pPhilhealthClaimType,
                        pICDCodes = pICDCodes,
                        pHighRVS = pHighRVSs,
                        pCaseRateCode = pCaseRateCode
                    };

                    // Waits on the SOAP task, then reads its payload string; failures arrive as
                    // AggregateException.
                    result = _serviceClient.CheckSinglePeriodAsync(request).Result.Result;
                }


                // Logs whichever text was obtained, stub or service.
                Logger.Instance.Information("CheckSinglePeriod", LoggerAction.RESPONSE.ToString(), result);

                // Returned as raw text.
                return result;

            }

            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }


        /// <summary>
        /// Sends an additional document for a claim series to Claims3.0/addRequiredDocument. The
        /// trimmed pXML is always encrypted, and the encryptor's JSON fields are moved into a PXML
        /// wrapper next to pSeriesLhioNo. The reply's Success decides the returned bool. A refusal
        /// shows the decrypted message in a dialog and returns false instead of throwing.
        /// </summary>
        public bool AddRequiredDocument(string pUserName
                                          , string pUserPassword
                                          , string pHospitalCode
                                          , string pSeriesLhioNo
                                          , string pXML)
        {
            // Caller-token check outside the try.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            try
            {
                // Stays false unless the service reports success.
                bool isAdded = false;
                if (_isDemo)
                {
                    // Service token refresh at 19 seconds or more.
                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _testWadlUrl;
                    // Test WADL download for the demo base address.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Define the service base URL from the WADL
                    string baseUrl = wadlInfo.BaseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Built as base + Claims3.0/addRequiredDocument.
                    string methodPath = "addRequiredDocument";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";


                    string jsonPayload = pXML;
                    jsonPayload = jsonPayload.Trim();
                    // Encrypted regardless of _isUseCrypt, because the request is built from the
                    // encryptor's output fields.
                    string encryptedJson = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);

                    // The encryptor output is parsed as JSON carrying DocMimeType, Hash, Key1,
                    // Key2, Iv and Doc, which are copied field for field into PXML.
                    DecryptorpsXML encryptedDoc = JsonConvert.DeserializeObject<DecryptorpsXML>(encryptedJson);

                    var request = new WADLGetAdditionalRequirements
                    {
                        pSeriesLhioNo = pSeriesLhioNo,
                        pXML = new PXML
                        {
                            docMimeType = encryptedDoc.DocMimeType,
                            hash = encryptedDoc.Hash,
                            key1 = encryptedDoc.Key1,
                            key2 = encryptedDoc.Key2,
                            iv = encryptedDoc.Iv,
                            doc = encryptedDoc.Doc
                        }
                    };

                    // The outer request, holding the series number and the encrypted document
                    // parts, is sent as plain JSON.
                    string json = JsonConvert.SerializeObject(request);

                    StringContent jsoncontent = new StringContent(json, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST with the token header.
                        HttpResponseMessage response = client.PostAsync(requestUrl, jsoncontent).Result;

                        // A success status is required before the body is read.
                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Envelope with a bool Success and an encrypted Result.
                                WADLAddRequirements responseWadl = JsonConvert.DeserializeObject<WADLAddRequirements>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                // Decrypted before Success is checked, so a refusal can display
                                // the text.
                                string decryptedMessage = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                decryptedMessage = decryptedMessage.Replace("\0", "");

                                if (!responseWadl.Success)
                                {
                                    // The dialog appends fixed advice to retry tomorrow to the
                                    // service text. The method then returns false normally rather
                                    // than throwing.
                                    MessageBox.Show(decryptedMessage + ", please try again tomorrow.", "Submission Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    isAdded = false;

                                }
                                else
                                {
                                    // Success is the only path that returns true.
                                    isAdded = true;
                                }


                            }
                            else
                            {
                                // Success status with a body not declared as JSON.
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Non-success status, reported by its enum name.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
                else
                {
                    // Production implementation

                    if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                    {
                        // Production refresh under the same rule.
                        _WADLtoken = WADLToken();
                    }

                    // Define the WADL URL and fetch WADL information
                    string wadlUrl = _wadlUrl;
                    // Production WADL download before the request.
                    WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                    // Configured base address in production.
                    string baseUrl = _baseUrl;

                    // Define the resource path
                    string resourcePath = "Claims3.0";

                    // Same addRequiredDocument path and request shape as in demo mode.
                    string methodPath = "addRequiredDocument";

                    // Build the request URL
                    string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";


                    string jsonPayload = pXML;
                    jsonPayload = jsonPayload.Trim();
                    // Always encrypted, independent of _isUseCrypt.
                    string encryptedJson = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);

                    // The encryptor's JSON output supplies the six PXML fields.
                    DecryptorpsXML encryptedDoc = JsonConvert.DeserializeObject<DecryptorpsXML>(encryptedJson);

                    var request = new WADLGetAdditionalRequirements
                    {
                        pSeriesLhioNo = pSeriesLhioNo,
                        pXML = new PXML
                        {
                            docMimeType = encryptedDoc.DocMimeType,
                            hash = encryptedDoc.Hash,
                            key1 = encryptedDoc.Key1,
                            key2 = encryptedDoc.Key2,
                            iv = encryptedDoc.Iv,
                            doc = encryptedDoc.Doc
                        }
                    };

                    // Outer request serialized as plain JSON.
                    string json = JsonConvert.SerializeObject(request);

                    StringContent jsoncontent = new StringContent(json, Encoding.UTF8, "application/json");

                    // Make the HTTP POST request
                    using (HttpClient client = new HttpClient())
                    {

                        // Add headers to the client
                        client.DefaultRequestHeaders.Add("token", _WADLtoken);

                        // Blocking POST; failures are unwrapped by the catch.
                        HttpResponseMessage response = client.PostAsync(requestUrl, jsoncontent).Result;

                        if (response.IsSuccessStatusCode)
                        {
                            if (response.Content.Headers.ContentType?.MediaType == "application/json")
                            {
                                string responseContent = response.Content.ReadAsStringAsync().Result;
                                Console.WriteLine("Raw Response: " + responseContent);

                                // Bool-valued Success envelope.
                                WADLAddRequirements responseWadl = JsonConvert.DeserializeObject<WADLAddRequirements>(responseContent);
                                Console.WriteLine("Raw Response: " + responseWadl);

                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                // Decrypted with NUL characters removed, for the refusal dialog.
                                string decryptedMessage = xmlCryptor.DecryptPayloadDataToXml(jsonContent.Replace("\0", ""), _cryptPassPhrase);

                                decryptedMessage = decryptedMessage.Replace("\0", "");

                                // A refusal shows the dialog and yields false without throwing.
                                if (!responseWadl.Success)
                                {
                                    MessageBox.Show(decryptedMessage + ", please try again tomorrow.", "Submission Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    isAdded = false;

                                }
                                else
                                {
                                    // Success yields true.
                                    isAdded = true;
                                }


                            }
                            else
                            {
                                // Non-JSON body under a success status.
                                throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                            }
                        }
                        else
                        {
                            // Non-success status.
                            throw new Exception($"Error: {response.StatusCode}");
                        }
                    }
                }
                // Logs the outcome as True or False.
                Logger.Instance.Information("AddRequiredDocument", LoggerAction.RESPONSE.ToString(), isAdded.ToString());

                // Returns the same flag that was logged.
                return isAdded;
            }
            catch (Exception ex)
            {
                // Deepest of two inner levels, else the exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }


        }

        /// <summary>
        /// Writes pXml to filePath, encrypted when _isUseCrypt is on. StreamWriter(path) replaces
        /// any existing file and writes UTF-8 without a byte order mark.
        /// </summary>
        public void WriteXmlToFile(string filePath, string pXml)
        {
            // Caller-token check; nothing is written when it fails.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));

            using (var writer = new System.IO.StreamWriter(filePath))
            {
                writer.Write(_isUseCrypt ? xmlCryptor.EncryptXmlPayload(pXml, _cryptPassPhrase) : pXml);
            }
        }

        /// <summary>
        /// Validates a file against a DTD locally. It writes a copy prefixed with a DOCTYPE for
        /// root EPCB naming the DTD path, then reads that copy to the end with DTD validation. The
        /// callback leaves the last warning or error in _validatedCf4Result, which is returned.
        /// </summary>
        public string ValidateCf4XmlToDtd(string sourceFile, string dtdFilePath)
        {
            // Read whole into memory. The file must not start with an XML declaration, because the
            // DOCTYPE is written before it and a declaration is only allowed at the very start of
            // a document.
            string sourceContent = System.IO.File.ReadAllText(sourceFile);

            string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
            // The copy sits beside the DTD: a DTD at C:\dtd\cf4.dtd gives
            // C:\dtd\ValidationResult.xml. The same file name is used by the eSOA and CF5
            // validators and is replaced on every run.
            string finalXmlFilePath = targetDirPath + "\\ValidationResult.xml";

            System.IO.FileStream fs = null;
            System.Xml.XmlReaderSettings settings = null;
            System.Xml.XmlReader reader = null;

            // Cleared first so a run without validation events returns an empty string.
            _validatedCf4Result = "";

            try
            {
                settings = new System.Xml.XmlReaderSettings();
                // DTD validation needs DtdProcessing.Parse. The settings default is Prohibit,
                // which would throw on the DOCTYPE.
                settings.ValidationType = System.Xml.ValidationType.DTD;
                settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                // The DTD named in the DOCTYPE is read from its path; Mono, unlike .NET Framework, has no default resolver.
                settings.XmlResolver = new System.Xml.XmlUrlResolver();

                // With a handler attached, validity errors are reported here instead of thrown, so
                // reading continues through the whole document. Well-formedness errors still throw
                // XmlException out of this method.
                settings.ValidationEventHandler += ValidationCallBack;
                // Whitespace nodes are skipped, so they cause no events.
                settings.IgnoreWhitespace = true;

                // Delete, create empty, then reopen with FileMode.Create. The file ends up
                // truncated and rewritten either way. UTF8Encoding(true).GetBytes of an empty
                // string yields no bytes.
                if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                using (fs = System.IO.File.Create(finalXmlFilePath))
                {
                    Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                    fs.Write(data, 0, data.Length);
                }

                fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                // Encoding.UTF8 writes a byte order mark first. With leaveOpen false, disposing
                // the writer also closes fs before the reader opens the file.
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                {
                    // The DTD path is placed inside double quotes as given, so it must not itself
                    // contain a double quote.
                    w.Write(@"<!DOCTYPE EPCB SYSTEM """ + dtdFilePath + @""">");
                    w.Write(sourceContent);
                }

                // Opening by path gives the reader a base location, and the XmlUrlResolver loads
                // the DTD from the SYSTEM identifier.
                reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                // Reads to the end only to raise validation events; the nodes themselves are
                // discarded.
                while (reader.Read())
                {
                    //nothing to do
                }
            }
            finally
            {
                // Disposing fs again after the writer closed it has no further effect.
                if (fs != null) fs.Dispose();
                if (reader != null) reader.Dispose();
                // Returns the settings to their defaults.
                if (settings != null) settings.Reset();
            }

            // Empty when nothing was reported, otherwise the last message with its prefix.
            return _validatedCf4Result;
        }

        /// <summary>
        /// Each event overwrites the field, so with two errors only the second message is returned.
        /// Warnings and errors get different fixed prefixes before the parser's message.
        /// </summary>
        private void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                _validatedCf4Result = "Warning: Matching schema not found.  No validation occurred." + e.Message;
            }
            else
            {
                _validatedCf4Result = "Validation error: " + e.Message;
            }
        }




        /// <summary>
        /// Sends the eSOA file to Claims3.0/validateeSOA. Only if the service reports success does
        /// it validate the same text locally against the DTD under root eSOA, show a success dialog
        /// and return the last local validation message. A service refusal throws with the
        /// decrypted reply instead.
        /// </summary>
        public string ValidateESOAXmlToDtd(string sourceFile, string dtdFilePath)
        {
            if (_isDemo)
            {
                // The file is read once and used both as the request body and as the content of
                // the local copy.
                string sourceContent = System.IO.File.ReadAllText(sourceFile);

                string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
                // Same shared ValidationResult.xml beside the DTD as the CF4 validator uses.
                string finalXmlFilePath = targetDirPath + "\\ValidationResult.xml";

                System.IO.FileStream fs = null;
                System.Xml.XmlReaderSettings settings = null;
                System.Xml.XmlReader reader = null;

                // Cleared before the service call, so a success with no local events returns an
                // empty string.
                _validatedESOAResult = "";

                // No caller-token check here, but the service token is refreshed as in the other
                // REST calls.
                if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                {
                    _WADLtoken = WADLToken();
                }

                // Define the WADL URL and fetch WADL information
                string wadlUrl = _testWadlUrl;
                // Test WADL download for the demo base address.
                WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                // Define the service base URL from the WADL
                string baseUrl = wadlInfo.BaseUrl;

                // Define the resource path
                string resourcePath = "Claims3.0";

                // Built as base + Claims3.0/validateeSOA.
                string methodPath = "validateeSOA";

                // Build the request URL
                string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                string jsonPayload = sourceContent;
                // Outer whitespace trimmed before optional encryption; the local copy uses the
                // untrimmed text.
                jsonPayload = jsonPayload.Trim();
                if (_isUseCrypt)
                {
                    // Encrypted only when _isUseCrypt is on.
                    jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                }

                // Declared as JSON whatever the file holds.
                var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                Console.WriteLine("Raw Response: " + content);

                // Make the HTTP POST request
                using (HttpClient client = new HttpClient())
                {
                    // Add token header to the client
                    client.DefaultRequestHeaders.Add("token", _WADLtoken);

                    // Blocking POST. This method has no catch, so transport failures reach the
                    // caller as AggregateException.
                    HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                    // A success status is required before the body is read.
                    if (response.IsSuccessStatusCode)
                    {
                        // A missing Content-Type fails this comparison rather than throwing.
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            string responseContent = response.Content.ReadAsStringAsync().Result;
                            Console.WriteLine("Raw Response: " + responseContent);

                            // Bool-valued Success envelope with an encrypted Result.
                            WADLeSOAResponse responseWadl = JsonConvert.DeserializeObject<WADLeSOAResponse>(responseContent);

                            // Failure is checked first: a false Success decrypts the Result and
                            // throws with it.
                            if (!responseWadl.Success)
                            {
                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // Decrypted as is, without NUL stripping.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                    Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                    Console.WriteLine(decryptedJsonPayload);

                                    DecrypteSOAResponse decryptedContent = JsonConvert.DeserializeObject<DecrypteSOAResponse>(decryptedJsonPayload);

                                    if (!responseWadl.Success)
                                    {
                                        // Throws with the decrypted service text as the message.
                                        throw new Exception("Service responded with an error: " + decryptedJsonPayload);
                                    }
                                }
                                else
                                {
                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }
                            }
                            else
                            {

                                try
                                {
                                    // The local DTD check uses the same settings as the CF4
                                    // validator with Async also set, and sends its events to the
                                    // eSOA callback.
                                    settings = new System.Xml.XmlReaderSettings();
                                    settings.ValidationType = System.Xml.ValidationType.DTD;
                                    settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                                    settings.XmlResolver = new System.Xml.XmlUrlResolver();

                                    settings.ValidationEventHandler += ValidationESOACallBack;
                                    settings.IgnoreWhitespace = true;
                                    settings.Async = true;

                                    // Rewrites the shared result file from scratch.
                                    if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                                    using (fs = System.IO.File.Create(finalXmlFilePath))
                                    {
                                        Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                                        fs.Write(data, 0, data.Length);
                                    }

                                    fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                                    {
                                        // The DOCTYPE names eSOA as root, so the file's root
                                        // element must be eSOA for validation to pass.
                                        w.Write(@"<!DOCTYPE eSOA SYSTEM """ + dtdFilePath + @""">");
                                        w.Write(sourceContent);
                                    }

                                    // The reader resolves the DTD from the path written in the
                                    // DOCTYPE.
                                    reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                                    // Reading to the end raises any validation events.
                                    while (reader.Read())
                                    {
                                        //nothing to do
                                    }
                                }
                                finally
                                {
                                    // Releases the stream, reader and settings whether or not
                                    // reading threw.
                                    if (fs != null) fs.Dispose();
                                    if (reader != null) reader.Dispose();
                                    if (settings != null) settings.Reset();
                                }

                                // Shown after local reading whether or not the callback recorded a
                                // message; the returned string carries any message.
                                MessageBox.Show("eSOA validation successful!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }


                        }
                        else
                        {
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }
                    }
                    else
                    {
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                // Empty, or the last local warning or error.
                return _validatedESOAResult;
            }
            else
            {
                // Production reads the same file in the same way.
                string sourceContent = System.IO.File.ReadAllText(sourceFile);

                string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
                string finalXmlFilePath = targetDirPath + "\\ValidationResult.xml";

                System.IO.FileStream fs = null;
                System.Xml.XmlReaderSettings settings = null;
                System.Xml.XmlReader reader = null;

                // Cleared before the service call.
                _validatedESOAResult = "";

                // Service token refresh at 19 seconds or more.
                if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                {
                    _WADLtoken = WADLToken();
                }

                // Define the WADL URL and fetch WADL information
                string wadlUrl = _wadlUrl;
                // Production WADL download before the request.
                WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                // Configured base address in production.
                string baseUrl = _baseUrl;

                // Define the resource path
                string resourcePath = "Claims3.0";

                // Same validateeSOA path as in demo mode.
                string methodPath = "validateeSOA";

                // Build the request URL
                string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                string jsonPayload = sourceContent;
                jsonPayload = jsonPayload.Trim();
                // Optional encryption keyed by _isUseCrypt.
                if (_isUseCrypt)
                {
                    jsonPayload = xmlCryptor.EncryptXmlPayload(jsonPayload, _cryptPassPhrase);
                }

                var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
                Console.WriteLine("Raw Response: " + content);

                // Make the HTTP POST request
                using (HttpClient client = new HttpClient())
                {
                    // Add token header to the client
                    client.DefaultRequestHeaders.Add("token", _WADLtoken);

                    // Blocking POST; failures propagate to the caller still wrapped.
                    HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;

                    // Status checked before the body.
                    if (response.IsSuccessStatusCode)
                    {
                        if (response.Content.Headers.ContentType?.MediaType == "application/json")
                        {
                            string responseContent = response.Content.ReadAsStringAsync().Result;
                            Console.WriteLine("Raw Response: " + responseContent);

                            // Bool-valued Success envelope.
                            WADLeSOAResponse responseWadl = JsonConvert.DeserializeObject<WADLeSOAResponse>(responseContent);
                            // A false Success leads to decryption and an exception.
                            if (!responseWadl.Success)
                            {
                                Console.WriteLine("Deserialization Successful");

                                // Serialize the Doc field back to JSON (as it was in the original response)
                                string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                                Console.WriteLine(jsonContent);

                                if (!string.IsNullOrEmpty(jsonContent))
                                {
                                    // Decrypted service text without NUL stripping.
                                    string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                                    Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                                    Console.WriteLine(decryptedJsonPayload);

                                    DecrypteSOAResponse decryptedContent = JsonConvert.DeserializeObject<DecrypteSOAResponse>(decryptedJsonPayload);

                                    if (!responseWadl.Success)
                                    {
                                        // Throws with the decrypted text.
                                        throw new Exception("Service responded with an error: " + decryptedJsonPayload);
                                    }
                                }
                                else
                                {
                                    throw new Exception("The 'Doc' field in the response is missing or invalid.");
                                }
                            }
                            else
                            {

                                try
                                {
                                    // Local DTD check after a successful service validation.
                                    settings = new System.Xml.XmlReaderSettings();
                                    settings.ValidationType = System.Xml.ValidationType.DTD;
                                    settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                                    settings.XmlResolver = new System.Xml.XmlUrlResolver();

                                    // Events go to the eSOA callback, overwriting the result each
                                    // time.
                                    settings.ValidationEventHandler += ValidationESOACallBack;
                                    settings.IgnoreWhitespace = true;
                                    settings.Async = true;

                                    if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                                    using (fs = System.IO.File.Create(finalXmlFilePath))
                                    {
                                        Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                                        fs.Write(data, 0, data.Length);
                                    }

                                    fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                                    {
                                        // Root eSOA in the DOCTYPE, with the DTD path quoted as
                                        // given.
                                        w.Write(@"<!DOCTYPE eSOA SYSTEM """ + dtdFilePath + @""">");
                                        w.Write(sourceContent);
                                    }

                                    reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                                    // Reads to the end to raise validation events.
                                    while (reader.Read())
                                    {
                                        //nothing to do
                                    }
                                }
                                finally
                                {
                                    // Releases the stream, reader and settings.
                                    if (fs != null) fs.Dispose();
                                    if (reader != null) reader.Dispose();
                                    if (settings != null) settings.Reset();
                                }

                                // Success dialog shown whatever the callback recorded.
                                MessageBox.Show("eSOA validation successful!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }


                        }
                        else
                        {
                            throw new Exception("Unexpected response content type: " + response.Content.Headers.ContentType.MediaType);
                        }
                    }
                    else
                    {
                        throw new Exception($"Error: {response.StatusCode}");
                    }
                }
                // Empty, or the last local message.
                return _validatedESOAResult;
            }


        }

        /// <summary>
        /// Same overwrite rule as the CF4 callback: only the last warning or error survives, with
        /// its fixed prefix.
        /// </summary>
        private void ValidationESOACallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                _validatedESOAResult = "Warning: Matching schema not found.  No validation occurred." + e.Message;
            }
            else
            {
                _validatedESOAResult = "Validation error: " + e.Message;
            }
        }

        /// <summary>
        /// Sends a CF5 file and an eClaims document, both always encrypted, to
        /// Claims3.0/validateCF5. The decrypted reply is a list of per-claim results, each shown in
        /// a dialog. Items with warning text set the returned value, and each item without one runs
        /// a local DTD check of the CF5 file under root CF5, whose callback may overwrite it.
        /// </summary>
        public string ValidateCF5XmlToDtd(string sourceFile, string dtdFilePath, string pEclaimsCF5)
        {
            if (_isDemo)
            {
                // Read from disk; pEclaimsCF5, by contrast, arrives as document text.
                string sourceContent = System.IO.File.ReadAllText(sourceFile);

                string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
                string finalXmlFilePath = targetDirPath + "\\ValidationResult.xml";

                System.IO.FileStream fs = null;
                System.Xml.XmlReaderSettings settings = null;
                System.Xml.XmlReader reader = null;

                // Cleared before the call, so a run with no warnings and no local events returns
                // an empty string.
                _validatedCF5Result = "";


                // Service token refresh at 19 seconds or more; this method has no caller-token
                // check.
                if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                {
                    _WADLtoken = WADLToken();
                }

                // Define the WADL URL and fetch WADL information
                string wadlUrl = _testWadlUrl;
                // Test WADL download for the demo base address.
                WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                // Define the service base URL from the WADL
                string baseUrl = wadlInfo.BaseUrl;

                // Define the resource path
                string resourcePath = "Claims3.0";

                // Built as base + Claims3.0/validateCF5.
                string methodPath = "validateCF5";

                // Build the request URL
                string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                string jsonPayloadcf5 = sourceContent;
                // Document text passed in directly, not a path.
                string jsonPayloadeclaims = pEclaimsCF5;
                jsonPayloadcf5 = jsonPayloadcf5.Trim();
                jsonPayloadeclaims = jsonPayloadeclaims.Trim();

                // Both payloads are encrypted whatever _isUseCrypt says, because the request
                // carries the encryptor's output fields separately.
                string encryptedCf5Json = xmlCryptor.EncryptXmlPayload(jsonPayloadcf5, _cryptPassPhrase);
                string encryptedEclaimsJson = xmlCryptor.EncryptXmlPayload(jsonPayloadeclaims, _cryptPassPhrase);

                Console.WriteLine(encryptedCf5Json);

                // Each encryptor output is parsed back from JSON to pick out the mime type, hash,
                // both keys, IV and document for the cf5 and eclaims parts.
                DecryptorCF5 encryptedCf5 = JsonConvert.DeserializeObject<DecryptorCF5>(encryptedCf5Json);

                Decryptoreclaims encryptedEclaims = JsonConvert.DeserializeObject<Decryptoreclaims>(encryptedEclaimsJson);
                Console.WriteLine(encryptedCf5);
                // The request holds the two encrypted documents side by side, each with its own
                // keys and IV.
                var request = new WADLGETvalidateCF5Response
                {
                    cf5 = new cf5XML
                    {
                        docMimeType = encryptedCf5.DocMimeType,
                        hash = encryptedCf5.Hash,
                        key1 = encryptedCf5.Key1,
                        key2 = encryptedCf5.Key2,
                        iv = encryptedCf5.Iv,
                        doc = encryptedCf5.Doc
                    },

                    eclaims = new eclaimsXML
                    {
                        docMimeType = encryptedEclaims.DocMimeType,
                        hash = encryptedEclaims.Hash,
                        key1 = encryptedEclaims.Key1,
                        key2 = encryptedEclaims.Key2,
                        iv = encryptedEclaims.Iv,
                        doc = encryptedEclaims.Doc
                    },
                };

                Console.WriteLine(request);

                // Serialize the request object to JSON
                var jsonPayload = JsonConvert.SerializeObject(request);
                // Logs the full request body before it is sent.
                Console.WriteLine("Request Body: " + jsonPayload);

                StringContent content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                // Make the HTTP POST request
                using (HttpClient client = new HttpClient())
                {
                    // Add token header to the client
                    client.DefaultRequestHeaders.Add("token", _WADLtoken);

                    // The body is read and parsed without looking at the status code or content
                    // type.
                    HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                    string responseContent = response.Content.ReadAsStringAsync().Result;
                    Console.WriteLine("Raw Response: " + responseContent);

                    // Bool-valued Success envelope; the literal null body would leave this null.
                    WADLCF5Response responseWadl = JsonConvert.DeserializeObject<WADLCF5Response>(responseContent);

                    // A false Success throws with the envelope's Message.
                    if (responseWadl.Success)
                    {
                        Console.WriteLine("Deserialization Successful");

                        // Serialize the Doc field back to JSON (as it was in the original response)
                        string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                        Console.WriteLine(jsonContent);

                        if (!string.IsNullOrEmpty(jsonContent))
                        {
                            // Decrypted as is, without NUL stripping.
                            string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                            Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                            Console.WriteLine(decryptedJsonPayload);

                            // The decrypted Result is a JSON array of per-claim outcomes.
                            List<DecryptCF5Response> decryptedContent = JsonConvert.DeserializeObject<List<DecryptCF5Response>>(decryptedJsonPayload);

                            // The literal null decrypts to a null list and throws below.
                            if (decryptedContent != null)
                            {
                                foreach (DecryptCF5Response item in decryptedContent)
                                {
                                    // Any WarningError other than the empty string, including
                                    // null, counts as a warning. Items with W1 followed by empty
                                    // text leave W1 as the result unless the local check records a
                                    // message.
                                    if (item.WarningError != "")
                                    {
                                        _validatedCF5Result = item.WarningError;
                                        // Shows the claim id, errors, warnings and remarks in a
                                        // modal dialog that blocks until closed.
                                        MessageBox.Show("Claim ID: " + item.ClaimId + "\nErrors: " + item.Errors + "\nWarning Errors: " + item.WarningError + "\nRemarks: " + item.Remarks, "CF5 Info");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Claim ID: " + item.ClaimId + "\nErrors: " + item.Errors + "\nWarning Errors: " + item.WarningError + "\nRemarks: " + item.Remarks, "CF5 Info");

                                        // The local DTD check runs once per warning-free item,
                                        // rewriting and rereading the same file each time.
                                        try
                                        {
                                            settings = new System.Xml.XmlReaderSettings();
                                            settings.ValidationType = System.Xml.ValidationType.DTD;
                                            settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                                            settings.XmlResolver = new System.Xml.XmlUrlResolver();

                                            // Events go to the CF5 callback, which overwrites any
                                            // stored warning text.
                                            settings.ValidationEventHandler += ValidationCF5CallBack;
                                            settings.IgnoreWhitespace = true;

                                            // Rewrites the shared ValidationResult.xml beside the
                                            // DTD.
                                            if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                                            using (fs = System.IO.File.Create(finalXmlFilePath))
                                            {
                                                Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                                                fs.Write(data, 0, data.Length);
                                            }

                                            fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                                            using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                                            {
                                                // Root CF5 in the DOCTYPE, so the file's root
                                                // element must be CF5.
                                                w.Write(@"<!DOCTYPE CF5 SYSTEM """ + dtdFilePath + @""">");
                                                w.Write(sourceContent);
                                            }

                                            // Reader over the rewritten copy; the DTD is resolved
                                            // from its path.
                                            reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                                            // Reading to the end raises validation events.
                                            while (reader.Read())
                                            {
                                                //nothing to do
                                            }
                                        }
                                        finally
                                        {
                                            // Releases the stream, reader and settings after each
                                            // item's check.
                                            if (fs != null) fs.Dispose();
                                            if (reader != null) reader.Dispose();
                                            if (settings != null) settings.Reset();
                                        }

                                        // Success dialog after each warning-free item, whatever
                                        // the callback recorded.
                                        MessageBox.Show("CF5 validation successful!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                }
                            }
                            else
                            {
                                // Reached when the decrypted text is the literal null.
                                throw new Exception("The 'Doc' field in the response is missing or invalid.");
                            }
                        }
                        else
                        {
                            throw new Exception("Service responded with an error: " + responseWadl?.Message);
                        }
                    }
                    else
                    {
                        // Service refusal, quoting its Message.
                        throw new Exception("Service responded with an error: " + responseWadl.Message);
                    }
                }
                // The last write from a warning item or the callback, or empty.
                return _validatedCF5Result;



            }
            else
            {
                // Production reads the CF5 file the same way.
                string sourceContent = System.IO.File.ReadAllText(sourceFile);

                string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
                string finalXmlFilePath = targetDirPath + "\\ValidationResult.xml";

                System.IO.FileStream fs = null;
                System.Xml.XmlReaderSettings settings = null;
                System.Xml.XmlReader reader = null;

                // Cleared before the service call.
                _validatedCF5Result = "";


                // Service token refresh at 19 seconds or more.
                if ((DateTime.UtcNow - _tokenLastRetrieved).TotalSeconds >= TOKEN_EXPIRATION_SECONDS)
                {
                    _WADLtoken = WADLToken();
                }

                // Define the WADL URL and fetch WADL information
                string wadlUrl = _wadlUrl;
                // Production WADL download before the request.
                WADLInfo wadlInfo = WADLHelper.GetWADLInfo(wadlUrl);

                // Configured base address in production.
                string baseUrl = _baseUrl;

                // Define the resource path
                string resourcePath = "Claims3.0";

                // Same validateCF5 path as in demo mode.
                string methodPath = "validateCF5";

                // Build the request URL
                string requestUrl = $"{baseUrl}{resourcePath}/{methodPath}";

                string jsonPayloadcf5 = sourceContent;
                string jsonPayloadeclaims = pEclaimsCF5;
                jsonPayloadcf5 = jsonPayloadcf5.Trim();
                jsonPayloadeclaims = jsonPayloadeclaims.Trim();

                // Both documents are encrypted unconditionally, as in demo mode.
                string encryptedCf5Json = xmlCryptor.EncryptXmlPayload(jsonPayloadcf5, _cryptPassPhrase);
                string encryptedEclaimsJson = xmlCryptor.EncryptXmlPayload(jsonPayloadeclaims, _cryptPassPhrase);

                Console.WriteLine(encryptedCf5Json);

                // Encryptor output parsed to fill the cf5 part.
                DecryptorCF5 encryptedCf5 = JsonConvert.DeserializeObject<DecryptorCF5>(encryptedCf5Json);

                // Encryptor output parsed to fill the eclaims part.
                Decryptoreclaims encryptedEclaims = JsonConvert.DeserializeObject<Decryptoreclaims>(encryptedEclaimsJson);
                Console.WriteLine(encryptedCf5);
                var request = new WADLGETvalidateCF5Response
                {
                    cf5 = new cf5XML
                    {
                        docMimeType = encryptedCf5.DocMimeType,
                        hash = encryptedCf5.Hash,
                        key1 = encryptedCf5.Key1,
                        key2 = encryptedCf5.Key2,
                        iv = encryptedCf5.Iv,
                        doc = encryptedCf5.Doc
                    },

                    eclaims = new eclaimsXML
                    {
                        docMimeType = encryptedEclaims.DocMimeType,
                        hash = encryptedEclaims.Hash,
                        key1 = encryptedEclaims.Key1,
                        key2 = encryptedEclaims.Key2,
                        iv = encryptedEclaims.Iv,
                        doc = encryptedEclaims.Doc
                    },
                };

                Console.WriteLine(request);

                // Serialize the request object to JSON
                var jsonPayload = JsonConvert.SerializeObject(request);
                Console.WriteLine("Request Body: " + jsonPayload);

                StringContent content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                // Make the HTTP POST request
                using (HttpClient client = new HttpClient())
                {
                    // Add token header to the client
                    client.DefaultRequestHeaders.Add("token", _WADLtoken);

                    // Blocking POST; the status is not examined.
                    HttpResponseMessage response = client.PostAsync(requestUrl, content).Result;
                    string responseContent = response.Content.ReadAsStringAsync().Result;
                    Console.WriteLine("Raw Response: " + responseContent);

                    // Bool-valued Success envelope.
                    WADLCF5Response responseWadl = JsonConvert.DeserializeObject<WADLCF5Response>(responseContent);

                    // Only success reaches decryption of the per-claim list.
                    if (responseWadl.Success)
                    {
                        Console.WriteLine("Deserialization Successful");

                        // Serialize the Doc field back to JSON (as it was in the original response)
                        string jsonContent = JsonConvert.SerializeObject(responseWadl.Result);
                        Console.WriteLine(jsonContent);

                        if (!string.IsNullOrEmpty(jsonContent))
                        {
                            string decryptedJsonPayload = xmlCryptor.DecryptPayloadDataToXml(jsonContent, _cryptPassPhrase);
                            Console.WriteLine("Decrypted XML: " + decryptedJsonPayload);
                            Console.WriteLine(decryptedJsonPayload);

                            // Decrypted JSON array of claim outcomes.
                            List<DecryptCF5Response> decryptedContent = JsonConvert.DeserializeObject<List<DecryptCF5Response>>(decryptedJsonPayload);

                            if (decryptedContent != null)
                            {
                                foreach (DecryptCF5Response item in decryptedContent)
                                {
                                    // Non-empty or null WarningError is stored and shown; other
                                    // items get the local DTD check.
                                    if (item.WarningError != "")
                                    {
                                        _validatedCF5Result = item.WarningError;
                                        MessageBox.Show("Claim ID: " + item.ClaimId + "\nErrors: " + item.Errors + "\nWarning Errors: " + item.WarningError + "\nRemarks: " + item.Remarks, "CF5 Info");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Claim ID: " + item.ClaimId + "\nErrors: " + item.Errors + "\nWarning Errors: " + item.WarningError + "\nRemarks: " + item.Remarks, "CF5 Info");

                                        // Local check repeated for each warning-free item.
                                        try
                                        {
                                            settings = new System.Xml.XmlReaderSettings();
                                            settings.ValidationType = System.Xml.ValidationType.DTD;
                                            settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                                            settings.XmlResolver = new System.Xml.XmlUrlResolver();

                                            settings.ValidationEventHandler += ValidationCF5CallBack;
                                            settings.IgnoreWhitespace = true;

                                            if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                                            using (fs = System.IO.File.Create(finalXmlFilePath))
                                            {
                                                Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                                                fs.Write(data, 0, data.Length);
                                            }

                                            fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                                            using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                                            {
                                                // Root CF5, with the DTD path quoted as given.
                                                w.Write(@"<!DOCTYPE CF5 SYSTEM """ + dtdFilePath + @""">");
                                                w.Write(sourceContent);
                                            }

                                            reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                                            while (reader.Read())
                                            {
                                                //nothing to do
                                            }
                                        }
                                        finally
                                        {
                                            // Releases the stream, reader and settings after each
                                            // check.
                                            if (fs != null) fs.Dispose();
                                            if (reader != null) reader.Dispose();
                                            if (settings != null) settings.Reset();
                                        }

                                        // Success dialog per warning-free item.
                                        MessageBox.Show("CF5 validation successful!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                }
                            }
                            else
                            {
                                // Decrypted literal null.
                                throw new Exception("The 'Doc' field in the response is missing or invalid.");
                            }
                        }
                        else
                        {
                            throw new Exception("Service responded with an error: " + responseWadl?.Message);
                        }
                    }
                    else
                    {
                        // Service refusal with its Message.
                        throw new Exception("Service responded with an error: " + responseWadl.Message);
                    }
                }
                // The last written result, or empty.
                return _validatedCF5Result;
            }
        }

        /// <summary>
        /// Overwrites _validatedCF5Result on every event, replacing any warning text set from the
        /// service reply.
        /// </summary>
        private void ValidationCF5CallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                _validatedCF5Result = "Warning: Matching schema not found.  No validation occurred." + e.Message;
            }
            else
            {
                _validatedCF5Result = "Validation error: " + e.Message;
            }
        }

        /// <summary>
        /// Downloads a key list with network credentials, deserializes it into ClientKey and
        /// returns the Code of the entry whose Pmcc equals pmcc.
        /// </summary>
        public string GetClientKey(string userName
                                        , string password
                                        , string url
                                        , string pmcc)
        {
            // Caller-token check before the download.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            try
            {
                // Returns the pmcc code
                string result = "";
                using System.Net.WebClient myWebClient = new System.Net.WebClient();

                // Use the given user name and password for the URL.
                myWebClient.Credentials = new NetworkCredential(userName, password);

                // Retrieve the keys file
                ZenlaZo.Models.ClientKey clientKey = XmlConvert.DeserializeObject<ZenlaZo.Models.ClientKey>(myWebClient.DownloadString(url));

                // Every entry is checked without stopping, so the last match wins: entries A→1
                // then A→2 for pmcc A return 2. No match returns the empty string.
                foreach (var key in clientKey.Key)
                {
                    if (key.Pmcc == pmcc) result = key.Code;
                }

                // Returns the matched code, or the empty string set at the start.
                return result;


            }
            catch (Exception ex)
            {
                // A WebException from the download is replaced by its inner cause when it has one,
                // or by that cause's own inner exception.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Downloads url to filename with the given network credentials. WebClient.DownloadFile
        /// blocks until done and replaces an existing file.
        /// </summary>
        public void DownLoadDbUpdates(string userName
                                        , string password
                                        , string url
                                        , string filename)
        {
            // Caller-token check before the download.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            try
            {
                using (var client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(userName, password);
                    // Synchronous download. An existing file at filename is replaced.
                    client.DownloadFile(url, filename);
                }
            }
            catch (Exception ex)
            {
                // Same unwrapping as the other methods: the deepest of two inner levels, else the
                // exception itself.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }

        }

        /// <summary>
        /// Runs the same local DTD check as the CF4 validator, for root eCLAIMS. It writes
        /// ValidationEclaimsResult.xml beside the DTD, so it does not share the file the other
        /// validators use. No token check applies.
        /// </summary>
        public string ValidateEclaimsXmlToDtd(string sourceFile, string dtdFilePath)
        {
            // The source must not begin with an XML declaration, since the DOCTYPE is written in
            // front of it.
            string sourceContent = System.IO.File.ReadAllText(sourceFile);

            string targetDirPath = System.IO.Path.GetDirectoryName(dtdFilePath);
            // A DTD at C:\dtd\eclaims.dtd gives C:\dtd\ValidationEclaimsResult.xml.
            string finalXmlFilePath = targetDirPath + "\\ValidationEclaimsResult.xml";

            System.IO.FileStream fs = null;
            System.Xml.XmlReaderSettings settings = null;
            System.Xml.XmlReader reader = null;

            // Cleared so a run without validation events returns an empty string.
            _validatedEclaimsXmlResult = "";

            try
            {
                settings = new System.Xml.XmlReaderSettings();
                settings.ValidationType = System.Xml.ValidationType.DTD;
                // Parse is required for the DOCTYPE to be accepted and the DTD applied.
                settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                settings.XmlResolver = new System.Xml.XmlUrlResolver();

                // Events go to the eClaims callback; validity errors do not stop reading.
                settings.ValidationEventHandler += ValidationEclaimsCallBack;
                settings.IgnoreWhitespace = true;

                // Deletes and recreates the copy, so nothing from an earlier run remains.
                if (System.IO.File.Exists(finalXmlFilePath)) System.IO.File.Delete(finalXmlFilePath);
                using (fs = System.IO.File.Create(finalXmlFilePath))
                {
                    Byte[] data = new System.Text.UTF8Encoding(true).GetBytes("");
                    fs.Write(data, 0, data.Length);
                }

                fs = new System.IO.FileStream(finalXmlFilePath, System.IO.FileMode.Create);
                // UTF-8 with a byte order mark. Disposing the writer closes fs.
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8, 512, false))
                {
                    // Root eCLAIMS, with the DTD path quoted as given.
                    w.Write(@"<!DOCTYPE eCLAIMS SYSTEM """ + dtdFilePath + @""">");
                    w.Write(sourceContent);
                }

                // The reader resolves the DTD through the XmlUrlResolver from the DOCTYPE path.
                reader = System.Xml.XmlReader.Create(finalXmlFilePath, settings);

                // Reads to the end to raise every validation event.
                while (reader.Read())
                {
                    //nothing to do
                }
            }
            finally
            {
                // Releases the stream, reader and settings even when a well-formedness error
                // escapes.
                if (fs != null) fs.Dispose();
                if (reader != null) reader.Dispose();
                if (settings != null) settings.Reset();
            }

            // Empty, or the last warning or error message.
            return _validatedEclaimsXmlResult;
        }

        /// <summary>
        /// Each event overwrites _validatedEclaimsXmlResult, so only the final warning or error is
        /// returned, with its fixed prefix.
        /// </summary>
        private void ValidationEclaimsCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                _validatedEclaimsXmlResult = "Warning: Matching schema not found.  No validation occurred." + e.Message;
            }
            else
            {
                _validatedEclaimsXmlResult = "Validation error: " + e.Message;
            }
        }

    }



}
