/*
 * Declares the contract for the claims service as COM-visible, so COM clients reach it through
 * late-bound IDispatch calls only. Every argument is a string or bool, and results are strings,
 * bools or response models from ZenlaZo.Models. Most service methods take the same user name,
 * password and hospital code as their first three arguments, so credentials travel with each call.
 * The contract itself sets no order of calls.
 */
using ZenlaZo.Models;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Web;
using System.Xml.XPath;

namespace ZenlaZo
{
    /// <summary>
    /// The Guid fixes the interface ID that COM clients bind to, so changing it breaks existing
    /// registrations. With IDispatch only, callers reach members by dispatch ID. .NET assigns these
    /// IDs from member order when none is given, so adding, removing or reordering members needs
    /// care.
    /// </summary>
    [ComVisible(true)]
    [Guid("033302F8-998F-4529-ADCF-9970BB77B599")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IElectronicClaims
    {
        /// <summary>
        /// Returns nothing, so a COM client sees a failure only as an error HRESULT from the call.
        /// The same holds for the other void methods here.
        /// </summary>
        void XmlCryptSetting(string token, string pCryptPassPhrase, bool pIsUseCrypt);

        void RunInDemoMode(bool value);

        void GetToken(string pAccreNo, string pSoftCertID);

        string WADLToken();

        string GetServerDateTime();

        string GetServerVersion();

        string GetMemberPin(string pUserName, string pUserPassword, string pHospitalCode, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate);

        /// <summary>
        /// Takes 28 positional strings, one more than the IsClaimEligible declared in IEpcb and
        /// IPhilHealthService, and the extra one is pisHemoClaim. Dates, amounts and flags all
        /// arrive as text, so their formats are not enforced by the type system.
        /// </summary>
        EligibilityResponse IsClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal, string pisHemoClaim);

        DoctorAccreditedResponse IsDoctorAccredited(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorAccreCode, string pAdmissionDate, string pDischargeDate);

        string GetDoctorPAN(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorTIN, string pDoctorLastName, string pDoctorFirstName, string pDoctorMiddleName, string pDoctorSuffix, string pDoctorBirthdate);

        EmployersResponse SearchEmployer(string pUserName, string pUserPassword, string pHospitalCode, string pPEN, string pEmployerName);

        ElectronicReceiptResponse EClaimsUpload(string pUserName, string pUserPassword, string pHospitalCode, string pXML);

        ElectronicConfirmationResponse GetUploadedClaimsMap(string pUserName, string pUserPassword, string pHospitalCode, string pReceiptTicketNumber );

        ClaimStatusResponse GetClaimStatus(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNos);

        /// <summary>
        /// Unlike the other service calls, answers with a bare bool rather than a string or a
        /// response model.
        /// </summary>
        bool AddRequiredDocument(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNo, string pXML);

        HospitalResponse SearchHospital(string pUserName, string pUserPassword, string pHospitalCode, string pHospitalName);

        string CheckSinglePeriod(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pPatientIs, string pPatientLastName, string pPatientFirstName, string pAdmissionDate, string pPhilhealthClaimType, string pICDCodes, string pHighRVSs, string pCaseRateCode);

        VoucherResponse GetVoucherDetails(string pUserName, string pUserPassword, string pHospitalCode, string pVoucherNo);

        CaseRateResponse SearchCaseRate(string pUserName, string pUserPassword, string pHospitalCode, string pICD, string pRVS, string pDescription, string pEffectDate);

        #region Extra methods

        void WriteXmlToFile(string filePath, string pXml);

        /// <summary>
        /// The Validate methods take file paths rather than XML text and return a string. Only CF5
        /// validation needs a third argument.
        /// </summary>
        string ValidateCf4XmlToDtd(string sourceFile, string dtdFilePath);

        string ValidateESOAXmlToDtd(string sourceFile, string dtdFilePath);

        string ValidateCF5XmlToDtd(string sourceFile, string dtdFilePath, string pEclaimsCF5);

        /// <summary>
        /// GetClientKey and DownLoadDbUpdates take their own user name, password and url instead of
        /// the hospital-code trio used above.
        /// </summary>
        string GetClientKey(string userName, string password, string url, string pmcc);

        void DownLoadDbUpdates(string userName, string password, string url, string filename);

        string ValidateEclaimsXmlToDtd(string sourceFile, string dtdFilePath);
        #endregion
    }
}
