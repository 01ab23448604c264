namespace ZenlaZo.eClaimsTestServer {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using ZenlaZo.PhicSoapService;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="eMMHRUpload", WrapperNamespace="urn:PhilhealthLibrary-MMHRService", IsWrapped=true)]
    public class eMMHRUploadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pTargetYear;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pTargetMonth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string pXML;
        
        public eMMHRUploadRequest() {
        }
        
        public eMMHRUploadRequest(string pUserName, string pUserPassword, string pTargetYear, string pTargetMonth, string pHospitalCode, string pXML) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pTargetYear = pTargetYear;
            this.pTargetMonth = pTargetMonth;
            this.pHospitalCode = pHospitalCode;
            this.pXML = pXML;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="eMMHRFileCheck", WrapperNamespace="urn:PhilhealthLibrary-MMHRService", IsWrapped=true)]
    public class eMMHRFileCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pXML;
        
        public eMMHRFileCheckRequest() {
        }
        
        public eMMHRFileCheckRequest(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pHospitalCode = pHospitalCode;
            this.pXML = pXML;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MMHRServiceClient : System.ServiceModel.ClientBase<MMHRService>, MMHRService {
        
        public MMHRServiceClient() {
        }
        
        public MMHRServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MMHRServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MMHRServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MMHRServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eMMHRUploadResponse MMHRService.eMMHRUpload(eMMHRUploadRequest request) {
            return base.Channel.eMMHRUpload(request);
        }
        
        public string eMMHRUpload(string pUserName, string pUserPassword, string pTargetYear, string pTargetMonth, string pHospitalCode, string pXML) {
            eMMHRUploadRequest inValue = new eMMHRUploadRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pTargetYear = pTargetYear;
            inValue.pTargetMonth = pTargetMonth;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            eMMHRUploadResponse retVal = ((MMHRService)(this)).eMMHRUpload(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<eMMHRUploadResponse> MMHRService.eMMHRUploadAsync(eMMHRUploadRequest request) {
            return base.Channel.eMMHRUploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<eMMHRUploadResponse> eMMHRUploadAsync(string pUserName, string pUserPassword, string pTargetYear, string pTargetMonth, string pHospitalCode, string pXML) {
            eMMHRUploadRequest inValue = new eMMHRUploadRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pTargetYear = pTargetYear;
            inValue.pTargetMonth = pTargetMonth;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            return ((MMHRService)(this)).eMMHRUploadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eMMHRFileCheckResponse MMHRService.eMMHRFileCheck(eMMHRFileCheckRequest request) {
            return base.Channel.eMMHRFileCheck(request);
        }
        
        public bool eMMHRFileCheck(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eMMHRFileCheckRequest inValue = new eMMHRFileCheckRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            eMMHRFileCheckResponse retVal = ((MMHRService)(this)).eMMHRFileCheck(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<eMMHRFileCheckResponse> MMHRService.eMMHRFileCheckAsync(eMMHRFileCheckRequest request) {
            return base.Channel.eMMHRFileCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<eMMHRFileCheckResponse> eMMHRFileCheckAsync(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eMMHRFileCheckRequest inValue = new eMMHRFileCheckRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            return ((MMHRService)(this)).eMMHRFileCheckAsync(inValue);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckContribution", WrapperNamespace="urn:PhilhealthLibrary-InternalService", IsWrapped=true)]
    public class CheckContributionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string aAuthority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string aPIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string aMemType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string aTargetDate;
        
        public CheckContributionRequest() {
        }
        
        public CheckContributionRequest(string aAuthority, string aPIN, string aMemType, string aTargetDate) {
            this.aAuthority = aAuthority;
            this.aPIN = aPIN;
            this.aMemType = aMemType;
            this.aTargetDate = aTargetDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="eMMHRUploadResponse", WrapperNamespace="urn:PhilhealthLibrary-MMHRService", IsWrapped=true)]
    public class eMMHRUploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Result;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="eMMHRFileCheckResponse", WrapperNamespace="urn:PhilhealthLibrary-MMHRService", IsWrapped=true)]
    public class eMMHRFileCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public bool Result;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckContributionResponse", WrapperNamespace="urn:PhilhealthLibrary-InternalService", IsWrapped=true)]
    public class CheckContributionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://philhealth.gov.ph", ConfigurationName="eClaimsTestServer.InternalService")]
    public interface InternalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-InternalService#CheckContribution", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        CheckContributionResponse CheckContribution(CheckContributionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-InternalService#CheckContribution", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckContributionResponse> CheckContributionAsync(CheckContributionRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://philhealth.gov.ph", ConfigurationName="eClaimsTestServer.MMHRService")]
    public interface MMHRService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-MMHRService#eMMHRUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        eMMHRUploadResponse eMMHRUpload(eMMHRUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-MMHRService#eMMHRUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<eMMHRUploadResponse> eMMHRUploadAsync(eMMHRUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-MMHRService#eMMHRFileCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        eMMHRFileCheckResponse eMMHRFileCheck(eMMHRFileCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-MMHRService#eMMHRFileCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<eMMHRFileCheckResponse> eMMHRFileCheckAsync(eMMHRFileCheckRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://philhealth.gov.ph", ConfigurationName="eClaimsTestServer.PhilhealthService")]
    public interface PhilhealthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetServerDateTimeResponse GetServerDateTime(GetServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServerDateTimeResponse> GetServerDateTimeAsync(GetServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetServerVersionResponse GetServerVersion(GetServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServerVersionResponse> GetServerVersionAsync(GetServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        isClaimEligibleResponse isClaimEligible(isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible", ReplyAction="*")]
        System.Threading.Tasks.Task<isClaimEligibleResponse> isClaimEligibleAsync(isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckSinglePeriod", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        CheckSinglePeriodResponse CheckSinglePeriod(CheckSinglePeriodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckSinglePeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckSinglePeriodResponse> CheckSinglePeriodAsync(CheckSinglePeriodRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        eClaimsUploadResponse eClaimsUpload(eClaimsUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<eClaimsUploadResponse> eClaimsUploadAsync(eClaimsUploadRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetUploadedClaimsMap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetUploadedClaimsMapResponse GetUploadedClaimsMap(GetUploadedClaimsMapRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetUploadedClaimsMap", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUploadedClaimsMapResponse> GetUploadedClaimsMapAsync(GetUploadedClaimsMapRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsFileCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        eClaimsFileCheckResponse eClaimsFileCheck(eClaimsFileCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsFileCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<eClaimsFileCheckResponse> eClaimsFileCheckAsync(eClaimsFileCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetMemberPIN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetMemberPINResponse GetMemberPIN(GetMemberPINRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetMemberPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMemberPINResponse> GetMemberPINAsync(GetMemberPINRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDoctorPAN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetDoctorPANResponse GetDoctorPAN(GetDoctorPANRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDoctorPAN", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDoctorPANResponse> GetDoctorPANAsync(GetDoctorPANRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isDoctorAccredited", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        isDoctorAccreditedResponse isDoctorAccredited(isDoctorAccreditedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isDoctorAccredited", ReplyAction="*")]
        System.Threading.Tasks.Task<isDoctorAccreditedResponse> isDoctorAccreditedAsync(isDoctorAccreditedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetClaimStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetClaimStatusResponse GetClaimStatus(GetClaimStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetClaimStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetClaimStatusResponse> GetClaimStatusAsync(GetClaimStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetVoucherDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetVoucherDetailsResponse GetVoucherDetails(GetVoucherDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetVoucherDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<GetVoucherDetailsResponse> GetVoucherDetailsAsync(GetVoucherDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#addRequiredDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        addRequiredDocumentResponse addRequiredDocument(addRequiredDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#addRequiredDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<addRequiredDocumentResponse> addRequiredDocumentAsync(addRequiredDocumentRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        SearchMemberResponse SearchMember(SearchMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchMember", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchMemberResponse> SearchMemberAsync(SearchMemberRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDependents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetDependentsResponse GetDependents(GetDependentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDependents", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDependentsResponse> GetDependentsAsync(GetDependentsRequest request);
    
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#EnrollMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        EnrollMemberResponse EnrollMember(EnrollMemberRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#EnrollMember", ReplyAction="*")]
        System.Threading.Tasks.Task<EnrollMemberResponse> EnrollMemberAsync(EnrollMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchHospital", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        SearchHospitalResponse SearchHospital(SearchHospitalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchHospital", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchHospitalResponse> SearchHospitalAsync(SearchHospitalRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchCaseRate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        SearchCaseRateResponse SearchCaseRate(SearchCaseRateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchCaseRate", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchCaseRateResponse> SearchCaseRateAsync(SearchCaseRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        isClaimEligible2Response isClaimEligible2(isClaimEligible2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible2", ReplyAction="*")]
        System.Threading.Tasks.Task<isClaimEligible2Response> isClaimEligible2Async(isClaimEligible2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchEmployer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        SearchEmployerResponse SearchEmployer(SearchEmployerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchEmployer", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchEmployerResponse> SearchEmployerAsync(SearchEmployerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        CheckWSResponse CheckWS(CheckWSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckWS", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckWSResponse> CheckWSAsync(CheckWSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDbServerDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetDbServerDateTimeResponse GetDbServerDateTime(GetDbServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDbServerDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDbServerDateTimeResponse> GetDbServerDateTimeAsync(GetDbServerDateTimeRequest request);
    }
}
