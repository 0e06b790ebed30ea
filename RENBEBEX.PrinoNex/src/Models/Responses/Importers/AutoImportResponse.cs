/*
 * Carries an automatic importer's full setup: source location and parsing rules, default object
 * ids, handling flags, embed options, and an optional schedule with its parameters.
 * AutoImportResponse holds the two schedule types defined below it and inherits shared entity
 * fields from StandardEntityResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importers
{
    public class AutoImportResponse : Responses.Objects.StandardEntityResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// Strings here with no initializer start as null until set, unlike BaseStyle and the Embed
        /// strings, which start empty.
        /// </summary>
        public string Name { get; set; }
        public string Location { get; set; }
        public string PreProcessScript { get; set; }
        public string Comment { get; set; }
        public string Culture { get; set; }
        public BOL.Domain.Enums.Importing.ImporterDateFormat DateFormat { get; set; }
        public string ColumnSeparator { get; set; }
        public string StringDelimiter { get; set; }
        public BOL.Domain.Enums.Objects.Status Status { get; set; }
        /// <summary>
        /// Nullable ids, so null means no default object of that kind is given.
        /// </summary>
        public int? VariableId { get; set; }
        public int? UnitId { get; set; }
        public int? SiteId { get; set; }
        public int? SamplePointId { get; set; }
        public int? DataSourceId { get; set; }
        public int? SampleTypeId { get; set; }
        public string RecordComment { get; set; }
        public bool TrimSpaces { get; set; }
        public bool CreateMissingObjects { get; set; }
        public bool AutomaticallyCommit { get; set; }
        public bool RetainFullFileOnFailure { get; set; }
        public bool RetainFullFileOnUnresolvedColumn { get; set; }
        public bool ClearUncommittedOnCompletion { get; set; }
        public BOL.Domain.Enums.Importing.ImporterDuplicateHandling DuplicateHandling { get; set; }
        public bool AutoApproveCommittedRecords { get; set; }
        public bool MultipleHeaderRows { get; set; }
        public bool EnableSampleReconciliation { get; set; }
        public string BaseStyle { get; set; } = string.Empty;
        public bool AssumeBlankEntriesAreSameAsRowAbove { get; set; }
        public string BlankReplacementValue { get; set; }
        public string ErrorValue { get; set; }
        public string ErrorReplacementValue { get; set; }
        /// <summary>
        /// A plain int, so zero when unset.
        /// </summary>
        public int EmbedMinimumCharacters { get; set; }
        public bool EmbedSplitOnSpace { get; set; }
        public string EmbedFilter { get; set; } = string.Empty;
        public string EmbedSplitCharacters { get; set; } = string.Empty;
        public bool EmbedLinkToBatch { get; set; }
        public bool EmbedMatchToSamplePoint { get; set; }
        public bool EmbedMatchToSampleRef { get; set; }
        public bool EmbedMatchToLabRef { get; set; }
        /// <summary>
        /// No initializer, so this stays null when no schedule is attached.
        /// </summary>
        public ScheduledImporterResponse ScheduledImporter { get; set; }
        /// <summary>
        /// Settable and starts as an empty list, so it is not null unless a caller assigns null.
        /// </summary>
        public IEnumerable<ScheduledImporterParameterResponse> ScheduledImporterParameters { get; set; } = new List<ScheduledImporterParameterResponse>();
    }

    /// <summary>
    /// One named value passed to a scheduled importer, with a flag carried beside it.
    /// </summary>
    public class ScheduledImporterParameterResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        /// <summary>
        /// Only carried next to Value; nothing in this type changes Value according to the flag.
        /// </summary>
        public bool Encrypted { get; set; }
    }

    /// <summary>
    /// Timing for a scheduled importer, linked to its importer by ImporterId.
    /// </summary>
    public class ScheduledImporterResponse
    {
        public int Id { get; set; }
        public int ImporterId { get; set; }
        /// <summary>
        /// Non-nullable DateTime values, so an unset one holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime GetDataFrom { get; set; }
        public DateTime NextCheckOn { get; set; }
        /// <summary>
        /// Frequency and FrequencyUnit are two separate fields; this type does not combine them.
        /// </summary>
        public int Frequency { get; set; }
        public BOL.Domain.Enums.ScheduledTasks.FrequencyUnit FrequencyUnit { get; set; }
    }
}
