#pragma warning disable 1591

namespace ZenlaZo.PhicSoapService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://philhealth.gov.ph", ConfigurationName="PhicSoapService.PhilhealthService")]
    public interface PhilhealthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetServerDateTimeResponse GetServerDateTime(ZenlaZo.PhicSoapService.GetServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetServerDateTimeResponse> GetServerDateTimeAsync(ZenlaZo.PhicSoapService.GetServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetServerVersionResponse GetServerVersion(ZenlaZo.PhicSoapService.GetServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetServerVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetServerVersionResponse> GetServerVersionAsync(ZenlaZo.PhicSoapService.GetServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.isClaimEligibleResponse isClaimEligible(ZenlaZo.PhicSoapService.isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.isClaimEligibleResponse> isClaimEligibleAsync(ZenlaZo.PhicSoapService.isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckSinglePeriod", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.CheckSinglePeriodResponse CheckSinglePeriod(ZenlaZo.PhicSoapService.CheckSinglePeriodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckSinglePeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.CheckSinglePeriodResponse> CheckSinglePeriodAsync(ZenlaZo.PhicSoapService.CheckSinglePeriodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.eClaimsUploadResponse eClaimsUpload(ZenlaZo.PhicSoapService.eClaimsUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsUpload", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.eClaimsUploadResponse> eClaimsUploadAsync(ZenlaZo.PhicSoapService.eClaimsUploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetUploadedClaimsMap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetUploadedClaimsMapResponse GetUploadedClaimsMap(ZenlaZo.PhicSoapService.GetUploadedClaimsMapRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetUploadedClaimsMap", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetUploadedClaimsMapResponse> GetUploadedClaimsMapAsync(ZenlaZo.PhicSoapService.GetUploadedClaimsMapRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsFileCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.eClaimsFileCheckResponse eClaimsFileCheck(ZenlaZo.PhicSoapService.eClaimsFileCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#eClaimsFileCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.eClaimsFileCheckResponse> eClaimsFileCheckAsync(ZenlaZo.PhicSoapService.eClaimsFileCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetMemberPIN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetMemberPINResponse GetMemberPIN(ZenlaZo.PhicSoapService.GetMemberPINRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetMemberPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetMemberPINResponse> GetMemberPINAsync(ZenlaZo.PhicSoapService.GetMemberPINRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDoctorPAN", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetDoctorPANResponse GetDoctorPAN(ZenlaZo.PhicSoapService.GetDoctorPANRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDoctorPAN", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetDoctorPANResponse> GetDoctorPANAsync(ZenlaZo.PhicSoapService.GetDoctorPANRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isDoctorAccredited", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.isDoctorAccreditedResponse isDoctorAccredited(ZenlaZo.PhicSoapService.isDoctorAccreditedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isDoctorAccredited", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.isDoctorAccreditedResponse> isDoctorAccreditedAsync(ZenlaZo.PhicSoapService.isDoctorAccreditedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetClaimStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetClaimStatusResponse GetClaimStatus(ZenlaZo.PhicSoapService.GetClaimStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetClaimStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetClaimStatusResponse> GetClaimStatusAsync(ZenlaZo.PhicSoapService.GetClaimStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetVoucherDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetVoucherDetailsResponse GetVoucherDetails(ZenlaZo.PhicSoapService.GetVoucherDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetVoucherDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetVoucherDetailsResponse> GetVoucherDetailsAsync(ZenlaZo.PhicSoapService.GetVoucherDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#addRequiredDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.addRequiredDocumentResponse addRequiredDocument(ZenlaZo.PhicSoapService.addRequiredDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#addRequiredDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.addRequiredDocumentResponse> addRequiredDocumentAsync(ZenlaZo.PhicSoapService.addRequiredDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.SearchMemberResponse SearchMember(ZenlaZo.PhicSoapService.SearchMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchMember", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.SearchMemberResponse> SearchMemberAsync(ZenlaZo.PhicSoapService.SearchMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDependents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetDependentsResponse GetDependents(ZenlaZo.PhicSoapService.GetDependentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDependents", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetDependentsResponse> GetDependentsAsync(ZenlaZo.PhicSoapService.GetDependentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#EnrollMember", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.EnrollMemberResponse EnrollMember(ZenlaZo.PhicSoapService.EnrollMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#EnrollMember", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.EnrollMemberResponse> EnrollMemberAsync(ZenlaZo.PhicSoapService.EnrollMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchHospital", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.SearchHospitalResponse SearchHospital(ZenlaZo.PhicSoapService.SearchHospitalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchHospital", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.SearchHospitalResponse> SearchHospitalAsync(ZenlaZo.PhicSoapService.SearchHospitalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchCaseRate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.SearchCaseRateResponse SearchCaseRate(ZenlaZo.PhicSoapService.SearchCaseRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchCaseRate", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.SearchCaseRateResponse> SearchCaseRateAsync(ZenlaZo.PhicSoapService.SearchCaseRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.isClaimEligible2Response isClaimEligible2(ZenlaZo.PhicSoapService.isClaimEligible2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#isClaimEligible2", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.isClaimEligible2Response> isClaimEligible2Async(ZenlaZo.PhicSoapService.isClaimEligible2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchEmployer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.SearchEmployerResponse SearchEmployer(ZenlaZo.PhicSoapService.SearchEmployerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#SearchEmployer", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.SearchEmployerResponse> SearchEmployerAsync(ZenlaZo.PhicSoapService.SearchEmployerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.CheckWSResponse CheckWS(ZenlaZo.PhicSoapService.CheckWSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#CheckWS", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.CheckWSResponse> CheckWSAsync(ZenlaZo.PhicSoapService.CheckWSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDbServerDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZenlaZo.PhicSoapService.GetDbServerDateTimeResponse GetDbServerDateTime(ZenlaZo.PhicSoapService.GetDbServerDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:PhilhealthLibrary-PhilhealthService#GetDbServerDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<ZenlaZo.PhicSoapService.GetDbServerDateTimeResponse> GetDbServerDateTimeAsync(ZenlaZo.PhicSoapService.GetDbServerDateTimeRequest request);
    }
}

#pragma warning restore 1591
