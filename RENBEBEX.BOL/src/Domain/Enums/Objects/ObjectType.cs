using RENBEBEX.BOL.Domain.SampleTemplates;
namespace RENBEBEX.BOL.Domain.Enums.Objects;

/// <summary>
/// Values are stored and not contiguous, so a new type needs a number not yet used.
/// </summary>
public enum ObjectType
{
    SamplePoint = 1,
    Site = 2,
    SamplePointGroup = 3,
    Variable = 4,
    VariableSuite = 5,
    Batch = 6,
    Selection = 7,
    Threshold = 8,
    ThresholdLevel = 9,
    DataSource = 10,
    Contact = 14,
    Document = 15,
    Datum = 19,
    OtherType = 24,
    Unit = 26,
    ImportData = 28,
    CalculationGroup = 29,
    Calculation = 30,
    Aggregate = 31,
    AutoImport = 32,
    /// <summary>
    /// The jump from 32 to 86 leaves the numbers between unused here.
    /// </summary>
    CalculationSuite = 86,
    Mapping = 89,
    DataSourceFamily = 91,
    EmailAlert = 92,
    EmailAccountSettings = 93,
    ScheduledTask = 95,
    Compliance = 96,

    ThresholdLevelType = 98,
    SampleType = 99,
    MonitoringSchedule = 100,
    VisitRecord = 101,
    SelectionFolder = 102,
    Constant = 106,
    SamplePointCategory = 108,
    TranslationGrid = 110,

    SampleTemplate = 112,
    Sample = 113,
    SiteGroup = 114,

    ReportFolder = 116,

    FactorGrid = 118,
    CustomCalculation = 119,

    /// <summary>
    /// 144 follows 119, and the gap between is unused here.
    /// </summary>
    TaskRecord = 144,
    LabReference = 145,

    /// <summary>
    /// Declared before 147, but the values are explicit; 146 is still unused.
    /// </summary>
    ContainerType = 148,

    ScheduledTaskFolder = 147,
    Preservative = 149,

    ThresholdRule = 152,
    ThresholdBreach = 153,
    Header = 162,

    ActionPlan = 163,

    /// <summary>
    /// 160 is declared after 163, so the order here does not sort by value.
    /// </summary>
    Obligation = 160,

    CompletenessChecker = 167,
    MonitoringScheduleFolder = 172,
    ObligationCondition = 175,
    SampleTemplateFolder = 177,
    ObligationGroup = 178,
    DataQualifier = 179,

    Lithology = 180,
    Construction = 181,
    Fill = 182,
    ThresholdFolder = 183,
    MultiColumnAlias = 185,
    /// <summary>
    /// The last value is 187; a new type needs a number not yet used, not the next line's place.
    /// </summary>
    CalculationRun = 187,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Department = 188,
    Location = 189,
    MonitoringProject = 190,
    SampleGauging = 191,
    EnvironmentalDataType = 192,
    // The names the web app uses: calendar event types (CalendarProfile), redirect targets (ObjectRedirectFactory) and the
    // types its ObjectAccessManager gates by feature and supervisor role; stored values unknown, numbered after the existing ones.
    ActionPlanTask = 193,
    BatchImporterSampleCalendar = 194,
    Warning = 195,
    Analysis = 196,
    ThresholdSet = 197,
    LinkedDocument = 198,
    Meter = 199,
    MeterGroup = 200,
    MeterDataFile = 201,
    MeterGroupDataFile = 202,
    MeterApiImport = 203,
    DataImport = 204,
    DataIntegration = 205,
    Area = 206,
    Attribute = 207,
    Regulator = 208,
    Report = 209,
    ComplianceForm = 210,
    Rule = 211,
    DatabaseConnection = 212,
    CustomSection = 213,
    ModuleCreation = 214,
    ModuleConfiguration = 215,
    Configuration = 216,
    Module = 217,
    Setting = 218,
    Question = 219,
    Response = 220,
    ReportDefinition = 221,
    MonitoringPoint = 222,
    ObligationConfiguration = 223,
    ObligationDateTrigger = 224,
    SenUser = 225,
    SenUserGroup = 226,
    BuildingsFacilitiesObject = 227,
    DataSourceFile = 228,
    WorkflowTaskItem = 229,
    PublishingSection = 230,
    // The names ObjectLogRepository uses for the types it queries and reports together. Their stored values
    // are unknown but for the two groups: it reports the stored 117 rows as StatisticalInstance and the 109 rows as Location,
    // which it queries with StatisticalGroup and LocationGroup. The others are numbered after the existing ones.
    SamplingPlan = 231,
    FixedSample = 232,
    SampleSpacing = 233,
    VariableSample = 234,
    StatisticalInstance = 235,
    LocationGroup = 109,
    StatisticalGroup = 117,
    // Also named by the web app: the map areas whose user-defined fields SelectionMapAreasApiController loads and the
    // obligation items UserDefinedFieldController offers fields for; stored values unknown, numbered after the existing ones.
    MapArea = 236,
    ObligationItems = 237,
    // The photo types the web app's PhotoApiController looks up by type and date, with no object; stored values unknown,
    // numbered after the existing ones.
    Property = 238,
    Asset = 239
}
