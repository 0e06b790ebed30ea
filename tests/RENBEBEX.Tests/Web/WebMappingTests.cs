/*
 * Checks the web assembly's AutoMapper profiles through one mapper that is built once from every
 * profile in the assembly holding ThresholdProfile. Each test maps a domain object and asserts the
 * fields the profiles derive: the caller-supplied name of the all-items folder, update info
 * gathered into one object, carried collections, import status codes translated for the calendar,
 * a breach turned into a calendar event, and percentages when the divisor is zero. The last test
 * builds OptionsProfile on its own and reports any configuration failures other than unmapped
 * members.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Sites;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The web's AutoMapper profiles, loaded from the RENBEBEX.PrinoNex assembly as its Startup loads them (AddAutoMapper over the assemblies).
    /// </summary>
    public class WebMappingTests
    {
        /// <summary>
        /// Static, so every test shares this one configuration. AddMaps registers every profile
        /// found in the given assembly.
        /// </summary>
        private static readonly IMapper Mapper =
            new MapperConfiguration(c => c.AddMaps(typeof(RENBEBEX.PrinoNex.Mappings.Thresholds.ThresholdProfile).Assembly)).CreateMapper();

        [Fact]
        public void ThresholdFolders_TheAllFolderTakesTheCallersName()
        {
            // The folder with Id 0 carries the stored name "stored", and the test expects that
            // name to be replaced; the folder with Id 5 keeps "Rivers".
            var folders = new[] { new ThresholdFolder { Id = 0, Name = "stored" }, new ThresholdFolder { Id = 5, Name = "Rivers" } };
            folders[1].Thresholds.Add(new KeyValuePair<int, string>(9, "pH"));

            // Items passes per-call context to the profiles; the "AllFolderName" entry supplies
            // the name shown for the all folder.
            var responses = Mapper.Map<List<ThresholdFolderResponse>>(folders, o => o.Items["AllFolderName"] = "All thresholds");

            Assert.Equal(new[] { "All thresholds", "Rivers" }, responses.Select(r => r.Name));
            Assert.Equal(9, Assert.Single(responses[1].Thresholds).Key);
        }

        [Fact]
        public void MonitoringScheduleFolder_UpdateInfoGathersTheLastChange()
        {
            var folder = new MonitoringScheduleFolder { Id = 3, Name = "Weekly", UpdateUserId = 7, UpdateUsername = "ann", UpdateDate = new DateTime(2024, 2, 1) };

            // Only the update info is asserted: UpdateUserId, UpdateUsername and UpdateDate land
            // on UpdateInfo as UserId, UserName and Date.
            var response = Mapper.Map<MonitoringScheduleFolderResponse>(folder, o => o.Items["AllFolderName"] = "All");

            Assert.Equal((7, "ann", new DateTime(2024, 2, 1)), (response.UpdateInfo.UserId, response.UpdateInfo.UserName, response.UpdateInfo.Date));
        }

        [Fact]
        public void DetailResponses_CarryTheRecordsUserValuesAndExclusions()
        {
            var udv = new KeyValuePair<int, string>(1, "North");
            // The collection initializers add items to collections that the domain objects already
            // create, so those properties must be non-null after construction.
            var schedule = new MonitoringSchedule { Exclusions = { new ExcludedObject { ObjectId = 8 } } };

            Assert.Equal(udv, Assert.Single(Mapper.Map<SiteResponse>(new Site { UserDefinedValues = { udv } }).UserDefinedValues));
            Assert.Equal(udv, Assert.Single(Mapper.Map<SamplePointResponse>(new SamplePoint { UserDefinedValues = { udv } }).UserDefinedValues));
            Assert.Equal(udv, Assert.Single(Mapper.Map<SampleTemplateResponse>(new SampleTemplate { UserDefinedValues = { udv } }).UserDefinedValues));
            Assert.Equal(8, Assert.Single(Mapper.Map<MonitoringScheduleResponse>(schedule).Exclusions).ObjectId);
        }

        [Fact]
        public void SampledDate_StatusIdIsTheCalendarCodeOfTheImportStatus()
        {
            // RecordCount 4 comes back as a long Count.
            var failed = Mapper.Map<SampledDateResponse>(new BatchSampledDate { ImportSummaryStatusId = 2, RecordCount = 4 });
            var unknown = Mapper.Map<SampledDateResponse>(new BatchSampledDate { ImportSummaryStatusId = 999 });

            Assert.Equal((6, 4L), (failed.StatusId, failed.Count));
            // An import status id with no matching calendar code maps to 0.
            Assert.Equal(0, unknown.StatusId);
        }

        [Fact]
        public void Breach_IsAWarningEventAtItsTimeOnItsThresholdsRow()
        {
            // The expected event prefixes the threshold id with "TB", giving "TB12". Its start is
            // formatted as year-month-day and 24-hour time with seconds, so 14:30 gives
            // "2024-03-05 14:30:00". The level name becomes the title.
            var breach = new BreachedData { ThresholdId = 12, ThresholdLevelName = "High", Date = new DateTime(2024, 3, 5, 14, 30, 0) };

            var calendarEvent = Mapper.Map<CalendarEvent>(breach);

            Assert.Equal(("TB12", "2024-03-05 14:30:00", "High", ObjectType.Warning), (calendarEvent.ResourceId, calendarEvent.Start, calendarEvent.Title, calendarEvent.Type));
        }

        [Fact]
        public void ObligationStatus_SchedulesObtainedWhereNoneWereExpectedCountAsFullyMonitored()
        {
            var status = new ObligationStatus();
            // No schedules expected but 3 obtained: the zero divisor must give 100 percent.
            status.Breakdowns.Add(new ObligationConditionBreakdown { ExpectedSchedules = 0, ObtainedSchedules = 3 });

            Assert.Equal(100, Mapper.Map<ObligationStatusResponse>(status).TotalMonitoringPercentage);
        }

        [Fact]
        public void ObligationStatus_TasksCompletedWhereNoneWereRunCountAsFullyMet()
        {
            var breakdown = new ObligationConditionBreakdown { TasksRun = 0, TasksCompleted = 2 };
            var status = new ObligationStatus();
            status.Breakdowns.Add(breakdown);

            Assert.Equal(100, Mapper.Map<ObligationStatusResponse>(status).TotalTasksPercentage);
            // The same breakdown goes through the widget view model, which must also give 100, so
            // the mapping and the widget agree on this case.
            Assert.Equal(100, new RENBEBEX.PrinoNex.Models.ViewModels.Obligations.ObligationConditionStatusWidgetViewModel(new[] { breakdown }).TotalTasksPercentage);
        }

        [Fact]
        public void OptionsProfile_DeclaresEachMapOnce()
        {
            // Only OptionsProfile is loaded, so every failure reported comes from its own maps.
            var configuration = new MapperConfiguration(c => c.AddProfile<RENBEBEX.PrinoNex.Mappings.Options.OptionsProfile>());

            var failures = RENBEBEX.Tests.GatewayRepositories.MappingValidation.FailuresOtherThanUnmappedMembers(configuration);

            // When the assertion fails, each failure message appears on its own line.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
