/*
 * Request and response message types for a REST service, nested inside WADL2. Each request class
 * uses a ServiceStack Route attribute to bind it to a URL path and HTTP verb, and ServiceStack
 * matches its public properties to request parameters by name. Most calls after getToken carry a
 * Token property. The response classes declare no members.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using ServiceStack;

namespace ZenlaZo
{
    //WADL2 / REST API Service Request Wrapper Classes
    //See: http://localhost:55825/metadata?op=GETToken
    //See: http://localhost:55825/getToken?AccreditationNo=String&SoftwareCertificateId=String
    namespace WADL
    {
        /// <summary>
        /// WADL2 has no members of its own and only groups the message types, so callers refer to
        /// them as, for example, WADL2.GetTokenRequest.
        /// </summary>
        public class WADL2
        {
            #region WADL Service Request / Response Classes
            [Route("/getToken", "GET")]
            public class GetTokenRequest
            {
                /// <summary>
                /// The property names are the wire parameter names, so renaming either one changes
                /// the getToken query that is sent or accepted.
                /// </summary>
                public string AccreditationNo { get; set; }
                public string SoftwareCertificateId { get; set; }
            }


            //See: http://localhost:55825/metadata?op=GETUploadedClaimsMap
            //See: http://localhost:55825/Claims3.0/getUploadedClaimsMap?Token=String&SoftwareCertifficateId=String&ReceiptTicketNumber=String
            [Route("/Claims3.0/getUploadedClaimsMap", "GET")]
            public class GetUploadedClaimsMapRequest
            {
                public string Token { get; set; }
                /// <summary>
                /// This property name, spelling included, is the parameter name bound on the route,
                /// so it must match what the service expects.
                /// </summary>
                public string SoftwareCertifficateId { get; set; }
                public string ReceiptTicketNumber { get; set; }
            }
            /// <summary>
            /// With no members, this class leaves any response content undeserialized.
            /// </summary>
            public class GetUploadedClaimsMapResponse
            {
            }
           

            //See: http://localhost:55825/metadata?op=EClaimsFileCheck
            //See: http://localhost:55825/eClaimsFileCheck?Token=String
            [Route("/eClaimsFileCheck", "POST")]
            public class EClaimsFileCheckRequest
            {
                /// <summary>
                /// Unlike the other routes here, this route takes POST.
                /// </summary>
                public string Token { get; set; }
            }
            public class EClaimsFileCheckResponse
            {
            }


            //See: http://localhost:55825/metadata?op=GETServerVersion
            //See: http://localhost:55825/getServerVersion?Token=String
            [Route("/getServerVersion", "GET")]
            public class GetServerVersionRequest
            {
                public string Token { get; set; }
            }

            //See: http://localhost:55825/metadata?op=GETClaimStatus
            //See: http://localhost:55825/getClaimStatus?Token=String&SoftwareCertifficateId=String&Serieslhionos=String
            [Route("/getClaimStatus", "GET")]
            public class GetClaimStatusRequest
            {
                public string Token { get; set; }
                public string SoftwareCertifficateId { get; set; }
                public string Serieslhionos { get; set; }
            }

            //See: http://localhost:55825/metadata?op=GETDBServerDateTime
            //See: http://localhost:55825/getDBServerDateTime?Token=String
            [Route("/getDBServerDateTime", "GET")]
            public class GetDBServerDateTimeRequest
            {
                public string Token { get; set; }
            }


            /// <summary>
            /// This GET route carries only Token.
            /// </summary>
            [Route("/checkWS", "GET")]
            public class CheckWSRequest
            {
                public string Token { get; set; }
            }

            #endregion
        }
    }
}
