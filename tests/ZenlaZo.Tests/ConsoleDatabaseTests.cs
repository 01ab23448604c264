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
        public readonly StandIn Server = new StandIn("SqlServerStandIn");
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// The console program's database steps, through Program's own methods and SQL, against the SQL
    /// Server stand-in: count export, reading the claims to check, saving status and detail rows.
    /// </summary>
    public class ConsoleDatabaseTests : IClassFixture<SqlServerStandInFixture>
    {
        private static readonly Type Program = Type.GetType("CalraVo.ClaimStatus.Synchronize.Console.Program, CalraVo.ClaimStatus.Synchronize.Console", true);
        private static readonly string Today = DateTime.Today.ToString("MM-dd-yyyy", CultureInfo.InvariantCulture);
        private readonly string _connection;

        public ConsoleDatabaseTests(SqlServerStandInFixture fixture)
        {
            _connection = "Data Source=127.0.0.1," + fixture.Server.Port + ";Initial Catalog=MEDICARE;User Id=sa;Password=pw";
            foreach (var table in new[] { "Claims", "ClaimStatus", "ClaimStatus_Process", "ClaimStatus_Return", "ClaimStatus_Denied", "ClaimStatus_Payment" })
                Sql("DELETE FROM MEDICARE..tbMedElectronic" + table);
            Sql("DELETE FROM MEDICARE..tbMedEClaimsSettings");
            // Hospital 012345 has five claims over three months; 098765 has one.
            Sql("INSERT INTO MEDICARE..tbMedElectronicClaims (ClaimSeriesLhio, TransmissionControlNumber, TransmissionDate) VALUES " +
                "('999', '01-2345-0001', '03-05-2024'), ('1002', '01-2345-0002', '2024-03-20'), ('1003', '01-2345-0003', '2024-04-02'), " +
                "('1004', '01-2345-0004', '2024-04-15'), ('1005', '01-2345-0005', '2024-05-02'), ('2001', '09-8765-0001', '2024-04-02')");
            Set("_connectionString", _connection);
            Set("_pmcc", "12345");
            Set("_argLength", 3);
            Set("_userId", "tester");
        }

        [Fact]
        public void CountExportWritesOneRowPerTransmissionMonthOfThisHospital()
        {
            Assert.Equal(1, Call("SubmitDailyCount"));

            var rows = XDocument.Load("count.xml").Root.Elements("Table").ToList();
            Assert.Equal(new[] { "2024-03=2", "2024-04=2", "2024-05=1" }, rows.Select(r => r.Element("TransmissionMonth").Value + "=" + r.Element("Total").Value));
            Assert.All(rows, r => Assert.Equal(DateTime.Today, DateTime.Parse(r.Element("AsOf").Value).Date));
            File.Delete("count.xml");
        }

        [Fact]
        public void UpdateLastClaimCountStampsOnlyThisHospitalsSettings()
        {
            Sql("INSERT INTO MEDICARE..tbMedEClaimsSettings (HospitalCode) VALUES ('12345'), ('98765')");

            Assert.Equal(1, Call("UpdateLastClaimCount"));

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

            Assert.Equal(new[] { "999", "1002", "1003", "1004", "1005" }, ReadClaims());
        }

        [Fact]
        public void ReadClaimsWithDateRangeKeepsTheClaimsTransmittedInIt()
        {
            Set("_argLength", 5);
            Set("_startDate", "2024-03-10");
            Set("_endDate", "04/15/2024");

            Assert.Equal(new[] { "1002", "1003", "1004" }, ReadClaims());
        }

        [Fact]
        public void ReadClaimsSkipsFinalStatusesAndClaimsCheckedToday()
        {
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
            Assert.Equal(1, SaveStatus("1002", "IN PROCESS", "01-10-2024"));
            Set("_userId", "second");
            Assert.Equal(1, SaveStatus("1002", "RETURN", Today));

            var row = Assert.Single(Sql("SELECT Status, AsOf, UserId FROM MEDICARE..tbMedElectronicClaimStatus WHERE ClaimSeriesLhio = @s", "@s", "1002"));
            Assert.Equal(new object[] { "RETURN", DateTime.Today, "second" }, row);
        }

        [Fact]
        public void DetailRowsAreStoredOnceExceptPaymentsWhichAreAddedOnEveryCall()
        {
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

            for (int run = 0; run < 2; run++)
            {
                Call("SaveProcess", "1002", trail);
                Call("SaveReturn", "1002", defects);
                Call("SaveDenied", "1002", denied);
                Call("SavePayment", "1002", payment);
            }

            Assert.Equal(new[] { "RECEIVED/01-10-2024", "AUDIT/01-12-2024" }, Column("SELECT ProcessStage, ProcessDate FROM MEDICARE..tbMedElectronicClaimStatus_Process"));
            Assert.Equal(new[] { "Unsigned CF2/Signed CF2", "Unsigned CF2/Valid ID", "Missing SOA/" }, Column("SELECT Deficiency, Requirement FROM MEDICARE..tbMedElectronicClaimStatus_Return"));
            Assert.Equal(new[] { "Not covered" }, Column("SELECT Reason FROM MEDICARE..tbMedElectronicClaimStatus_Denied"));
            Assert.Equal(new[] { "V1/9000.00", "V1/9000.00" }, Column("SELECT VoucherNo, TotalClaimAmountPaid FROM MEDICARE..tbMedElectronicClaimStatus_Payment"));
        }

        private int SaveStatus(string series, string status, string asOf) => (int)Call("SaveClaimStatus", series, status, asOf, "10:00:00 AM", "01-05-2024", "");

        private static string[] ReadClaims() => (string[])Call("ReadClaims");

        private static void Set(string field, object value) => Program.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        private static object Call(string method, params object[] args)
        {
            try { return Program.GetMethod(method).Invoke(null, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // Each row's values joined with "/".
        private string[] Column(string sql) => Sql(sql).Select(r => string.Join("/", r)).ToArray();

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
