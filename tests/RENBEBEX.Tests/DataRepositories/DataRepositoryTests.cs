/*
 * Checks the AutoMapper profiles of the data repository assembly and two behaviours of
 * ServerCapabilityRepository around its lazily built context.
 * DataMappingProfileTests.Configuration is shared with VisitProfileTests and the scripted server
 * tests, so every mapping check runs against one configuration. DataRepositoryTests.Context builds
 * a DataDBContext aimed at a local address where the tests expect no server to answer, so any
 * query through it throws SqlException.
 */
using AutoMapper;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Enums.TableBuilders;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Repositories.Infrastructure;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.TableBuilders;
using RENBEBEX.Tests.GatewayRepositories;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    public class DataMappingProfileTests
    {
        // The service and the web app register every profile of this assembly (AddAutoMapper(..., typeof(BaseRepository).Assembly)).
        internal static readonly MapperConfiguration Configuration = new(cfg => cfg.AddMaps(typeof(BaseRepository).Assembly));

        [Fact]
        public void Profiles_LoadedLikeThePrograms_HaveNoDuplicateOrUnconvertibleMaps()
        {
            // Any failure the helper returns fails the test, and the failures, joined one per
            // line, become the assertion message.
            var failures = MappingValidation.FailuresOtherThanUnmappedMembers(Configuration);

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void BothRepositoryAssemblies_LoadedTogetherLikeTheService_HaveNoDuplicateOrUnconvertibleMaps()
        {
            // Loads the gateway repository assembly together with the data one, so maps that clash
            // only when both assemblies are loaded are checked here.
            var both = new MapperConfiguration(cfg => cfg.AddMaps(typeof(RENBEBEX.DAL.Gateway.Repositories.BaseRepository).Assembly, typeof(BaseRepository).Assembly));

            var failures = MappingValidation.FailuresOtherThanUnmappedMembers(both);

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void TableBuilderColumn_TypeByte_BecomesColumnType()
        {
            // A column type byte of 4 maps to ColumnType.Pivot, while the id and the user-facing
            // name pass straight through.
            var column = Configuration.CreateMapper().Map<TableBuilderColumn>(new TableBuilderColumnResult { lTableBuilderColumnID = 7, yColumnTypeID = 4, sUserFacingName = "Result" });

            Assert.Equal((7, "Result", ColumnType.Pivot), (column.Id, column.Name, column.ColumnType));
        }

        [Fact]
        public void ThresholdRule_NumericFilterCode_BecomesFilterMode_AndNullComparisonType_BecomesDefault()
        {
            // A numeric filter code of 2 becomes FilterMode.Calculation, and a null comparison
            // type falls back to the enum's default value.
            var rule = Configuration.CreateMapper().Map<RENBEBEX.BOL.Domain.Thresholds.ThresholdRule>(new RENBEBEX.DAL.Entities.Thresholds.tblThresholdRule { yNumericFilter = 2, yComparisonType = null });

            Assert.Equal((RENBEBEX.BOL.Domain.Enums.Thresholds.FilterMode.Calculation, default(RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonType)), (rule.FilterMode, rule.ComparisonType));
        }
    }

    public class VisitProfileTests
    {
        private static readonly IMapper Mapper = DataMappingProfileTests.Configuration.CreateMapper();

        // VisitRecordRepository maps the rows of its reads onto these six domain classes.
        [Fact]
        public void VisitRecordRepository_ResultRows_MapOntoTheDomainClasses()
        {
            var planned = new DateTime(2026, 3, 1);

            // Each result row carries a distinct value in the field that is read back, so a map
            // that reads the wrong column fails the tuple compare. Checkedout of 1 must become
            // true, and dtPlanned and dtEnd must reach PlannedDate and EndDate.
            var ids = (Mapper.Map<Visit>(new usp_VisitRecord_ListForCalendar_Result { lVisitRecordID = 1 }).Id,
                Mapper.Map<Visit>(new usp_VisitRecord_ListBySelection_Result { lVisitRecordID = 2 }).Id,
                Mapper.Map<Visit>(new usp_VisitRecord_Details_Result { VisitName = "Weekly" }).Name,
                Mapper.Map<VisitRecord>(new VisitRecordResult { lVisitRecordId = 4, dtPlanned = planned }).PlannedDate,
                Mapper.Map<PredictedVisitRecord>(new VisitRecordPredictionResult { lVisitRecordId = 5, dtPlanned = planned }).PlannedDate,
                Mapper.Map<FilteredVisitRecord>(new VisitRecordByDateRangeResult { lVisitRecordId = 6 }).Id,
                Mapper.Map<VisitRecordMonitoringWindow>(new VisitRecordMonitoringWindowResult { lNumberOfDays = 7, dtEnd = planned }).EndDate,
                Mapper.Map<CurrentVisit>(new VisitRecordFieldPercentageResult { lVisitRecordID = 8, sName = "Weekly", Checkedout = 1 }).CheckedOut);

            Assert.Equal((1, 2, "Weekly", planned, (DateTime?)planned, 6, planned, true), ids);
        }

        // The calendar colours a visit from StatusId and the status text its row carries.
        [Fact]
        public void CalendarRow_StatusText_GivesTheCalendarStatusCode()
        {
            // The numeric status is 0 and the text is "Partial", so the Visit_Partial code can
            // only have come from the status text.
            var visit = Mapper.Map<Visit>(new usp_VisitRecord_ListForCalendar_Result { lStatus = 0, sStatus = "Partial" });

            Assert.Equal((int)RENBEBEX.BOL.Domain.Enums.Calendar.EventStatus.Visit_Partial, RENBEBEX.BOL.Services.Calendars.CalendarEventStatusService.GetStatusCode(visit));
        }

        [Theory]
        [InlineData("Due/In Progress", VisitRecordStatus.DueInProgress)]
        [InlineData("Field Results Overdue", VisitRecordStatus.FieldResultsOverdue)]
        [InlineData("Overdue", VisitRecordStatus.Unknown)]
        public void DateRangeRow_StatusText_BecomesTheVisitRecordStatus(string text, VisitRecordStatus expected)
        {
            // Only the recognised texts map to their own statuses; "Overdue" on its own is not one
            // of them and becomes Unknown.
            Assert.Equal(expected, Mapper.Map<FilteredVisitRecord>(new VisitRecordByDateRangeResult { sStatus = text }).Status);
        }

        // VisitRecordManager loads sample templates for ManageBySampleTemplates and implied exclusions for ManageByVariables/ManageBySuites.
        [Theory]
        [InlineData(true, true, true, GridMode.ManageBySampleTemplates)]
        [InlineData(false, true, true, GridMode.ManageBySuitesAndVariables)]
        [InlineData(false, false, true, GridMode.ManageByVariables)]
        public void VisitRecordRow_ManagementFlags_BecomeTheGridMode(bool testCosts, bool suites, bool manualVariables, GridMode expected)
        {
            // Per the rows: with test costs on, the mode is ManageBySampleTemplates; with test
            // costs off and suites on, it is ManageBySuitesAndVariables; with only manual
            // variables on, it is ManageByVariables.
            var record = Mapper.Map<VisitRecord>(new VisitRecordResult { bManageTestCosts = testCosts, bManageSuites = suites, bManualVariables = manualVariables });

            Assert.Equal(expected, record.VariableManagementMode);
        }
    }

    public class DataRepositoryTests
    {
        /// <summary>
        /// The two-second connect timeout makes a test that reaches for the database fail quickly
        /// with SqlException instead of waiting.
        /// </summary>
        internal static DataDBContext Context() =>
            new(new DbContextOptionsBuilder<DataDBContext>().UseSqlServer("Server=localhost,1;Database=MP;Connect Timeout=2;TrustServerCertificate=True").Options, 3);

        [Fact]
        public void Dispose_OfAnUnusedRepository_BuildsNoContext()
        {
            var built = false;
            // The Lazy factory sets built if it ever runs. Disposing a repository that never
            // touched its context must leave built false, so Dispose must not force the context
            // into existence.
            var repository = new ServerCapabilityRepository(new Lazy<DataDBContext>(() => { built = true; return Context(); }));

            repository.Dispose();

            Assert.False(built);
        }

        [Fact]
        public async Task ServerCapability_WithoutServer_ReportsTheMissingServer()
        {
            using var repository = new ServerCapabilityRepository(new Lazy<DataDBContext>(Context));

            // The query is what first builds the context and tries the connection, so the failure
            // surfaces as the SqlException from that attempt.
            await Assert.ThrowsAsync<SqlException>(() => repository.IsAvailableAsync(default(ServerCapability)));
        }
    }
}
