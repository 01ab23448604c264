namespace ZenlaZo.PhicSoapService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetServerDateTime", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetServerDateTimeRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetServerDateTimeResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetServerDateTimeResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetServerVersion", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetServerVersionRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetServerVersionResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetServerVersionResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("isClaimEligible", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isClaimEligibleRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pPIN;
        
        public string pMemberLastName;
        
        public string pMemberFirstName;
        
        public string pMemberMiddleName;
        
        public string pMemberSuffix;
        
        public string pMemberBirthDate;
        
        public string pMailingAddress;
        
        public string pZipCode;
        
        public string pPatientIs;
        
        public string pAdmissionDate;
        
        public string pDischargeDate;
        
        public string pPatientLastName;
        
        public string pPatientFirstName;
        
        public string pPatientMiddleName;
        
        public string pPatientSuffix;
        
        public string pPatientBirthDate;
        
        public string pPatientGender;
        
        public string pMembershipType;
        
        public string pPEN;
        
        public string pEmployerName;
        
        public string pRVS;
        
        public string pTotalAmountActual;
        
        public string pTotalAmountClaimed;
        
        public string pIsFinal;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("isClaimEligibleResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isClaimEligibleResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CheckSinglePeriod", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class CheckSinglePeriodRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pPIN;
        
        public string pPatientIs;
        
        public string pPatientLastName;
        
        public string pPatientFirstName;
        
        public string pAdmissionDate;
        
        public string pPhilhealthClaimType;
        
        public string pICDCodes;
        
        public string pHighRVS;
        
        public string pCaseRateCode;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CheckSinglePeriodResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class CheckSinglePeriodResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("eClaimsUpload", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class eClaimsUploadRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pXML;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("eClaimsUploadResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class eClaimsUploadResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetUploadedClaimsMap", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetUploadedClaimsMapRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pReceiptTicketNumber;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetUploadedClaimsMapResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetUploadedClaimsMapResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("eClaimsFileCheck", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class eClaimsFileCheckRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pXML;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("eClaimsFileCheckResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class eClaimsFileCheckResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetMemberPIN", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetMemberPINRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pMemberLastName;
        
        public string pMemberFirstName;
        
        public string pMemberMiddleName;
        
        public string pMemberSuffix;
        
        public string pMemberBirthDate;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetMemberPINResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetMemberPINResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDoctorPAN", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDoctorPANRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pDoctorTIN;
        
        public string pDoctorLastName;
        
        public string pDoctorFirstName;
        
        public string pDoctorMiddleName;
        
        public string pDoctorSuffix;
        
        public string pDoctorBirthdate;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDoctorPANResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDoctorPANResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("isDoctorAccredited", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isDoctorAccreditedRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pDoctorAccreCode;
        
        public string pAdmissionDate;
        
        public string pDischargeDate;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("isDoctorAccreditedResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isDoctorAccreditedResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetClaimStatus", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetClaimStatusRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pSeriesLhioNos;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetClaimStatusResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetClaimStatusResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetVoucherDetails", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetVoucherDetailsRequest {
        
        public string pUserName;
        
        public string pUserPassword;
        
        public string pHospitalCode;
        
        public string pVoucherNo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetVoucherDetailsResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetVoucherDetailsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("addRequiredDocument", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class addRequiredDocumentRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("addRequiredDocumentResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class addRequiredDocumentResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("SearchMember", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchMemberRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SearchMemberResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchMemberResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("GetDependents", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDependentsRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDependentsResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDependentsResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("EnrollMember", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class EnrollMemberRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("EnrollMemberResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class EnrollMemberResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("SearchHospital", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchHospitalRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SearchHospitalResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchHospitalResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("SearchCaseRate", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchCaseRateRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SearchCaseRateResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchCaseRateResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("isClaimEligible2", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isClaimEligible2Request {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("isClaimEligible2Response", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class isClaimEligible2Response {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("SearchEmployer", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchEmployerRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SearchEmployerResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class SearchEmployerResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CheckWS", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class CheckWSRequest {
        
        public string X;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("CheckWSResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class CheckWSResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Result;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDbServerDateTime", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDbServerDateTimeRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("GetDbServerDateTimeResponse", Namespace="http://28f6522a-bf65-4571-adf2-07a4f2eda2b6/", IsNullable=false)]
    public partial class GetDbServerDateTimeResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Result;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PhilhealthServiceClient : System.ServiceModel.ClientBase<PhilhealthService>, PhilhealthService {
        
        public PhilhealthServiceClient() {
        }
        
        public PhilhealthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PhilhealthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PhilhealthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PhilhealthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServerDateTimeResponse PhilhealthService.GetServerDateTime(GetServerDateTimeRequest request) {
            return base.Channel.GetServerDateTime(request);
        }
        
        public string GetServerDateTime() {
            GetServerDateTimeRequest inValue = new GetServerDateTimeRequest();
            GetServerDateTimeResponse retVal = ((PhilhealthService)(this)).GetServerDateTime(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServerDateTimeResponse> PhilhealthService.GetServerDateTimeAsync(GetServerDateTimeRequest request) {
            return base.Channel.GetServerDateTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServerDateTimeResponse> GetServerDateTimeAsync() {
            GetServerDateTimeRequest inValue = new GetServerDateTimeRequest();
            return ((PhilhealthService)(this)).GetServerDateTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServerVersionResponse PhilhealthService.GetServerVersion(GetServerVersionRequest request) {
            return base.Channel.GetServerVersion(request);
        }
        
        public string GetServerVersion() {
            GetServerVersionRequest inValue = new GetServerVersionRequest();
            GetServerVersionResponse retVal = ((PhilhealthService)(this)).GetServerVersion(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetServerVersionResponse> PhilhealthService.GetServerVersionAsync(GetServerVersionRequest request) {
            return base.Channel.GetServerVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetServerVersionResponse> GetServerVersionAsync() {
            GetServerVersionRequest inValue = new GetServerVersionRequest();
            return ((PhilhealthService)(this)).GetServerVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isClaimEligibleResponse PhilhealthService.isClaimEligible(isClaimEligibleRequest request) {
            return base.Channel.isClaimEligible(request);
        }
        
        public string isClaimEligible(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal) {
            isClaimEligibleRequest inValue = new isClaimEligibleRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMailingAddress = pMailingAddress;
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
            isClaimEligibleResponse retVal = ((PhilhealthService)(this)).isClaimEligible(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isClaimEligibleResponse> PhilhealthService.isClaimEligibleAsync(isClaimEligibleRequest request) {
            return base.Channel.isClaimEligibleAsync(request);
        }
        
        public System.Threading.Tasks.Task<isClaimEligibleResponse> isClaimEligibleAsync(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientGender, string pMembershipType, string pPEN, string pEmployerName, string pRVS, string pTotalAmountActual, string pTotalAmountClaimed, string pIsFinal) {
            isClaimEligibleRequest inValue = new isClaimEligibleRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMailingAddress = pMailingAddress;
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
            return ((PhilhealthService)(this)).isClaimEligibleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckSinglePeriodResponse PhilhealthService.CheckSinglePeriod(CheckSinglePeriodRequest request) {
            return base.Channel.CheckSinglePeriod(request);
        }
        
        public string CheckSinglePeriod(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pPatientIs, string pPatientLastName, string pPatientFirstName, string pAdmissionDate, string pPhilhealthClaimType, string pICDCodes, string pHighRVS, string pCaseRateCode) {
            CheckSinglePeriodRequest inValue = new CheckSinglePeriodRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pPatientIs = pPatientIs;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pPhilhealthClaimType = pPhilhealthClaimType;
            inValue.pICDCodes = pICDCodes;
            inValue.pHighRVS = pHighRVS;
            inValue.pCaseRateCode = pCaseRateCode;
            CheckSinglePeriodResponse retVal = ((PhilhealthService)(this)).CheckSinglePeriod(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckSinglePeriodResponse> PhilhealthService.CheckSinglePeriodAsync(CheckSinglePeriodRequest request) {
            return base.Channel.CheckSinglePeriodAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckSinglePeriodResponse> CheckSinglePeriodAsync(string pUserName, string pUserPassword, string pHospitalCode, string pPIN, string pPatientIs, string pPatientLastName, string pPatientFirstName, string pAdmissionDate, string pPhilhealthClaimType, string pICDCodes, string pHighRVS, string pCaseRateCode) {
            CheckSinglePeriodRequest inValue = new CheckSinglePeriodRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pPatientIs = pPatientIs;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pPhilhealthClaimType = pPhilhealthClaimType;
            inValue.pICDCodes = pICDCodes;
            inValue.pHighRVS = pHighRVS;
            inValue.pCaseRateCode = pCaseRateCode;
            return ((PhilhealthService)(this)).CheckSinglePeriodAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        eClaimsUploadResponse PhilhealthService.eClaimsUpload(eClaimsUploadRequest request) {
            return base.Channel.eClaimsUpload(request);
        }
        
        public string eClaimsUpload(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eClaimsUploadRequest inValue = new eClaimsUploadRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            eClaimsUploadResponse retVal = ((PhilhealthService)(this)).eClaimsUpload(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<eClaimsUploadResponse> PhilhealthService.eClaimsUploadAsync(eClaimsUploadRequest request) {
            return base.Channel.eClaimsUploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<eClaimsUploadResponse> eClaimsUploadAsync(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eClaimsUploadRequest inValue = new eClaimsUploadRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            return ((PhilhealthService)(this)).eClaimsUploadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUploadedClaimsMapResponse PhilhealthService.GetUploadedClaimsMap(GetUploadedClaimsMapRequest request) {
            return base.Channel.GetUploadedClaimsMap(request);
        }
        
        public string GetUploadedClaimsMap(string pUserName, string pUserPassword, string pHospitalCode, string pReceiptTicketNumber) {
            GetUploadedClaimsMapRequest inValue = new GetUploadedClaimsMapRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pReceiptTicketNumber = pReceiptTicketNumber;
            GetUploadedClaimsMapResponse retVal = ((PhilhealthService)(this)).GetUploadedClaimsMap(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUploadedClaimsMapResponse> PhilhealthService.GetUploadedClaimsMapAsync(GetUploadedClaimsMapRequest request) {
            return base.Channel.GetUploadedClaimsMapAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUploadedClaimsMapResponse> GetUploadedClaimsMapAsync(string pUserName, string pUserPassword, string pHospitalCode, string pReceiptTicketNumber) {
            GetUploadedClaimsMapRequest inValue = new GetUploadedClaimsMapRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pReceiptTicketNumber = pReceiptTicketNumber;
            return ((PhilhealthService)(this)).GetUploadedClaimsMapAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        eClaimsFileCheckResponse PhilhealthService.eClaimsFileCheck(eClaimsFileCheckRequest request) {
            return base.Channel.eClaimsFileCheck(request);
        }
        
        public bool eClaimsFileCheck(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eClaimsFileCheckRequest inValue = new eClaimsFileCheckRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            eClaimsFileCheckResponse retVal = ((PhilhealthService)(this)).eClaimsFileCheck(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<eClaimsFileCheckResponse> PhilhealthService.eClaimsFileCheckAsync(eClaimsFileCheckRequest request) {
            return base.Channel.eClaimsFileCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<eClaimsFileCheckResponse> eClaimsFileCheckAsync(string pUserName, string pUserPassword, string pHospitalCode, string pXML) {
            eClaimsFileCheckRequest inValue = new eClaimsFileCheckRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pXML = pXML;
            return ((PhilhealthService)(this)).eClaimsFileCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMemberPINResponse PhilhealthService.GetMemberPIN(GetMemberPINRequest request) {
            return base.Channel.GetMemberPIN(request);
        }
        
        public string GetMemberPIN(string pUserName, string pUserPassword, string pHospitalCode, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate) {
            GetMemberPINRequest inValue = new GetMemberPINRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            GetMemberPINResponse retVal = ((PhilhealthService)(this)).GetMemberPIN(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMemberPINResponse> PhilhealthService.GetMemberPINAsync(GetMemberPINRequest request) {
            return base.Channel.GetMemberPINAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetMemberPINResponse> GetMemberPINAsync(string pUserName, string pUserPassword, string pHospitalCode, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate) {
            GetMemberPINRequest inValue = new GetMemberPINRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            return ((PhilhealthService)(this)).GetMemberPINAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDoctorPANResponse PhilhealthService.GetDoctorPAN(GetDoctorPANRequest request) {
            return base.Channel.GetDoctorPAN(request);
        }
        
        public string GetDoctorPAN(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorTIN, string pDoctorLastName, string pDoctorFirstName, string pDoctorMiddleName, string pDoctorSuffix, string pDoctorBirthdate) {
            GetDoctorPANRequest inValue = new GetDoctorPANRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pDoctorTIN = pDoctorTIN;
            inValue.pDoctorLastName = pDoctorLastName;
            inValue.pDoctorFirstName = pDoctorFirstName;
            inValue.pDoctorMiddleName = pDoctorMiddleName;
            inValue.pDoctorSuffix = pDoctorSuffix;
            inValue.pDoctorBirthdate = pDoctorBirthdate;
            GetDoctorPANResponse retVal = ((PhilhealthService)(this)).GetDoctorPAN(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDoctorPANResponse> PhilhealthService.GetDoctorPANAsync(GetDoctorPANRequest request) {
            return base.Channel.GetDoctorPANAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDoctorPANResponse> GetDoctorPANAsync(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorTIN, string pDoctorLastName, string pDoctorFirstName, string pDoctorMiddleName, string pDoctorSuffix, string pDoctorBirthdate) {
            GetDoctorPANRequest inValue = new GetDoctorPANRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pDoctorTIN = pDoctorTIN;
            inValue.pDoctorLastName = pDoctorLastName;
            inValue.pDoctorFirstName = pDoctorFirstName;
            inValue.pDoctorMiddleName = pDoctorMiddleName;
            inValue.pDoctorSuffix = pDoctorSuffix;
            inValue.pDoctorBirthdate = pDoctorBirthdate;
            return ((PhilhealthService)(this)).GetDoctorPANAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isDoctorAccreditedResponse PhilhealthService.isDoctorAccredited(isDoctorAccreditedRequest request) {
            return base.Channel.isDoctorAccredited(request);
        }
        
        public string isDoctorAccredited(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorAccreCode, string pAdmissionDate, string pDischargeDate) {
            isDoctorAccreditedRequest inValue = new isDoctorAccreditedRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pDoctorAccreCode = pDoctorAccreCode;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            isDoctorAccreditedResponse retVal = ((PhilhealthService)(this)).isDoctorAccredited(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isDoctorAccreditedResponse> PhilhealthService.isDoctorAccreditedAsync(isDoctorAccreditedRequest request) {
            return base.Channel.isDoctorAccreditedAsync(request);
        }
        
        public System.Threading.Tasks.Task<isDoctorAccreditedResponse> isDoctorAccreditedAsync(string pUserName, string pUserPassword, string pHospitalCode, string pDoctorAccreCode, string pAdmissionDate, string pDischargeDate) {
            isDoctorAccreditedRequest inValue = new isDoctorAccreditedRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pDoctorAccreCode = pDoctorAccreCode;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            return ((PhilhealthService)(this)).isDoctorAccreditedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetClaimStatusResponse PhilhealthService.GetClaimStatus(GetClaimStatusRequest request) {
            return base.Channel.GetClaimStatus(request);
        }
        
        public string GetClaimStatus(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNos) {
            GetClaimStatusRequest inValue = new GetClaimStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSeriesLhioNos = pSeriesLhioNos;
            GetClaimStatusResponse retVal = ((PhilhealthService)(this)).GetClaimStatus(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetClaimStatusResponse> PhilhealthService.GetClaimStatusAsync(GetClaimStatusRequest request) {
            return base.Channel.GetClaimStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetClaimStatusResponse> GetClaimStatusAsync(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNos) {
            GetClaimStatusRequest inValue = new GetClaimStatusRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSeriesLhioNos = pSeriesLhioNos;
            return ((PhilhealthService)(this)).GetClaimStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVoucherDetailsResponse PhilhealthService.GetVoucherDetails(GetVoucherDetailsRequest request) {
            return base.Channel.GetVoucherDetails(request);
        }
        
        public string GetVoucherDetails(string pUserName, string pUserPassword, string pHospitalCode, string pVoucherNo) {
            GetVoucherDetailsRequest inValue = new GetVoucherDetailsRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pVoucherNo = pVoucherNo;
            GetVoucherDetailsResponse retVal = ((PhilhealthService)(this)).GetVoucherDetails(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVoucherDetailsResponse> PhilhealthService.GetVoucherDetailsAsync(GetVoucherDetailsRequest request) {
            return base.Channel.GetVoucherDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVoucherDetailsResponse> GetVoucherDetailsAsync(string pUserName, string pUserPassword, string pHospitalCode, string pVoucherNo) {
            GetVoucherDetailsRequest inValue = new GetVoucherDetailsRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pVoucherNo = pVoucherNo;
            return ((PhilhealthService)(this)).GetVoucherDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addRequiredDocumentResponse PhilhealthService.addRequiredDocument(addRequiredDocumentRequest request) {
            return base.Channel.addRequiredDocument(request);
        }
        
        public bool addRequiredDocument(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNo, string pXML) {
            addRequiredDocumentRequest inValue = new addRequiredDocumentRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSeriesLhioNo = pSeriesLhioNo;
            inValue.pXML = pXML;
            addRequiredDocumentResponse retVal = ((PhilhealthService)(this)).addRequiredDocument(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addRequiredDocumentResponse> PhilhealthService.addRequiredDocumentAsync(addRequiredDocumentRequest request) {
            return base.Channel.addRequiredDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<addRequiredDocumentResponse> addRequiredDocumentAsync(string pUserName, string pUserPassword, string pHospitalCode, string pSeriesLhioNo, string pXML) {
            addRequiredDocumentRequest inValue = new addRequiredDocumentRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pSeriesLhioNo = pSeriesLhioNo;
            inValue.pXML = pXML;
            return ((PhilhealthService)(this)).addRequiredDocumentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchMemberResponse PhilhealthService.SearchMember(SearchMemberRequest request) {
            return base.Channel.SearchMember(request);
        }
        
        public string SearchMember(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate) {
            SearchMemberRequest inValue = new SearchMemberRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            SearchMemberResponse retVal = ((PhilhealthService)(this)).SearchMember(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchMemberResponse> PhilhealthService.SearchMemberAsync(SearchMemberRequest request) {
            return base.Channel.SearchMemberAsync(request);
        }
        
        public System.Threading.Tasks.Task<SearchMemberResponse> SearchMemberAsync(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate) {
            SearchMemberRequest inValue = new SearchMemberRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            return ((PhilhealthService)(this)).SearchMemberAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDependentsResponse PhilhealthService.GetDependents(GetDependentsRequest request) {
            return base.Channel.GetDependents(request);
        }
        
        public string GetDependents(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN) {
            GetDependentsRequest inValue = new GetDependentsRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            GetDependentsResponse retVal = ((PhilhealthService)(this)).GetDependents(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDependentsResponse> PhilhealthService.GetDependentsAsync(GetDependentsRequest request) {
            return base.Channel.GetDependentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDependentsResponse> GetDependentsAsync(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN) {
            GetDependentsRequest inValue = new GetDependentsRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            return ((PhilhealthService)(this)).GetDependentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnrollMemberResponse PhilhealthService.EnrollMember(EnrollMemberRequest request) {
            return base.Channel.EnrollMember(request);
        }
        
        public bool EnrollMember(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pAdmissionDate, string pHospitalUserID, string pIsAbandoned) {
            EnrollMemberRequest inValue = new EnrollMemberRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pHospitalUserID = pHospitalUserID;
            inValue.pIsAbandoned = pIsAbandoned;
            EnrollMemberResponse retVal = ((PhilhealthService)(this)).EnrollMember(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnrollMemberResponse> PhilhealthService.EnrollMemberAsync(EnrollMemberRequest request) {
            return base.Channel.EnrollMemberAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnrollMemberResponse> EnrollMemberAsync(string pUserName, string pUserPassword, string pApplicationName, string pHospitalCode, string pPIN, string pAdmissionDate, string pHospitalUserID, string pIsAbandoned) {
            EnrollMemberRequest inValue = new EnrollMemberRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pApplicationName = pApplicationName;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPIN = pPIN;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pHospitalUserID = pHospitalUserID;
            inValue.pIsAbandoned = pIsAbandoned;
            return ((PhilhealthService)(this)).EnrollMemberAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchHospitalResponse PhilhealthService.SearchHospital(SearchHospitalRequest request) {
            return base.Channel.SearchHospital(request);
        }
        
        public string SearchHospital(string pUserName, string pUserPassword, string pHospitalCode, string pHospitalName) {
            SearchHospitalRequest inValue = new SearchHospitalRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pHospitalName = pHospitalName;
            SearchHospitalResponse retVal = ((PhilhealthService)(this)).SearchHospital(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchHospitalResponse> PhilhealthService.SearchHospitalAsync(SearchHospitalRequest request) {
            return base.Channel.SearchHospitalAsync(request);
        }
        
        public System.Threading.Tasks.Task<SearchHospitalResponse> SearchHospitalAsync(string pUserName, string pUserPassword, string pHospitalCode, string pHospitalName) {
            SearchHospitalRequest inValue = new SearchHospitalRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pHospitalName = pHospitalName;
            return ((PhilhealthService)(this)).SearchHospitalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchCaseRateResponse PhilhealthService.SearchCaseRate(SearchCaseRateRequest request) {
            return base.Channel.SearchCaseRate(request);
        }
        
        public string SearchCaseRate(string pUserName, string pUserPassword, string pHospitalCode, string pICD, string pRVS, string pDescription) {
            SearchCaseRateRequest inValue = new SearchCaseRateRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pICD = pICD;
            inValue.pRVS = pRVS;
            inValue.pDescription = pDescription;
            SearchCaseRateResponse retVal = ((PhilhealthService)(this)).SearchCaseRate(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchCaseRateResponse> PhilhealthService.SearchCaseRateAsync(SearchCaseRateRequest request) {
            return base.Channel.SearchCaseRateAsync(request);
        }
        
        public System.Threading.Tasks.Task<SearchCaseRateResponse> SearchCaseRateAsync(string pUserName, string pUserPassword, string pHospitalCode, string pICD, string pRVS, string pDescription) {
            SearchCaseRateRequest inValue = new SearchCaseRateRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pICD = pICD;
            inValue.pRVS = pRVS;
            inValue.pDescription = pDescription;
            return ((PhilhealthService)(this)).SearchCaseRateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isClaimEligible2Response PhilhealthService.isClaimEligible2(isClaimEligible2Request request) {
            return base.Channel.isClaimEligible2(request);
        }
        
        public string isClaimEligible2(string pUserName, string pUserPassword, string pHospitalCode, string pMemberPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMemberSex, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientSex, string pMembershipType, string pPEN, string pEmployerName, string pIsFinal) {
            isClaimEligible2Request inValue = new isClaimEligible2Request();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pMemberPIN = pMemberPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMemberSex = pMemberSex;
            inValue.pMailingAddress = pMailingAddress;
            inValue.pZipCode = pZipCode;
            inValue.pPatientIs = pPatientIs;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pPatientMiddleName = pPatientMiddleName;
            inValue.pPatientSuffix = pPatientSuffix;
            inValue.pPatientBirthDate = pPatientBirthDate;
            inValue.pPatientSex = pPatientSex;
            inValue.pMembershipType = pMembershipType;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            inValue.pIsFinal = pIsFinal;
            isClaimEligible2Response retVal = ((PhilhealthService)(this)).isClaimEligible2(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isClaimEligible2Response> PhilhealthService.isClaimEligible2Async(isClaimEligible2Request request) {
            return base.Channel.isClaimEligible2Async(request);
        }
        
        public System.Threading.Tasks.Task<isClaimEligible2Response> isClaimEligible2Async(string pUserName, string pUserPassword, string pHospitalCode, string pMemberPIN, string pMemberLastName, string pMemberFirstName, string pMemberMiddleName, string pMemberSuffix, string pMemberBirthDate, string pMemberSex, string pMailingAddress, string pZipCode, string pPatientIs, string pAdmissionDate, string pDischargeDate, string pPatientLastName, string pPatientFirstName, string pPatientMiddleName, string pPatientSuffix, string pPatientBirthDate, string pPatientSex, string pMembershipType, string pPEN, string pEmployerName, string pIsFinal) {
            isClaimEligible2Request inValue = new isClaimEligible2Request();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pMemberPIN = pMemberPIN;
            inValue.pMemberLastName = pMemberLastName;
            inValue.pMemberFirstName = pMemberFirstName;
            inValue.pMemberMiddleName = pMemberMiddleName;
            inValue.pMemberSuffix = pMemberSuffix;
            inValue.pMemberBirthDate = pMemberBirthDate;
            inValue.pMemberSex = pMemberSex;
            inValue.pMailingAddress = pMailingAddress;
            inValue.pZipCode = pZipCode;
            inValue.pPatientIs = pPatientIs;
            inValue.pAdmissionDate = pAdmissionDate;
            inValue.pDischargeDate = pDischargeDate;
            inValue.pPatientLastName = pPatientLastName;
            inValue.pPatientFirstName = pPatientFirstName;
            inValue.pPatientMiddleName = pPatientMiddleName;
            inValue.pPatientSuffix = pPatientSuffix;
            inValue.pPatientBirthDate = pPatientBirthDate;
            inValue.pPatientSex = pPatientSex;
            inValue.pMembershipType = pMembershipType;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            inValue.pIsFinal = pIsFinal;
            return ((PhilhealthService)(this)).isClaimEligible2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchEmployerResponse PhilhealthService.SearchEmployer(SearchEmployerRequest request) {
            return base.Channel.SearchEmployer(request);
        }
        
        public string SearchEmployer(string pUserName, string pUserPassword, string pHospitalCode, string pPEN, string pEmployerName) {
            SearchEmployerRequest inValue = new SearchEmployerRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            SearchEmployerResponse retVal = ((PhilhealthService)(this)).SearchEmployer(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SearchEmployerResponse> PhilhealthService.SearchEmployerAsync(SearchEmployerRequest request) {
            return base.Channel.SearchEmployerAsync(request);
        }
        
        public System.Threading.Tasks.Task<SearchEmployerResponse> SearchEmployerAsync(string pUserName, string pUserPassword, string pHospitalCode, string pPEN, string pEmployerName) {
            SearchEmployerRequest inValue = new SearchEmployerRequest();
            inValue.pUserName = pUserName;
            inValue.pUserPassword = pUserPassword;
            inValue.pHospitalCode = pHospitalCode;
            inValue.pPEN = pPEN;
            inValue.pEmployerName = pEmployerName;
            return ((PhilhealthService)(this)).SearchEmployerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckWSResponse PhilhealthService.CheckWS(CheckWSRequest request) {
            return base.Channel.CheckWS(request);
        }
        
        public string CheckWS(string X) {
            CheckWSRequest inValue = new CheckWSRequest();
            inValue.X = X;
            CheckWSResponse retVal = ((PhilhealthService)(this)).CheckWS(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckWSResponse> PhilhealthService.CheckWSAsync(CheckWSRequest request) {
            return base.Channel.CheckWSAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckWSResponse> CheckWSAsync(string X) {
            CheckWSRequest inValue = new CheckWSRequest();
            inValue.X = X;
            return ((PhilhealthService)(this)).CheckWSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDbServerDateTimeResponse PhilhealthService.GetDbServerDateTime(GetDbServerDateTimeRequest request) {
            return base.Channel.GetDbServerDateTime(request);
        }
        
        public System.DateTime GetDbServerDateTime() {
            GetDbServerDateTimeRequest inValue = new GetDbServerDateTimeRequest();
            GetDbServerDateTimeResponse retVal = ((PhilhealthService)(this)).GetDbServerDateTime(inValue);
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDbServerDateTimeResponse> PhilhealthService.GetDbServerDateTimeAsync(GetDbServerDateTimeRequest request) {
            return base.Channel.GetDbServerDateTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDbServerDateTimeResponse> GetDbServerDateTimeAsync() {
            GetDbServerDateTimeRequest inValue = new GetDbServerDateTimeRequest();
            return ((PhilhealthService)(this)).GetDbServerDateTimeAsync(inValue);
        }
    }
}
