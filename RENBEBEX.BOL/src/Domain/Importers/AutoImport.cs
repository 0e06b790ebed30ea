/*
 * Configuration of an automatic import: name, location, base style, a pre-process script and
 * comment, parsing settings (culture, date format, column separator, string delimiter), status and
 * last-update details. It also holds optional default ids for the imported objects, flags for
 * trimming, creating objects, committing, approving, retaining files and handling duplicates,
 * blanks and errors, embed options, and an optional schedule with its parameters.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Extensions;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class AutoImport
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Location { get; set; }
        public string BaseStyle { get; set; } = string.Empty;
        public string PreProcessScript { get; set; }
        public string Comment { get; set; }
        public string Culture { get; set; }
        public ImporterDateFormat DateFormat { get; set; }
        public string ColumnSeparator { get; set; }
        public string StringDelimiter { get; set; }
        public Status Status { get; set; }
        public string UpdateUserName { get; set; }
        public int? UpdateUserId { get; set; }
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// Each default object id is nullable, so any of them can be left unset independently.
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
        /// Nullable, unlike the boolean flags around it, so duplicate handling can be left unset.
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
        /// The Embed settings form one group; the filter and split characters default to empty
        /// strings rather than null.
        /// </summary>
        public int EmbedMinimumCharacters { get; set; }
        public bool EmbedSplitOnSpace { get; set; }
        public string EmbedFilter { get; set; } = string.Empty;
        public string EmbedSplitCharacters { get; set; } = string.Empty; 
        public bool EmbedLinkToBatch { get; set; }
        public bool EmbedMatchToSamplePoint { get; set; }
        public bool EmbedMatchToSampleRef { get; set; }
        public bool EmbedMatchToLabRef { get; set; }
        public ScheduledImporter ScheduledImporter { get; set; }
        /// <summary>
        /// The parameters default to an empty list, but the property is settable, so a caller can
        /// replace it; ScheduledImporter has no default and starts null.
        /// </summary>
        public IEnumerable<ScheduledImporterParameter> ScheduledImporterParameters { get; set; } = new List<ScheduledImporterParameter>();
    }
}
