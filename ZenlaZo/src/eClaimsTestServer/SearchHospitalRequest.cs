namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchHospital", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class SearchHospitalRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pHospitalName;
        
        public SearchHospitalRequest() {
        }
        
        public SearchHospitalRequest(string pUserName, string pUserPassword, string pHospitalCode, string pHospitalName) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pHospitalCode = pHospitalCode;
            this.pHospitalName = pHospitalName;
        }
    }
}
