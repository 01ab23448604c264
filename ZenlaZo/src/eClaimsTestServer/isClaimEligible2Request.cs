namespace ZenlaZo.PhicSoapService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isClaimEligible2", WrapperNamespace="urn:PhilhealthLibrary-PhilhealthService", 
        IsWrapped=true)]
    public partial class isClaimEligible2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string pUserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string pUserPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string pHospitalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pMemberPIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string pMemberLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string pMemberFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string pMemberMiddleName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string pMemberSuffix;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string pMemberBirthDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string pMemberSex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string pMailingAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=11)]
        public string pZipCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=12)]
        public string pPatientIs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=13)]
        public string pAdmissionDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=14)]
        public string pDischargeDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=15)]
        public string pPatientLastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=16)]
        public string pPatientFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=17)]
        public string pPatientMiddleName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=18)]
        public string pPatientSuffix;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=19)]
        public string pPatientBirthDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=20)]
        public string pPatientSex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=21)]
        public string pMembershipType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=22)]
        public string pPEN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=23)]
        public string pEmployerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=24)]
        public string pIsFinal;
        
        public isClaimEligible2Request() {
        }
        
        public isClaimEligible2Request(string pUserName, string pUserPassword, string pHospitalCode, string pMemberPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMemberSex, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientSex, string pMembershipType, string pPEN, string pEmployerName, string pIsFinal) {
            this.pUserName = pUserName;
            this.pUserPassword = pUserPassword;
            this.pHospitalCode = pHospitalCode;
            this.pMemberPIN = pMemberPIN;
            this.pMemberLastName = pMemberLastName;
            this.pMemberFirstName = pMemberFirstName;
            this.pMemberMiddleName = pMemberMiddleName;
            this.pMemberSuffix = pMemberSuffix;
            this.pMemberBirthDate = pMemberBirthDate;
            this.pMemberSex = pMemberSex;
            this.pMailingAddress = pMailingAddress;
            this.pZipCode = pZipCode;
            this.pPatientIs = pPatientIs;
            this.pAdmissionDate = pAdmissionDate;
            this.pDischargeDate = pDischargeDate;
            this.pPatientLastName = pPatientLastName;
            this.pPatientFirstName = pPatientFirstName;
            this.pPatientMiddleName = pPatientMiddleName;
            this.pPatientSuffix = pPatientSuffix;
            this.pPatientBirthDate = pPatientBirthDate;
            this.pPatientSex = pPatientSex;
            this.pMembershipType = pMembershipType;
            this.pPEN = pPEN;
            this.pEmployerName = pEmployerName;
            this.pIsFinal = pIsFinal;
        }
    }
}
