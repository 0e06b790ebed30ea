/*
 * Defines request shapes for data points, map images, selections and selection folders.
 * DataPointRequestNew holds the editable fields of a reading, and DataPointDetailedRequest adds
 * the sample point, variable, source, sample type, references and dates that place it;
 * DeleteSelectionRequest, SaveSelectionRequest and UpdateStoredSelectionRequest share DbId, Lang
 * and SelectionIds through BaseSelectionRequest. SelectionRequest embeds RuleRequest sequences for
 * sample and lab reference matching. None of these types validate, so ranges and consistency
 * between fields are left to the code that reads them.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.PrinoNex.Models.Requests.MatchRule;
using BOLDomainObjects = RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Selections
{
    /// <summary>
    /// Adds placement fields to everything in DataPointRequestNew; here the ids are non-nullable
    /// ints, so an unsent id arrives as zero.
    /// </summary>
    public class DataPointDetailedRequest : DataPointRequestNew
    {
        public int SamplePointId { get; set; }
        public int VariableId { get; set; }
        public int SourceId { get; set; }
        public int SampleTypeId { get; set; }
        public string SampleRef { get; set; }
        public string LabRef { get; set; }
        /// <summary>
        /// Date and EndDate are both value types, and nothing checks that EndDate is not before
        /// Date.
        /// </summary>
        public System.DateTime Date { get; set; }
        public System.DateTime EndDate { get; set; }
    }

    /// <summary>
    /// Each bound carries a DateOption, a count with a unit and a nullable fixed date side by side;
    /// which of them applies depends on the option and is not decided here.
    /// </summary>
    public class SelectionDateRangeRequest
    {
        public bool IncludeAllDates { get; set; }

        public bool AdvancedOptionsEnabled { get; set; }

        public DateOption StartDateOption { get; set; }

        /// <summary>
        /// StartDateMultiple and EndDateMultiple are plain ints with no sign or range check.
        /// </summary>
        public int StartDateMultiple { get; set; }

        public DateMultipleUnit StartDateUnit { get; set; }

        public System.DateTime? StartDateFixed { get; set; }

        public DateOption EndDateOption { get; set; }

        public int EndDateMultiple { get; set; }

        public DateMultipleUnit EndDateUnit { get; set; }

        public System.DateTime? EndDateFixed { get; set; }
    }

    /// <summary>
    /// Holds the same identity and location fields as DataPointDetailedRequest but as a standalone
    /// type, with StartDate in place of Date; a change to one type is not carried over to the
    /// other.
    /// </summary>
    public class ValidateDataPointRequest
    {
        public long Id { get; set; }

        public int VariableId { get; set; }

        public int SamplePointId { get; set; }

        public int SourceId { get; set; }

        public System.DateTime StartDate { get; set; }

        public System.DateTime EndDate { get; set; }

        public int SampleTypeId { get; set; }

        public double LocationX { get; set; }

        public double LocationY { get; set; }

        public double LocationZ { get; set; }

        public string SampleRef { get; set; }

        public string LabRef { get; set; }
    }

    /// <summary>
    /// The four corner coordinates and the two picture sizes are nullable, so any of them may be
    /// absent; the picture itself travels as a string in PictureBase64 with FileName and
    /// FileDisplay, all three starting empty.
    /// </summary>
    public class AddMapImageRequest
    {
        public double? XBottomLeft { get; set; }

        public double? YBottomLeft { get; set; }

        public double? XTopRight { get; set; }

        public double? YTopRight { get; set; }

        public double? PWidth { get; set; }

        public double? PHeight { get; set; }

        public string FileName { get; set; } = string.Empty;

        public string FileDisplay { get; set; } = string.Empty;

        public string PictureBase64 { get; set; } = string.Empty;
    }

    /// <summary>
    /// A flat data point shape: the value as a string, a date and four non-nullable ids; Text,
    /// Comment and SampleRef start empty while Value starts null.
    /// </summary>
    public class DataPointRequest
    {
        public string Value { get; set; }

        public System.DateTime Date { get; set; }

        public int VariableId { get; set; }

        public int SamplePointId { get; set; }

        public int SampleTypeId { get; set; }

        public int SourceId { get; set; }

        public string Text { get; set; } = string.Empty;

        public string Comment { get; set; } = string.Empty;

        public string SampleRef { get; set; } = string.Empty;
    }

    /// <summary>
    /// Uncertainty, DetectionLimit and AnalysisDate are nullable so each can be left unset, while
    /// the three location coordinates are plain doubles and arrive as zero when not sent.
    /// </summary>
    public class DataPointRequestNew
    {
        public long Id { get; set; }

        public string Value { get; set; }

        public string Comment { get; set; }

        public System.DateTime? AnalysisDate { get; set; }

        public double? Uncertainty { get; set; }

        public double? DetectionLimit { get; set; }

        public string TestMethod { get; set; }

        public string DataQualifier { get; set; }

        public string Udf1 { get; set; }

        public string Udf2 { get; set; }

        public string Udf3 { get; set; }

        public string Udf4 { get; set; }

        public string Udf5 { get; set; }

        public double LocationX { get; set; }

        public double LocationY { get; set; }

        public double LocationZ { get; set; }

        /// <summary>
        /// A sequence of pairs rather than a dictionary, so nothing here stops two entries from
        /// sharing a key.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }

        /// <summary>
        /// Get-only and created empty, so it is never null on a new instance; ids are added to it
        /// rather than assigned as a new list.
        /// </summary>
        public ICollection<int> DocumentIds { get; } = new List<int>();

        /// <summary>
        /// Two independent flags; nothing here stops both from being true at once.
        /// </summary>
        public bool ValueWasUpdated { get; set; }

        public bool OnlyCommentWasUpdated { get; set; }
    }

    /// <summary>
    /// Updates placement and display of a stored picture named by PictureId; the corners and
    /// Opacity are nullable, while Visible always carries true or false.
    /// </summary>
    public class MapImageSaveRequest
    {
        public int PictureId { get; set; }

        public double? XBottomLeft { get; set; }

        public double? XTopRight { get; set; }

        public double? YBottomLeft { get; set; }

        public double? YTopRight { get; set; }

        public bool Visible { get; set; }

        public double? Opacity { get; set; }
    }

    /// <summary>
    /// Describes a whole selection: name, date window, included sites, sample points, variables,
    /// data sources, sample types and qualifiers, value and reference filters, status, folders,
    /// ownership flags, and time, month and weekday filters. Most groups pair an IncludeAll switch
    /// with an id or OrderedItem sequence; this type does not clear the sequence when the switch is
    /// on.
    /// </summary>
    public class SelectionRequest
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public DateType DateType { get; set; }

        public bool IncludeAllDates { get; set; }

        public DateOption DateOption { get; set; }

        public System.DateTime? StartDate { get; set; }

        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// DateMultiple is a bare int read beside DateMultipleUnit, unchecked here, while StartDate
        /// and EndDate are separate nullable fixed values.
        /// </summary>
        public int DateMultiple { get; set; }

        public DateMultipleUnit DateMultipleUnit { get; set; }

        public bool IncludeAllSites { get; set; }

        public IEnumerable<int> SiteIds { get; set; }

        /// <summary>
        /// Unlike the other id sequences, SiteGroupIds is get-only and starts empty, so it can only
        /// be filled, never replaced or set to null.
        /// </summary>
        public ICollection<int> SiteGroupIds { get; } = new List<int>();

        public bool IncludeAllSamplePoints { get; set; }

        public IEnumerable<BOLDomainObjects.OrderedItem> SamplePoints { get; set; }

        public IEnumerable<int> SamplePointGroupIds { get; set; }

        public IEnumerable<int> SamplePointTypeIds { get; set; }

        public bool IncludeAllVariables { get; set; }

        public IEnumerable<BOLDomainObjects.OrderedItem> Variables { get; set; }

        public IEnumerable<int> VariableSuiteIds { get; set; }

        public bool IncludeAllDataSources { get; set; }

        public IEnumerable<BOLDomainObjects.OrderedItem> DataSources { get; set; }

        public IEnumerable<int> DataSourceFamilyIds { get; set; }

        public bool IncludeAllSampleTypes { get; set; }

        public IEnumerable<BOLDomainObjects.OrderedItem> SampleTypes { get; set; }

        public bool IncludeAllDataQualifiers { get; set; }

        public IEnumerable<int> DataQualifierIds { get; set; }

        public IEnumerable<string> Reports { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either side can stay open; nothing here checks that
        /// ValueGreaterThan is below ValueLessThan.
        /// </summary>
        public double? ValueGreaterThan { get; set; }

        public double? ValueLessThan { get; set; }

        public IEnumerable<RuleRequest> SampleRefMatches { get; set; }

        public IEnumerable<RuleRequest> LabRefMatches { get; set; }

        public BOLDomainObjects.StatusFilter StatusFilter { get; set; }

        public bool BreachesOnly { get; set; }

        public IEnumerable<KeyValuePair<int, string>> Folders { get; set; }

        public int UserId { get; set; }

        public bool IsMyPrivateSelection { get; set; }

        public bool IsPublicSelection { get; set; }

        public bool IsFiltered { get; set; }

        public bool AdvancedOptionsEnabled { get; set; }

        /// <summary>
        /// These end settings are nullable, unlike DateOption, DateMultiple and DateMultipleUnit
        /// above, so each can be left out of a request.
        /// </summary>
        public DateOption? EndDateOption { get; set; }

        public int? EndDateMultiple { get; set; }

        public DateMultipleUnit? EndDateUnitID { get; set; }

        public bool FilterTime { get; set; }

        /// <summary>
        /// StartTime and EndTime are full DateTime values and are not checked against each other.
        /// </summary>
        public System.DateTime? StartTime { get; set; }

        public System.DateTime? EndTime { get; set; }

        public bool FilterMonth { get; set; }

        /// <summary>
        /// A byte holds 0 to 255 and this type adds no narrower check on either month.
        /// </summary>
        public byte? StartMonth { get; set; }

        public byte? EndMonth { get; set; }

        /// <summary>
        /// Seven separate day flags, all false on a new instance.
        /// </summary>
        public bool FilterMonday { get; set; }

        public bool FilterTuesday { get; set; }

        public bool FilterWednesday { get; set; }

        public bool FilterThursday { get; set; }

        public bool FilterFriday { get; set; }

        public bool FilterSaturday { get; set; }

        public bool FilterSunday { get; set; }
    }

    /// <summary>
    /// A name together with the id of the selection it goes with.
    /// </summary>
    public class SelectionValidateNameRequest
    {
        public string Name { get; set; }
        public int SelectionId { get; set; }
    }

    /// <summary>
    /// Carries a sample point id, a sample date and a switch for showing all variables.
    /// </summary>
    public class VariableDataEntryRequest
    {
        public int SamplePointId { get; set; }

        public System.DateTime SampleDate { get; set; }

        public bool ShowAllVariables { get; set; }
    }

    /// <summary>
    /// A folder name paired with a sequence of selection ids; Selections has no default and may be
    /// null.
    /// </summary>
    public class AddUpdateSelectionFolderRequest
    {
        public string Name { get; set; }

        public IEnumerable<int> Selections { get; set; }
    }

    /// <summary>
    /// Shared by the delete, save and update requests below, so DbId, Lang and SelectionIds travel
    /// with each; SelectionIds is an array with no default and may be null.
    /// </summary>
    public class BaseSelectionRequest
    {
        public int DbId { get; set; }

        public string Lang { get; set; }

        public int[] SelectionIds { get; set; }
    }

    /// <summary>
    /// Adds a single SelectionId beside the inherited SelectionIds array; both may be filled at
    /// once.
    /// </summary>
    public class DeleteSelectionRequest : BaseSelectionRequest
    {
        public int SelectionId { get; set; }
    }

    /// <summary>
    /// SaveSelectionRequest and UpdateStoredSelectionRequest have the same members, a client
    /// Selection plus the base fields, and differ only by type name.
    /// </summary>
    public class SaveSelectionRequest : BaseSelectionRequest
    {
        public BOL.ClientData.Selection Selection { get; set; }
    }

    public class UpdateStoredSelectionRequest : BaseSelectionRequest
    {
        public BOL.ClientData.Selection Selection { get; set; }
    }

    /// <summary>
    /// FolderId is nullable, so a check can be made with no folder id given.
    /// </summary>
    public class ValidateFolderRequest
    {
        public int? FolderId { get; set; }

        public string Name { get; set; }
    }
}
