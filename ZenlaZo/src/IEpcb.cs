using ZenlaZo.Models;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Web;
using System.Xml.XPath;

namespace ZenlaZo
{
    /// <summary>
    /// This is a separate dispatch interface with its own GUID. Although it shares XmlCryptSetting,
    /// RunInDemoMode and GetServerDateTime with IElectronicClaims, COM clients bound to one cannot
    /// use the other.
    /// </summary>
    [ComVisible(true)]
    [Guid("14110667-255F-4B88-91EB-C85D0503DFE5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEpcb
    {
        void XmlCryptSetting(string token, string pCryptPassPhrase, bool pIsUseCrypt);

        void RunInDemoMode(bool value);

        #region System Methods

        string GetServerDateTime();
        
        /// <summary>
        /// This version takes 27 parameters with no trailing hemo-claim flag. It matches
        /// IPhilHealthService, not IElectronicClaims.
        /// </summary>
        EligibilityResponse IsClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal);

        #endregion

        #region Electronic PCB Methods

        /// <summary>
        /// Checks if member is assigned.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pPin">PIN</param>
        /// <returns>Returns YES or No</returns>
        string IsMemberAssigned(string pUserName, string pPassword, string pHospitalCode, string pPin);

        /// <summary>
        /// Retrieves list of patients covered by an assigned health care provider.
        /// Date format: YYYY-MM-DD
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pStartDate">Start Date</param>
        /// <param name="pEndDate">End Date</param>
        /// <param name="pPin">PIN, optional</param>
        string ExtractAssignedList(string pUserName, string pPassword, string pHospitalCode, string pStartDate, string pEndDate, string pPin);

        /// <summary>
        /// Checks if the ATC for a specific PIN is valid.
        /// Date format: YYYY-MM-DD
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pPin">PIN, optional</param>
        /// <param name="pAtc">Authorized Treatment Code</param>
        /// <param name="pAdmissionDate">Member Admission Date</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        string IsAtcValid(string pUserName, string pPassword, string pPin, string pAtc, string pAdmissionDate, string pHospitalCode);

        /// <summary>
        /// Submits a report to Philhealth.
        /// Date format: YYYY-MM-DD
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pStartDate">Start Date</param>
        /// <param name="pEndDate">End Date</param>
        /// <param name="pTransmittalId">Transmittal ID</param>
        /// <param name="pReport">Report Code</param>
        string SubmitReport(string pUserName, string pPassword, string pHospitalCode, string pStartDate, string pEndDate, string pTransmittalId, string pReport);

        /// <summary>
        /// Retrieves upload status and result.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pTransmittalId">Transmittal ID</param>
        /// <param name="pPin">PIN, optional</param>
        string CheckUploadStatus(string pUserName, string pPassword, string pHospitalCode, string pTransmittalId, string pPin);

        /// <summary>
        /// Extracts the CSV of uploaded report.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pTransmittalId">Transmittal ID</param>
        string ExtractUploadedReport(string pUserName, string pPassword, string pHospitalCode, string pTransmittalId);

        /// <summary>
        /// Generates an SAP reference number.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        string GenerateSap(string pUserName, string pPassword, string pHospitalCode);

        /// <summary>
        /// Retrieves information about an SAP.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        string GetSapInfo(string pUserName, string pPassword, string pHospitalCode, string pSapNo);

        /// <summary>
        /// Gets the status of an SAP.
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        string GetSapStatus(string pUserName, string pPassword, string pHospitalCode, string pSapNo);

        /// <summary>
        /// Gets the SAP listing
        /// </summary>
        /// <param name="pUserName">User's Name</param>
        /// <param name="pPassword">Password</param>
        /// <param name="pHospitalCode">Accreditation Number or Hospital Code</param>
        /// <param name="pSapNo">SAP Reference Number</param>
        string GetSapListing(string pUserName, string pPassword, string pHospitalCode, string pSapNo);

        #endregion
    }
}
