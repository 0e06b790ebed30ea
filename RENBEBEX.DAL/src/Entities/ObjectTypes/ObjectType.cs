/*
 * Holds five-character code strings, one for each kind of object. The SampleTemplate code matches
 * the DetCode naming used by the template tables, while SampleTemplate itself is the class name.
 * The codes are string constants, and ObjectAccessActivation keeps an integer ObjectTypeId, so the
 * two cannot be compared directly.
 */
namespace RENBEBEX.DAL.Entities.ObjectTypes
{
    /// <summary>
    /// The class is sealed and holds only constants, so its members are used through the class name
    /// with no instance needed.
    /// </summary>
    public sealed class ObjectType
    {
        public const string Aggregate = "AGGRE";
        public const string Alias = "ALIAS";
        public const string Batch = "BATCH";
        public const string Contact = "CNTCT";
        public const string CalculationSuite = "CALCS";
        /// <summary>
        /// The constant names do not follow one pattern, so a code cannot be derived from a name;
        /// each must be looked up here.
        /// </summary>
        public const string Datum_Deleted = "DELDP";
        public const string DataSource = "SOURC";
        public const string DataSourceFamily = "SRCFM";
        public const string EmailAlert = "ALERT";
        public const string Importer = "AUTOI";
        public const string MonitoringSchedule = "MONSC";
        public const string MonitoringScheduleFolder = "MSCFL";
        public const string Obligation = "OBLIG";
        public const string SamplePoint = "SAMPT";
        public const string SamplePointGroup = "GROUP";
        public const string SampleTemplate = "DETCD";
        public const string SampleTemplateFolder = "DETCF";
        public const string Selection = "SELCT";
        public const string SelectionFolder = "SELFL";
        public const string ScheduledTask = "STASK";
        public const string ScheduledTaskFolder = "STKFL";
        public const string Site = "SITES";
        public const string SiteGroup = "SITGR";
        public const string Threshold = "THRHD";
        public const string ThresholdLevelType = "THRLT";
        public const string ThresholdRule = "THRRL";
        public const string ThresholdFolder = "THRHF";
        public const string Variable = "VARIA";
        public const string VariableSuite = "SUITE";
        public const string VisitRecord = "VISIT";
    }
}
