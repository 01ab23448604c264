#pragma warning disable 1591

namespace ZenlaZo.PhicEPCBService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://philhealth.gov.ph/", ConfigurationName="PhicEPCBService.PHICWSIntf")]
    public interface PHICWSIntf {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/checkUploadStatusRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/checkUploadStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.checkUploadStatusResponse checkUploadStatus(ZenlaZo.PhicEPCBService.checkUploadStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/checkUploadStatusRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/checkUploadStatusResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.checkUploadStatusResponse> checkUploadStatusAsync(ZenlaZo.PhicEPCBService.checkUploadStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/extractUploadedReportRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/extractUploadedReportResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.extractUploadedReportResponse extractUploadedReport(ZenlaZo.PhicEPCBService.extractUploadedReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/extractUploadedReportRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/extractUploadedReportResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractUploadedReportResponse> extractUploadedReportAsync(ZenlaZo.PhicEPCBService.extractUploadedReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/extractAssignedListRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/extractAssignedListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZenlaZo.PhicEPCBService.JSONException), Action="http://philhealth.gov.ph/PHICWSIntf/extractAssignedList/Fault/JSONException", Name="JSONException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.extractAssignedListResponse extractAssignedList(ZenlaZo.PhicEPCBService.extractAssignedListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/extractAssignedListRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/extractAssignedListResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractAssignedListResponse> extractAssignedListAsync(ZenlaZo.PhicEPCBService.extractAssignedListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isMemberAssignedRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isMemberAssignedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.isMemberAssignedResponse isMemberAssigned(ZenlaZo.PhicEPCBService.isMemberAssignedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isMemberAssignedRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isMemberAssignedResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isMemberAssignedResponse> isMemberAssignedAsync(ZenlaZo.PhicEPCBService.isMemberAssignedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isClaimEligibleRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isClaimEligibleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.isClaimEligibleResponse isClaimEligible(ZenlaZo.PhicEPCBService.isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isClaimEligibleRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isClaimEligibleResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isClaimEligibleResponse> isClaimEligibleAsync(ZenlaZo.PhicEPCBService.isClaimEligibleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/submitReportRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/submitReportResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.submitReportResponse submitReport(ZenlaZo.PhicEPCBService.submitReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/submitReportRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/submitReportResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.submitReportResponse> submitReportAsync(ZenlaZo.PhicEPCBService.submitReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPInfoRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.getSAPInfoResponse getSAPInfo(ZenlaZo.PhicEPCBService.getSAPInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPInfoRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPInfoResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPInfoResponse> getSAPInfoAsync(ZenlaZo.PhicEPCBService.getSAPInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/generateSAPRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/generateSAPResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.generateSAPResponse generateSAP(ZenlaZo.PhicEPCBService.generateSAPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/generateSAPRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/generateSAPResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.generateSAPResponse> generateSAPAsync(ZenlaZo.PhicEPCBService.generateSAPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPStatusRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.getSAPStatusResponse getSAPStatus(ZenlaZo.PhicEPCBService.getSAPStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPStatusRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPStatusResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPStatusResponse> getSAPStatusAsync(ZenlaZo.PhicEPCBService.getSAPStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isATCValidRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isATCValidResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ZenlaZo.PhicEPCBService.JSONException), Action="http://philhealth.gov.ph/PHICWSIntf/isATCValid/Fault/JSONException", Name="JSONException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.isATCValidResponse isATCValid(ZenlaZo.PhicEPCBService.isATCValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/isATCValidRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/isATCValidResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isATCValidResponse> isATCValidAsync(ZenlaZo.PhicEPCBService.isATCValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPListingRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPListingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ZenlaZo.PhicEPCBService.getSAPListingResponse getSAPListing(ZenlaZo.PhicEPCBService.getSAPListingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://philhealth.gov.ph/PHICWSIntf/getSAPListingRequest", ReplyAction="http://philhealth.gov.ph/PHICWSIntf/getSAPListingResponse")]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPListingResponse> getSAPListingAsync(ZenlaZo.PhicEPCBService.getSAPListingRequest request);
    }
}

#pragma warning restore 1591
