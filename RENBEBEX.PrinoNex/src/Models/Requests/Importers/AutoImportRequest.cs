/*
 * Holds an importer definition as one object graph: the importer's own settings, an optional
 * schedule and a list of named parameter values. AutoImportRequest owns a nested
 * ScheduledImporterRequest and a sequence of ScheduledImporterParameterRequest items, so a whole
 * importer can arrive in one request. No member checks ranges or consistency; values arrive
 * exactly as sent.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Requests.Importers
{
    public class AutoImportRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so a request with no clone source can be told apart from an id of zero.
        /// </summary>
        public int? ClonedId { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string PreProcessScript { get; set; }
        public string Comment { get; set; }
        public string Culture { get; set; }
        public ImporterDateFormat DateFormat { get; set; }
        /// <summary>
        /// BaseStyle, EmbedFilter and EmbedSplitCharacters start as empty strings; every other
        /// string here starts null unless sent.
        /// </summary>
        public string BaseStyle { get; set; } = string.Empty;
        public string ColumnSeparator { get; set; }
        public string StringDelimiter { get; set; }
        /// <summary>
        /// These six lookup ids are nullable, so each can be left unset rather than pointing at an
        /// id of zero.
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
        /// <summary>
        /// A nullable enum, unlike DateFormat above, so the request can leave duplicate handling
        /// unstated.
        /// </summary>
        public ImporterDuplicateHandling? DuplicateHandling { get; set; }
        public bool AutoApproveCommittedRecords { get; set; }
        public bool MultipleHeaderRows { get; set; }
        public bool EnableSampleReconciliation { get; set; }
        public bool AssumeBlankEntriesAreSameAsRowAbove { get; set; }
        public string BlankReplacementValue { get; set; }
        public string ErrorValue { get; set; }
        public string ErrorReplacementValue { get; set; }
        /// <summary>
        /// A plain int, so zero or negative values are not rejected here.
        /// </summary>
        public int EmbedMinimumCharacters { get; set; }
        public string EmbedFilter { get; set; } = string.Empty;
        public bool EmbedSplitOnSpace { get; set; }
        public string EmbedSplitCharacters { get; set; } = string.Empty;
        public bool EmbedLinkToBatch { get; set; }
        public bool EmbedMatchToSamplePoint { get; set; }
        public bool EmbedMatchToSampleRef { get; set; }
        public bool EmbedMatchToLabRef { get; set; }
        /// <summary>
        /// Null unless the caller sends a schedule; no default instance is created.
        /// </summary>
        public ScheduledImporterRequest ScheduledImporter { get; set; }
        /// <summary>
        /// Starts as an empty list so a fresh instance can be enumerated without a null check, but
        /// the public setter still lets it be replaced, including with null.
        /// </summary>
        public IEnumerable<ScheduledImporterParameterRequest> ScheduledImporterParameters { get; set; } = new List<ScheduledImporterParameterRequest>();
    }

    public class ScheduledImporterParameterRequest
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public bool Encrypted { get; set; }
    }

    public class ScheduledImporterRequest
    {
        public int Id { get; set; }
        public int ImporterId { get; set; }
        public System.DateTime GetDataFrom { get; set; }
        public System.DateTime NextCheckOn { get; set; }
        /// <summary>
        /// A bare count read beside FrequencyUnit; neither is range-checked here, so zero or
        /// negative counts pass through.
        /// </summary>
        public int Frequency { get; set; }
        public RENBEBEX.BOL.Domain.Enums.ScheduledTasks.FrequencyUnit FrequencyUnit { get; set; }
    }
}
