#pragma warning disable 1591

// Message contracts of PHICWSIntf, in the shape PHICWSIntfClient.cs and Epcb.cs use: each request is
// wrapped in an element named after its operation, each reply carries its value in <return>.
namespace ZenlaZo.PhicEPCBService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUploadStatus", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class checkUploadStatusRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTransmittalID", Namespace="", Order=3)]
        public string pTransmittalID;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPIN", Namespace="", Order=4)]
        public string pPIN;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="checkUploadStatusResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class checkUploadStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="extractUploadedReport", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class extractUploadedReportRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTransmittalID", Namespace="", Order=3)]
        public string pTransmittalID;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="extractUploadedReportResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class extractUploadedReportResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="extractAssignedList", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class extractAssignedListRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pStartDate", Namespace="", Order=3)]
        public string pStartDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pEndtDate", Namespace="", Order=4)]
        public string pEndtDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPIN", Namespace="", Order=5)]
        public string pPIN;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="extractAssignedListResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class extractAssignedListResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isMemberAssigned", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isMemberAssignedRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPIN", Namespace="", Order=3)]
        public string pPIN;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isMemberAssignedResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isMemberAssignedResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public result @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isClaimEligible", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isClaimEligibleRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPIN", Namespace="", Order=3)]
        public string pPIN;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberLastName", Namespace="", Order=4)]
        public string pMemberLastName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberFirstName", Namespace="", Order=5)]
        public string pMemberFirstName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberMiddleName", Namespace="", Order=6)]
        public string pMemberMiddleName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberSuffix", Namespace="", Order=7)]
        public string pMemberSuffix;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberBirthDate", Namespace="", Order=8)]
        public string pMemberBirthDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberMailingAddress", Namespace="", Order=9)]
        public string pMemberMailingAddress;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pZipCode", Namespace="", Order=10)]
        public string pZipCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientIs", Namespace="", Order=11)]
        public string pPatientIs;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pAdmissionDate", Namespace="", Order=12)]
        public string pAdmissionDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pDischargeDate", Namespace="", Order=13)]
        public string pDischargeDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientLastName", Namespace="", Order=14)]
        public string pPatientLastName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientFirstName", Namespace="", Order=15)]
        public string pPatientFirstName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientMiddleName", Namespace="", Order=16)]
        public string pPatientMiddleName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientSuffix", Namespace="", Order=17)]
        public string pPatientSuffix;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientBirthDate", Namespace="", Order=18)]
        public string pPatientBirthDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPatientGender", Namespace="", Order=19)]
        public string pPatientGender;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMembershipType", Namespace="", Order=20)]
        public string pMembershipType;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pPEN", Namespace="", Order=21)]
        public string pPEN;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pEmployerName", Namespace="", Order=22)]
        public string pEmployerName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pRVS", Namespace="", Order=23)]
        public string pRVS;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTotalAmountActual", Namespace="", Order=24)]
        public string pTotalAmountActual;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTotalAmountClaimed", Namespace="", Order=25)]
        public string pTotalAmountClaimed;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pIsFinal", Namespace="", Order=26)]
        public string pIsFinal;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isClaimEligibleResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isClaimEligibleResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitReport", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class submitReportRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pStartDate", Namespace="", Order=3)]
        public string pStartDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pEndtDate", Namespace="", Order=4)]
        public string pEndtDate;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pTransmittalID", Namespace="", Order=5)]
        public string pTransmittalID;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pReport", Namespace="", Order=6)]
        public string pReport;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="submitReportResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class submitReportResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPInfo", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPInfoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pSAPNo", Namespace="", Order=3)]
        public string pSAPNo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPInfoResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSAP", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class generateSAPRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSAPResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class generateSAPResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPStatus", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPStatusRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pSAPNo", Namespace="", Order=3)]
        public string pSAPNo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPStatusResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isATCValid", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isATCValidRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pMemberPin", Namespace="", Order=2)]
        public string pMemberPin;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pATC", Namespace="", Order=3)]
        public string pATC;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pEffectivityDate", Namespace="", Order=4)]
        public string pEffectivityDate;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isATCValidResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class isATCValidResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPListing", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPListingRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserName", Namespace="", Order=0)]
        public string pUserName;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pUserPassword", Namespace="", Order=1)]
        public string pUserPassword;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pHospitalCode", Namespace="", Order=2)]
        public string pHospitalCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="pSAPNo", Namespace="", Order=3)]
        public string pSAPNo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSAPListingResponse", WrapperNamespace="http://philhealth.gov.ph/", IsWrapped=true)]
    public partial class getSAPListingResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="return", Namespace="", Order=0)]
        public string @return;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://philhealth.gov.ph/")]
    public partial class result {
        [System.Xml.Serialization.XmlElementAttribute("result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string result1;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://philhealth.gov.ph/")]
    public partial class JSONException {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string message;
    }
}

#pragma warning restore 1591
