using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using ZenlaZo.Helper;

namespace ZenlaZo.Implementations
{
    /// <summary>
    /// COM clients bind through the declared interface only, since ClassInterfaceType.None
    /// generates no class interface; keep the Guid and ProgId stable or registered callers stop
    /// resolving the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F0C6C116-E5F1-4C61-AC1F-B41E4BC3FB76")]
    [ComVisible(true)]
    [ProgId("CalraVoEpcb")]
    public class Epcb : IEpcb
    {
        #region Private Fields

        private string _cryptPassPhrase;
        private string _token;
        private bool _isUseCrypt;
        private bool _isDemo; //Only when testing this library

        #endregion
        
        #region Constructor

        /// <summary>
        /// A new instance calls the live service with plain payloads until RunInDemoMode or
        /// XmlCryptSetting change that.
        /// </summary>
        public Epcb()
        {
            _isDemo = false;
            _isUseCrypt = false;
            xmlCryptor.LoggingEnabled = false;
        }

        #endregion

        #region Private Constant Fields

        private const string DEFAULT_TOKEN = "wecare@calravo";

        #endregion

        /// <summary>
        /// The client is built once per instance from the named endpoint binding in configuration,
        /// so every call on this object shares one channel.
        /// </summary>
        private readonly PhicEPCBService.PHICWSIntf _serviceClient = ServiceManager.CreateServiceClient<PhicEPCBService.PHICWSIntf>("PhilHealthEPCBServiceBinding");
        private PhilHealthEClaimsEncryptor xmlCryptor = new PhilHealthEClaimsEncryptor();
        #region Public Methods.
        /// <summary>
        /// Call this before any service method; it sets the token the guard checks and decides
        /// whether payloads are encrypted or decrypted with the passphrase.
        /// </summary>
        public void XmlCryptSetting(string token, string pCryptPassPhrase, bool pIsUseCrypt)
        {
            _token = token;
            _cryptPassPhrase = pCryptPassPhrase;
            _isUseCrypt = pIsUseCrypt;
        }

        /// <summary>
        /// In demo mode, no request is sent; each method reads a fixed stub file from disk, and a
        /// missing file surfaces as the thrown exception.
        /// </summary>
        public void RunInDemoMode(bool value)
        {
            _isDemo = value;
        }        

        /// <summary>
        /// CheckUploadStatus calls the method  to determine the status of uploaded documents. 
        /// Only transmittals with SOAP up loads are reflected in the result. If a transmittal is not on SOAP or is an outright web based upload, it is ignored by checkUploadStatus.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name </param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC</param>
        /// <param name="pTransmittalId">Transmittal id or an ID that uniquely identifies a batch of claims to be submitted by the healthcare provider as defined internally by hospital</param>
        /// <param name="pPin">Reserved for future use. Check with developers for usage guidance.</param>
        /// <returns>checkUploadStatus returns an xml response with several elements indicating the following as return values: 
        /// 1. pTreansmittalID - transmittal id as defined by the healthcare provider to uniquely identify a batch of claims
        /// 2. pTotalClaims - the total claims in the transmittal
        /// 3. pProcessedClaims - remaining claims to be processed, derived by subtracting the values of pTotalClaims - pPendingClaims and pErrorClaimsEligi
        /// 4. Additional elements in the return xml value such as AcceptedClaims, RejectedClaims, ProcessedPendingEligibilityClaims, PendingClaimDispostition and PendingSoaGeneration are not yet implemented as of this release. Future releases will add additional information as the PHIC eClaims application takes shape.
        /// 5. pErrorClaimsEligibility - Errors in claims eligibility check
        /// 6. pErrorClaimsDischarge - Errors in claims discharge processing
        /// 7. pErrorClaimsGeneration - Errors in claims generation processing
        /// 8. pErrorClaimsDisposition - Errors in claims disposition processing
        /// </returns>
        public string CheckUploadStatus(string pUserName, string pPassword, string pHospitalCode, string pTransmittalId, string pPin)
        {
            // Every service call is refused until XmlCryptSetting has stored the matching token,
            // so a fresh instance always throws here because _token starts null.
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\CheckUploadStatus.xml");
                    // Demo output is encrypted when crypt is on so callers see the same shape a
                    // live encrypted reply would have.
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.checkUploadStatusRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pTransmittalID = pTransmittalId,
                        pPIN = pPin
                    };
                    // Blocking on Result wraps failures in AggregateException, which is why the
                    // catch unwraps inner exceptions.
                    xml = _serviceClient.checkUploadStatusAsync(request).Result.@return;
                }

                // The response is logged before being returned, so whatever the service sent,
                // plain or encrypted, ends up in the log.
                Logger.Instance.Information("CheckUploadStatus", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                // Rethrows the deepest of up to two inner exceptions so COM callers get the real
                // fault rather than the AggregateException or communication wrapper; this resets
                // the stack trace.
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// This method allows you to extract a list of patient claims from the PHIC eClaims online system that have been assigned, or are scheduled for payment. 
        /// It does not include those claims that have been forfeited, or are pending payment documents. In this context, the definition of being assigned implies that claims have been submitted to PHIC ePCB but they still have 
        /// have to undergo the accreditation process and/or are scheduled for payment
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name </param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC</param>
        /// <param name="pStartDate">System date indicating the start date of assignment. The data is in yyyy-MM-dd format</param>
        /// <param name="pEndDate">System date indicting the end date of assignment. The data is in yyyy-MM-dd format</param>
        /// <param name="pPin">Reserved for future use. Check with developers for usage guidance </param>
        /// <returns>
        /// Xml formatted string which includes the following elements
        /// 1. pMEMBERPIN - Patient PIN
        /// 2. pMEMBERLastname - member last name
        /// 3. pMEMBERFirstName - member first name
        /// 4. pMEMBERMiddleName - member middle name
        /// 5. pMEMBERSuffix - suffix for the member, if available
        /// 6. pMEMBERBirthDate - member of birth in yyyy-MM-dd format
        /// 7. pPatientLastname - patient last name
        /// 8. pPatientFirstName - patient first name
        /// 9. pPatientMiddleName - patient middle name
        /// 10. pPatientSuffix - suffix for the patient, If available
        /// 11. pPatientBirthDate - patient date of birth
        /// 12. pPatientGender - patient gender male or female
        /// 13. pMembershipType - category of membership, either "Member" or "Dependent"
        /// 14. pMemberMailingAddress - contact number of member (Unused in release 1. Usage in future releases)
        /// 15.pMemberMailingZipCode - member postal code (Unused in release 1. Usage in future releases)
        /// 16. pPEN - patient PEN Number
        /// 17. pAdmissionDate - patient admission date
        /// 18. pDischargeDate - patient discharge date
        /// 19. pClaimAmount - Total amount claimed by the Hospital
        /// 20. pTransmittalID - An ID that uniquely identifies a batch of claiims to be submitted by the healthcare provider as defined internally by hospital
        /// 21. pAtc - Authorization Transaction Code (ATC) given by the patient
        /// 22. pRvs - the Base Procedure or Package Code
        /// 23. pAccreditatedPin - the HCI accreditation number indicating where the patient will be admitted for healthcare services
        /// 24. pStatus - Status of the request
        /// 25.pMemberRelation - the member's relationship to the patient
        /// </returns>
        /// 
        public string ExtractAssignedList(string pUserName, string pPassword, string pHospitalCode, string pStartDate, string pEndDate, string pPin)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\ExtractAssignedList.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.extractAssignedListRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pStartDate = pStartDate,
                        pEndtDate = pEndDate,
                        pPIN = pPin
                    };
                    xml = _serviceClient.extractAssignedListAsync(request).Result.@return;
                }

                Logger.Instance.Information("ExtractAssignedList", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// This method is used to check if a patient is eligible to availment of the PHIC eClaims benefit
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pUserPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pPIN">The patient PIN. The <b>required</b> format to use is either  (i) 12-123456789-1 (formatted) or (ii) 121234567891 (non-formatted) indicating the 12 digit PIN</param>
        /// <param name="pMemberLastName">The patients last name</param>
        /// <param name="pMemberFirstName">The patients first name</param>
        /// <param name="pMemberMiddleName">The patients middle name</param>
        /// <param name="pMemberSuffix">the patients suffix, If available</param>
        /// <param name="pMemberBirthDate">The patients birthdate in yyyy-MM-dd format</param>
        /// <param name="pMailingAddress">The patients preferred contact number - Not used in the current release</param>
        /// <param name="pZipCode">The patients preferred contact postal code - Not used in the current release</param>
        /// <param name="pPatientIs">Verifies if the patient is the member . Value is either "member" or "dependent"</param>
        /// <param name="pAdmissionDate">System date indicating the admission date for the service. The date should be in yyyy-MM-dd format</param>
        /// <param name="pDischargeDate">System date indicating the date the system will generate a default value to indicate the estimated discharge date</param>
        /// <param name="pPatientLastName">The last name of the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of member last name here</param>
        /// <param name="pPatientFirstName">The first name of the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of member first name here</param>
        /// <param name="pPatientMiddleName">The middle name of the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of member middle name here</param>
        /// <param name="pPatientSuffix">The suffix for the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of member suffix (if available) here</param>
        /// <param name="pPatientBirthDate">The birthdate of the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of the member's birthdate here</param>
        /// <param name="pPatientGender">Gender of the individual that benefits from the confinement. If the member is the patient, enter perform a duplicate of the member's gender here. The value is either "male" or "female"</param>
        /// <param name="pMembershipType">Membership classification of the patient. Value is either "employed", "self employed", "overseas worker", "NHTS sponsored", "LGU sponsored", informal" </param>
        /// <param name="pPEN">The Philhealth Employee Number (PEN) belonging the employer to which the patient works under. Value is to be obtained by the hospital admittance staff from the patient</param>
        /// <param name="pEmployerName">The name of the employer that the patient works under. Value is to be obtained by the hospital admittance staff from the patient</param>
        /// <param name="pRVS">This is the code used by Philhealth to identify the package of service where the patient is confined to</param>
        /// <param name="pTotalAmountActual">The total amount that has been consumed by the patient during his/her confinement. This is a total number only with no decimal places. The current release does not check the actual total charge data</param>
        /// <param name="pTotalAmountClaimed">The portion to be charged to PhilHealth for the confinement</param>
        /// <param name="pIsFinal">Reserved for future use</param>
        /// <returns>An eligibility response deserialized from the xml reply, which also carries the xml itself</returns>
        
        public Models.EligibilityResponse IsClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}", _token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\Eligibility.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.isClaimEligibleRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pUserPassword,
                        pHospitalCode = pHospitalCode,
                        pPIN = pPIN,
                        pMemberLastName = pMemberLastName,
                        pMemberFirstName = pMemberFirstName,
                        pMemberMiddleName = pMemberMiddleName,
                        pMemberSuffix = pMemberSuffix,
                        pMemberBirthDate = pMemberBirthDate,
                        pMemberMailingAddress = pMailingAddress,
                        pZipCode = pZipCode,
                        pPatientIs = pPatientIs,
                        pAdmissionDate = pAdmissionDate,
                        pDischargeDate = pDischargeDate,
                        pPatientLastName = pPatientLastName,
                        pPatientFirstName = pPatientFirstName,
                        pPatientMiddleName = pPatientMiddleName,
                        pPatientSuffix = pPatientSuffix,
                        pPatientBirthDate = pPatientBirthDate,
                        pPatientGender = pPatientGender,
                        pMembershipType = pMembershipType,
                        pPEN = pPEN,
                        pEmployerName = pEmployerName,
                        pRVS = pRVS,
                        pTotalAmountActual = pTotalAmountActual,
                        pTotalAmountClaimed = pTotalAmountClaimed,
                        pIsFinal = pIsFinal
                    };
                    xml = _serviceClient.isClaimEligibleAsync(request).Result.@return;
                }

                Logger.Instance.Information("IsClaimEligible", LoggerAction.RESPONSE.ToString(), xml);
                // Only this method decrypts the reply; the other methods return the raw, possibly
                // encrypted, xml to the caller.
                var processedXml = _isUseCrypt ? xmlCryptor.DecryptPayloadDataToXml(xml, _cryptPassPhrase) : xml;

                // A malformed reply throws into the catch below.
                var eligibilityResponse = XmlConvert.DeserializeObject<Models.EligibilityResponse>(processedXml);
                // Null characters are stripped from the copy handed back, but deserialization
                // above ran on the unstripped text.
                eligibilityResponse.Xml = processedXml.Replace("\0","");
                return eligibilityResponse;
                
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// This method is used to confirm that the patient is assigned to a hospital
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pPin">The patient PIN. The <b>required</b> format to use is either  (i) 12-123456789-1 (formatted) or (ii) 121234567891 (non-formatted) indicating the 12 digit PIN </param>
        /// <returns>xml valid string with element isMemberAssigned with the boolean value yes or no</returns>

        public string IsMemberAssigned(string pUserName, string pPassword, string pHospitalCode, string pPin)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\IsMemberAssigned.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.isMemberAssignedRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pPIN = pPin
                    };
                    // This reply is wrapped one level deeper than the others, so the xml is read
                    // from result1.
                    xml = _serviceClient.isMemberAssignedAsync(request).Result.@return.result1;
                }

                Logger.Instance.Information("IsMemberAssigned", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// This method is used to start the submitReport process. Reports are submitted based on date range and a unique transmittal id that is used to tag all of the claims inside the date range reported in the method
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pStartDate">The date the claim or transaction started, again in yyyy-MM-dd format</param>
        /// <param name="pEndDate">The date the claim or transaction was deemed completed, again in yyyy-MM-dd format</param>
        /// <param name="pTransmittalId">Transmittal id or an ID that uniquely identifies a batch of claims to be submitted by the healthcare provider as defined internally by hospital </param>
        /// <param name="pReport">An xml formatted package of all of the claims to be submitted in the order specified.</param>
        /// <returns>An xml structured string containing information of the processed claims</returns>

        public string SubmitReport(string pUserName, string pPassword, string pHospitalCode, string pStartDate, string pEndDate, string pTransmittalId, string pReport)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\SubmitReport.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    // Only the outgoing report is encrypted; the reply is returned unchanged.
                    var formattedXml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(pReport, _cryptPassPhrase) : pReport;
                    var request = new PhicEPCBService.submitReportRequest
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pStartDate = pStartDate,
                        pEndtDate = pEndDate,
                        pTransmittalID = pTransmittalId,
                        pReport = formattedXml
                    };
                    xml = _serviceClient.submitReportAsync(request).Result.@return;
                }

                Logger.Instance.Information("SubmitReport", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Asks the eClaims SOAP service (PhilhealthServiceBinding) for its date and time, as
        /// IElectronicClaims' GetServerDateTime does; Epcb's own ePCB service has no such operation.
        /// </summary>
        /// <returns>The server's date and time as the service sends it; no decryption.</returns>
        public string GetServerDateTime()
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string dateTime;
                if (_isDemo)
                {
                    dateTime = File.ReadAllText(@"C:\eClaimsWebService\Stub\GetServerDateTime.xml").Trim();
                }
                else
                {
                    var serviceClient = ServiceManager.CreateServiceClient<PhicSoapService.PhilhealthService>("PhilhealthServiceBinding");
                    dateTime = serviceClient.GetServerDateTimeAsync(new PhicSoapService.GetServerDateTimeRequest()).Result.Result;
                }

                Logger.Instance.Information("GetServerDateTime", LoggerAction.RESPONSE.ToString(), dateTime);
                return dateTime;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Checks if the Authorized Treatment Code (ATC) given for a PIN is valid on the admission date. The ePCB operation takes no hospital code, so pHospitalCode is not sent.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pPin">The patient PIN.</param>
        /// <param name="pAtc">Authorized Treatment Code</param>
        /// <param name="pAdmissionDate">Member admission date in yyyy-MM-dd format, sent as the effectivity date</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code; not sent</param>
        public string IsAtcValid(string pUserName, string pPassword, string pPin, string pAtc, string pAdmissionDate, string pHospitalCode)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\IsAtcValid.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.isATCValidRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pMemberPin = pPin,
                        pATC = pAtc,
                        pEffectivityDate = pAdmissionDate
                    };
                    xml = _serviceClient.isATCValidAsync(request).Result.@return;
                }

                Logger.Instance.Information("IsAtcValid", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Extracts the CSV of a report uploaded with SubmitReport.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pTransmittalId">Transmittal id the report was submitted under</param>
        public string ExtractUploadedReport(string pUserName, string pPassword, string pHospitalCode, string pTransmittalId)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\ExtractUploadedReport.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.extractUploadedReportRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pTransmittalID = pTransmittalId
                    };
                    xml = _serviceClient.extractUploadedReportAsync(request).Result.@return;
                }

                Logger.Instance.Information("ExtractUploadedReport", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Generates an SAP reference number for the hospital.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        public string GenerateSap(string pUserName, string pPassword, string pHospitalCode)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\GenerateSap.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.generateSAPRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode
                    };
                    xml = _serviceClient.generateSAPAsync(request).Result.@return;
                }

                Logger.Instance.Information("GenerateSap", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Retrieves information about an SAP.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        public string GetSapInfo(string pUserName, string pPassword, string pHospitalCode, string pSapNo)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\GetSapInfo.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.getSAPInfoRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pSAPNo = pSapNo
                    };
                    xml = _serviceClient.getSAPInfoAsync(request).Result.@return;
                }

                Logger.Instance.Information("GetSapInfo", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Gets the status of an SAP.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        public string GetSapStatus(string pUserName, string pPassword, string pHospitalCode, string pSapNo)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\GetSapStatus.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.getSAPStatusRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pSAPNo = pSapNo
                    };
                    xml = _serviceClient.getSAPStatusAsync(request).Result.@return;
                }

                Logger.Instance.Information("GetSapStatus", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        /// <summary>
        /// Gets the SAP listing of the hospital.
        /// </summary>
        /// <param name="pUserName">The assigned eClaims web service user name.</param>
        /// <param name="pPassword">Password assigned for the Hospital eClaims user name.</param>
        /// <param name="pHospitalCode">Hospital Code as defined by PHIC.</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        public string GetSapListing(string pUserName, string pPassword, string pHospitalCode, string pSapNo)
        {
            if (_token != DEFAULT_TOKEN) throw new InvalidTokenException(string.Format("Invalid token {0}",_token));
            try
            {
                string xml;
                if (_isDemo)
                {
                    string data = File.ReadAllText(@"C:\eClaimsWebService\Stub\GetSapListing.xml");
                    xml = _isUseCrypt ? xmlCryptor.EncryptXmlPayload(data, _cryptPassPhrase) : data;
                }
                else
                {
                    var request = new PhicEPCBService.getSAPListingRequest()
                    {
                        pUserName = pUserName,
                        pUserPassword = pPassword,
                        pHospitalCode = pHospitalCode,
                        pSAPNo = pSapNo
                    };
                    xml = _serviceClient.getSAPListingAsync(request).Result.@return;
                }

                Logger.Instance.Information("GetSapListing", LoggerAction.RESPONSE.ToString(), xml);
                return xml;
            }
            catch (Exception ex)
            {
                throw ex.InnerException?.InnerException ?? ex.InnerException ?? ex;
            }
        }

        #endregion
    }

}
