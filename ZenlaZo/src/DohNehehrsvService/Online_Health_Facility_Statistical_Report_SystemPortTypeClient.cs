namespace ZenlaZo.DohNehehrsvService {
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Online_Health_Facility_Statistical_Report_SystemPortTypeClient : System.ServiceModel.ClientBase<Online_Health_Facility_Statistical_Report_SystemPortType>, Online_Health_Facility_Statistical_Report_SystemPortType {
        
        public Online_Health_Facility_Statistical_Report_SystemPortTypeClient() {
        }
        
        public Online_Health_Facility_Statistical_Report_SystemPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Online_Health_Facility_Statistical_Report_SystemPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Online_Health_Facility_Statistical_Report_SystemPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Online_Health_Facility_Statistical_Report_SystemPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string authenticationTest(string username, string password) {
            return base.Channel.authenticationTest(username, password);
        }
        
        public System.Threading.Tasks.Task<string> authenticationTestAsync(string username, string password) {
            return base.Channel.authenticationTestAsync(username, password);
        }
        
        public string getDataTable(string hfhudcode, string reportingyear, string table) {
            return base.Channel.getDataTable(hfhudcode, reportingyear, table);
        }
        
        public System.Threading.Tasks.Task<string> getDataTableAsync(string hfhudcode, string reportingyear, string table) {
            return base.Channel.getDataTableAsync(hfhudcode, reportingyear, table);
        }
        
        public string genInfoClassification(string hfhudcode, string servicecapability, string general, string specialty, string specialtyspecify, string traumacapability, string natureofownership, string government, string national, string local, string @private, string reportingyear, string ownershipothers) {
            return base.Channel.genInfoClassification(hfhudcode, servicecapability, general, specialty, specialtyspecify, traumacapability, natureofownership, government, national, local, @private, reportingyear, ownershipothers);
        }
        
        public System.Threading.Tasks.Task<string> genInfoClassificationAsync(string hfhudcode, string servicecapability, string general, string specialty, string specialtyspecify, string traumacapability, string natureofownership, string government, string national, string local, string @private, string reportingyear, string ownershipothers) {
            return base.Channel.genInfoClassificationAsync(hfhudcode, servicecapability, general, specialty, specialtyspecify, traumacapability, natureofownership, government, national, local, @private, reportingyear, ownershipothers);
        }
        
        public string genInfoQualityManagement(string hfhudcode, string qualitymgmttype, string description, string certifyingbody, string philhealthaccreditation, string validityfrom, string validityto, string reportingyear) {
            return base.Channel.genInfoQualityManagement(hfhudcode, qualitymgmttype, description, certifyingbody, philhealthaccreditation, validityfrom, validityto, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> genInfoQualityManagementAsync(string hfhudcode, string qualitymgmttype, string description, string certifyingbody, string philhealthaccreditation, string validityfrom, string validityto, string reportingyear) {
            return base.Channel.genInfoQualityManagementAsync(hfhudcode, qualitymgmttype, description, certifyingbody, philhealthaccreditation, validityfrom, validityto, reportingyear);
        }
        
        public string genInfoBedCapacity(string hfhudcode, string abc, string implementingbeds, string bor, string reportingyear) {
            return base.Channel.genInfoBedCapacity(hfhudcode, abc, implementingbeds, bor, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> genInfoBedCapacityAsync(string hfhudcode, string abc, string implementingbeds, string bor, string reportingyear) {
            return base.Channel.genInfoBedCapacityAsync(hfhudcode, abc, implementingbeds, bor, reportingyear);
        }
        
        public string hospOptSummaryOfPatients(string hfhudcode, string totalinpatients, string totalnewborn, string totaldischarges, string totalpad, string totalibd, string totalinpatienttransto, string totalinpatienttransfrom, string totalpatientsremaining, string reportingyear) {
            return base.Channel.hospOptSummaryOfPatients(hfhudcode, totalinpatients, totalnewborn, totaldischarges, totalpad, totalibd, totalinpatienttransto, totalinpatienttransfrom, totalpatientsremaining, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptSummaryOfPatientsAsync(string hfhudcode, string totalinpatients, string totalnewborn, string totaldischarges, string totalpad, string totalibd, string totalinpatienttransto, string totalinpatienttransfrom, string totalpatientsremaining, string reportingyear) {
            return base.Channel.hospOptSummaryOfPatientsAsync(hfhudcode, totalinpatients, totalnewborn, totaldischarges, totalpad, totalibd, totalinpatienttransto, totalinpatienttransfrom, totalpatientsremaining, reportingyear);
        }
        
        public string hospOptDischargesSpecialty(string hfhudcode, string typeofservice, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear) {
            return base.Channel.hospOptDischargesSpecialty(hfhudcode, typeofservice, nopatients, totallengthstay, nppay, nphservicecharity, nphtotal, phpay, phservice, phtotal, hmo, owwa, recoveredimproved, transferred, hama, absconded, unimproved, deathsbelow48, deathsover48, totaldeaths, totaldischarges, remarks, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesSpecialtyAsync(string hfhudcode, string typeofservice, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear) {
            return base.Channel.hospOptDischargesSpecialtyAsync(hfhudcode, typeofservice, nopatients, totallengthstay, nppay, nphservicecharity, nphtotal, phpay, phservice, phtotal, hmo, owwa, recoveredimproved, transferred, hama, absconded, unimproved, deathsbelow48, deathsover48, totaldeaths, totaldischarges, remarks, reportingyear);
        }
        
        public string hospOptDischargesSpecialtyOthers(string hfhudcode, string othertypeofservicespecify, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear) {
            return base.Channel.hospOptDischargesSpecialtyOthers(hfhudcode, othertypeofservicespecify, nopatients, totallengthstay, nppay, nphservicecharity, nphtotal, phpay, phservice, phtotal, hmo, owwa, recoveredimproved, transferred, hama, absconded, unimproved, deathsbelow48, deathsover48, totaldeaths, totaldischarges, remarks, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesSpecialtyOthersAsync(string hfhudcode, string othertypeofservicespecify, string nopatients, string totallengthstay, string nppay, string nphservicecharity, string nphtotal, string phpay, string phservice, string phtotal, string hmo, string owwa, string recoveredimproved, string transferred, string hama, string absconded, string unimproved, string deathsbelow48, string deathsover48, string totaldeaths, string totaldischarges, string remarks, string reportingyear) {
            return base.Channel.hospOptDischargesSpecialtyOthersAsync(hfhudcode, othertypeofservicespecify, nopatients, totallengthstay, nppay, nphservicecharity, nphtotal, phpay, phservice, phtotal, hmo, owwa, recoveredimproved, transferred, hama, absconded, unimproved, deathsbelow48, deathsover48, totaldeaths, totaldischarges, remarks, reportingyear);
        }
        
        public string hospOptDischargesMorbidity(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesMorbidity(hfhudcode, icd10desc, munder1, funder1, m1to4, f1to4, m5to9, f5to9, m10to14, f10to14, m15to19, f15to19, m20to24, f20to24, m25to29, f25to29, m30to34, f30to34, m35to39, f35to39, m40to44, f40to44, m45to49, f45to49, m50to54, f50to54, m55to59, f55to59, m60to64, f60to64, m65to69, f65to69, m70over, f70over, msubtotal, fsubtotal, grandtotal, icd10code, icd10category, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesMorbidityAsync(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesMorbidityAsync(hfhudcode, icd10desc, munder1, funder1, m1to4, f1to4, m5to9, f5to9, m10to14, f10to14, m15to19, f15to19, m20to24, f20to24, m25to29, f25to29, m30to34, f30to34, m35to39, f35to39, m40to44, f40to44, m45to49, f45to49, m50to54, f50to54, m55to59, f55to59, m60to64, f60to64, m65to69, f65to69, m70over, f70over, msubtotal, fsubtotal, grandtotal, icd10code, icd10category, reportingyear);
        }
        
        public string hospOptDischargesNumberDeliveries(string hfhudcode, string totalifdelivery, string totallbvdelivery, string totallbcdelivery, string totalotherdelivery, string reportingyear) {
            return base.Channel.hospOptDischargesNumberDeliveries(hfhudcode, totalifdelivery, totallbvdelivery, totallbcdelivery, totalotherdelivery, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesNumberDeliveriesAsync(string hfhudcode, string totalifdelivery, string totallbvdelivery, string totallbcdelivery, string totalotherdelivery, string reportingyear) {
            return base.Channel.hospOptDischargesNumberDeliveriesAsync(hfhudcode, totalifdelivery, totallbvdelivery, totallbcdelivery, totalotherdelivery, reportingyear);
        }
        
        public string hospOptDischargesOPV(string hfhudcode, string newpatient, string revisit, string adult, string pediatric, string adultgeneralmedicine, string specialtynonsurgical, string surgical, string antenatal, string postnatal, string reportingyear) {
            return base.Channel.hospOptDischargesOPV(hfhudcode, newpatient, revisit, adult, pediatric, adultgeneralmedicine, specialtynonsurgical, surgical, antenatal, postnatal, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesOPVAsync(string hfhudcode, string newpatient, string revisit, string adult, string pediatric, string adultgeneralmedicine, string specialtynonsurgical, string surgical, string antenatal, string postnatal, string reportingyear) {
            return base.Channel.hospOptDischargesOPVAsync(hfhudcode, newpatient, revisit, adult, pediatric, adultgeneralmedicine, specialtynonsurgical, surgical, antenatal, postnatal, reportingyear);
        }
        
        public string hospOptDischargesOPD(string hfhudcode, string opdconsultations, string number, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesOPD(hfhudcode, opdconsultations, number, icd10code, icd10category, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesOPDAsync(string hfhudcode, string opdconsultations, string number, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesOPDAsync(hfhudcode, opdconsultations, number, icd10code, icd10category, reportingyear);
        }
        
        public string hospOptDischargesER(string hfhudcode, string erconsultations, string number, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesER(hfhudcode, erconsultations, number, icd10code, icd10category, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesERAsync(string hfhudcode, string erconsultations, string number, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospOptDischargesERAsync(hfhudcode, erconsultations, number, icd10code, icd10category, reportingyear);
        }
        
        public string hospOptDischargesTesting(string hfhudcode, string testinggroup, string testing, string number, string reportingyear) {
            return base.Channel.hospOptDischargesTesting(hfhudcode, testinggroup, testing, number, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesTestingAsync(string hfhudcode, string testinggroup, string testing, string number, string reportingyear) {
            return base.Channel.hospOptDischargesTestingAsync(hfhudcode, testinggroup, testing, number, reportingyear);
        }
        
        public string hospOptDischargesEV(string hfhudcode, string emergencyvisits, string emergencyvisitsadult, string emergencyvisitspediatric, string evfromfacilitytoanother, string reportingyear) {
            return base.Channel.hospOptDischargesEV(hfhudcode, emergencyvisits, emergencyvisitsadult, emergencyvisitspediatric, evfromfacilitytoanother, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospOptDischargesEVAsync(string hfhudcode, string emergencyvisits, string emergencyvisitsadult, string emergencyvisitspediatric, string evfromfacilitytoanother, string reportingyear) {
            return base.Channel.hospOptDischargesEVAsync(hfhudcode, emergencyvisits, emergencyvisitsadult, emergencyvisitspediatric, evfromfacilitytoanother, reportingyear);
        }
        
        public string hospitalOperationsDeaths(string hfhudcode, string totaldeaths, string totaldeaths48down, string totaldeaths48up, string totalerdeaths, string totaldoa, string totalstillbirths, string totalneonataldeaths, string totalmaternaldeaths, string totaldeathsnewborn, string totaldischargedeaths, string grossdeathrate, string ndrnumerator, string ndrdenominator, string netdeathrate, string reportingyear) {
            return base.Channel.hospitalOperationsDeaths(hfhudcode, totaldeaths, totaldeaths48down, totaldeaths48up, totalerdeaths, totaldoa, totalstillbirths, totalneonataldeaths, totalmaternaldeaths, totaldeathsnewborn, totaldischargedeaths, grossdeathrate, ndrnumerator, ndrdenominator, netdeathrate, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospitalOperationsDeathsAsync(string hfhudcode, string totaldeaths, string totaldeaths48down, string totaldeaths48up, string totalerdeaths, string totaldoa, string totalstillbirths, string totalneonataldeaths, string totalmaternaldeaths, string totaldeathsnewborn, string totaldischargedeaths, string grossdeathrate, string ndrnumerator, string ndrdenominator, string netdeathrate, string reportingyear) {
            return base.Channel.hospitalOperationsDeathsAsync(hfhudcode, totaldeaths, totaldeaths48down, totaldeaths48up, totalerdeaths, totaldoa, totalstillbirths, totalneonataldeaths, totalmaternaldeaths, totaldeathsnewborn, totaldischargedeaths, grossdeathrate, ndrnumerator, ndrdenominator, netdeathrate, reportingyear);
        }
        
        public string hospitalOperationsMortalityDeaths(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospitalOperationsMortalityDeaths(hfhudcode, icd10desc, munder1, funder1, m1to4, f1to4, m5to9, f5to9, m10to14, f10to14, m15to19, f15to19, m20to24, f20to24, m25to29, f25to29, m30to34, f30to34, m35to39, f35to39, m40to44, f40to44, m45to49, f45to49, m50to54, f50to54, m55to59, f55to59, m60to64, f60to64, m65to69, f65to69, m70over, f70over, msubtotal, fsubtotal, grandtotal, icd10code, icd10category, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospitalOperationsMortalityDeathsAsync(string hfhudcode, string icd10desc, string munder1, string funder1, string m1to4, string f1to4, string m5to9, string f5to9, string m10to14, string f10to14, string m15to19, string f15to19, string m20to24, string f20to24, string m25to29, string f25to29, string m30to34, string f30to34, string m35to39, string f35to39, string m40to44, string f40to44, string m45to49, string f45to49, string m50to54, string f50to54, string m55to59, string f55to59, string m60to64, string f60to64, string m65to69, string f65to69, string m70over, string f70over, string msubtotal, string fsubtotal, string grandtotal, string icd10code, string icd10category, string reportingyear) {
            return base.Channel.hospitalOperationsMortalityDeathsAsync(hfhudcode, icd10desc, munder1, funder1, m1to4, f1to4, m5to9, f5to9, m10to14, f10to14, m15to19, f15to19, m20to24, f20to24, m25to29, f25to29, m30to34, f30to34, m35to39, f35to39, m40to44, f40to44, m45to49, f45to49, m50to54, f50to54, m55to59, f55to59, m60to64, f60to64, m65to69, f65to69, m70over, f70over, msubtotal, fsubtotal, grandtotal, icd10code, icd10category, reportingyear);
        }
        
        public string hospitalOperationsHAI(string hfhudcode, string numhai, string numdischarges, string infectionrate, string patientnumvap, string totalventilatordays, string resultvap, string patientnumbsi, string totalnumcentralline, string resultbsi, string patientnumuti, string totalcatheterdays, string resultuti, string numssi, string totalproceduresdone, string resultssi, string reportingyear) {
            return base.Channel.hospitalOperationsHAI(hfhudcode, numhai, numdischarges, infectionrate, patientnumvap, totalventilatordays, resultvap, patientnumbsi, totalnumcentralline, resultbsi, patientnumuti, totalcatheterdays, resultuti, numssi, totalproceduresdone, resultssi, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospitalOperationsHAIAsync(string hfhudcode, string numhai, string numdischarges, string infectionrate, string patientnumvap, string totalventilatordays, string resultvap, string patientnumbsi, string totalnumcentralline, string resultbsi, string patientnumuti, string totalcatheterdays, string resultuti, string numssi, string totalproceduresdone, string resultssi, string reportingyear) {
            return base.Channel.hospitalOperationsHAIAsync(hfhudcode, numhai, numdischarges, infectionrate, patientnumvap, totalventilatordays, resultvap, patientnumbsi, totalnumcentralline, resultbsi, patientnumuti, totalcatheterdays, resultuti, numssi, totalproceduresdone, resultssi, reportingyear);
        }
        
        public string hospitalOperationsMajorOpt(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear) {
            return base.Channel.hospitalOperationsMajorOpt(hfhudcode, operationcode, surgicaloperation, number, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospitalOperationsMajorOptAsync(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear) {
            return base.Channel.hospitalOperationsMajorOptAsync(hfhudcode, operationcode, surgicaloperation, number, reportingyear);
        }
        
        public string hospitalOperationsMinorOpt(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear) {
            return base.Channel.hospitalOperationsMinorOpt(hfhudcode, operationcode, surgicaloperation, number, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> hospitalOperationsMinorOptAsync(string hfhudcode, string operationcode, string surgicaloperation, string number, string reportingyear) {
            return base.Channel.hospitalOperationsMinorOptAsync(hfhudcode, operationcode, surgicaloperation, number, reportingyear);
        }
        
        public string staffingPattern(string hfhudcode, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear) {
            return base.Channel.staffingPattern(hfhudcode, professiondesignation, specialtyboardcertified, fulltime40permanent, fulltime40contractual, parttimepermanent, parttimecontractual, activerotatingaffiliate, outsourced, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> staffingPatternAsync(string hfhudcode, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear) {
            return base.Channel.staffingPatternAsync(hfhudcode, professiondesignation, specialtyboardcertified, fulltime40permanent, fulltime40contractual, parttimepermanent, parttimecontractual, activerotatingaffiliate, outsourced, reportingyear);
        }
        
        public string staffingPatternOthers(string hfhudcode, string parent, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear) {
            return base.Channel.staffingPatternOthers(hfhudcode, parent, professiondesignation, specialtyboardcertified, fulltime40permanent, fulltime40contractual, parttimepermanent, parttimecontractual, activerotatingaffiliate, outsourced, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> staffingPatternOthersAsync(string hfhudcode, string parent, string professiondesignation, string specialtyboardcertified, string fulltime40permanent, string fulltime40contractual, string parttimepermanent, string parttimecontractual, string activerotatingaffiliate, string outsourced, string reportingyear) {
            return base.Channel.staffingPatternOthersAsync(hfhudcode, parent, professiondesignation, specialtyboardcertified, fulltime40permanent, fulltime40contractual, parttimepermanent, parttimecontractual, activerotatingaffiliate, outsourced, reportingyear);
        }
        
        public string expenses(string hfhudcode, string salarieswages, string employeebenefits, string allowances, string totalps, string totalamountmedicine, string totalamountmedicalsupplies, string totalamountutilities, string totalamountnonmedicalservice, string totalmooe, string amountinfrastructure, string amountequipment, string totalco, string grandtotal, string reportingyear) {
            return base.Channel.expenses(hfhudcode, salarieswages, employeebenefits, allowances, totalps, totalamountmedicine, totalamountmedicalsupplies, totalamountutilities, totalamountnonmedicalservice, totalmooe, amountinfrastructure, amountequipment, totalco, grandtotal, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> expensesAsync(string hfhudcode, string salarieswages, string employeebenefits, string allowances, string totalps, string totalamountmedicine, string totalamountmedicalsupplies, string totalamountutilities, string totalamountnonmedicalservice, string totalmooe, string amountinfrastructure, string amountequipment, string totalco, string grandtotal, string reportingyear) {
            return base.Channel.expensesAsync(hfhudcode, salarieswages, employeebenefits, allowances, totalps, totalamountmedicine, totalamountmedicalsupplies, totalamountutilities, totalamountnonmedicalservice, totalmooe, amountinfrastructure, amountequipment, totalco, grandtotal, reportingyear);
        }
        
        public string revenues(string hfhudcode, string amountfromdoh, string amountfromlgu, string amountfromdonor, string amountfromprivateorg, string amountfromphilhealth, string amountfrompatient, string amountfromreimbursement, string amountfromothersources, string grandtotal, string reportingyear) {
            return base.Channel.revenues(hfhudcode, amountfromdoh, amountfromlgu, amountfromdonor, amountfromprivateorg, amountfromphilhealth, amountfrompatient, amountfromreimbursement, amountfromothersources, grandtotal, reportingyear);
        }
        
        public System.Threading.Tasks.Task<string> revenuesAsync(string hfhudcode, string amountfromdoh, string amountfromlgu, string amountfromdonor, string amountfromprivateorg, string amountfromphilhealth, string amountfrompatient, string amountfromreimbursement, string amountfromothersources, string grandtotal, string reportingyear) {
            return base.Channel.revenuesAsync(hfhudcode, amountfromdoh, amountfromlgu, amountfromdonor, amountfromprivateorg, amountfromphilhealth, amountfrompatient, amountfromreimbursement, amountfromothersources, grandtotal, reportingyear);
        }
        
        public string submittedReports(string hfhudcode, string reportingyear, string reportingstatus, string reportedby, string designation, string section, string department, string datereported) {
            return base.Channel.submittedReports(hfhudcode, reportingyear, reportingstatus, reportedby, designation, section, department, datereported);
        }
        
        public System.Threading.Tasks.Task<string> submittedReportsAsync(string hfhudcode, string reportingyear, string reportingstatus, string reportedby, string designation, string section, string department, string datereported) {
            return base.Channel.submittedReportsAsync(hfhudcode, reportingyear, reportingstatus, reportedby, designation, section, department, datereported);
        }
        
        public string createNEHEHRSVaccount(string hfhudcode, string hfhudname, string fhudaddress, string regcode, string provcode, string ctymuncode, string bgycode, string fhudtelno1, string fhudtelno2, string fhudfaxno, string fhudemail, string headlname, string headfname, string headmname, string accessKey) {
            return base.Channel.createNEHEHRSVaccount(hfhudcode, hfhudname, fhudaddress, regcode, provcode, ctymuncode, bgycode, fhudtelno1, fhudtelno2, fhudfaxno, fhudemail, headlname, headfname, headmname, accessKey);
        }
        
        public System.Threading.Tasks.Task<string> createNEHEHRSVaccountAsync(string hfhudcode, string hfhudname, string fhudaddress, string regcode, string provcode, string ctymuncode, string bgycode, string fhudtelno1, string fhudtelno2, string fhudfaxno, string fhudemail, string headlname, string headfname, string headmname, string accessKey) {
            return base.Channel.createNEHEHRSVaccountAsync(hfhudcode, hfhudname, fhudaddress, regcode, provcode, ctymuncode, bgycode, fhudtelno1, fhudtelno2, fhudfaxno, fhudemail, headlname, headfname, headmname, accessKey);
        }
    }
}
