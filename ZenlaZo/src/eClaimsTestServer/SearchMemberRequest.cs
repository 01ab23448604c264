namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchMember", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class SearchMemberRequest {
        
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
        public string pMemberLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string pMemberFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string pMemberMiddleName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string pMemberSuffix;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string pMemberBirthDate;
        
        public SearchMemberRequest() {
        }
        
        public SearchMemberRequest(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pApplicationName = pApplicationName;
            this.pHospitalCode = pHospitalCode;
            this.pPIN = pPIN;
            this.pMemberLastName = pMemberLastName;
            this.pMemberFirstName = pMemberFirstName;
            this.pMemberMiddleName = pMemberMiddleName;
            this.pMemberSuffix = pMemberSuffix;
            this.pMemberBirthDate = pMemberBirthDate;
        }
    }
}
