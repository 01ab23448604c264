namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDependents", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class GetDependentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pApplicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string pPIN;
        
        public GetDependentsRequest() {
        }
        
        public GetDependentsRequest(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pApplicationName = pApplicationName;
            this.pHospitalCode = pHospitalCode;
            this.pPIN = pPIN;
        }
    }
}
