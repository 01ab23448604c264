/*
 * Runs the console program's database methods against one SQL Server instance shared by the test
 * class. Before each test the constructor empties the claim, detail and settings tables, seeds six
 * claims for two hospitals, and sets Program's private static fields by reflection. Tests then
 * call Program's public static methods through Call and read the tables directly through Sql and
 * Column. Program's fields are static and outlive each test, so a test sets any field it depends
 * on. Three tests instead start the compiled console under Mono, with a temporary HOME that holds
 * its registry settings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;
using ZenlaZo.Models;

namespace ZenlaZo.Tests
{
    /// <summary>Starts one SQL Server stand-in (an empty MEDICARE database in memory) for the class.</summary>
    public sealed class SqlServerStandInFixture : IDisposable
    {
        /// <summary>
        /// One server per test class through IClassFixture; the constructor reads its Port to build
        /// both the connection string and the console's registry values.
        /// </summary>
        public readonly StandIn Server = new StandIn("SqlServerStandIn");
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// The console program's database steps, through Program's own methods and SQL, against the SQL
    /// Server stand-in: count export, reading the claims to check, saving status and detail rows.
    /// </summary>
    public class ConsoleDatabaseTests : IClassFixture<SqlServerStandInFixture>
    {
        /// <summary>
        /// Loaded by assembly-qualified name with throwOnError true, so a missing console assembly
        /// fails the whole class when it is initialised instead of yielding null.
        /// </summary>
        private static readonly Type Program = Type.GetType("CalraVo.ClaimStatus.Synchronize.Console.Program, CalraVo.ClaimStatus.Synchronize.Console", true);
        /// <summary>
        /// Uses the invariant culture's MM-dd-yyyy, the form the asOf strings take, so a status
        /// saved with Today counts as checked today.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture);
        private readonly string _connection;
        private readonly int _port;

        public ConsoleDatabaseTests(SqlServerStandInFixture fixture)
        {
            _port = fixture.Server.Port;
            _connection = "Data Source=127.0.0.1," + fixture.Server.Port + ";Initial Catalog=MEDICARE;User Id=sa;Password=pw";
            // The detail tables are emptied as well, because the detail test counts every row in
            // them and rows left by another test would change those counts.
            foreach (var table in new[] { "Claims", "ClaimStatus", "ClaimStatus_Process", "ClaimStatus_Return", "ClaimStatus_Denied", "ClaimStatus_Payment" })
                Sql("DELETE FROM MEDICARE..tbMedElectronic" + table);
            Sql("DELETE FROM MEDICARE..tbMedEClaimsSettings");
            // Hospital 012345 has five claims over three months; 098765 has one.
            Sql("INSERT INTO MEDICARE..tbMedElectronicClaims (ClaimSeriesLhio, TransmissionControlNumber, TransmissionDate) VALUES " +
                "('999', '01-2345-0001', '03-05-2024'), ('1002', '01-2345-0002', '2024-03-20'), ('1003', '01-2345-0003', '2024-04-02'), " +
                "('1004', '01-2345-0004', '2024-04-15'), ('1005', '01-2345-0005', '2024-05-02'), ('2001', '09-8765-0001', '2024-04-02')");
            // Baseline for each test: _argLength 3 is the mode without a date range, while 5 makes
            // ReadClaims filter on _startDate and _endDate.
            Set("_connectionString", _connection);
            // Five characters on purpose; the read test expects 12345 and 012345 to select the
            // same claims, those whose control numbers begin 01-2345.
            Set("_pmcc", "12345");
            Set("_argLength", 3);
            Set("_userId", "tester");
        }

        [Fact]
        public void CountExportWritesOneRowPerTransmissionMonthOfThisHospital()
        {
            Assert.Equal(1, Call("SubmitDailyCount"));

            var rows = XDocument.Load("count.xml").Root.Elements("Table").ToList();
            // 999 is dated 03-05-2024 and 1002 is dated 2024-03-20, so March totals 2 although the
            // two dates are written differently. Claim 2001 belongs to hospital 098765 and is left
            // out, which leaves 2, 2 and 1 for March to May.
            Assert.Equal(new[] { "2024-03=2", "2024-04=2", "2024-05=1" }, rows.Select(r => r.Element("TransmissionMonth").Value + "=" + r.Element("Total").Value));
            // Only the date part of AsOf is compared, since the time depends on when the export
            // ran.
            Assert.All(rows, r => Assert.Equal(DateTime.Today, DateTime.Parse(r.Element("AsOf").Value).Date));
            File.Delete("count.xml");
        }

        [Fact]
        public void UpdateLastClaimCountStampsOnlyThisHospitalsSettings()
        {
            // Two settings rows; only 12345, equal to _pmcc, should be stamped, and 98765 must
            // keep NULL.
            Sql("INSERT INTO MEDICARE..tbMedEClaimsSettings (HospitalCode) VALUES ('12345'), ('98765')");

            Assert.Equal(1, Call("UpdateLastClaimCount"));

            // Ordered by code so index 0 is 12345 and index 1 is 98765.
            var stamped = Sql("SELECT HospitalCode, LastClaimCountUploadDate FROM MEDICARE..tbMedEClaimsSettings ORDER BY HospitalCode");
            Assert.Equal(DateTime.Today, ((DateTime)stamped[0][1]).Date);
            Assert.Equal(DBNull.Value, stamped[1][1]);
        }

        [Theory]
        [InlineData("12345")]
        [InlineData("012345")]
        public void ReadClaimsReturnsThisHospitalsClaimsInNumericOrder(string pmcc)
        {
            Set("_pmcc", pmcc); // a 5-character code gets a leading zero

            // Text order would put 1002 before 999, so this order shows the series are sorted as
            // numbers.
            Assert.Equal(new[] { "999", "1002", "1003", "1004", "1005" }, ReadClaims());
        }

        [Fact]
        public void ReadClaimsWithDateRangeKeepsTheClaimsTransmittedInIt()
        {
            // Five arguments switch on the date range; the start and end dates are deliberately in
            // different formats.
            Set("_argLength", 5);
            Set("_startDate", "2024-03-10");
            Set("_endDate", "04/15/2024");

            // From 2024-03-10 to 04/15/2024 the range keeps 1002 (Mar 20), 1003 (Apr 2) and 1004
            // (Apr 15, the end date itself), and drops 999 (Mar 5) and 1005 (May 2).
            Assert.Equal(new[] { "1002", "1003", "1004" }, ReadClaims());
        }

        [Fact]
        public void ReadClaimsSkipsFinalStatusesAndClaimsCheckedToday()
        {
            // WITH CHEQUE, DENIED and CLAIM SERIES NOT FOUND must drop a claim whatever its date,
            // and IN PROCESS dated Today drops 1002 as already checked. That leaves only 1003,
            // which is IN PROCESS with an old date.
            SaveStatus("999", "WITH CHEQUE", "01-10-2024");
            SaveStatus("1002", "IN PROCESS", Today);
            SaveStatus("1003", "IN PROCESS", "01-10-2024");
            SaveStatus("1004", "DENIED", "01-10-2024");
            SaveStatus("1005", "CLAIM SERIES NOT FOUND", "01-10-2024");

            Assert.Equal(new[] { "1003" }, ReadClaims());
        }

        [Fact]
        public void SaveClaimStatusInsertsThenUpdatesOneRow()
        {
            // The first call inserts; the second, under another _userId, must update that row
            // rather than add one, which Assert.Single proves.
            Assert.Equal(1, SaveStatus("1002", "IN PROCESS", "01-10-2024"));
            Set("_userId", "second");
            Assert.Equal(1, SaveStatus("1002", "RETURN", Today));

            var row = Assert.Single(Sql("SELECT Status, AsOf, UserId FROM MEDICARE..tbMedElectronicClaimStatus WHERE ClaimSeriesLhio = @s", "@s", "1002"));
            // All three values come from the second call; the asOf string Today is read back as a
            // DateTime equal to today's date.
            Assert.Equal(new object[] { "RETURN", DateTime.Today, "second" }, row);
        }

        [Fact]
        public void DetailRowsAreStoredOnce_PaymentsIncluded()
        {
            // The library's model types, built by hand so the stored values are known in advance.
            var trail = new Trail { Process = new[] { new Process { ProcessStage = "RECEIVED", ProcessDate = "01-10-2024" }, new Process { ProcessStage = "AUDIT", ProcessDate = "01-12-2024" } } };
            var defects = new Return
            {
                Defects = new[]
                {
                    new Defects { Deficiency = "Unsigned CF2", Requirement = new[] { new Requirement { pRequirement = "Signed CF2" }, new Requirement { pRequirement = "Valid ID" } } },
                    new Defects { Deficiency = "Missing SOA" },
                },
            };
            var denied = new Denied { Reason = new[] { new Reason { pReason = "Not covered" } } };
            var payment = new Payment { TotalClaimAmountPaid = "9000.00", Payee = new[] { new Payee { ClaimPayeeName = "HOSPITAL", VoucherNo = "V1", VoucherDate = "02-01-2024", CheckNo = "C1", CheckDate = "02-02-2024", CheckAmount = "9000.00", ClaimAmount = "9000.00" } } };

            // Everything is saved twice, yet the asserts expect one run's rows, so each Save
            // method must not duplicate rows already stored.
            for (int run = 0; run < 2; run++)
            {
                Call("SaveProcess", "1002", trail);
                Call("SaveReturn", "1002", defects);
                Call("SaveDenied", "1002", denied);
                Call("SavePayment", "1002", payment);
            }

            Assert.Equal(new[] { "RECEIVED/01-10-2024", "AUDIT/01-12-2024" }, Column("SELECT ProcessStage, ProcessDate FROM MEDICARE..tbMedElectronicClaimStatus_Process"));
            // A deficiency with two requirements gives two rows. The one without requirements
            // gives a single row whose Requirement joins as nothing, whether it is empty or NULL,
            // hence "Missing SOA/".
            Assert.Equal(new[] { "Unsigned CF2/Signed CF2", "Unsigned CF2/Valid ID", "Missing SOA/" }, Column("SELECT Deficiency, Requirement FROM MEDICARE..tbMedElectronicClaimStatus_Return"));
            Assert.Equal(new[] { "Not covered" }, Column("SELECT Reason FROM MEDICARE..tbMedElectronicClaimStatus_Denied"));
            // One row for the single payee, carrying the payment's total next to the payee's
            // voucher.
            Assert.Equal(new[] { "V1/9000.00" }, Column("SELECT VoucherNo, TotalClaimAmountPaid FROM MEDICARE..tbMedElectronicClaimStatus_Payment"));
        }

        [Fact]
        public void ConsoleCountExportUploadsAndStamps_ButNotWhenTheUploadIsRefused()
        {
            Sql("INSERT INTO MEDICARE..tbMedEClaimsSettings (HospitalCode) VALUES ('012345')");
            // Upload address on the port of StandIn.PhilHealth, passed to the console as its
            // second argument.
            var storage = "http://127.0.0.1:" + StandIn.PhilHealth.Port + "/PHIC/storage/upload";

            // Password "wrong" must be refused: no success message, and the settings row keeps a
            // NULL stamp. The same run with storage-pw must print the message and stamp today.
            Assert.DoesNotContain("Initializing completed...", RunConsole("012345", storage, "calravo", "wrong"));
            Assert.Equal(DBNull.Value, Sql("SELECT LastClaimCountUploadDate FROM MEDICARE..tbMedEClaimsSettings")[0][0]);

            Assert.Contains("Initializing completed...", RunConsole("012345", storage, "calravo", "storage-pw"));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Sql("SELECT LastClaimCountUploadDate FROM MEDICARE..tbMedEClaimsSettings")[0][0]).Date);
        }

        [Fact]
        public void ConsoleWithAnotherArgumentCountPrintsInvalidEntry()
        {
            // Two arguments match no mode; RunConsole's blank input line answers the key wait
            // after INVALID ENTRY, and the exit code must still be 0.
            Assert.StartsWith("INVALID ENTRY", RunConsole("a", "b"));
        }

        [Fact]
        public void ConsoleSyncReadsTheClaims_AndTheTokenGuardRefusesEachCall()
        {
            // Three arguments start the sync mode; because the service calls are refused, no
            // status row may be saved, and RunConsole still requires exit code 0.
            RunConsole("12345", "CalraVo-Cipher-2024", "tester");

            Assert.Empty(Sql("SELECT ClaimSeriesLhio FROM MEDICARE..tbMedElectronicClaimStatus"));
        }

        [Fact]
        public void ClaimStatusFromTheLibraryIsStoredByProgramsSaveMethods()
        {
            // Read for its side effect only; the value is discarded.
            _ = StandIn.PhilHealth;
            var claims = new ZenlaZo.Implementations.ElectronicClaims();
            claims.GetToken("H93012345", "SC-CALRAVO-0001");
            // StandIn.LibraryToken unlocks the library, the second argument is the passphrase, and
            // true turns encryption on.
            claims.XmlCryptSetting(StandIn.LibraryToken, "CalraVo-Cipher-2024", true);
            // Three comma-separated series in one request; each returned claim is saved with the
            // response's AsOf and AsOfTime.
            var response = claims.GetClaimStatus("SC-CALRAVO-0001", "", "012345", "240116000000102,240117000000103,240118000000104");

            foreach (var claim in response.Claim)
            {
                // SaveClaimStatus must return 1 for each claim, and every detail Save is called
                // for each claim whatever its status.
                Assert.Equal(1, Call("SaveClaimStatus", claim.ClaimSeriesLhio, claim.Status, response.AsOf, response.AsOfTime, claim.ClaimDateReceived, claim.ClaimDateRefile));
                Call("SaveReturn", claim.ClaimSeriesLhio, claim.Return);
                Call("SaveDenied", claim.ClaimSeriesLhio, claim.Denied);
                Call("SavePayment", claim.ClaimSeriesLhio, claim.Payment);
            }

            Assert.Equal(new[] { "240116000000102/RETURN", "240117000000103/DENIED", "240118000000104/WITH CHEQUE" }, Column("SELECT ClaimSeriesLhio, Status FROM MEDICARE..tbMedElectronicClaimStatus ORDER BY ClaimSeriesLhio"));
            Assert.Contains("240116000000102/Incomplete CF2/Discharge diagnosis", Column("SELECT ClaimSeriesLhio, Deficiency, Requirement FROM MEDICARE..tbMedElectronicClaimStatus_Return"));
            Assert.Contains("240117000000103/Filed beyond 60 days after discharge", Column("SELECT ClaimSeriesLhio, Reason FROM MEDICARE..tbMedElectronicClaimStatus_Denied"));
            Assert.All(Column("SELECT TotalClaimAmountPaid FROM MEDICARE..tbMedElectronicClaimStatus_Payment"), total => Assert.Equal("15000.00", total));
        }

        /// <summary>
        /// Runs the console program under Mono, its registry key pointing at the SQL Server stand-in;
        /// it must end normally (an unreadable database ends it with an unhandled exception).
        /// </summary>
        private string RunConsole(params string[] args)
        {
            // A fresh directory serves as both HOME and working directory, so count.xml and
            // registry values from one run never reach another; it is deleted after the process
            // exits.
            var home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "console-" + Guid.NewGuid().ToString("N"))).FullName;
            // Mono keeps current-user registry keys under ~/.mono/registry, so the program reads
            // its Server, User and Password settings from the values.xml written here.
            var key = Directory.CreateDirectory(Path.Combine(home, ".mono/registry/CurrentUser/software/vb and vba program settings/calravo current user/connection")).FullName;
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"Server\" type=\"string\">127.0.0.1," + _port +
                "</value><value name=\"User\" type=\"string\">sa</value><value name=\"Password\" type=\"string\">pw</value></values>");
            // The arguments are joined with spaces and not quoted, so each must be a single word.
            var info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CalraVo.ClaimStatus.Synchronize.Console.exe") + "\" " + string.Join(" ", args))
            {
                WorkingDirectory = home,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["HOME"] = home;
            // MONO_IOMAP=all lets Mono map Windows-style paths and mismatched letter case onto
            // this file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = System.Diagnostics.Process.Start(info))
            {
                process.StandardInput.WriteLine(); // the key INVALID ENTRY waits for
                var output = process.StandardOutput.ReadToEnd();
                // Output is read to the end before WaitForExit, so a full pipe cannot leave the
                // child blocked.
                process.WaitForExit();
                Directory.Delete(home, true);
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        /// <summary>
        /// The time, received date and empty refile date are fixed; tests vary only the series,
        /// status and asOf.
        /// </summary>
        private int SaveStatus(string series, string status, string asOf) => (int)Call("SaveClaimStatus", series, status, asOf, "10:00:00 AM", "01-05-2024", "");

        private static string[] ReadClaims() => (string[])Call("ReadClaims");

        /// <summary>
        /// Only private static fields of Program can be set; for any other name GetField returns
        /// null and SetValue throws.
        /// </summary>
        private static void Set(string field, object value) => Program.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        private static object Call(string method, params object[] args)
        {
            // Unwraps TargetInvocationException so assertions and failures show the program's own
            // exception.
            try { return Program.GetMethod(method).Invoke(null, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // Each row's values joined with "/".
        private string[] Column(string sql) => Sql(sql).Select(r => string.Join("/", r)).ToArray();

        /// <summary>
        /// Arguments come as name/value pairs. GetValues returns NULL columns as DBNull.Value,
        /// which several asserts compare against.
        /// </summary>
        private List<object[]> Sql(string sql, params object[] nameValues)
        {
            using (var connection = new SqlConnection(_connection))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < nameValues.Length; i += 2) command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                var rows = new List<object[]>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }
    }
}
