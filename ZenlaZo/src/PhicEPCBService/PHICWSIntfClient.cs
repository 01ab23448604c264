#pragma warning disable 1591

namespace ZenlaZo.PhicEPCBService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PHICWSIntfClient : System.ServiceModel.ClientBase<PHICWSIntf>, PHICWSIntf {
        
        public PHICWSIntfClient() {
        }
        
        public PHICWSIntfClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PHICWSIntfClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PHICWSIntfClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PHICWSIntfClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.checkUploadStatusResponse ZenlaZo.PhicEPCBService.PHICWSIntf.checkUploadStatus(ZenlaZo.PhicEPCBService.checkUploadStatusRequest request) {
            return base.Channel.checkUploadStatus(request);
        }
        
        public string checkUploadStatus(string pUserName, string pUserPassword, string pHospitalCode, string pTransmittalID, string pPIN) {
            ZenlaZo.PhicEPCBService.checkUploadStatusRequest inValue = new ZenlaZo.PhicEPCBService.checkUploadStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pTransmittalID = pTransmittalID;
            inValue.pPIN = pPIN;
            ZenlaZo.PhicEPCBService.checkUploadStatusResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).checkUploadStatus(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.checkUploadStatusResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.checkUploadStatusAsync(ZenlaZo.PhicEPCBService.checkUploadStatusRequest request) {
            return base.Channel.checkUploadStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.checkUploadStatusResponse> checkUploadStatusAsync(string pUserName, string pUserPassword, string pHospitalCode, string pTransmittalID, string pPIN) {
            ZenlaZo.PhicEPCBService.checkUploadStatusRequest inValue = new ZenlaZo.PhicEPCBService.checkUploadStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pTransmittalID = pTransmittalID;
            inValue.pPIN = pPIN;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).checkUploadStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.extractUploadedReportResponse ZenlaZo.PhicEPCBService.PHICWSIntf.extractUploadedReport(ZenlaZo.PhicEPCBService.extractUploadedReportRequest request) {
            return base.Channel.extractUploadedReport(request);
        }
        
        public string extractUploadedReport(string pUserName, string pUserPassword, string pHospitalCode, string pTransmittalID) {
            ZenlaZo.PhicEPCBService.extractUploadedReportRequest inValue = new ZenlaZo.PhicEPCBService.extractUploadedReportRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pTransmittalID = pTransmittalID;
            ZenlaZo.PhicEPCBService.extractUploadedReportResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).extractUploadedReport(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractUploadedReportResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.extractUploadedReportAsync(ZenlaZo.PhicEPCBService.extractUploadedReportRequest request) {
            return base.Channel.extractUploadedReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractUploadedReportResponse> extractUploadedReportAsync(string pUserName, string pUserPassword, string pHospitalCode, string pTransmittalID) {
            ZenlaZo.PhicEPCBService.extractUploadedReportRequest inValue = new ZenlaZo.PhicEPCBService.extractUploadedReportRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pTransmittalID = pTransmittalID;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).extractUploadedReportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.extractAssignedListResponse ZenlaZo.PhicEPCBService.PHICWSIntf.extractAssignedList(ZenlaZo.PhicEPCBService.extractAssignedListRequest request) {
            return base.Channel.extractAssignedList(request);
        }
        
        public string extractAssignedList(string pUserName, string pUserPassword, string pHospitalCode, string pStartDate, string pEndtDate, string pPIN) {
            ZenlaZo.PhicEPCBService.extractAssignedListRequest inValue = new ZenlaZo.PhicEPCBService.extractAssignedListRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pStartDate = pStartDate;
            inValue.pEndtDate = pEndtDate;
            inValue.pPIN = pPIN;
            ZenlaZo.PhicEPCBService.extractAssignedListResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).extractAssignedList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractAssignedListResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.extractAssignedListAsync(ZenlaZo.PhicEPCBService.extractAssignedListRequest request) {
            return base.Channel.extractAssignedListAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.extractAssignedListResponse> extractAssignedListAsync(string pUserName, string pUserPassword, string pHospitalCode, string pStartDate, string pEndtDate, string pPIN) {
            ZenlaZo.PhicEPCBService.extractAssignedListRequest inValue = new ZenlaZo.PhicEPCBService.extractAssignedListRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pStartDate = pStartDate;
            inValue.pEndtDate = pEndtDate;
            inValue.pPIN = pPIN;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).extractAssignedListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.isMemberAssignedResponse ZenlaZo.PhicEPCBService.PHICWSIntf.isMemberAssigned(ZenlaZo.PhicEPCBService.isMemberAssignedRequest request) {
            return base.Channel.isMemberAssigned(request);
        }
        
        public ZenlaZo.PhicEPCBService.result isMemberAssigned(string pUserName, string pUserPassword, string pHospitalCode, string pPIN) {
            ZenlaZo.PhicEPCBService.isMemberAssignedRequest inValue = new ZenlaZo.PhicEPCBService.isMemberAssignedRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            ZenlaZo.PhicEPCBService.isMemberAssignedResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isMemberAssigned(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isMemberAssignedResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.isMemberAssignedAsync(ZenlaZo.PhicEPCBService.isMemberAssignedRequest request) {
            return base.Channel.isMemberAssignedAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isMemberAssignedResponse> isMemberAssignedAsync(string pUserName, string pUserPassword, string pHospitalCode, string pPIN) {
            ZenlaZo.PhicEPCBService.isMemberAssignedRequest inValue = new ZenlaZo.PhicEPCBService.isMemberAssignedRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isMemberAssignedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.isClaimEligibleResponse ZenlaZo.PhicEPCBService.PHICWSIntf.isClaimEligible(ZenlaZo.PhicEPCBService.isClaimEligibleRequest request) {
            return base.Channel.isClaimEligible(request);
        }
        
        public string isClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMemberMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal) {
            ZenlaZo.PhicEPCBService.isClaimEligibleRequest inValue = new ZenlaZo.PhicEPCBService.isClaimEligibleRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMemberMailingAddress = pMemberMailingAddress;
            inValue.pZipCode = pZipCode;
            inValue.pPatientIs = pPatientIs;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pPatientMiddleName = pPatientMiddleName;
            inValue.pPatientSuffix = pPatientSuffix;
            inValue.pPatientBirthDate = pPatientBirthDate;
            inValue.pPatientGender = pPatientGender;
            inValue.pMembershipType = pMembershipType;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            inValue.pRVS = pRVS;
            inValue.pTotalAmountActual = pTotalAmountActual;
            inValue.pTotalAmountClaimed = pTotalAmountClaimed;
            inValue.pIsFinal = pIsFinal;
            ZenlaZo.PhicEPCBService.isClaimEligibleResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isClaimEligible(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isClaimEligibleResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.isClaimEligibleAsync(ZenlaZo.PhicEPCBService.isClaimEligibleRequest request) {
            return base.Channel.isClaimEligibleAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isClaimEligibleResponse> isClaimEligibleAsync(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMemberMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal) {
            ZenlaZo.PhicEPCBService.isClaimEligibleRequest inValue = new ZenlaZo.PhicEPCBService.isClaimEligibleRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMemberMailingAddress = pMemberMailingAddress;
            inValue.pZipCode = pZipCode;
            inValue.pPatientIs = pPatientIs;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pPatientMiddleName = pPatientMiddleName;
            inValue.pPatientSuffix = pPatientSuffix;
            inValue.pPatientBirthDate = pPatientBirthDate;
            inValue.pPatientGender = pPatientGender;
            inValue.pMembershipType = pMembershipType;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            inValue.pRVS = pRVS;
            inValue.pTotalAmountActual = pTotalAmountActual;
            inValue.pTotalAmountClaimed = pTotalAmountClaimed;
            inValue.pIsFinal = pIsFinal;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isClaimEligibleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.submitReportResponse ZenlaZo.PhicEPCBService.PHICWSIntf.submitReport(ZenlaZo.PhicEPCBService.submitReportRequest request) {
            return base.Channel.submitReport(request);
        }
        
        public string submitReport(string pUserName, string pUserPassword, string pHospitalCode, string pStartDate, string pEndtDate, string pTransmittalID, string pReport) {
            ZenlaZo.PhicEPCBService.submitReportRequest inValue = new ZenlaZo.PhicEPCBService.submitReportRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pStartDate = pStartDate;
            inValue.pEndtDate = pEndtDate;
            inValue.pTransmittalID = pTransmittalID;
            inValue.pReport = pReport;
            ZenlaZo.PhicEPCBService.submitReportResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).submitReport(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.submitReportResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.submitReportAsync(ZenlaZo.PhicEPCBService.submitReportRequest request) {
            return base.Channel.submitReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.submitReportResponse> submitReportAsync(string pUserName, string pUserPassword, string pHospitalCode, string pStartDate, string pEndtDate, string pTransmittalID, string pReport) {
            ZenlaZo.PhicEPCBService.submitReportRequest inValue = new ZenlaZo.PhicEPCBService.submitReportRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pStartDate = pStartDate;
            inValue.pEndtDate = pEndtDate;
            inValue.pTransmittalID = pTransmittalID;
            inValue.pReport = pReport;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).submitReportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.getSAPInfoResponse ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPInfo(ZenlaZo.PhicEPCBService.getSAPInfoRequest request) {
            return base.Channel.getSAPInfo(request);
        }
        
        public string getSAPInfo(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPInfoRequest inValue = new ZenlaZo.PhicEPCBService.getSAPInfoRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            ZenlaZo.PhicEPCBService.getSAPInfoResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPInfoResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPInfoAsync(ZenlaZo.PhicEPCBService.getSAPInfoRequest request) {
            return base.Channel.getSAPInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPInfoResponse> getSAPInfoAsync(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPInfoRequest inValue = new ZenlaZo.PhicEPCBService.getSAPInfoRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.generateSAPResponse ZenlaZo.PhicEPCBService.PHICWSIntf.generateSAP(ZenlaZo.PhicEPCBService.generateSAPRequest request) {
            return base.Channel.generateSAP(request);
        }
        
        public string generateSAP(string pUserName, string pUserPassword, string pHospitalCode) {
            ZenlaZo.PhicEPCBService.generateSAPRequest inValue = new ZenlaZo.PhicEPCBService.generateSAPRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            ZenlaZo.PhicEPCBService.generateSAPResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).generateSAP(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.generateSAPResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.generateSAPAsync(ZenlaZo.PhicEPCBService.generateSAPRequest request) {
            return base.Channel.generateSAPAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.generateSAPResponse> generateSAPAsync(string pUserName, string pUserPassword, string pHospitalCode) {
            ZenlaZo.PhicEPCBService.generateSAPRequest inValue = new ZenlaZo.PhicEPCBService.generateSAPRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).generateSAPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.getSAPStatusResponse ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPStatus(ZenlaZo.PhicEPCBService.getSAPStatusRequest request) {
            return base.Channel.getSAPStatus(request);
        }
        
        public string getSAPStatus(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPStatusRequest inValue = new ZenlaZo.PhicEPCBService.getSAPStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            ZenlaZo.PhicEPCBService.getSAPStatusResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPStatus(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPStatusResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPStatusAsync(ZenlaZo.PhicEPCBService.getSAPStatusRequest request) {
            return base.Channel.getSAPStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPStatusResponse> getSAPStatusAsync(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPStatusRequest inValue = new ZenlaZo.PhicEPCBService.getSAPStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.isATCValidResponse ZenlaZo.PhicEPCBService.PHICWSIntf.isATCValid(ZenlaZo.PhicEPCBService.isATCValidRequest request) {
            return base.Channel.isATCValid(request);
        }
        
        public string isATCValid(string pUserName, string pUserPassword, string pMemberPin, string pATC, string pEffectivityDate) {
            ZenlaZo.PhicEPCBService.isATCValidRequest inValue = new ZenlaZo.PhicEPCBService.isATCValidRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pMemberPin = pMemberPin;
            inValue.pATC = pATC;
            inValue.pEffectivityDate = pEffectivityDate;
            ZenlaZo.PhicEPCBService.isATCValidResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isATCValid(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isATCValidResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.isATCValidAsync(ZenlaZo.PhicEPCBService.isATCValidRequest request) {
            return base.Channel.isATCValidAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.isATCValidResponse> isATCValidAsync(string pUserName, string pUserPassword, string pMemberPin, string pATC, string pEffectivityDate) {
            ZenlaZo.PhicEPCBService.isATCValidRequest inValue = new ZenlaZo.PhicEPCBService.isATCValidRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pMemberPin = pMemberPin;
            inValue.pATC = pATC;
            inValue.pEffectivityDate = pEffectivityDate;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).isATCValidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZenlaZo.PhicEPCBService.getSAPListingResponse ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPListing(ZenlaZo.PhicEPCBService.getSAPListingRequest request) {
            return base.Channel.getSAPListing(request);
        }
        
        public string getSAPListing(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPListingRequest inValue = new ZenlaZo.PhicEPCBService.getSAPListingRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            ZenlaZo.PhicEPCBService.getSAPListingResponse retVal = ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPListing(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPListingResponse> ZenlaZo.PhicEPCBService.PHICWSIntf.getSAPListingAsync(ZenlaZo.PhicEPCBService.getSAPListingRequest request) {
            return base.Channel.getSAPListingAsync(request);
        }
        
        public System.Threading.Tasks.Task<ZenlaZo.PhicEPCBService.getSAPListingResponse> getSAPListingAsync(string pUserName, string pUserPassword, string pHospitalCode, string pSAPNo) {
            ZenlaZo.PhicEPCBService.getSAPListingRequest inValue = new ZenlaZo.PhicEPCBService.getSAPListingRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSAPNo = pSAPNo;
            return ((ZenlaZo.PhicEPCBService.PHICWSIntf)(this)).getSAPListingAsync(inValue);
        }
    }
}
#pragma warning restore 1591
