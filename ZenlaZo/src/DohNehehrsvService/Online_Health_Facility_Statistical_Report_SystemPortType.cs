namespace ZenlaZo.DohNehehrsvService {

    // Service contract of the DOH report service, with the operations its generated client beside
    // this file calls; each reply carries its string in <return>.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:nehehrsv", ConfigurationName="DohNehehrsvService.Online_Health_Facility_Statistical_Report_SystemPortType")]
    public interface Online_Health_Facility_Statistical_Report_SystemPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#authenticationTest", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string authenticationTest(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#authenticationTest", ReplyAction="*")]
        System.Threading.Tasks.Task<string> authenticationTestAsync(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#getDataTable", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string getDataTable(string hfhudcode, string reportingyear, string table);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#getDataTable", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getDataTableAsync(string hfhudcode, string reportingyear, string table);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoClassification", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string genInfoClassification(string hfhudcode, string servicecapability, string general, string specialty, string specialtyspecify, string traumacapability, string natureofownership, string government, string national, string local, string @private, string reportingyear, string ownershipothers);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoClassification", ReplyAction="*")]
        System.Threading.Tasks.Task<string> genInfoClassificationAsync(string hfhudcode, string servicecapability, string general, string specialty, string specialtyspecify, string traumacapability, string natureofownership, string government, string national, string local, string @private, string reportingyear, string ownershipothers);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoQualityManagement", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string genInfoQualityManagement(string hfhudcode, string qualitymgmttype, string description, string certifyingbody, string philhealthaccreditation, string validityfrom, string validityto, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoQualityManagement", ReplyAction="*")]
        System.Threading.Tasks.Task<string> genInfoQualityManagementAsync(string hfhudcode, string qualitymgmttype, string description, string certifyingbody, string philhealthaccreditation, string validityfrom, string validityto, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoBedCapacity", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string genInfoBedCapacity(string hfhudcode, string abc, string implementingbeds, string bor, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#genInfoBedCapacity", ReplyAction="*")]
        System.Threading.Tasks.Task<string> genInfoBedCapacityAsync(string hfhudcode, string abc, string implementingbeds, string bor, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptSummaryOfPatients", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptSummaryOfPatients(string hfhudcode, string totalinpatients, string totalnewborn, string totaldischarges, string totalpad, string totalibd, string totalinpatienttransto, string totalinpatienttransfrom, string totalpatientsremaining, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptSummaryOfPatients", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptSummaryOfPatientsAsync(string hfhudcode, string totalinpatients, string totalnewborn, string totaldischarges, string totalpad, string totalibd, string totalinpatienttransto, string totalinpatienttransfrom, string totalpatientsremaining, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesSpecialty", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesSpecialty(string hfhudcode, string typeofservice, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesSpecialty", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesSpecialtyAsync(string hfhudcode, string typeofservice, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesSpecialtyOthers", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesSpecialtyOthers(string hfhudcode, string othertypeofservicespecify, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesSpecialtyOthers", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesSpecialtyOthersAsync(string hfhudcode, string othertypeofservicespecify, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesMorbidity", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesMorbidity(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesMorbidity", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesMorbidityAsync(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesNumberDeliveries", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesNumberDeliveries(string hfhudcode, string totalifdelivery, string totallbvdelivery, string totallbcdelivery, string totalotherdelivery, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesNumberDeliveries", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesNumberDeliveriesAsync(string hfhudcode, string totalifdelivery, string totallbvdelivery, string totallbcdelivery, string totalotherdelivery, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesOPV", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesOPV(string hfhudcode, string newpatient, string revisit, string adult, string pediatric, string adultgeneralmedicine, string specialtynonsurgical, string surgical, string antenatal, string postnatal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesOPV", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesOPVAsync(string hfhudcode, string newpatient, string revisit, string adult, string pediatric, string adultgeneralmedicine, string specialtynonsurgical, string surgical, string antenatal, string postnatal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesOPD", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesOPD(string hfhudcode, string opdconsultations, string number, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesOPD", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesOPDAsync(string hfhudcode, string opdconsultations, string number, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesER", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesER(string hfhudcode, string erconsultations, string number, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesER", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesERAsync(string hfhudcode, string erconsultations, string number, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesTesting", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesTesting(string hfhudcode, string testinggroup, string testing, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesTesting", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesTestingAsync(string hfhudcode, string testinggroup, string testing, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesEV", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospOptDischargesEV(string hfhudcode, string emergencyvisits, string emergencyvisitsadult, string emergencyvisitspediatric, string evfromfacilitytoanother, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospOptDischargesEV", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospOptDischargesEVAsync(string hfhudcode, string emergencyvisits, string emergencyvisitsadult, string emergencyvisitspediatric, string evfromfacilitytoanother, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsDeaths", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospitalOperationsDeaths(string hfhudcode, string totaldeaths, string totaldeaths48down, string totaldeaths48up, string totalerdeaths, string totaldoa, string totalstillbirths, string totalneonataldeaths, string totalmaternaldeaths, string totaldeathsnewborn, string totaldischargedeaths, string grossdeathrate, string ndrnumerator, string ndrdenominator, string netdeathrate, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsDeaths", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospitalOperationsDeathsAsync(string hfhudcode, string totaldeaths, string totaldeaths48down, string totaldeaths48up, string totalerdeaths, string totaldoa, string totalstillbirths, string totalneonataldeaths, string totalmaternaldeaths, string totaldeathsnewborn, string totaldischargedeaths, string grossdeathrate, string ndrnumerator, string ndrdenominator, string netdeathrate, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMortalityDeaths", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospitalOperationsMortalityDeaths(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMortalityDeaths", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospitalOperationsMortalityDeathsAsync(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsHAI", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospitalOperationsHAI(string hfhudcode, string numhai, string numdischarges, string infectionrate, string patientnumvap, string totalventilatordays, string resultvap, string patientnumbsi, string totalnumcentralline, string resultbsi, string patientnumuti, string totalcatheterdays, string resultuti, string numssi, string totalproceduresdone, string resultssi, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsHAI", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospitalOperationsHAIAsync(string hfhudcode, string numhai, string numdischarges, string infectionrate, string patientnumvap, string totalventilatordays, string resultvap, string patientnumbsi, string totalnumcentralline, string resultbsi, string patientnumuti, string totalcatheterdays, string resultuti, string numssi, string totalproceduresdone, string resultssi, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMajorOpt", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospitalOperationsMajorOpt(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMajorOpt", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospitalOperationsMajorOptAsync(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMinorOpt", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hospitalOperationsMinorOpt(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#hospitalOperationsMinorOpt", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hospitalOperationsMinorOptAsync(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#staffingPattern", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string staffingPattern(string hfhudcode, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#staffingPattern", ReplyAction="*")]
        System.Threading.Tasks.Task<string> staffingPatternAsync(string hfhudcode, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#staffingPatternOthers", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string staffingPatternOthers(string hfhudcode, string parent, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#staffingPatternOthers", ReplyAction="*")]
        System.Threading.Tasks.Task<string> staffingPatternOthersAsync(string hfhudcode, string parent, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#expenses", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string expenses(string hfhudcode, string salarieswages, string employeebenefits, string allowances, string totalps, string totalamountmedicine, string totalamountmedicalsupplies, string totalamountutilities, string totalamountnonmedicalservice, string totalmooe, string amountinfrastructure, string amountequipment, string totalco, string grandtotal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#expenses", ReplyAction="*")]
        System.Threading.Tasks.Task<string> expensesAsync(string hfhudcode, string salarieswages, string employeebenefits, string allowances, string totalps, string totalamountmedicine, string totalamountmedicalsupplies, string totalamountutilities, string totalamountnonmedicalservice, string totalmooe, string amountinfrastructure, string amountequipment, string totalco, string grandtotal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#revenues", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string revenues(string hfhudcode, string amountfromdoh, string amountfromlgu, string amountfromdonor, string amountfromprivateorg, string amountfromphilhealth, string amountfrompatient, string amountfromreimbursement, string amountfromothersources, string grandtotal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#revenues", ReplyAction="*")]
        System.Threading.Tasks.Task<string> revenuesAsync(string hfhudcode, string amountfromdoh, string amountfromlgu, string amountfromdonor, string amountfromprivateorg, string amountfromphilhealth, string amountfrompatient, string amountfromreimbursement, string amountfromothersources, string grandtotal, string reportingyear);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#submittedReports", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string submittedReports(string hfhudcode, string reportingyear, string reportingstatus, string reportedby, string designation, string section, string department, string datereported);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#submittedReports", ReplyAction="*")]
        System.Threading.Tasks.Task<string> submittedReportsAsync(string hfhudcode, string reportingyear, string reportingstatus, string reportedby, string designation, string section, string department, string datereported);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#createNEHEHRSVaccount", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string createNEHEHRSVaccount(string hfhudcode, string hfhudname, string fhudaddress, string regcode, string provcode, string ctymuncode, string bgycode, string fhudtelno1, string fhudtelno2, string fhudfaxno, string fhudemail, string headlname, string headfname, string headmname, string accessKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:nehehrsv#createNEHEHRSVaccount", ReplyAction="*")]
        System.Threading.Tasks.Task<string> createNEHEHRSVaccountAsync(string hfhudcode, string hfhudname, string fhudaddress, string regcode, string provcode, string ctymuncode, string bgycode, string fhudtelno1, string fhudtelno2, string fhudfaxno, string fhudemail, string headlname, string headfname, string headmname, string accessKey);
    }
}
