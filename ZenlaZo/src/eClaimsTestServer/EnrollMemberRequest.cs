namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnrollMember", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class EnrollMemberRequest {
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string pAdmissionDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string pHospitalUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string pIsAbandoned;
        
        public EnrollMemberRequest() {
        }
        
        public EnrollMemberRequest(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pAdmissionDate, string pHospitalUserID, string pIsAbandoned) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pApplicationName = pApplicationName;
            this.pHospitalCode = pHospitalCode;
            this.pPIN = pPIN;
            this.pAdmissionDate = pAdmissionDate;
            this.pHospitalUserID = pHospitalUserID;
            this.pIsAbandoned = pIsAbandoned;
        }
    }
}
