/*
 * Fetches a WADL document over HTTP, parses it into a flat list of resources with their methods
 * and parameters, and picks out the resource whose path contains "Claims3.0" along with the
 * resources whose paths extend it. The usual order is GetWADLInfo, then GetEclaimsResource or
 * GetEclaimsChildResources, then CallEclaimsEndpoint with the parsed BaseUrl and a resource path.
 * CallEclaimsEndpoint sends GET query or POST form requests through one static HttpClient that
 * GetWADLInfo also uses. The remaining classes describe JSON, message-body and XmlSerializer
 * shapes for payloads and replies. A final helper strips characters that XML 1.0 forbids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace ZenlaZo.WADL
{
    /// <summary>
    /// An enclosing type only: every class below is nested in it, so outside code names them
    /// WADL.Resource, WADL.WADLHelper and so on. CleanInvalidXmlChars is its one method, and it
    /// holds no fields or state of its own.
    /// </summary>
    public class WADL
    {
        /// <summary>
        /// The value ParseWadl returns. BaseUrl comes from the base attribute of the first
        /// resources element and is null when there is no such element or attribute.
        /// </summary>
        public class WADLInfo
        {
            public string BaseUrl { get; set; }
            /// <summary>
            /// Starts as an empty list, so a new instance never has a null list. ParseWadl replaces
            /// it with its own list, which holds every resource element in document order, nested
            /// ones included, as a flat sequence rather than a tree.
            /// </summary>
            public List<Resource> Resources { get; set; } = new List<Resource>();
        }
        /// <summary>
        /// One resource element of the WADL, with every method and param element found anywhere
        /// beneath it.
        /// </summary>
        public class Resource
        {
            /// <summary>
            /// The raw path attribute, never joined with a parent resource's path, and null when
            /// the attribute is missing. GetEclaimsResource and GetEclaimsChildResources call
            /// Contains and StartsWith on it, so a null here throws NullReferenceException when one
            /// of those methods reaches this resource.
            /// </summary>
            public string Path { get; set; }
            /// <summary>
            /// Filled from every method element below the resource, not only direct children, so a
            /// resource that contains nested resources also lists their methods.
            /// </summary>
            public List<Method> Methods { get; set; } = new List<Method>();
            /// <summary>
            /// Holds every param element below the resource, including params inside its methods
            /// and inside nested resources, so it overlaps with each Method.Parameters.
            /// </summary>
            public List<Parameter> Parameters { get; set; } = new List<Parameter>();
        }

        /// <summary>
        /// One method element. In WADL its name attribute is the HTTP verb, such as GET or POST,
        /// which is the value CallEclaimsEndpoint branches on.
        /// </summary>
        public class Method
        {
            public string Name { get; set; }
            public List<Parameter> Parameters { get; set; } = new List<Parameter>();
            /// <summary>
            /// The Value of the first response element under the method, which is all of that
            /// element's descendant text joined together. A response that holds only elements with
            /// attributes gives "", and no response element gives null.
            /// </summary>
            public string Response { get; set; }
        }

        /// <summary>
        /// One param element, with each attribute copied as raw text and null when absent.
        /// </summary>
        public class Parameter
        {
            public string Name { get; set; }
            public string Type { get; set; } // e.g. "xs:string" or "xs:int"
            /// <summary>
            /// Raw style attribute. In WADL it names where the value goes, for example query,
            /// template, header or form, but nothing here acts on it.
            /// </summary>
            public string Style { get; set; }
        }



        /// <summary>
        /// Static helpers; the only state they share is the client field. GetWADLInfo produces the
        /// WADLInfo that the two lookup methods read, and its BaseUrl plus a Resource.Path are the
        /// natural inputs to CallEclaimsEndpoint.
        /// </summary>
        public class WADLHelper
        {
            /// <summary>
            /// Downloads and parses the WADL in one blocking call. It waits on .Result, so faults
            /// in the send or read surface as an AggregateException around the inner
            /// HttpRequestException. A reply outside 200-299 is turned into a plain Exception whose
            /// message carries the status code.
            /// </summary>
            public static WADLInfo GetWADLInfo(string wadlUrl)
            {
                HttpResponseMessage wadlResponse = client.GetAsync(wadlUrl).Result;
                if (!wadlResponse.IsSuccessStatusCode)
                {
                    throw new Exception($"Failed to retrieve WADL: {wadlResponse.StatusCode}");
                }


                // Reads the whole body as text, decoded with the charset given in the response's
                // content type.
                string wadlContent = wadlResponse.Content.ReadAsStringAsync().Result;

                // XDocument.Parse throws XmlException on malformed content, and that exception
                // propagates unchanged to the caller of GetWADLInfo.
                var wadlInfo = ParseWadl(wadlContent);
                return wadlInfo;
            }

            /// <summary>
            /// Walks the parsed XML by element LocalName only. Namespace prefixes are ignored, so
            /// wadl:resource and an unprefixed resource are treated the same. No schema check is
            /// done: missing attributes become null, and missing elements give empty lists or a
            /// null Response.
            /// </summary>
            private static WADLInfo ParseWadl(string wadlContent)
            {
                XDocument doc = XDocument.Parse(wadlContent);

                // Looks only at the first resources element in document order. If a WADL declares
                // several, the base attributes of the later ones are dropped.
                string baseUrl = doc.Descendants().Where(x => x.Name.LocalName == "resources").Select(x => x.Attribute("base")?.Value).FirstOrDefault();


                // Every resource element becomes one Resource, whatever its depth. For example,
                // resources > resource path="a" (method GET, then a nested resource path="b" with
                // method POST) gives two entries. "a" has Methods GET and POST, and "b" has
                // Methods POST only. The paths stay "a" and "b", not "a/b".
                List<Resource> resources = doc.Descendants().Where(x => x.Name.LocalName == "resource").Select(x => new Resource
                {
                    Path = x.Attribute("path")?.Value,
                    Methods = x.Descendants().Where(m => m.Name.LocalName == "method").Select(m => new Method
                    {
                        Name = m.Attribute("name")?.Value,
                        Response = m.Descendants().Where(r => r.Name.LocalName == "response").Select(r => r.Value).FirstOrDefault(),
                        Parameters = m.Descendants().Where(p => p.Name.LocalName == "param").Select(p => new Parameter
                        {
                            Name = p.Attribute("name")?.Value,
                            Type = p.Attribute("type")?.Value,
                            Style = p.Attribute("style")?.Value
                        }).ToList()
                    }).ToList(),
                    Parameters = x.Descendants().Where(p => p.Name.LocalName == "param").Select(p => new Parameter
                    {
                        Name = p.Attribute("name")?.Value,
                        Type = p.Attribute("type")?.Value,
                        Style = p.Attribute("style")?.Value
                    }).ToList()
                }).ToList();

                // Assembles the result last. The lists are built eagerly with ToList, so the
                // returned object no longer depends on the XDocument.
                WADLInfo wadlInfo = new WADLInfo();
                wadlInfo.Resources = resources;
                wadlInfo.BaseUrl = baseUrl;
                return wadlInfo;
            }

            /// <summary>
            /// Returns the first resource in document order whose Path contains "Claims3.0", using
            /// a case-sensitive ordinal match, or null when none does. Resources checked before the
            /// match must have a non-null Path.
            /// </summary>
            public static Resource GetEclaimsResource(WADLInfo wadlInfo)
            {
                return wadlInfo.Resources.FirstOrDefault(r => r.Path.Contains("Claims3.0"));
            }

            /// <summary>
            /// Returns the resources whose path extends the matched resource's path, in document
            /// order.
            /// </summary>
            public static List<Resource> GetEclaimsChildResources(WADLInfo wadlInfo)
            {
                Resource eclaimsResource = GetEclaimsResource(wadlInfo);
                // No matching resource gives an empty list rather than null, so callers can
                // enumerate the result without a null check.
                if (eclaimsResource == null)
                {
                    return new List<Resource>();
                }

                // Uses a plain string prefix test on the stored paths. With parent "/Claims3.0",
                // "/Claims3.0/getToken" is returned and "/Claims3.0" itself is not. A nested
                // resource stored as just "getToken" is not returned either, because ParseWadl
                // never joins paths.
                return wadlInfo.Resources.Where(r => r.Path.StartsWith(eclaimsResource.Path) && r.Path != eclaimsResource.Path).ToList();
            }
            /// <summary>
            /// One instance shared by GetWADLInfo and CallEclaimsEndpoint for every call, so
            /// connections are reused. It is declared after GetWADLInfo but set when the type
            /// initializes, before any static method body runs. No BaseAddress is set, so every
            /// request needs an absolute URL.
            /// </summary>
            private static readonly HttpClient client = new HttpClient();
            /// <summary>
            /// Builds one request from a verb name and a parameter dictionary, sends it, and blocks
            /// for the reply. It throws on a non-2xx status and otherwise returns the raw body
            /// text, without parsing it.
            /// </summary>
            public static string CallEclaimsEndpoint(string baseUrl, string resourcePath, string methodName, Dictionary<string, string> parameters)
            {
                // Joins with exactly one added "/". baseUrl "B" and resourcePath "r" give "B/r",
                // but "B/" and "/r" give "B///r", so the inputs should carry no slashes at the
                // join.
                string url = baseUrl + "/" + resourcePath;
                // A placeholder that the GET and POST branches replace with a request carrying the
                // method and the URL.
                HttpRequestMessage request = new HttpRequestMessage();

                // ToUpper makes the verb check case-insensitive, so "get", "Get" and "GET" all
                // take this branch.
                if (methodName.ToUpper() == "GET")
                {
                    // Keys and values are URL-encoded. For example, {a:1, b:"x&y"} becomes
                    // "a=1&b=x%26y", and the order follows the dictionary's enumeration.
                    string queryString = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
                    // The query is always appended after "?". For url "B/r", {pin:"7"} gives
                    // "B/r?pin=7", and an empty dictionary gives "B/r?". A null dictionary throws
                    // ArgumentNullException from Select before anything is sent.
                    request = new HttpRequestMessage(HttpMethod.Get, url + "?" + queryString);
                }
                else if (methodName.ToUpper() == "POST")
                {
                    // FormUrlEncodedContent writes the pairs as key=value joined by "&" in the
                    // body, with content type application/x-www-form-urlencoded, so the URL
                    // carries no query string.
                    request = new HttpRequestMessage(HttpMethod.Post, url)
                    {
                        Content = new FormUrlEncodedContent(parameters)
                    };
                }


                // Blocks the calling thread until the reply headers and body arrive. Transport
                // failures come out wrapped in AggregateException.
                HttpResponseMessage response = client.SendAsync(request).Result;


                // Throws HttpRequestException for any status outside 200-299, before the body is
                // read. This exception type differs from the plain Exception that GetWADLInfo
                // throws for the same condition.
                response.EnsureSuccessStatusCode();

                // Returns the body text as sent. Interpreting it, whether as JSON or XML, is left
                // to the caller.
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// All three values are strings, even Success, and there are no JsonProperty attributes.
        /// Newtonsoft therefore matches JSON names to the property names, falling back to a
        /// case-insensitive match, so "success" also fills Success.
        /// </summary>
        public class WADLTokenResponse
        {
            public string Success { get; set; }
            public string Message { get; set; }
            public string Result { get; set; }
        }

        /// <summary>
        /// Property names are lowercase and unattributed, so the JSON keys server, datetime and
        /// remarks bind directly to them.
        /// </summary>
        public class WADLServerDateTimeResponse
        {
            public string server { get; set; }
            public string datetime { get; set; }
            public string remarks { get; set; }
        }

        /// <summary>
        /// Same shape as WADLTokenResponse: three string properties bound by name, with Success
        /// kept as text rather than bool.
        /// </summary>
        public class WADLServerVersionResponse
        {
            public string Success { get; set; }
            public string Message { get; set; }
            public string Result { get; set; }
        }

        #region GetMemberPin
        /// <summary>
        /// The six-field result object that most JSON wrappers below carry in their "result"
        /// member. DecryptorCF5, Decryptoreclaims, DecryptorDoctor, Decryptordoctoraccre,
        /// DecryptorEmployerSearch, DecryptorAddRequirements and DecryptorpsXML use the same six
        /// JSON names. A given "result" JSON object therefore binds to any of them.
        /// </summary>
        public class Decryptor
        {
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
        }
        /// <summary>
        /// Envelope of success, message and result. Success is a bool, so a missing "success" key
        /// leaves it false, and a missing "result" leaves Result null.
        /// </summary>
        public class WADLMemberPinResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }

        /// <summary>
        /// Maps a JSON object with a single "pin" key; any other keys are ignored on
        /// deserialization.
        /// </summary>
        public class DecryptedMemberPinResult
        {
            [Newtonsoft.Json.JsonProperty("pin")]
            public string Pin { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGetMemberPinResponse
        /// <summary>
        /// Five string body members in the fixed order lastname, firstname, middlename, suffix,
        /// birthdate. Each uses an empty namespace, so the elements are written unqualified.
        /// </summary>
        public class WADLGetMemberPinResponse
        {

            /// <summary>
            /// The Order values 1 to 5 set the sequence of these members in a message body, so
            /// renaming or reordering fields in the source does not change the output order.
            /// </summary>
            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string lastname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string firstname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string middlename;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public string suffix;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string birthdate;

            /// <summary>
            /// Leaves all five fields null. Serializers that need a parameterless constructor use
            /// this one.
            /// </summary>
            public WADLGetMemberPinResponse()
            {
            }

            /// <summary>
            /// Copies each argument into the field of the same name, with no checks or trimming.
            /// </summary>
            public WADLGetMemberPinResponse(string lastname, string firstname, string middlename, string suffix, string birthdate)
            {
                this.lastname = lastname;
                this.firstname = firstname;
                this.middlename = middlename;
                this.suffix = suffix;
                this.birthdate = birthdate;
            }
        }

        #endregion

        #region PhilhealthService.WADLisClaimEligibleinput

        /// <summary>
        /// Twelve body members in the order set by Order 1 to 12. Two of them are nested objects,
        /// MemberBasicInformation and PatientBasicInformation. Flags such as
        /// isForOPDHemodialysisClaim and isFinal are plain strings, so their accepted text values
        /// are not fixed here.
        /// </summary>
        public class WADLIsClaimEligible
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string hospitalCode;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string isForOPDHemodialysisClaim;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string memberPIN;

            /// <summary>
            /// A nested object, written as one member in position 4, with its own seven ordered
            /// fields inside it.
            /// </summary>
            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public MemberBasicInformation memberBasicInformation;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string patientIs;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 6)]
            public string admissionDate;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 7)]
            public string patientPIN;

            /// <summary>
            /// Same seven-field layout as memberBasicInformation but a separate type, so the two
            /// cannot be swapped without a conversion.
            /// </summary>
            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 8)]
            public PatientBasicInformation patientBasicInformation;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 9)]
            public string membershipType;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 10)]
            public string pEN;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 11)]
            public string employerName;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 12)]
            public string isFinal;

            public WADLIsClaimEligible()
            {
            }

            /// <summary>
            /// The arguments follow the same order as the Order values, so positional calls line up
            /// with the body order.
            /// </summary>
            public WADLIsClaimEligible(string hospitalCode, string isForOPDHemodialysisClaim, string memberPIN, MemberBasicInformation memberBasicInformation, string patientIs, string admissionDate, string patientPIN, PatientBasicInformation patientBasicInformation, string membershipType, string pEN, string employerName, string isFinal)
            {
                this.hospitalCode = hospitalCode;
                this.isForOPDHemodialysisClaim = isForOPDHemodialysisClaim;
                this.memberPIN = memberPIN;
                this.memberBasicInformation = memberBasicInformation;
                this.patientIs = patientIs;
                this.admissionDate = admissionDate;
                this.patientPIN = patientPIN;
                this.patientBasicInformation = patientBasicInformation;
                this.membershipType = membershipType;
                this.pEN = pEN;
                this.employerName = employerName;
                this.isFinal = isFinal;
            }
        }
        #endregion

        #region PhilhealthService.WADLisClaimEligibleinput-MemberBasicInformation

        /// <summary>
        /// Seven string members in the order lastname, firstname, middlename, maidenname, suffix,
        /// sex, dateOfBirth. Dates and sex are free text with no format enforced here.
        /// </summary>
        public class MemberBasicInformation
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string lastname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string firstname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string middlename;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public string maidenname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string suffix;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 6)]
            public string sex;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 7)]
            public string dateOfBirth;

            /// <summary>
            /// Leaves every field null, as the parameterless form used when the type is created
            /// without data.
            /// </summary>
            public MemberBasicInformation()
            {
            }

            /// <summary>
            /// Copies the seven arguments in declaration order, unvalidated.
            /// </summary>
            public MemberBasicInformation(string lastname, string firstname, string middlename, string maidenname, string suffix, string sex, string dateOfBirth)
            {
                this.lastname = lastname;
                this.firstname = firstname;
                this.middlename = middlename;
                this.maidenname = maidenname;
                this.suffix = suffix;
                this.sex = sex;
                this.dateOfBirth = dateOfBirth;
            }


        }
        #endregion

        #region PhilhealthService.WADLisClaimEligibleinput-PatientBasicInformation

        /// <summary>
        /// Field-for-field the same as MemberBasicInformation, with the same names and Order
        /// values, declared as its own type.
        /// </summary>
        public class PatientBasicInformation
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string lastname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string firstname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string middlename;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public string maidenname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string suffix;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 6)]
            public string sex;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 7)]
            public string dateOfBirth;

            /// <summary>
            /// Leaves every field null, as the parameterless form used when the type is created
            /// without data.
            /// </summary>
            public PatientBasicInformation()
            {
            }

            /// <summary>
            /// Copies the seven arguments in declaration order, unvalidated.
            /// </summary>
            public PatientBasicInformation(string lastname, string firstname, string middlename, string maidenname, string suffix, string sex, string dateOfBirth)
            {
                this.lastname = lastname;
                this.firstname = firstname;
                this.middlename = middlename;
                this.maidenname = maidenname;
                this.suffix = suffix;
                this.sex = sex;
                this.dateOfBirth = dateOfBirth;
            }


        }

        #endregion

        #region Philhealth.WADLisClaimEligibleoutput
        /// <summary>
        /// Envelope for the claim-eligibility reply, using the shared Decryptor shape for "result".
        /// </summary>
        public class WADLGetIsClaimEligible
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }

        /// <summary>
        /// Every member is a string. Newtonsoft converts JSON numbers and booleans into their text,
        /// so "REMAINING_DAYS": 45 arrives as "45". The JsonProperty names decide the binding, not
        /// the C# names: "trackingno" fills trackingNumber, and "Pen" fills emppen.
        /// </summary>
        public class DecryptedIsClaimEligible
        {
            [Newtonsoft.Json.JsonProperty("isOk")]
            public string IsOk { get; set; }
            [Newtonsoft.Json.JsonProperty("referenceno")]
            public string referenceno { get; set; }
            [Newtonsoft.Json.JsonProperty("trackingno")]
            public string trackingNumber { get; set; }
            [Newtonsoft.Json.JsonProperty("asOf")]
            public string asOf { get; set; }
            [Newtonsoft.Json.JsonProperty("membertype")]
            public string membertype { get; set; }
            [Newtonsoft.Json.JsonProperty("membercategoryid")]
            public string membercategoryid { get; set; }
            [Newtonsoft.Json.JsonProperty("membercategorydescription")]
            public string membercategorydescription { get; set; }
            [Newtonsoft.Json.JsonProperty("REMAINING_DAYS")]
            public string remainingdays { get; set; }
            [Newtonsoft.Json.JsonProperty("isNhts")]
            public string isnhts { get; set; }
            [Newtonsoft.Json.JsonProperty("With3Over6")]
            public string with3over6 { get; set; }
            [Newtonsoft.Json.JsonProperty("With9Over12")]
            public string with9over12 { get; set; }
            [Newtonsoft.Json.JsonProperty("code")]
            public string code { get; set; }
            /// <summary>
            /// "name" here and "Name" below differ only in case. Newtonsoft tries an exact-case
            /// match first, so each JSON key fills its own property rather than both landing on
            /// one.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("name")]
            public string name { get; set; }
            [Newtonsoft.Json.JsonProperty("Value")]
            public string value { get; set; }
            [Newtonsoft.Json.JsonProperty("Pen")]
            public string emppen { get; set; }
            [Newtonsoft.Json.JsonProperty("Name")]
            public string empname { get; set; }
        }
        #endregion

        #region Philhealth.WADLGETvalidateeSOAResponse
        /// <summary>
        /// A single string body member. The one-argument constructor stores its sourcePath argument
        /// as eSOAResponse unchanged.
        /// </summary>
        public class WADLGETvalidateeSOAResponse
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string eSOAResponse;

            public WADLGETvalidateeSOAResponse()
            {
            }

            public WADLGETvalidateeSOAResponse(string sourcePath)
            {
                eSOAResponse = sourcePath;
            }
        }
        #endregion

        #region PhilhealthService.WADLeSOAResponse
        /// <summary>
        /// Envelope for the eSOA reply with the shared Decryptor result shape.
        /// </summary>
        public class WADLeSOAResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }
        #endregion

        #region PhilhealthService.DecrypteSOAResponse
        /// <summary>
        /// "errors" binds to a list of strings. A missing key leaves Errors null, and an empty JSON
        /// array gives an empty list.
        /// </summary>
        public class DecrypteSOAResponse
        {
            [Newtonsoft.Json.JsonProperty("errors")]
            public List<string> Errors { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGETvalidateCF5Response

        /// <summary>
        /// Two body members, cf5 and eclaims, each a nested object of six strings. The nested types
        /// cf5XML and eclaimsXML have identical fields and Order values but are distinct types.
        /// </summary>
        public class WADLGETvalidateCF5Response
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public cf5XML cf5;


            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public eclaimsXML eclaims;


            public WADLGETvalidateCF5Response()
            {
            }

            /// <summary>
            /// Six string members ordered docMimeType, hash, key1, key2, iv, doc. This is the same
            /// field set as the Decryptor JSON shape, but with message-body ordering.
            /// </summary>
            public class cf5XML
            {

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
                public string docMimeType;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
                public string hash;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
                public string key1;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
                public string key2;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
                public string iv;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 6)]
                public string doc;

                public cf5XML()
                {
                }
            }
            /// <summary>
            /// Identical in fields and Order values to cf5XML.
            /// </summary>
            public class eclaimsXML
            {

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
                public string docMimeType;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
                public string hash;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
                public string key1;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
                public string key2;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
                public string iv;

                [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 6)]
                public string doc;

                public eclaimsXML()
                {
                }
            }


        }

        #endregion

        #region PhilhealthService.DecryptorCF5
        /// <summary>
        /// Same six JSON names as Decryptor, so the same "result" JSON binds to either type.
        /// </summary>
        public class DecryptorCF5
        {
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
        }
        #endregion

        #region PhilhealthService.Decryptoreclaims
        /// <summary>
        /// Same six JSON names as Decryptor and DecryptorCF5.
        /// </summary>
        public class Decryptoreclaims
        {
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
        }
        #endregion

        #region DecryptedCF5ResponseClasses
        /// <summary>
        /// Envelope whose "result" uses Decryptor, not DecryptorCF5.
        /// </summary>
        public class WADLCF5Response
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }

        /// <summary>
        /// Series, claimid, errors, warningerror and remarks bind as single strings, while "drg"
        /// and "drgname" bind as lists of strings.
        /// </summary>
        public class DecryptCF5Response
        {
            [Newtonsoft.Json.JsonProperty("series")]
            public string Series { get; set; }
            [Newtonsoft.Json.JsonProperty("claimid")]
            public string ClaimId { get; set; }
            [Newtonsoft.Json.JsonProperty("errors")]
            public string Errors { get; set; }
            [Newtonsoft.Json.JsonProperty("warningerror")]
            public string WarningError { get; set; }
            [Newtonsoft.Json.JsonProperty("remarks")]
            public string Remarks { get; set; }
            [Newtonsoft.Json.JsonProperty("drg")]
            public List<string> DRG { get; set; }
            [Newtonsoft.Json.JsonProperty("drgname")]
            public List<string> DRGName { get; set; }

        }
        #endregion

        #region GetDoctorPin
        /// <summary>
        /// Envelope for the doctor lookup, with its result typed as DecryptorDoctor.
        /// </summary>
        public class WADLDoctorPanResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public DecryptorDoctor Result { get; set; }
        }

        /// <summary>
        /// Same six JSON names as Decryptor, declared as its own type.
        /// </summary>
        public class DecryptorDoctor
        {
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
        }

        /// <summary>
        /// Maps a JSON object with a single "pan" key.
        /// </summary>
        public class DecryptedDoctorPanResult
        {
            [Newtonsoft.Json.JsonProperty("pan")]
            public string Pan { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGetDoctorPanResponse
        /// <summary>
        /// Same five ordered body members as WADLGetMemberPinResponse: lastname, firstname,
        /// middlename, suffix, birthdate.
        /// </summary>
        public class WADLGetDoctorPanResponse
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string lastname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string firstname;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string middlename;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public string suffix;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string birthdate;

            /// <summary>
            /// Leaves all five fields null, as the parameterless form.
            /// </summary>
            public WADLGetDoctorPanResponse()
            {
            }

            /// <summary>
            /// Copies each argument into the field of the same name.
            /// </summary>
            public WADLGetDoctorPanResponse(string lastname, string firstname, string middlename, string suffix, string birthdate)
            {
                this.lastname = lastname;
                this.firstname = firstname;
                this.middlename = middlename;
                this.suffix = suffix;
                this.birthdate = birthdate;
            }
        }
        #endregion

        #region PhilhealthService.WADLisdoctoraccre
        /// <summary>
        /// Three ordered body members: accrecode, admissiondate and dischargedate. Dates are plain
        /// strings with no format enforced here.
        /// </summary>
        public class WADLisdoctoraccre
        {
            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string accrecode;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string admissiondate;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string dischargedate;

            public WADLisdoctoraccre()
            {
            }

            /// <summary>
            /// The p-prefixed arguments map one-to-one onto the three fields.
            /// </summary>
            public WADLisdoctoraccre(string paccrecode, string padmissiondate, string pdischargedate)
            {
                accrecode = paccrecode;
                admissiondate = padmissiondate;
                dischargedate = pdischargedate;
            }
        }

        #endregion

        #region PhilhealthService.WADLdoctoraccre
        /// <summary>
        /// Its "result" is typed DecryptorEmployerSearch. That type uses the same six JSON names as
        /// Decryptordoctoraccre, so the JSON binds the same way.
        /// </summary>
        public class WADLdoctoraccre
        {
            [Newtonsoft.Json.JsonProperty("result")]
            public DecryptorEmployerSearch Result { get; set; }
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
        }
        /// <summary>
        /// Six string properties with the common JSON names docMimeType, hash, key1, key2, iv, doc.
        /// </summary>
        public class Decryptordoctoraccre
        {
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
        }
        /// <summary>
        /// All six values are strings, including isaccredited and the accreditation dates, exactly
        /// as received.
        /// </summary>
        public class doctoraccreData
        {
            [Newtonsoft.Json.JsonProperty("isaccredited")]
            public string isaccredited { get; set; }
            [Newtonsoft.Json.JsonProperty("accrecode")]
            public string accrecode { get; set; }
            [Newtonsoft.Json.JsonProperty("admissiondate")]
            public string admissiondate { get; set; }
            [Newtonsoft.Json.JsonProperty("dischargedate")]
            public string dischargedate { get; set; }
            [Newtonsoft.Json.JsonProperty("accreditationstart")]
            public string accreditationstart { get; set; }
            [Newtonsoft.Json.JsonProperty("accreditationend")]
            public string accreditationend { get; set; }
        }


        #endregion

        #region PhilhealthService.WADLsearchEmployerPayload

        /// <summary>
        /// Two ordered body members. The constructor's pen argument goes to philhealthno, and
        /// employerName goes to employername.
        /// </summary>
        public class WADLsearchEmployerPayload
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string philhealthno;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string employername;

            public WADLsearchEmployerPayload()
            {
            }

            public WADLsearchEmployerPayload(string pen, string employerName)
            {
                philhealthno = pen;
                employername = employerName;
            }
        }


        #endregion

        #region PhilhealthService.WADLEmployerSearch
        /// <summary>
        /// Envelope for the employer search, with the result typed DecryptorEmployerSearch.
        /// </summary>
        public class WADLEmployerSearch
        {
            [Newtonsoft.Json.JsonProperty("result")]
            public DecryptorEmployerSearch Result { get; set; }
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
        }
        /// <summary>
        /// Six string properties with the common JSON names docMimeType, hash, key1, key2, iv, doc.
        /// </summary>
        public class DecryptorEmployerSearch
        {
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
        }
        /// <summary>
        /// One employer entry with three strings: philhealthno, name and address.
        /// </summary>
        public class EmployerSearchData
        {
            [Newtonsoft.Json.JsonProperty("philhealthno")]
            public string PhilHealthNo { get; set; }
            [Newtonsoft.Json.JsonProperty("name")]
            public string Name { get; set; }
            [Newtonsoft.Json.JsonProperty("address")]
            public string Address { get; set; }
        }
        /// <summary>
        /// "asof" is a single string, and "employers" binds to a list with one EmployerSearchData
        /// per array item. A missing key leaves the list null.
        /// </summary>
        public class DecryptedEmployerSearch
        {

            [Newtonsoft.Json.JsonProperty("asof")]
            public string AsOf { get; set; }
            [Newtonsoft.Json.JsonProperty("employers")]
            public List<EmployerSearchData> Employers { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLsearchCaseRatePayload

        /// <summary>
        /// Four string body members. The constructor maps pICD to icdcode, pRVS to rvscode,
        /// pDescription to description and pEffectDate to targetdate.
        /// </summary>
        public class WADLsearchCaseRatePayload
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string icdcode;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string rvscode;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string description;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string targetdate;

            public WADLsearchCaseRatePayload()
            {
            }

            public WADLsearchCaseRatePayload(string pICD, string pRVS, string pDescription, string pEffectDate)
            {
                icdcode = pICD;
                rvscode = pRVS;
                description = pDescription;
                targetdate = pEffectDate;
            }
        }

        #endregion

        #region PhilhealthService.DecryptedCaseRateSearch

        /// <summary>
        /// Top-level JSON object whose "caserates" array becomes a list of CaseRateSearchData.
        /// </summary>
        public class DecryptedCaseRateSearch
        {
            [Newtonsoft.Json.JsonProperty("caserates")]
            public List<CaseRateSearchData> caserates { get; set; }
        }

        /// <summary>
        /// One case-rate entry. Its "amount" is an array rather than a single object, so one entry
        /// can carry several fee breakdowns.
        /// </summary>
        public class CaseRateSearchData
        {
            [Newtonsoft.Json.JsonProperty("amount")]
            public List<CaseRateAmount> amount { get; set; }
            [Newtonsoft.Json.JsonProperty("pcaseRateCode")]
            public string pcaseRateCode { get; set; }
            [Newtonsoft.Json.JsonProperty("pcaseRateDescription")]
            public string pcaseRateDescription { get; set; }
            [Newtonsoft.Json.JsonProperty("pitemCode")]
            public string pitemCode { get; set; }
            [Newtonsoft.Json.JsonProperty("pitemDescription")]
            public string pitemDescription { get; set; }
            [Newtonsoft.Json.JsonProperty("peffectivityDate")]
            public string peffectivityDate { get; set; }
            [Newtonsoft.Json.JsonProperty("peffectivityEndDate")]
            public string peffectivityEndDate { get; set; }
        }
        /// <summary>
        /// Fee figures are kept as strings, so no numeric parsing or rounding happens on
        /// deserialization. The C# property primaryProfFee binds to the JSON key "pprimaryProfFee".
        /// </summary>
        public class CaseRateAmount
        {
            [Newtonsoft.Json.JsonProperty("pprimaryProfFee")]
            public string primaryProfFee { get; set; }
            [Newtonsoft.Json.JsonProperty("pprimaryHCIFee")]
            public string pprimaryHCIFee { get; set; }
            [Newtonsoft.Json.JsonProperty("pprimaryCaseRate")]
            public string pprimaryCaseRate { get; set; }
            [Newtonsoft.Json.JsonProperty("psecondaryHCIFee")]
            public string psecondaryHCIFee { get; set; }
            [Newtonsoft.Json.JsonProperty("psecondaryProfFee")]
            public string psecondaryProfFee { get; set; }
            [Newtonsoft.Json.JsonProperty("psecondaryCaseRate")]
            public string psecondaryCaseRate { get; set; }

        }
        #endregion

        #region PhilhealthService.eReceiptxml
        /// <summary>
        /// XmlSerializer maps the root element eRECEIPT and reads all seven values from attributes.
        /// For example, pHospitalCode="H1" fills HospitalCode with "H1", and a missing attribute
        /// leaves its property null.
        /// </summary>
        [System.Xml.Serialization.XmlRoot("eRECEIPT")]
        public class eReceipt
        {
            [System.Xml.Serialization.XmlAttribute("pTransmissionControlNumber")]
            public string TransmissionControlNumber { get; set; }

            [System.Xml.Serialization.XmlAttribute("pHospitalTransmittalNo")]
            public string HospitalTransmittalNo { get; set; }

            [System.Xml.Serialization.XmlAttribute("pTotalClaims")]
            public string TotalClaims { get; set; }

            [System.Xml.Serialization.XmlAttribute("pTransmissionDate")]
            public string TransmissionDate { get; set; }

            [System.Xml.Serialization.XmlAttribute("pTransmissionTime")]
            public string TransmissionTime { get; set; }

            [System.Xml.Serialization.XmlAttribute("pHospitalCode")]
            public string HospitalCode { get; set; }

            [System.Xml.Serialization.XmlAttribute("pReceiptTicketNumber")]
            public string ReceiptTicketNumber { get; set; }

        }
        #endregion

        #region PhilhealthService.WADLuploadEclaimsMapResponse
        /// <summary>
        /// Envelope for the upload-mapping reply with the shared Decryptor result shape.
        /// </summary>
        public class WADLGetuploadEclaimsMapResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }

        /// <summary>
        /// JSON keys in lowercase-p form bind to the p-prefixed properties, for example
        /// "preceiptTicketNumber" to pReceiptTicketNumber. The "mapping" array binds to MAPPINGs.
        /// </summary>
        public class EConfirmation
        {
            [Newtonsoft.Json.JsonProperty("mapping")]
            public List<Mappings> MAPPINGs { get; set; }
            [Newtonsoft.Json.JsonProperty("preceiptTicketNumber")]
            public string pReceiptTicketNumber { get; set; }
            [Newtonsoft.Json.JsonProperty("phospitalCode")]
            public string pHospitalCode { get; set; }
            [Newtonsoft.Json.JsonProperty("phospitalTransmittalNo")]
            public string pHospitalTransmittalNo { get; set; }
            [Newtonsoft.Json.JsonProperty("ptotalClaims")]
            public string pTotalClaims { get; set; }
            [Newtonsoft.Json.JsonProperty("preceivedDate")]
            public string pReceivedDate { get; set; }
        }

        /// <summary>
        /// One mapped claim: its claim number, patient name parts, admission and discharge dates,
        /// and pClaimSeriesLhio, all as strings.
        /// </summary>
        public class Mappings
        {
            [Newtonsoft.Json.JsonProperty("pclaimNumber")]
            public string pClaimNumber { get; set; }
            [Newtonsoft.Json.JsonProperty("ppatientLastName")]
            public string pPatientLastName { get; set; }
            [Newtonsoft.Json.JsonProperty("ppatientFirstName")]
            public string pPatientFirstName { get; set; }
            [Newtonsoft.Json.JsonProperty("ppatientMiddleName")]
            public string pPatientMiddleName { get; set; }
            [Newtonsoft.Json.JsonProperty("ppatientSuffix")]
            public string pPatientSuffix { get; set; }
            [Newtonsoft.Json.JsonProperty("padmissionDate")]
            public string pAdmissionDate { get; set; }
            [Newtonsoft.Json.JsonProperty("pdischargeDate")]
            public string pDischargeDate { get; set; }
            [Newtonsoft.Json.JsonProperty("pclaimSeriesLhio")]
            public string pClaimSeriesLhio { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGetClaimStatusResponse
        /// <summary>
        /// Envelope for the claim-status reply with the shared Decryptor result shape.
        /// </summary>
        public class WADLGetClaimStatusResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }
        }
        #endregion

        #region PhilhealthService.STATUS
        /// <summary>
        /// XmlSerializer root STATUS, with pAsOf and pAsOfTime read from attributes.
        /// </summary>
        [System.Xml.Serialization.XmlRoot("STATUS")]
        public class STATUS
        {
            [System.Xml.Serialization.XmlAttribute("pAsOf")]
            public string AsOf { get; set; }
            [System.Xml.Serialization.XmlAttribute("pAsOfTime")]
            public string AsOfTime { get; set; }

            /// <summary>
            /// XmlElement on a list means each CLAIM child becomes one item, with no wrapper
            /// element around them.
            /// </summary>
            [System.Xml.Serialization.XmlElement("CLAIM")]
            public List<WADLCLAIMS> Claim { get; set; }
            /// <summary>
            /// Carries no serializer attribute, so XmlSerializer treats it as a child element named
            /// Xml rather than as an attribute.
            /// </summary>
            public string Xml { get; set; }
        }
        /// <summary>
        /// Carries both XmlAttribute and JsonProperty names that match, so the same class reads a
        /// CLAIM either from XML attributes or from JSON keys. VOUCHER.Claims also reuses it.
        /// </summary>
        public class WADLCLAIMS
        {
            [System.Xml.Serialization.XmlAttribute("pClaimSeriesLhio")]
            [Newtonsoft.Json.JsonProperty("pClaimSeriesLhio")]
            public string pClaimSeriesLhio { get; set; }

            [System.Xml.Serialization.XmlAttribute("pPin")]
            [Newtonsoft.Json.JsonProperty("pPin")]
            public string Pin { get; set; }

            [System.Xml.Serialization.XmlAttribute("pPatientLastName")]
            [Newtonsoft.Json.JsonProperty("pPatientLastName")]
            public string PatientLastName { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPatientFirstName")]
            [Newtonsoft.Json.JsonProperty("pPatientFirstName")]
            public string PatientFirstName { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPatientMiddleName")]
            [Newtonsoft.Json.JsonProperty("pPatientMiddleName")]
            public string PatientMiddleName { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPatientSuffix")]
            [Newtonsoft.Json.JsonProperty("pPatientSuffix")]
            public string PatientSuffix { get; set; }
            [System.Xml.Serialization.XmlAttribute("pAdmissionDate")]
            [Newtonsoft.Json.JsonProperty("pAdmissionDate")]
            public string AdmissionDate { get; set; }
            [System.Xml.Serialization.XmlAttribute("pDischargeDate")]
            [Newtonsoft.Json.JsonProperty("pDischargeDate")]
            public string DischargeDate { get; set; }
            [System.Xml.Serialization.XmlAttribute("pClaimDateReceived")]
            [Newtonsoft.Json.JsonProperty("pClaimDateReceived")]
            public string ClaimDateReceived { get; set; }
            [System.Xml.Serialization.XmlAttribute("pClaimDateRefile")]
            [Newtonsoft.Json.JsonProperty("pClaimDateRefile")]
            public string ClaimDateRefile { get; set; }
            [System.Xml.Serialization.XmlAttribute("pStatus")]
            [Newtonsoft.Json.JsonProperty("pStatus")]
            public string Status { get; set; }
            [System.Xml.Serialization.XmlAttribute("pIsAdjustment")]
            [Newtonsoft.Json.JsonProperty("pIsAdjustment")]
            public string IsAdjustment { get; set; }
            /// <summary>
            /// TRAIL, RETURN, DENIED and PAYMENT each bind to a single object, which stays null
            /// when that child element or key is absent.
            /// </summary>
            [System.Xml.Serialization.XmlElement("TRAIL")]
            [Newtonsoft.Json.JsonProperty("TRAIL")]
            public pTrail pTrail { get; set; }
            [System.Xml.Serialization.XmlElement("RETURN")]
            [Newtonsoft.Json.JsonProperty("RETURN")]
            public pReturn pReturn { get; set; }
            [System.Xml.Serialization.XmlElement("DENIED")]
            [Newtonsoft.Json.JsonProperty("DENIED")]
            public pDenied pDenied { get; set; }
            [System.Xml.Serialization.XmlElement("PAYMENT")]
            [Newtonsoft.Json.JsonProperty("PAYMENT")]
            public pPayment pPayment { get; set; }
            /// <summary>
            /// Each CHARGE element or array item becomes one pCharge.
            /// </summary>
            [System.Xml.Serialization.XmlElement("CHARGE")]
            [Newtonsoft.Json.JsonProperty("CHARGE")]
            public List<pCharge> pCharge { get; set; }
        }
        /// <summary>
        /// A list of PROCESS entries, one per stage record. ComVisible exposes the type to COM
        /// clients.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pTrail
        {
            [System.Xml.Serialization.XmlElement("PROCESS")]
            [Newtonsoft.Json.JsonProperty("PROCESS")]
            public List<pProcess> pProcess { get; set; }
        }
        /// <summary>
        /// Stage and date are both raw attribute strings.
        /// </summary>
        public class pProcess
        {
            [System.Xml.Serialization.XmlAttribute("pProcessStage")]
            [Newtonsoft.Json.JsonProperty("pProcessStage")]
            public string pProcessStage { get; set; }
            [System.Xml.Serialization.XmlAttribute("pProcessDate")]
            [Newtonsoft.Json.JsonProperty("pProcessDate")]
            public string pProcessDate { get; set; }
        }
        /// <summary>
        /// A list of DEFECTS entries.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pReturn
        {
            [System.Xml.Serialization.XmlElement("DEFECTS")]
            [Newtonsoft.Json.JsonProperty("DEFECTS")]
            public List<pDefects> pDefects { get; set; }
        }
        /// <summary>
        /// One deficiency with its own list of REQUIREMENT entries.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pDefects
        {
            [System.Xml.Serialization.XmlAttribute("pDeficiency")]
            [Newtonsoft.Json.JsonProperty("pDeficiency")]
            public string pDeficiency { get; set; }
            [System.Xml.Serialization.XmlElement("REQUIREMENT")]
            [Newtonsoft.Json.JsonProperty("REQUIREMENT")]
            public List<pRequirement> psRequirement { get; set; }
        }
        /// <summary>
        /// The C# property psRequirement is bound to the name pRequirement in both XML and JSON.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pRequirement
        {
            [System.Xml.Serialization.XmlAttribute("pRequirement")]
            [Newtonsoft.Json.JsonProperty("pRequirement")]
            public string psRequirement { get; set; }
        }
        /// <summary>
        /// A list of REASON entries.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pDenied
        {
            [System.Xml.Serialization.XmlElement("REASON")]
            [Newtonsoft.Json.JsonProperty("REASON")]
            public List<pReason> psReason { get; set; }
        }
        /// <summary>
        /// The C# property psReason is bound to the name pReason.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pReason
        {
            [System.Xml.Serialization.XmlAttribute("pReason")]
            [Newtonsoft.Json.JsonProperty("pReason")]
            public string psReason { get; set; }
        }

        /// <summary>
        /// The total paid is a string attribute, and each PAYEE element or item becomes one pPayee.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pPayment
        {
            [System.Xml.Serialization.XmlAttribute("pTotalClaimAmountPaid")]
            [Newtonsoft.Json.JsonProperty("pTotalClaimAmountPaid")]
            public string TotalClaimAmountPaid { get; set; }
            [System.Xml.Serialization.XmlElement("PAYEE")]
            [Newtonsoft.Json.JsonProperty("PAYEE")]
            public List<pPayee> pPayee { get; set; }
        }
        /// <summary>
        /// Voucher, check and claim figures are kept as strings exactly as sent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pPayee
        {
            [System.Xml.Serialization.XmlAttribute("pVoucherNo")]
            [Newtonsoft.Json.JsonProperty("pVoucherNo")]
            public string VoucherNo { get; set; }
            [System.Xml.Serialization.XmlAttribute("pVoucherDate")]
            [Newtonsoft.Json.JsonProperty("pVoucherDate")]
            public string VoucherDate { get; set; }
            [System.Xml.Serialization.XmlAttribute("pCheckNo")]
            [Newtonsoft.Json.JsonProperty("pCheckNo")]
            public string CheckNo { get; set; }
            [System.Xml.Serialization.XmlAttribute("pCheckDate")]
            [Newtonsoft.Json.JsonProperty("pCheckDate")]
            public string CheckDate { get; set; }
            [System.Xml.Serialization.XmlAttribute("pCheckAmount")]
            [Newtonsoft.Json.JsonProperty("pCheckAmount")]
            public string CheckAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pClaimAmount")]
            [Newtonsoft.Json.JsonProperty("pClaimAmount")]
            public string ClaimAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pClaimPayeeName")]
            [Newtonsoft.Json.JsonProperty("pClaimPayeeName")]
            public string ClaimPayeeName { get; set; }
        }
        /// <summary>
        /// Per-payee breakdown in which every amount is a string. Nothing here computes or checks
        /// GrossAmount, TaxAmount or NetAmount against each other.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class pCharge
        {
            [System.Xml.Serialization.XmlAttribute("pPayeeType")]
            [Newtonsoft.Json.JsonProperty("pPayeeType")]
            public string PayeeType { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPayeeCode")]
            [Newtonsoft.Json.JsonProperty("pPayeeCode")]
            public string PayeeCode { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPayeeName")]
            [Newtonsoft.Json.JsonProperty("pPayeeName")]
            public string PayeeName { get; set; }
            [System.Xml.Serialization.XmlAttribute("pRMBD")]
            [Newtonsoft.Json.JsonProperty("pRMBD")]
            public string RMBD { get; set; }
            [System.Xml.Serialization.XmlAttribute("pDRUGS")]
            [Newtonsoft.Json.JsonProperty("pDRUGS")]
            public string DRUGS { get; set; }
            [System.Xml.Serialization.XmlAttribute("pXRAY")]
            [Newtonsoft.Json.JsonProperty("pXRAY")]
            public string XRAY { get; set; }
            [System.Xml.Serialization.XmlAttribute("pOPRM")]
            [Newtonsoft.Json.JsonProperty("pOPRM")]
            public string OPRM { get; set; }
            [System.Xml.Serialization.XmlAttribute("pSPFee")]
            [Newtonsoft.Json.JsonProperty("pSPFee")]
            public string SPFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pGPFee")]
            [Newtonsoft.Json.JsonProperty("pGPFee")]
            public string GPFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pSURFee")]
            [Newtonsoft.Json.JsonProperty("pSURFee")]
            public string SURFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pANESFee")]
            [Newtonsoft.Json.JsonProperty("pANESFee")]
            public string ANESFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pGrossAmount")]
            [Newtonsoft.Json.JsonProperty("pGrossAmount")]
            public string GrossAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pTaxAmount")]
            [Newtonsoft.Json.JsonProperty("pTaxAmount")]
            public string TaxAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pNetAmount")]
            [Newtonsoft.Json.JsonProperty("pNetAmount")]
            public string NetAmount { get; set; }
        }

        #endregion

        #region PhilhealthService.WADLAddRequirements
        /// <summary>
        /// Envelope for the add-requirements reply, with the result typed DecryptorAddRequirements.
        /// </summary>
        public class WADLAddRequirements
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public DecryptorAddRequirements Result { get; set; }
        }
        /// <summary>
        /// Six string properties with the common JSON names.
        /// </summary>
        public class DecryptorAddRequirements
        {
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGetAdditionalRequirements
        /// <summary>
        /// Two ordered body members: pSeriesLhioNo at Order 0, then the pXML object at Order 1.
        /// pXML is a property, while the other is a field. Only a parameterless constructor exists,
        /// so both start null.
        /// </summary>
        public class WADLGetAdditionalRequirements
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 0)]
            public string pSeriesLhioNo;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public PXML pXML { get; set; }

            public WADLGetAdditionalRequirements()
            {
            }
        }

        /// <summary>
        /// Six string members ordered 0 to 5: docMimeType, hash, key1, key2, iv, doc. This is the
        /// same sequence as cf5XML, but zero-based.
        /// </summary>
        public class PXML
        {

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 0)]
            public string docMimeType;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 1)]
            public string hash;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 2)]
            public string key1;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 3)]
            public string key2;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 4)]
            public string iv;

            [System.ServiceModel.MessageBodyMember(Namespace = "", Order = 5)]
            public string doc;

            public PXML()
            {
            }
        }
        /// <summary>
        /// Same six JSON names as Decryptor.
        /// </summary>
        public class DecryptorpsXML
        {
            [Newtonsoft.Json.JsonProperty("doc")]
            public string Doc { get; set; }
            [Newtonsoft.Json.JsonProperty("docMimeType")]
            public string DocMimeType { get; set; }
            [Newtonsoft.Json.JsonProperty("hash")]
            public string Hash { get; set; }
            [Newtonsoft.Json.JsonProperty("iv")]
            public string Iv { get; set; }
            [Newtonsoft.Json.JsonProperty("key1")]
            public string Key1 { get; set; }
            [Newtonsoft.Json.JsonProperty("key2")]
            public string Key2 { get; set; }
        }
        #endregion

        #region PhilhealthService.WADLGetVoucherResponse
        /// <summary>
        /// Envelope for the voucher reply with the shared Decryptor result shape.
        /// </summary>
        public class WADLGetVoucherResponse
        {
            [Newtonsoft.Json.JsonProperty("success")]
            public bool Success { get; set; }
            [Newtonsoft.Json.JsonProperty("message")]
            public string Message { get; set; }
            [Newtonsoft.Json.JsonProperty("result")]
            public Decryptor Result { get; set; }

        }

        /// <summary>
        /// XmlSerializer root VOUCHER, with two attributes, repeated CLAIM children parsed as
        /// WADLCLAIMS, and one SUMMARY child.
        /// </summary>
        [System.Xml.Serialization.XmlRoot("VOUCHER")]
        public class VOUCHER
        {
            [System.Xml.Serialization.XmlAttribute("pVoucherNo")]
            public string VoucherNo { get; set; }
            [System.Xml.Serialization.XmlAttribute("pVoucherDate")]
            public string VoucherDate { get; set; }
            [System.Xml.Serialization.XmlElement("CLAIM")]
            public List<WADLCLAIMS> Claims { get; set; }
            [System.Xml.Serialization.XmlElement("SUMMARY")]
            public Summary Summary { get; set; }
        }
        /// <summary>
        /// Totals kept as string attributes. Each PAYEE element becomes one SummaryPayee in the
        /// array, and the array stays null when there are none.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class Summary
        {
            [System.Xml.Serialization.XmlAttribute("pTotalAmount")]
            public string TotalAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pNumberOfClaims")]
            public string NumberOfClaims { get; set; }
            [System.Xml.Serialization.XmlElement("PAYEE")]
            public SummaryPayee[] Payee { get; set; }
        }
        /// <summary>
        /// The same fee columns as pCharge plus pCheckNo and pCheckDate. It has XML attributes
        /// only, with no JsonProperty names, so JSON binds by property name.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class SummaryPayee
        {
            [System.Xml.Serialization.XmlAttribute("pPayeeType")]
            public string PayeeType { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPayeeCode")]
            public string PayeeCode { get; set; }
            [System.Xml.Serialization.XmlAttribute("pPayeeName")]
            public string PayeeName { get; set; }
            [System.Xml.Serialization.XmlAttribute("pRMBD")]
            public string RMBD { get; set; }
            [System.Xml.Serialization.XmlAttribute("pDRUGS")]
            public string DRUGS { get; set; }
            [System.Xml.Serialization.XmlAttribute("pXRAY")]
            public string XRAY { get; set; }
            [System.Xml.Serialization.XmlAttribute("pOPRM")]
            public string OPRM { get; set; }
            [System.Xml.Serialization.XmlAttribute("pSPFee")]
            public string SPFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pGPFee")]
            public string GPFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pSURFee")]
            public string SURFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pANESFee")]
            public string ANESFee { get; set; }
            [System.Xml.Serialization.XmlAttribute("pGrossAmount")]
            public string GrossAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pTaxAmount")]
            public string TaxAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pNetAmount")]
            public string NetAmount { get; set; }
            [System.Xml.Serialization.XmlAttribute("pCheckNo")]
            public string CheckNo { get; set; }
            [System.Xml.Serialization.XmlAttribute("pCheckDate")]
            public string CheckDate { get; set; }
        }
        #endregion

        /// <summary>
        /// Cleans an input so that it can be deserialized
        /// </summary>
        /// <param name="text">Text to be cleared</param>
        /// <returns>A string that has been sanitized</returns>
        public static string CleanInvalidXmlChars(string text)
        {
            // Keeps tab, line feed, carriage return, the ranges #x20-#xD7FF and #xE000-#xFFFD, and
            // whole surrogate pairs (#x10000-#x10FFFF); a lone surrogate half is removed.
            return string.IsNullOrEmpty(text) ? text : new string(text.Where((c, i) => c == '\t' || c == '\n' || c == '\r' || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD)
                || (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1])) || (char.IsLowSurrogate(c) && i > 0 && char.IsHighSurrogate(text[i - 1]))).ToArray());
        }
    }
}
