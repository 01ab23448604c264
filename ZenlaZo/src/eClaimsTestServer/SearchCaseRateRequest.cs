namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchCaseRate", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class SearchCaseRateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pICD;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string pRVS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string pDescription;
        
        public SearchCaseRateRequest() {
        }
        
        public SearchCaseRateRequest(string pUserName, string pUserPassword, string pHospitalCode, string pICD, string pRVS, string pDescription) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pHospitalCode = pHospitalCode;
            this.pICD = pICD;
            this.pRVS = pRVS;
            this.pDescription = pDescription;
        }
    }
}
