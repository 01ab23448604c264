/*
 * Pulls hospital claim data from the MEDICARE SQL Server database and runs in one of two modes
 * chosen by the number of command-line arguments. With four arguments it counts claims per
 * transmission month for one hospital code, writes the counts to count.xml, uploads that file
 * through PdfStorage and then stamps the last upload date. With three or five arguments it reads
 * the claim series still awaiting a final status, asks ElectronicClaims for each one's status, and
 * upserts a status row plus detail rows for the process trail, return defects, denial reasons or
 * payees. Every method reads static fields that Main fills first, and each database method opens
 * its own connection from the shared connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenlaZo;
using IO = System.IO;
using ZenlaZo.Implementations;
using ZenlaZo.Models;

namespace CalraVo.ClaimStatus.Synchronize.Console {
    class Program {
        /// <summary>
        /// Built once in Main from registry values; every database method opens a fresh
        /// SqlConnection with it.
        /// </summary>
        static string _connectionString = "";
        /// <summary>
        /// Hospital code from the first argument in both modes. ReadClaims and SubmitDailyCount
        /// left-pad a five-character value with "0" before matching, while UploadClaimCount and
        /// UpdateLastClaimCount use it as given.
        /// </summary>
        static string _pmcc = "";
        /// <summary>
        /// Set only in three- or five-argument mode and handed to XmlCryptSetting before any status
        /// request.
        /// </summary>
        static string _cipherKey = "";
        /// <summary>
        /// Written to the UserId column by SaveClaimStatus; stays empty in four-argument mode.
        /// </summary>
        static string _userId = "";
        /// <summary>
        /// Start and end dates are set only with five arguments and stay strings; SQL Server casts
        /// them to DATETIME in ReadClaims.
        /// </summary>
        static string _startDate = "";
        static string _endDate = "";
        /// <summary>
        /// Storage address and credentials, set only in four-argument mode for UploadClaimCount.
        /// </summary>
        static string _storageUri = "";
        static string _storageUid = "";
        static string _storageUpw = "";
        /// <summary>
        /// Kept after Main so ReadClaims can tell whether to add the transmission date range, which
        /// happens only when it is 5.
        /// </summary>
        static int _argLength = 0;

        static void Main(string[] args) {
            // CreateSubKey opens the key or creates it empty; a missing value then formats as
            // empty text in the connection string.
            var registryConnection = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\VB and VBA Program Settings\\CALRAVO Current User\\Connection");
            // For example Server "S1", User "u" and Password "p" give "Data Source=S1;Initial
            // Catalog=MEDICARE;User Id=u;Password=p".
            _connectionString = string.Format("Data Source={0};Initial Catalog=MEDICARE;User Id={1};Password={2}", registryConnection.GetValue("Server"), registryConnection.GetValue("User"), registryConnection.GetValue("Password"));

            registryConnection.Close();

            _argLength = args.Length;
            // Four arguments select the count-upload mode: code, storage address, user and
            // password.
            if (_argLength == 4) {
                _pmcc = args[0];
                _storageUri = args[1];
                _storageUid = args[2];
                _storageUpw = args[3];

                System.Console.WriteLine("Initializing data...");

                // Each step returns 1 on success and 0 after printing its error, so a failed step
                // stops the chain and the upload date only moves after count.xml was written and
                // the upload returned a URL starting with "http".
                int countResult = SubmitDailyCount();
                if (countResult == 1) {
                    int uploadResult = UploadClaimCount();
                    if (uploadResult == 1) {
                        UpdateLastClaimCount();
                        System.Console.WriteLine("Initializing completed...");
                    }
                }

            } else if (_argLength == 3 || _argLength == 5) {
                _pmcc = args[0];
                _cipherKey = args[1];
                _userId = args[2];
                if (_argLength == 5) {
                    _startDate = args[3];
                    _endDate = args[4];
                }

                // ReadClaims rethrows database errors and nothing here catches them, so a failed
                // query ends the program before any status request.
                string[] claimSeriesLhios = ReadClaims();
                GetClaimStatus(claimSeriesLhios);
            } else {
                System.Console.WriteLine("INVALID ENTRY");
                System.Console.WriteLine("Press any key to continue...");
                System.Console.ReadKey();
            }
        }

        /// <summary>
        /// Requests status for each series in turn. Each request sits in its own try block, so one
        /// failure is printed and the loop moves on to the next series.
        /// </summary>
        private static void GetClaimStatus(string[] claimSeriesLhios) {
            ElectronicClaims claims = new ElectronicClaims();
            // The client is configured once, with demo mode off and XML encryption using the
            // cipher key, before the loop reuses it for every series.
            claims.RunInDemoMode(false);
            claims.XmlCryptSetting("YOUR_XML_CRYPT_PASSWORD", _cipherKey, true);

            ClaimStatusResponse response;
            foreach (string claimSeriesLhio in claimSeriesLhios) {
                try {
                    // The second argument is passed empty; the hospital code goes as given,
                    // without the zero padding ReadClaims applies.
                    response = claims.GetClaimStatus("YOUR_SOFTWARE_CERTIFICATE_ID", "", _pmcc, claimSeriesLhio);

                    // Only the first claim in the response is used. A response with an empty Claim
                    // array throws here, and the catch below prints the error and moves on to the next series.
                    var saveResult = SaveClaimStatus(response.Claim[0].ClaimSeriesLhio, response.Claim[0].Status, response.AsOf, response.AsOfTime, response.Claim[0].ClaimDateReceived, response.Claim[0].ClaimDateRefile);
                    // saveResult is the row count from the insert-or-update batch, so detail rows
                    // are written only when the status row was actually stored.
                    if (saveResult > 0) {
                        // Statuses are compared as exact, case-sensitive strings; a status
                        // matching none of these checks, such as "CLAIM SERIES NOT FOUND", is
                        // stored only in the main status row.
                        if (response.Claim[0].Status == "IN PROCESS") {
                            SaveProcess(response.Claim[0].ClaimSeriesLhio, response.Claim[0].Trail);
                        }

                        if (response.Claim[0].Status == "RETURN") {
                            SaveReturn(response.Claim[0].ClaimSeriesLhio, response.Claim[0].Return);
                        }

                        if (response.Claim[0].Status == "DENIED") {
                            SaveDenied(response.Claim[0].ClaimSeriesLhio, response.Claim[0].Denied);
                        }

                        // All three payment-stage statuses store payee rows; a payee row already
                        // stored is not added again by a later run.
                        if (response.Claim[0].Status == "WITH CHEQUE" || response.Claim[0].Status == "WITH VOUCHER" || response.Claim[0].Status == "VOUCHERING") {
                            SavePayment(response.Claim[0].ClaimSeriesLhio, response.Claim[0].Payment);
                        }
                    }
                    // Printed whenever no exception occurred, including when saveResult was 0.
                    System.Console.WriteLine(string.Format("{0} : {1} : {2}", response.Claim[0].ClaimSeriesLhio, response.Claim[0].Status, response.Claim[0].ClaimDateReceived));
                } catch (Exception e) {
                    // The inner exception's message is preferred because it usually holds the
                    // underlying cause; otherwise the outer message is printed.
                    System.Console.WriteLine(string.Format("{0} : {1}", claimSeriesLhio, e.InnerException?.Message ?? e.Message));
                }
            }
        }

        /// <summary>
        /// READ ELECTRONIC CLAIM SERIES TO BE CHECKED
        /// </summary>
        public static string[] ReadClaims() {
            // Builds the list of series still to check. It returns an empty array when none match,
            // and GetClaimStatus then makes no requests.
            List<String> claimSeriesLhios = new List<string>();

            // A five-character code such as "12345" becomes "012345" to match the first six
            // characters of TransmissionControlNumber with hyphens removed, so "01-2345-..."
            // yields "012345".
            var pmcc = _pmcc.Length == 5 ? "0" + _pmcc : _pmcc; 
            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    string sqlQuery = "SELECT ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaims ";
                    // Skips series already stored with a final status (WITH CHEQUE, DENIED or
                    // CLAIM SERIES NOT FOUND) and any series whose AsOf equals today's date, so a
                    // second run on the same day does not query them again.
                    sqlQuery += "WHERE ClaimSeriesLhio NOT IN (SELECT ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus WHERE STATUS IN ('WITH CHEQUE','DENIED','CLAIM SERIES NOT FOUND') OR AsOf = CONVERT(DATE, GETDATE())) ";
                    sqlQuery += "AND LEFT(REPLACE(TransmissionControlNumber,'-',''), 6) = @pmcc ";
                    if (_argLength == 5) {
                        // Both bounds are inclusive. A date-only end value casts to midnight, so
                        // transmissions later on the end date fall outside the range.
                        sqlQuery += "AND CAST(TransmissionDate AS DATETIME) >= CAST(@startDate AS DATETIME) ";
                        sqlQuery += "AND CAST(TransmissionDate AS DATETIME) <= CAST(@endDate AS DATETIME) ";
                    }
                    // Casting to BIGINT sorts numerically, putting "10" after "9"; a series that
                    // is not numeric makes the query fail.
                    sqlQuery += "ORDER BY CAST(ClaimSeriesLhio AS BIGINT)";

                    SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);
                    sqlCommand.Parameters.AddWithValue("@pmcc", pmcc);
                    if (_argLength == 5) {
                        sqlCommand.Parameters.AddWithValue("@startDate", _startDate);
                        sqlCommand.Parameters.AddWithValue("@endDate", _endDate);
                    }

                    using (SqlDataReader dataReader = sqlCommand.ExecuteReader()) {
                        while (dataReader.Read()) {
                            // GetString expects a non-null string column; a NULL series value
                            // would throw and stop the read.
                            claimSeriesLhios.Add(dataReader.GetString(dataReader.GetOrdinal("ClaimSeriesLhio")));
                        }
                    }
                }
            } catch (Exception e) {
                // Errors go back to Main, where they are not caught.
                throw e;
            }

            return claimSeriesLhios.ToArray();
        }

        /// <summary>
        /// INSERT OR UPDATE CLAIM STATUS
        /// </summary>
        public static int SaveClaimStatus(string pClaimSeriesLhio, string pStatus, string pAsOf, string pAsOfTime, string pClaimDateReceived, string pClaimDateRefile) {
            // Upserts one status row per series: it inserts when the series is absent, otherwise
            // updates every stored column, including UserId, on all rows with that series. The
            // return value is the affected-row count, normally 1.
            int result = 0;

            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    string sqlQuery = "IF NOT EXISTS (SELECT TOP 1 ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus WHERE ClaimSeriesLhio = @claimSeriesLhio) ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "INSERT INTO MEDICARE..tbMedElectronicClaimStatus ";
                    sqlQuery += "(ClaimSeriesLhio, Status, AsOf, AsOfTime, UserId, ClaimDateReceived, ClaimDateRefile) ";
                    sqlQuery += "VALUES (@claimSeriesLhio, @status, @asOf, @asOfTime, @userId, @claimDateReceived, @claimDateRefile) ";
                    sqlQuery += "END ";
                    sqlQuery += "ELSE ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "UPDATE MEDICARE..tbMedElectronicClaimStatus ";
                    sqlQuery += "SET Status = @status, AsOf = @asOf, AsOfTime = @asOfTime, UserId = @userId, ClaimDateReceived = @claimDateReceived, ClaimDateRefile = @claimDateRefile ";
                    sqlQuery += "WHERE ClaimSeriesLhio = @claimSeriesLhio ";
                    sqlQuery += "END ";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                        sqlCommand.Parameters.AddWithValue("@status", pStatus);
                        sqlCommand.Parameters.AddWithValue("@asOf", pAsOf);
                        sqlCommand.Parameters.AddWithValue("@asOfTime", pAsOfTime);
                        // Records which user ran the check, taken from the third argument.
                        sqlCommand.Parameters.AddWithValue("@userId", _userId);
                        sqlCommand.Parameters.AddWithValue("@claimDateReceived", pClaimDateReceived);
                        sqlCommand.Parameters.AddWithValue("@claimDateRefile", pClaimDateRefile);

                        result = sqlCommand.ExecuteNonQuery();
                    }
                }

            } catch (Exception e) {
                throw e;
            }

            return result;
        }

        /// <summary>
        /// INSERT CLAIM PROCESS
        /// </summary>
        public static void SaveProcess(string pClaimSeriesLhio, Trail pTrail) {
            // A missing trail writes nothing. A trail whose Process list is null throws in the
            // loop and is printed by GetClaimStatus.
            if (pTrail == null) return;

            int result = 0;

            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    // Matching on series, stage and date means rerunning with a longer trail
                    // inserts only the new entries.
                    string sqlQuery = "IF NOT EXISTS (SELECT TOP 1 ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus_Process WHERE ClaimSeriesLhio = @claimSeriesLhio AND ProcessStage = @processStage AND ProcessDate = @processDate) ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "INSERT INTO MEDICARE..tbMedElectronicClaimStatus_Process ";
                    sqlQuery += "(ClaimSeriesLhio, ProcessStage, ProcessDate) ";
                    sqlQuery += "VALUES (@claimSeriesLhio, @processStage, @processDate) ";
                    sqlQuery += "END ";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        foreach (Process trail in pTrail.Process) {
                            // Parameters are added fresh for every entry and cleared after
                            // execution, so one prepared SQL text is reused with a clean parameter
                            // set on each pass.
                            sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                            sqlCommand.Parameters.AddWithValue("@processStage", trail.ProcessStage);
                            sqlCommand.Parameters.AddWithValue("@processDate", trail.ProcessDate);

                            result = sqlCommand.ExecuteNonQuery();
                            sqlCommand.Parameters.Clear();
                        }
                    }
                }
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// INSERT RETURN
        /// </summary>
        public static void SaveReturn(string pClaimSeriesLhio, Return pReturn) {
            // Nothing is stored when the return or its defect list is absent.
            if (pReturn == null) return;
            if (pReturn.Defects == null) return;

            int result = 0;

            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    // Matching on series, deficiency and requirement keeps repeated runs from
                    // duplicating defect rows.
                    string sqlQuery = "IF NOT EXISTS (SELECT TOP 1 ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus_Return WHERE ClaimSeriesLhio = @claimSeriesLhio AND Deficiency = @deficiency AND Requirement = @requirement) ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "INSERT INTO MEDICARE..tbMedElectronicClaimStatus_Return ";
                    sqlQuery += "(ClaimSeriesLhio, Deficiency, Requirement) ";
                    sqlQuery += "VALUES (@claimSeriesLhio, @deficiency, @requirement) ";
                    sqlQuery += "END ";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        foreach (Defects defect in pReturn.Defects) {
                            // A defect with requirements stores one row per requirement; one
                            // without stores a single row with an empty requirement, so the
                            // duplicate check still matches it on later runs.
                            if (defect.Requirement != null) {
                                foreach (Requirement requirement in defect.Requirement) {
                                    sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                                    sqlCommand.Parameters.AddWithValue("@deficiency", defect.Deficiency);
                                    sqlCommand.Parameters.AddWithValue("@requirement", requirement.pRequirement);

                                    result = sqlCommand.ExecuteNonQuery();
                                    sqlCommand.Parameters.Clear();
                                }
                            } else {
                                sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                                sqlCommand.Parameters.AddWithValue("@deficiency", defect.Deficiency);
                                sqlCommand.Parameters.AddWithValue("@requirement", "");

                                result = sqlCommand.ExecuteNonQuery();
                                sqlCommand.Parameters.Clear();
                            }
                        }
                    }
                }
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// INSERT DENIED CLAIM
        /// </summary>
        public static void SaveDenied(string pClaimSeriesLhio, Denied pDenied) {
            // Nothing is stored when the denial or its reason list is absent.
            if (pDenied == null) return;
            if (pDenied.Reason == null) return;

            int result = 0;

            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    // Duplicate check on series and reason, so each reason is stored once per
                    // series across runs.
                    string sqlQuery = "IF NOT EXISTS (SELECT TOP 1 ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus_Denied WHERE ClaimSeriesLhio = @claimSeriesLhio AND Reason = @reason) ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "INSERT INTO MEDICARE..tbMedElectronicClaimStatus_Denied ";
                    sqlQuery += "(ClaimSeriesLhio, Reason) ";
                    sqlQuery += "VALUES (@claimSeriesLhio, @reason)";
                    sqlQuery += "END ";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        // One row per reason, for example two reasons produce two inserts on the
                        // first run and none on later runs.
                        foreach (Reason reason in pDenied.Reason) {
                            sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                            sqlCommand.Parameters.AddWithValue("@reason", reason.pReason);

                            result = sqlCommand.ExecuteNonQuery();
                            sqlCommand.Parameters.Clear();
                        }
                    }
                }
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// INSERT PAYMENT DETAILS
        /// </summary>
        public static void SavePayment(string pClaimSeriesLhio, Payment pPayment) {
            // Nothing is stored without a payment or payee list.
            if (pPayment == null || pPayment.Payee == null) return;

            int result = 0;

            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    // A payee row already stored for this series, voucher and check is not inserted again.
                    string sqlQuery = "IF NOT EXISTS (SELECT TOP 1 ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus_Payment WHERE ClaimSeriesLhio = @claimSeriesLhio AND ClaimPayeeName = @claimPayeeName AND VoucherNo = @voucherNo AND CheckNo = @checkNo) ";
                    sqlQuery += "BEGIN ";
                    sqlQuery += "INSERT INTO MEDICARE..tbMedElectronicClaimStatus_Payment ";
                    sqlQuery += "(ClaimSeriesLhio, ClaimPayeeName, TotalClaimAmountPaid, VoucherNo, VoucherDate, CheckNo, CheckDate, CheckAmount, ClaimAmount) ";
                    sqlQuery += "VALUES (@claimSeriesLhio, @claimPayeeName, @totalClaimAmountPaid, @voucherNo, @voucherDate, @checkNo, @checkDate, @checkAmount, @claimAmount) ";
                    sqlQuery += "END ";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        foreach (Payee payee in pPayment.Payee) {
                            sqlCommand.Parameters.AddWithValue("@claimSeriesLhio", pClaimSeriesLhio);
                            sqlCommand.Parameters.AddWithValue("@claimPayeeName", payee.ClaimPayeeName);
                            // The payment-level total is repeated on each payee row, while the
                            // other amounts come from the payee itself.
                            sqlCommand.Parameters.AddWithValue("@totalClaimAmountPaid", pPayment.TotalClaimAmountPaid);
                            sqlCommand.Parameters.AddWithValue("@voucherNo", payee.VoucherNo);
                            sqlCommand.Parameters.AddWithValue("@voucherDate", payee.VoucherDate);
                            sqlCommand.Parameters.AddWithValue("@checkNo", payee.CheckNo);
                            sqlCommand.Parameters.AddWithValue("@checkDate", payee.CheckDate);
                            sqlCommand.Parameters.AddWithValue("@checkAmount", payee.CheckAmount);
                            sqlCommand.Parameters.AddWithValue("@claimAmount", payee.ClaimAmount);

                            result = sqlCommand.ExecuteNonQuery();
                            sqlCommand.Parameters.Clear();
                        }
                    }
                }

            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// INSERT DAILY ELECTRONIC CLAIMS COUNT
        /// </summary>
        public static int SubmitDailyCount() {
            // Returns 1 once count.xml is written and 0 after printing any error, which tells Main
            // whether to continue with the upload.
            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    var pmcc = _pmcc.Length == 5 ? "0" + _pmcc : _pmcc;

                    // CONVERT of a date to VARCHAR(7) keeps its "yyyy-mm" part, so rows group by
                    // month. For example three transmissions in one month and one in the next give
                    // two rows with totals 3 and 1, each stamped with the current server time as
                    // AsOf.
                    string sqlQuery = "SELECT CONVERT(VARCHAR(7), CAST(TransmissionDate as date)) [TransmissionMonth], count(TransmissionDate) Total, GETDATE() [AsOf] ";
                    sqlQuery += "FROM Medicare..tbMedElectronicClaims ";
                    sqlQuery += "WHERE LEFT(REPLACE(TransmissionControlNumber, '-',''), 6) = @pmcc ";
                    sqlQuery += "GROUP BY CONVERT(VARCHAR(7), cast(TransmissionDate as date)) ";
                    sqlQuery += "ORDER BY CONVERT(VARCHAR(7), cast(TransmissionDate as date))";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        sqlCommand.Parameters.AddWithValue("@pmcc", pmcc);
                        SqlDataAdapter adapter = new SqlDataAdapter(sqlCommand);
                        DataSet counts = new DataSet();
                        adapter.Fill(counts);

                        // The file is written relative to the working directory and replaces any
                        // earlier count.xml; UploadClaimCount reads it from that same directory.
                        counts.WriteXml("count.xml");

                        // Success is reported even when the hospital has no claims and the file
                        // holds no rows.
                        return 1;
                    }
                }
            } catch (Exception e) {
                System.Console.WriteLine(e.InnerException?.Message ?? e.Message);
                return 0;
            }
        }

        /// <summary>
        /// UPLOAD ELECTRONIC CLAIMS COUNT
        /// </summary>
        public static int UploadClaimCount() {
            // Returns 1 only when the storage call returns text beginning with "http"; any other
            // result, or an exception, returns 0.
            int uploadResult = 0;
            try {
                PdfStorage storage = new PdfStorage();
                string pdfUrl = "";

                // The path is built from the working directory, which must match where
                // SubmitDailyCount wrote count.xml.
                pdfUrl = storage.UploadClaimCount(_storageUri, _storageUid, _storageUpw,(IO.Directory.GetCurrentDirectory() + "\\count.xml"), _pmcc);
                // A returned value shorter than four characters or null throws here; the catch
                // prints the error and the method returns 0.
                if(pdfUrl.Substring(0, 4) == "http") {
                    uploadResult = 1;
                }

            } catch (Exception e) {
                System.Console.WriteLine(e.InnerException?.Message ?? e.Message);
                uploadResult = 0;
            }
            return uploadResult;
        }

        /// <summary>
        /// UPDATE LAST UPLOADED CLAIM COUNT
        /// </summary>
        public static int UpdateLastClaimCount() {
            // Records the upload time for the hospital and returns the number of rows updated, 0
            // when no setting row matches or an error is printed. Main ignores the result.
            int result = 0;
            try {
                using (SqlConnection connection = new SqlConnection(_connectionString)) {
                    connection.Open();

                    // GetDate() uses the database server's clock rather than this machine's.
                    string sqlQuery = "UPDATE MEDICARE..tbMedEClaimsSettings SET LastClaimCountUploadDate = GetDate() ";
                    // The code is matched as given, without the zero padding used when counting
                    // claims.
                    sqlQuery += "WHERE HospitalCode = @pmcc";

                    using (SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection)) {
                        sqlCommand.Parameters.AddWithValue("@pmcc", _pmcc);

                        result = sqlCommand.ExecuteNonQuery();
                        sqlCommand.Parameters.Clear();
                    }
                }
                return result;
            }
            catch (Exception e) {
                System.Console.WriteLine(e.InnerException?.Message ?? e.Message);
                return result;
            }
        }

    }
}
