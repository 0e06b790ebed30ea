/*
 * Runs data repositories through a real DataDBContext whose only server is a ScriptedServer, then
 * checks the command text and parameter values they sent and the domain values they built from
 * scripted rows. Most tests build the context before scripting answers, because RowsOf needs the
 * context's model to know the columns. Tests that script nothing use Context instead.
 * Principalities gives a user whose role, keyed by 3 (the number every context here is built
 * with), carries the given name.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Repositories.Calculations;
using RENBEBEX.DAL.Repositories.MonitoringSchedules;
using RENBEBEX.DAL.Repositories.Obligations;
using RENBEBEX.DAL.Repositories.ScheduledTasks;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using RENBEBEX.DAL.Results.Obligations;
using Xunit;

namespace RENBEBEX.Tests.DataRepositories
{
    /// <summary>
    /// Repositories run through their real context against a scripted server (no SQL Server): what
    /// they send and what they make of the rows.
    /// </summary>
    public class ScriptedServerRepositoryTests
    {
        private static readonly AutoMapper.IMapper Mapper = DataMappingProfileTests.Configuration.CreateMapper();

        /// <summary>
        /// The context is built from this server's options only when the repository first uses it.
        /// </summary>
        private static Lazy<DataDBContext> Context(ScriptedServer server) => new(() => new DataDBContext(server.Options<DataDBContext>(), 3));

        private static UserPrincipalities Principalities(string roleName) =>
            new(new GatewayUser { Id = Guid.NewGuid(), Username = "anna" }, [], new Dictionary<int, UserRole> { [3] = new UserRole { RoleName = roleName } }, 12, false);

        [Fact]
        public async Task RootUsersRepository_GetOrCreateUser_CallsTheWebLoginProcedureWithTheName_AndMapsItsRow()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // The user row has every mapped column of tblUser, with only the id and the name set;
            // the rest take their defaults.
            server.Answer("sproc_Permissions_GetUserForWebLogin", ScriptedServer.RowsOf<tblUser>(context, new Dictionary<string, object> { ["lUserID"] = 12, ["sName"] = "anna" }));

            var user = await new UsersRepository(new Lazy<DataDBContext>(context), Mapper).GetOrCreateUserAsync("anna");

            // Exactly one command must be sent: the procedure with its single user-name parameter.
            // The user's id is read from the row's lUserID.
            Assert.Equal(("dbo.sproc_Permissions_GetUserForWebLogin @psUserName", "anna", 12), (server.Commands.Single().Text, server.Commands.Single().Values.Single(), user.Id));
        }

        [Fact]
        public async Task ScheduledTasks_Archived_AsksForStatusTwo_WithTheRoleAtThisDatabase()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // RowsOf with no rows gives the columns only, so the test looks at what was sent, not
            // at what was read.
            server.Answer("usp_ScheduledTask_ListDeletedForUser", ScriptedServer.RowsOf<RENBEBEX.DAL.Results.ScheduledTasks.GetLinkableScheduledTasksResult>(context));

            await new ScheduleTaskRepository(new Lazy<DataDBContext>(context), Mapper).GetAllArchivedAsync(Principalities("Manager"));

            var values = server.Commands.Single().Values;
            // Parameter positions 0, 2 and 4 carry the archived status byte, the role name and the
            // 12 from Principalities.
            Assert.Equal(((byte)Status.Archived, "Manager", 12), ((byte)values[0], (string)values[2], (int)values[4]));
        }

        [Fact]
        public async Task ObligationStatusReport_HidingUnassociated_KeepsConditionsLinkedToATask_DropsThoseWithOnlyAnActionPlan()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // The report rows are two master conditions plus one scheduled-task row for condition
            // 1, with 4 tasks run and 3 complete. The links answer gives type 3 when the first
            // parameter value is 1 and type 5 otherwise.
            server.Answer("usp_Report_ObligationConditionBreakdown", ScriptedServer.RowsOf<usp_Report_ObligationConditionBreakdown_Result>(context,
                    new() { ["sType"] = "Master", ["lConditionID"] = 1, ["sConditionName"] = "Flow ", ["sObligationName"] = "O", ["sObligationTypeName"] = "T", ["sIssuingAuthorityName"] = "A" },
                    new() { ["sType"] = "Master", ["lConditionID"] = 2, ["sConditionName"] = "pH", ["sObligationName"] = "O", ["sObligationTypeName"] = "T", ["sIssuingAuthorityName"] = "A" },
                    new() { ["sType"] = "Scheduled Task", ["lConditionID"] = 1, ["lTasksRunTotal"] = 4L, ["lTasksCompleteTotal"] = 3L }))
                .Answer("sproc_Obligation_Condition_ListLinks", values => ScriptedServer.RowsOf<RENBEBEX.DAL.Results.Obligations.sproc_Obligation_Condition_ListLinks_Result>(context,
                    new Dictionary<string, object> { ["lTypeID"] = (int)values[0] == 1 ? 3 : 5, ["ObjectID"] = 8 }));

            var report = (await new ObligationConditionRepository(new Lazy<DataDBContext>(context), Mapper).StatusReportAsync(5, DateTime.Today.AddDays(-7), DateTime.Today, true)).ToList();

            // Only condition 1 is kept, with its name trimmed of the trailing space and its totals
            // taken from the scheduled-task row.
            Assert.Equal((1, "Flow", 4L, 3L), (report.Single().Id, report.Single().Name, report.Single().TasksRun, report.Single().TasksCompleted));
        }

        [Fact]
        public async Task CustomCalculations_AreTheTypeFourCalculationsOfTheCalculationList()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            server.Answer("usp_Calc_List", ScriptedServer.RowsOf<CalcListResult>(context,
                new() { ["lCalcID"] = 1, ["sCalcName"] = "Mean", ["yCalcType"] = (byte)1 },
                new() { ["lCalcID"] = 2, ["sCalcName"] = "Load", ["yCalcType"] = (byte)4 }));

            // Of the two calculations, only the row with calc type 4 comes back, as an id and name
            // pair.
            var calculations = await new CustomCalculationRepository(new Lazy<DataDBContext>(context)).GetAllAsync();

            Assert.Equal(new KeyValuePair<int, string>(2, "Load"), calculations.Single());
        }

        [Fact]
        public async Task VisitRecordSampleTemplateExclusion_OfASampleGauging_GoesIntoTheGaugingSlot()
        {
            var server = new ScriptedServer();

            await new VisitRecordSampleTemplateExclusionRepository(Context(server), Mapper).AddAsync(40, new ExcludedObject { ExcludedObjectType = ObjectType.SampleGauging, ExcludedObjectId = 9, ObjectId = 77 });

            // Nothing is scripted, so the insert is checked by its parameter values alone: 40
            // first, then 0, the object id 77, the gauging id 9, and false.
            Assert.Equal(new object[] { 40, 0, 77, 9, false }, server.Commands.Single().Values);
        }

        [Fact]
        public async Task FilterNameCheck_TrimsAndIgnoresCase_AndLeavesOutTheFilterBeingEdited()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            server.Answer("tblFilter", ScriptedServer.RowsOf<RENBEBEX.DAL.Entities.CustomFiltering.tblFilter>(context,
                new() { ["lFilterId"] = 1, ["sName"] = " North " },
                new() { ["lFilterId"] = 2, ["sName"] = "north" }));

            // " North " and "north" both match "NORTH" once trimmed and compared without case, but
            // filter 2 is the one being edited, so the count is 1.
            var count = await new RENBEBEX.DAL.Repositories.CheckNameRepository(new Lazy<DataDBContext>(context)).CheckForFilterNameAsync("NORTH", 2);

            Assert.Equal(1, count);
        }

        [Fact]
        public async Task AliasAdd_SendsTheObjectType_AndUserDefinedFiltersByKeyOneToFiveOnly()
        {
            var server = new ScriptedServer();
            // The name is padded so the trim before sending can be checked, and keys 2 and 6 test
            // the one-to-five range.
            var alias = new RENBEBEX.BOL.Domain.Aliases.Alias { Name = " Flow " };
            alias.FilterUserDefinedValues.Add(new(2, "b"));
            alias.FilterUserDefinedValues.Add(new(6, "f"));

            await new RENBEBEX.DAL.Repositories.Aliases.AliasRepository(Context(server), Mapper).AddAsync(ObjectType.Variable, 33, alias, Principalities("Admin"));

            var values = server.Commands.Single().Values;
            Assert.Equal(((int)ObjectType.Variable, 33, "Flow"), (values[2], values[3], values[1]));
            // Parameters from index 12 onward are the five user-defined filter slots: key 2 fills
            // the second slot, key 6 is dropped, and empty slots are DBNull.
            Assert.Equal(new object[] { DBNull.Value, "b", DBNull.Value, DBNull.Value, DBNull.Value }, values[12..]);
        }

        [Fact]
        public async Task ObjectLog_StatisticalInstances_AreQueriedWithTheirGroups_AndGroupRowsReportedAsInstances()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            server.Answer("usp_ObjectLog_ListFiltered", ScriptedServer.RowsOf<RENBEBEX.DAL.Results.Objects.ObjectAuditLogResult>(context, new Dictionary<string, object> { ["lObjectTypeId"] = 117, ["LastRow"] = 1L }));

            var page = await new RENBEBEX.DAL.Repositories.Objects.ObjectLogRepository(new Lazy<DataDBContext>(context), Mapper).GetLogPagedAsync(DateTime.Today.AddDays(-1), DateTime.Today, ObjectType.StatisticalInstance, null, null, 1, 50);

            // The third parameter must list the instance and group type codes separated by a
            // comma, and the row read back must report StatisticalInstance.
            Assert.Equal(($"{(int)ObjectType.StatisticalInstance},{(int)ObjectType.StatisticalGroup}", ObjectType.StatisticalInstance), ((string)server.Commands.Single().Values[2], page.Data.Single().ObjectType));
        }

        [Fact]
        public async Task ScheduledTaskEscalationSubject_IsTheDefaultsRowOfThatTemplate()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // The fragment "Default" matches the defaults query. The assertion also checks that
            // the command text compares against the escalation subject's enum value.
            server.Answer("Default", ScriptedServer.RowsOf<RENBEBEX.DAL.DefaultEmailTemplateResult>(context, new Dictionary<string, object> { ["lDefaultID"] = 15, ["sDefault"] = "Task overdue" }));

            var subject = await new RENBEBEX.DAL.Repositories.DefaultEmailTemplates.DefaultEmailTemplateRepository(new Lazy<DataDBContext>(context)).GetScheduledTaskEscalationDefaultSubjectAsync();

            Assert.Equal(("Task overdue", true), (subject, server.Commands.Single().Text.Contains($"= {(int)RENBEBEX.BOL.Domain.Enums.Emails.DefaultEmailTemplate.ScheduledTaskEscalationEmailSubject}")));
        }

        [Fact]
        public void SavedExport_LimitCodeV_BecomesVisibleRows_AndMprExtensionTheMpExcelFormat()
        {
            // A limit character of 'V' maps to VISIBLE, and the extension "mpr" maps to the
            // MPREXCEL format.
            var export = Mapper.Map<RENBEBEX.BOL.Domain.Exports.ExportConfiguration>(new RENBEBEX.DAL.Results.Exporting.CustomExportResult { lCustomExportID = 4, sLimitChar = 'V', sExportExtension = "mpr" });

            Assert.Equal((4, RENBEBEX.BOL.Domain.Exports.ExportParameterType.VISIBLE, RENBEBEX.BOL.Domain.Enums.Exports.FormatType.MPREXCEL), (export.Id, export.ExportParameters, export.Format));
        }

        [Fact]
        public void ExportData_RunsNothingUntilRead_ThenReportsTheMissingServer()
        {
            var built = false;
            // GetData returns a deferred sequence: the context is not built until the first
            // element is read, and that read then meets the unreachable server.
            var repository = new RENBEBEX.DAL.Repositories.Exports.ExportDataRepository(new Lazy<DataDBContext>(() => { built = true; return DataRepositoryTests.Context(); }));

            var rows = repository.GetData(new RENBEBEX.BOL.Domain.Exports.ExportConfiguration { StoredProcedure = "dbo.sproc_WEB_Data_CrossTab", ExportParameters = RENBEBEX.BOL.Domain.Exports.ExportParameterType.Header }, 5);

            Assert.False(built);
            Assert.Throws<Microsoft.Data.SqlClient.SqlException>(() => rows.First());
        }

        [Fact]
        public void CompletenessCheckerListRow_NullInactiveFlag_IsActive_AndStatusComesFromStatusId()
        {
            // A null inactive flag counts as active, and status id 2 maps to StatusState.Archived.
            var checker = Mapper.Map<CompletenessChecker>(new usp_CompletenessChecker_List_Result { lMonitoringScheduleID = 6, bInactive = null, lStatusID = 2 });

            Assert.Equal((6, true, StatusState.Archived), (checker.Id, checker.IsActive, checker.Status));
        }

        [Fact]
        public async Task ObligationTypeGraph_ConditionTypesOfABusinessArea_ComeFromTheUsersTree()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // Only node 7 hangs under business area 5; node 8's parent is 6, so it is left out.
            // The role name goes as the second parameter.
            server.Answer("sproc_WEB_ObligationTreeFetchAllNodes", ScriptedServer.RowsOf<sproc_WEB_ObligationTreeFetchAllNodes_Result>(context,
                new Dictionary<string, object> { ["lNodeID"] = 5, ["sNodeType"] = "BUSINESSAREA", ["sNodeParentType"] = "POLICY", ["lNodeParentID"] = 1 },
                new Dictionary<string, object> { ["lNodeID"] = 7, ["sName"] = "Noise", ["sNodeType"] = "CONDITIONTYPE", ["sNodeParentType"] = "BUSINESSAREA", ["lNodeParentID"] = 5 },
                new Dictionary<string, object> { ["lNodeID"] = 8, ["sNodeType"] = "CONDITIONTYPE", ["sNodeParentType"] = "BUSINESSAREA", ["lNodeParentID"] = 6 }));
            // The other two dependencies are null, and the test relies on this call not using
            // them.
            var manager = new RENBEBEX.BOL.Managers.Obligations.ObligationTypeGraphManager(new ObligationConditionTypeRepository(new Lazy<DataDBContext>(context), Mapper), null, null);

            var types = await manager.GetConditionTypesAsync(Principalities("Manager"), 5);

            Assert.Equal("Noise", Assert.Single(types).sName);
            Assert.Equal("Manager", server.Commands.Single().Values[1]);
        }

        // A visit record saved back sends the management flags it was read with (usp_VisitRecord_Save: pbManageSuites, pbManualVariables, pbManageTestCosts).
        [Theory]
        [InlineData(false, true, true)]
        [InlineData(false, true, false)]
        [InlineData(true, false, false)]
        public async Task VisitRecord_SavedAsRead_KeepsItsManagementFlags(bool testCosts, bool suites, bool manualVariables)
        {
            var server = new ScriptedServer();
            var record = Mapper.Map<VisitRecord>(new RENBEBEX.DAL.Results.MonitoringSchedules.VisitRecordResult { lVisitRecordId = 4, bManageTestCosts = testCosts, bManageSuites = suites, bManualVariables = manualVariables });

            await new VisitRecordRepository(Context(server), Mapper, Microsoft.Extensions.Logging.Abstractions.NullLogger<VisitRecordRepository>.Instance).UpdateAsync(record, Principalities("Manager"));

            var values = server.Commands.Single().Values;
            // Positions 29, 30 and 31 must carry suites, manual variables and test costs, so the
            // grid mode made while mapping must turn back into the same three booleans.
            Assert.Equal((suites, manualVariables, testCosts), ((bool)values[29], (bool)values[30], (bool)values[31]));
        }

        // Data 5 breaches rules 1 and 2; the only plan is on rule 1, so rule 2's breach stays unassigned (as in the paged list).
        [Fact]
        public async Task BreachSummary_OneDataPointBreachingTwoRules_EachBreachTakesOnlyItsOwnRulesPlans()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            // Both breach rows share data id 5 and importance 700, and the single plan row is tied
            // to rule 1 only.
            server.Answer("usp_ActionCentre_BreachList", ScriptedServer.RowsOf<RENBEBEX.DAL.Results.ActionCentre.usp_ActionCentre_BreachList_Result>(context,
                    new() { ["lDataID"] = 5L, ["lThresholdRuleID"] = 1, ["lImportance"] = 700 },
                    new() { ["lDataID"] = 5L, ["lThresholdRuleID"] = 2, ["lImportance"] = 700 }))
                .Answer("usp_ActionCentre_ListPlansForBreaches", ScriptedServer.RowsOf<RENBEBEX.DAL.Results.ActionCentre.BreachActionPlanResult>(context,
                    new Dictionary<string, object> { ["lDataId"] = 5L, ["lThresholdRuleId"] = 1, ["lActionPlanId"] = 9, ["lPlanStatusId"] = 1 }));

            var summary = await new RENBEBEX.DAL.Repositories.ActionCentre.ActionPlanRepository(new Lazy<DataDBContext>(context), Mapper).GetBreachSummaryAsync(3, default);

            var upper = summary.Single(x => x.Severity == RENBEBEX.BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit);
            // Within the UpperLimit band the summary must show 1 open and 1 unassigned, the
            // unassigned one being rule 2's breach.
            Assert.Equal((1, 1), (upper.Open, upper.Unassigned));
        }

        [Fact]
        public async Task FilterUpdate_OfAFilterNoLongerStored_ReturnsFalse()
        {
            var server = new ScriptedServer();

            // No rows are scripted, so the lookup of filter 8 finds nothing and the update returns
            // false.
            var updated = await new RENBEBEX.DAL.Repositories.Filters.FilterRepository(Context(server), Mapper).UpdateFilterAsync(new RENBEBEX.BOL.Domain.Filters.Filter { Id = 8, Name = "North" });

            Assert.False(updated);
        }

        // Schedule6FormManager looks up the signed-in user's contact and goes on without one when none is found.
        [Fact]
        public async Task Contact_OfAnIdOrUserWithNoContact_IsNone()
        {
            var repository = new RENBEBEX.DAL.Repositories.Contacts.ContactRepository(Context(new ScriptedServer()), Mapper);

            // With nothing scripted, both lookups must return null.
            Assert.Equal((null, null), (await repository.GetContactByIdAsync(9), await repository.GetContactByUserIdAsync(9)));
        }

        [Fact]
        public void PermitNumber_OfAPlanWhoseBreachesHaveNoPermit_IsNoPermit()
        {
            var server = new ScriptedServer();
            using var context = new DataDBContext(server.Options<DataDBContext>(), 3);
            server.Answer("usp_ActionCentre_BreachesForActionPlan", ScriptedServer.RowsOf<RENBEBEX.DAL.Results.ActionCentre.ThresholdBreachForActionPlanResult>(context, new Dictionary<string, object> { ["lDataID"] = 5L }));

            // The lazy context field is set through an object initializer. The breach row sets
            // only a data id, so every other column is at its default.
            var permit = new RENBEBEX.DAL.Repositories.ActionCentre.ActionCentreRepository { _lazyEntities = new Lazy<DataDBContext>(context) }.GetPermitNumber(3, 7);

            Assert.Equal("NOPERMIT", permit);
        }

        // A value read as stored may be gone by the time the batch is updated (deleted meanwhile).
        [Fact]
        public async Task UdfValueUpdate_OfAValueWhoseRowIsGone_SkipsIt()
        {
            var values = new[] { new RENBEBEX.BOL.Domain.UserDefinedFields.UdfValue { UdfId = 2, ObjectId = 40, TextValue = "x" } };

            // Nothing is scripted, so the stored row is not found, the value is skipped and the
            // method returns false.
            var updated = await new RENBEBEX.DAL.Repositories.UserDefinedFields.UdfValueRepository(Context(new ScriptedServer()), Mapper).UpdateUdfValuesAsync(values);

            Assert.False(updated);
        }

        [Fact]
        public async Task CustomUdfValueUpdate_OfAValueWhoseRowIsGone_SkipsIt()
        {
            var values = new[] { new RENBEBEX.BOL.Domain.UserDefinedFields.CustomUserDefinedFieldValue { UdfId = 2, ObjectId = 40, TextValue = "x" } };

            // As with UdfValueRepository, an empty server means no stored row is found, and the
            // result is false.
            var updated = await new RENBEBEX.DAL.Repositories.UserDefinedFields.CustomUserDefinedFieldValueRepository(Context(new ScriptedServer()), Mapper).UpdateValuesAsync(values);

            Assert.False(updated);
        }
    }
}
