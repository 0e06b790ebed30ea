/*
 * Holds the settings of one importer as a property bag, filled either field by field, through the
 * five-argument constructor with a few summary values, or from an AutoImportResult row whose
 * integer flags become booleans. Two computed properties translate between the stored separator
 * and delimiter characters and their enum forms, so callers can work with either. Setting an enum
 * rewrites the underlying string, and reading it works the enum out again from that string each
 * time. The scheduling properties are not filled by any constructor here and stay null until a
 * caller assigns them.
 */
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace BOL.ClientData
{
    public class Importer
    {
        #region Member Variables
        public string sName { get; set; }
        public string sBaseStyle { get; set; }
        public int lAutoImportID { get; set; }
        public string sEmbedFilter { get; set; }
        public bool bHasPreProcessScript { get; set; }
        /// <summary>
        /// Raw column separator character; ColumnSeparatorValue reads and writes this same field,
        /// so the two cannot disagree.
        /// </summary>
        public string sSeparator { get; set; }
        public string sPreProcessScript { get; set; }
        public string DefaultComment { get; set; }
        public bool CreateMissingResolves { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Raw string delimiter character, shared with StringDelimiterValue in the same way as
        /// sSeparator.
        /// </summary>
        public string StringDelimeter { get; set; }
        /// <summary>
        /// Nullable, but the AutoImportResult constructor always sets true or false here; null only
        /// appears on objects built some other way.
        /// </summary>
        public bool? TrimSpaces { get; set; }
        public string BlankReplacement { get; set; }
        public string ErrorValue { get; set; }
        public string ErrorReplacement { get; set; }
        public bool? AutoCommit { get; set; }
        public bool? RetainFullFileOnIssue { get; set; }
        public bool? ClearUncommittedWhenDone { get; set; }
        public bool? RetainFullFileOnUnresolvedColumn { get; set; }
        public bool DetectHeadersOverMultipleRows { get; set; }
        public bool? DoNotAutomaticallyCommitDuplicates { get; set; }
        public int? DateFormat { get; set; }
        public bool? AutoApproveRecords { get; set; }
        public string EmbedFileTypes { get; set; }
        public bool? EmbedLinkOnBatch { get; set; }
        public bool? EmbedLinkOnSamplePoint { get; set; }
        public bool? EmbedLinkOnSampleRef { get; set; }
        public bool? EmbedLinkOnLabRef { get; set; }
        public string Comment { get; set; }
        public string UpdateUser { get; set; }
        public int? UpdateUserId { get; set; }
        public bool? ClearDuplicatesWhenDone { get; set; }
        public bool? AssumeBlankEntriesAreSameAsRowAbove { get; set; }
        public string ImporterCulture { get; set; }
        public bool ApplySampleReconciliation { get; set; }

        public int? lVariableID { get; set; }
        public int? lUnitID { get; set; }
        public int? lSiteID { get; set; }
        public int? lSamplePointID { get; set; }
        public int? lSourceID { get; set; }
        public int? lSampleTypeID { get; set; }

        public string EmbeddedFileLinkingSplitCharacters { get; set; }
        public bool EmbeddedFileLinkingSplitOnSpace { get; set; }
        /// <summary>
        /// Stored as a byte, so the minimum character count ranges from 0 to 255.
        /// </summary>
        public byte EmbeddedFileLinkingMinimumCharacters { get; set; }

        #endregion

        #region CollectionProperties

        public RENBEBEX.BOL.Domain.Importers.ScheduledImporter ScheduledImporter { get; set; }

        public IEnumerable<RENBEBEX.BOL.Domain.Importers.ScheduledImporterParameter> ScheduledImporterParameters { get; set; }

        #endregion

        #region Constructors

        public Importer() { }

        /// <summary>
        /// Sets only the identifier, name, base style, embed filter and pre-process flag; every
        /// other property keeps its default of null, false or zero.
        /// </summary>
        public Importer(int plAutoImportID, string psName, string psBaseStyle, string psEmbedFilter, bool pbHasPreProcessScript)
        {
            sName = psName;
            sBaseStyle = psBaseStyle;
            lAutoImportID = plAutoImportID;
            sEmbedFilter = psEmbedFilter;
            bHasPreProcessScript = pbHasPreProcessScript;

        }

        /// <summary>
        /// Copies a data-layer row into this object, some fields under different names. Integer
        /// flags are compared with 1, so only exactly 1 becomes true and 0 or any other value
        /// becomes false; the remaining fields are copied across as they are.
        /// </summary>
        public Importer(AutoImportResult r)
        {
            lAutoImportID = r.lAutoImportID;
            sName = r.sName;
            Location = r.sLocation;
            sBaseStyle = r.sBaseStyle;
            sSeparator = r.sSeperator;
            StringDelimeter = r.sStringIndicator;
            // For example, bTrim of 1 gives TrimSpaces true, while 0 or 2 gives false.
            TrimSpaces = (r.bTrim == 1);
            CreateMissingResolves = (r.bCreateMissedResolves == 1);
            BlankReplacement = r.sBlankReplacementValue;
            ErrorValue = r.sErrorValue;
            ErrorReplacement = r.sErrorReplacement;
            AutoCommit = (r.bCommit == 1);
            RetainFullFileOnIssue = (r.bAllFail == 1);
            ClearUncommittedWhenDone = (r.bClearAll == 1);
            RetainFullFileOnUnresolvedColumn = (r.bForceResolveColumn == 1);
            DetectHeadersOverMultipleRows = r.bMultiRowHeader;
            sPreProcessScript = r.sPreProcessScript;
            DoNotAutomaticallyCommitDuplicates = r.bDoNotOverwrite;
            DateFormat = r.lDateFormat;
            AutoApproveRecords = r.bAutoApproved;
            // The row's embed filter lands in EmbedFileTypes, not sEmbedFilter, which this
            // constructor leaves null.
            EmbedFileTypes = r.sEmbedFilter;
            EmbedLinkOnBatch = r.bEmbedBatch;
            EmbedLinkOnSamplePoint = r.bEmbedSamplePoint;
            EmbedLinkOnSampleRef = r.bEmbedSampleReference;
            EmbedLinkOnLabRef = r.bEmbedLabReference;
            EmbeddedFileLinkingMinimumCharacters = r.yEmbeddedFileLinkingMinimumCharacters;
            EmbeddedFileLinkingSplitCharacters = r.sEmbeddedFileLinkingSplitCharacters;
            EmbeddedFileLinkingSplitOnSpace = r.bEmbeddedFileLinkingSplitOnSpace;
            Comment = r.sComment;
            // The row's record comment becomes DefaultComment, while its general comment went to
            // Comment just above.
            DefaultComment = r.sRecordComment;
            UpdateUser = r.UpdateUsername;
            UpdateUserId = r.lUpdateUserID;
            ClearDuplicatesWhenDone = r.bClearDuplicates;
            // Taken from the row's bDropDown column.
            AssumeBlankEntriesAreSameAsRowAbove = r.bDropDown;

            lVariableID = r.lVariableID;
            lUnitID = r.lUnitID;
            lSiteID = r.lSiteID;
            lSamplePointID = r.lSamplePointID;
            lSourceID = r.lSourceID;
            lSampleTypeID = r.lSampleTypeID;
            ImporterCulture = r.sImporterCulture;
            ApplySampleReconciliation = r.bEnableSampleReconciliation;
        }
        #endregion
        /// <summary>
        /// Maps the stored character to an enum; any other value, including null, empty or
        /// multi-character strings, reads as ColumnSeparatorType.Null.
        /// </summary>
        public ColumnSeparatorType ColumnSeparatorValue
        {
            get
            {
                switch (sSeparator)
                {
                    case ",": return ColumnSeparatorType.Comma;
                    case ".": return ColumnSeparatorType.Period;
                    case ":": return ColumnSeparatorType.Colon;
                    case ";": return ColumnSeparatorType.Semicolon;
                    case "~": return ColumnSeparatorType.Tilde;
                    case " ": return ColumnSeparatorType.Space;
                    case "\t": return ColumnSeparatorType.Tab;
                    default: return ColumnSeparatorType.Null;
                }
            }

            // Writing Null or an unlisted enum value stores an empty string, so an unrecognised
            // separator read and written back becomes empty; for example a stored "|" reads as
            // Null and is then saved as "".
            set
            {
                switch (value)
                {
                    case ColumnSeparatorType.Comma: sSeparator = ","; break;
                    case ColumnSeparatorType.Period: sSeparator = "."; break;
                    case ColumnSeparatorType.Colon: sSeparator = ":"; break;
                    case ColumnSeparatorType.Semicolon: sSeparator = ";"; break;
                    case ColumnSeparatorType.Tilde: sSeparator = "~"; break;
                    case ColumnSeparatorType.Space: sSeparator = " "; break;
                    case ColumnSeparatorType.Tab: sSeparator = "\t"; break;
                    default: sSeparator = ""; break;
                }
            }
        }

        /// <summary>
        /// Same scheme as ColumnSeparatorValue for the four supported quote characters; anything
        /// else, including null or empty, reads as StringDelimiterType.Null.
        /// </summary>
        public StringDelimiterType StringDelimiterValue
        {
            get
            {
                switch (StringDelimeter)
                {
                    case "\"": return StringDelimiterType.DoubleQuotes;
                    case "'": return StringDelimiterType.SingleQuotes;
                    case "`": return StringDelimiterType.BackTick;
                    case "#": return StringDelimiterType.Hash;
                    default: return StringDelimiterType.Null;
                }
            }

            // Null or an unlisted value sets StringDelimeter to an empty string rather than to
            // null.
            set
            {
                switch (value)
                {
                    case StringDelimiterType.DoubleQuotes: StringDelimeter = "\""; break;
                    case StringDelimiterType.SingleQuotes: StringDelimeter = "'"; break;
                    case StringDelimiterType.BackTick: StringDelimeter = "`"; break;
                    case StringDelimiterType.Hash: StringDelimeter = "#"; break;
                    default: StringDelimeter = ""; break;
                }
            }
        }
    }
}
