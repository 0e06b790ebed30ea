/*
 * Tests DataDBContext in four groups. The first is its model as built for the SQL Server provider,
 * which needs no server until a query runs. The second covers table and view classes that a small
 * extra context maps and loads from scripted rows. The third covers the parameter helpers and
 * procedure calls, and the fourth small result and connection-string types. ScriptedServer
 * supplies context options; it records each command sent and answers with rows that RowsOf builds
 * for an entity type, so loading is checked without a database.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Interfaces;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.Tests.DataRepositories;
using Xunit;

namespace RENBEBEX.Tests.Data
{
    public class DataDBContextModelTests
    {
        /// <summary>
        /// Builds only the options, with database id 3, so no connection opens until a query or
        /// procedure call runs; callers can pass another connection string.
        /// </summary>
        internal static DataDBContext Context(string connection = "Server=localhost;Database=MP") =>
            new DataDBContext(new DbContextOptionsBuilder<DataDBContext>().UseSqlServer(connection).Options, 3);

        [Fact]
        public void Model_BuildsFromEveryPiece_ForSqlServer()
        {
            using var context = Context();

            Assert.True(context.Database.IsSqlServer());
            Assert.Equal(3, context.DatabaseId);
            // AuditHistoryResult is mapped without a key, so FindPrimaryKey returns null.
            Assert.Null(context.Model.FindEntityType(typeof(AuditHistoryResult)).FindPrimaryKey());
        }

        [Fact]
        public void Model_KeysVisitSamplePointsByVisitAndPoint_AndCascadesSiteToSamplePoints()
        {
            using var context = Context();

            var key = context.Model.FindEntityType(typeof(tblVisitRecord_SamplePoint)).FindPrimaryKey();
            // The key is composite, with visit first and sample point second, and the property
            // order is part of the check.
            Assert.Equal(new[] { "lVisitRecordID", "lSamplePointID" }, key.Properties.Select(p => p.Name));
            var samplePoints = context.Model.FindEntityType(typeof(Site)).FindNavigation("tblSamplePoints").ForeignKey;
            // Deleting a site also deletes its sample points through the tblSamplePoints
            // navigation.
            Assert.Equal(DeleteBehavior.Cascade, samplePoints.DeleteBehavior);
        }
    }

    public class DataTableEntityKeyTests
    {
        /// <summary>Maps the src-root table classes that DataDBContext leaves out, under their table names.</summary>
        private sealed class TableContext(DbContextOptions<TableContext> options) : DbContext(options)
        {
            public DbSet<tblCalcRootHistory> tblCalcRootHistory { get; set; }
            public DbSet<tblEmailAlert_EmailAddress> tblEmailAlert_EmailAddress { get; set; }
            public DbSet<tblHTMLReportStructure> tblHTMLReportStructure { get; set; }
            public DbSet<uvw_Report_006b_Data_Extended_AllComplianceTypes> uvw_Report_006b_Data_Extended_AllComplianceTypes { get; set; }
            public DbSet<uvw_Report_011b_Extended_Incl_Suites_AllComplianceTypes> uvw_Report_011b_Extended_Incl_Suites_AllComplianceTypes { get; set; }
            public DbSet<uvw_Report_012b_Exceedences_Raw_Data_AllComplianceTypes> uvw_Report_012b_Exceedences_Raw_Data_AllComplianceTypes { get; set; }
        }

        [Fact]
        public void CalcRootHistory_TwoRowsOfOneRoot_LoadAsTwoRows()
        {
            var server = new ScriptedServer();
            using var context = new TableContext(server.Options<TableContext>());
            // Both rows share root 5 but differ in history id; a tracking query yields one object
            // per key value, so two rows back show the key is not the root id alone.
            server.Answer("tblCalcRootHistory", ScriptedServer.RowsOf<tblCalcRootHistory>(context,
                new Dictionary<string, object> { ["lCalcRootHistoryID"] = 1, ["lCalcRootID"] = 5, ["lRootDataID"] = 10 },
                new Dictionary<string, object> { ["lCalcRootHistoryID"] = 2, ["lCalcRootID"] = 5, ["lRootDataID"] = 11 }));

            Assert.Equal(new int?[] { 10, 11 }, context.tblCalcRootHistory.ToList().Select(h => h.lRootDataID));
        }

        [Fact]
        public void EmailAlertAddresses_ThreeRowsWithoutSms_LoadAsThreeRows()
        {
            var server = new ScriptedServer();
            using var context = new TableContext(server.Options<TableContext>());
            // Alert 1 appears twice with different addresses, so a key on the alert id alone would
            // merge the first two rows.
            server.Answer("tblEmailAlert_EmailAddress", ScriptedServer.RowsOf<tblEmailAlert_EmailAddress>(context,
                new Dictionary<string, object> { ["lEmailAlertID"] = 1, ["sEmailAddress"] = "a@x.com", ["lContactID"] = 7 },
                new Dictionary<string, object> { ["lEmailAlertID"] = 1, ["sEmailAddress"] = "b@x.com", ["lContactID"] = 8 },
                new Dictionary<string, object> { ["lEmailAlertID"] = 2, ["sEmailAddress"] = "c@x.com", ["lContactID"] = 9 }));

            Assert.Equal(new[] { "a@x.com", "b@x.com", "c@x.com" }, context.tblEmailAlert_EmailAddress.ToList().Select(a => a.sEmailAddress));
        }

        [Fact]
        public void HtmlReportStructure_SeveralRowsOfOneReport_LoadAsSeveralRows()
        {
            var server = new ScriptedServer();
            using var context = new TableContext(server.Options<TableContext>());
            // All three rows belong to report 4 and each fills a different level; the assertion
            // expects the rows that leave out lGroupID to read it as null.
            server.Answer("tblHTMLReportStructure", ScriptedServer.RowsOf<tblHTMLReportStructure>(context,
                new Dictionary<string, object> { ["lReportID"] = 4, ["lSectionID"] = 1, ["sSectionName"] = "Site" },
                new Dictionary<string, object> { ["lReportID"] = 4, ["lGroupID"] = 2, ["sGroupName"] = "Suite" },
                new Dictionary<string, object> { ["lReportID"] = 4, ["lPartID"] = 3 }));

            Assert.Equal(new int?[] { null, 2, null }, context.tblHTMLReportStructure.ToList().Select(r => r.lGroupID));
        }

        [Fact]
        public void AllComplianceTypesReports_ADataRowCheckedAgainstTwoLevels_LoadBothLevels()
        {
            var server = new ScriptedServer();
            using var context = new TableContext(server.Options<TableContext>());
            // A local function, so each view gets its own fresh rows: data id 9 checked against
            // two level names, with 9L passing lDataID as a long.
            Dictionary<string, object>[] Levels() => new[] { "Warning", "Alarm" }.Select(level => new Dictionary<string, object> { ["lDataID"] = 9L, ["Level_Name"] = level }).ToArray();
            // Answer returns the server, so the three views are scripted in one chain, each keyed
            // by the leading part of its name.
            server.Answer("uvw_Report_006b", ScriptedServer.RowsOf<uvw_Report_006b_Data_Extended_AllComplianceTypes>(context, Levels()))
                .Answer("uvw_Report_011b", ScriptedServer.RowsOf<uvw_Report_011b_Extended_Incl_Suites_AllComplianceTypes>(context, Levels()))
                .Answer("uvw_Report_012b", ScriptedServer.RowsOf<uvw_Report_012b_Exceedences_Raw_Data_AllComplianceTypes>(context, Levels()));

            // Every view must return both levels in row order, even though the two rows share one
            // data id.
            Assert.Equal(new[] { "Warning", "Alarm" }, context.uvw_Report_006b_Data_Extended_AllComplianceTypes.ToList().Select(r => r.Level_Name));
            Assert.Equal(new[] { "Warning", "Alarm" }, context.uvw_Report_011b_Extended_Incl_Suites_AllComplianceTypes.ToList().Select(r => r.Level_Name));
            Assert.Equal(new[] { "Warning", "Alarm" }, context.uvw_Report_012b_Exceedences_Raw_Data_AllComplianceTypes.ToList().Select(r => r.Level_Name));
        }
    }

    public class DataDBContextProcedureTests
    {
        [Fact]
        public void CreateSqlParameter_SendsNullAsDbNull_WithTheGivenType()
        {
            // A null value is sent as DBNull.Value and keeps the SqlDbType the caller gave.
            var parameter = DataDBContext.CreateSqlParameter("psComment", null, SqlDbType.NVarChar);

            Assert.Equal(("psComment", DBNull.Value, SqlDbType.NVarChar), (parameter.ParameterName, parameter.Value, parameter.SqlDbType));
        }

        [Fact]
        public void CreateSqlParameter_WithoutType_TakesItFromTheValue()
        {
            // Without a type, the value 7 gives SqlDbType.Int, and null still becomes
            // DBNull.Value.
            Assert.Equal(SqlDbType.Int, DataDBContext.CreateSqlParameter("@plCalcSuiteID", 7).SqlDbType);
            Assert.Equal(DBNull.Value, DataDBContext.CreateSqlParameter("@psName", null).Value);
        }

        [Fact]
        public void ProcedureCall_WithoutServer_ReportsTheMissingServer()
        {
            // Port 1 on localhost, with a two-second timeout and pooling off, so the connection
            // fails quickly and each run tries afresh.
            using var context = DataDBContextModelTests.Context("Server=localhost,1;Database=MP;Connect Timeout=2;TrustServerCertificate=True;Pooling=false");

            // ThrowsAny accepts SqlException or any type derived from it.
            Assert.ThrowsAny<SqlException>(() => context.GetAuditHistoryBatch(1));
        }

        [Fact]
        public void AddCalculationParameter_MarksTheNewIdAsOutput_SoTheProcedureCanReturnIt()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);

            context.AddCalculationParameter(7, 2, "x", 1, 1.5, null, null);

            // Exactly one command must be sent, and its text must start with the procedure name
            // followed by the new-id parameter marked OUTPUT.
            Assert.StartsWith("dbo.usp_Calc_AddCustomCalcParameter @plCalcParameterValueID OUTPUT,", server.Commands.Single().Text);
        }
    }

    public class DataResultTests
    {
        [Fact]
        public void CompletenessChecker_UnsetAdHoc_ReadsFalseThroughTheSchedule()
        {
            // The result holds bAdHoc as nullable, but read through IMonitoringSchedule an unset
            // value gives false.
            IMonitoringSchedule schedule = new usp_CompletenessChecker_List_Result { bAdHoc = null };

            Assert.False(schedule.bAdHoc);
        }

        [Fact]
        public void SqlConnectionString_WindowsAuth_LeavesOutUserAndPassword()
        {
            // The arguments are server, database, user, password, timeout and the Windows
            // authentication flag; each string is parsed back so every setting can be read by
            // name.
            var windows = new SqlConnectionStringBuilder(MPDatabase.CreateSqlConnectionString("localhost", "MP", "sa", "pw", 15, true));
            var sql = new SqlConnectionStringBuilder(MPDatabase.CreateSqlConnectionString("localhost", "MP", "sa", "pw", 15, false));

            // With Windows authentication the user id is empty, and the timeout of 15 is still
            // kept.
            Assert.Equal((true, "", 15), (windows.IntegratedSecurity, windows.UserID, windows.ConnectTimeout));
            Assert.Equal((false, "sa", "pw"), (sql.IntegratedSecurity, sql.UserID, sql.Password));
        }
    }
}
