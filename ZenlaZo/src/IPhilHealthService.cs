using ZenlaZo.Models;
using System.ServiceModel;

namespace ZenlaZo
{
    /// <summary>
    /// It has no COM attributes. Its IsClaimEligible has the same 27 parameters as IEpcb's, without
    /// the pisHemoClaim flag that IElectronicClaims adds.
    /// </summary>
    public interface IPhilHealthService
    {

        /// <summary>
        /// Method used to verify if a member is eligible for a particular claim based on the transaction date. Returns YES or NO as the output.
        /// </summary>
        EligibilityResponse IsClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal);
    }
}
