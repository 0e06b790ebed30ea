/*
 * Shapes the response for one sample point and the logs kept under it. SamplePointResponse holds
 * scalar details such as site, order, coordinates, status and flags, and a set of get-only
 * collections that start empty and are filled by adding. ConstructionResponse rows fill its
 * Construction list. SamplePointLogItemResponse rows fill both Lithology and Fill, so one row
 * shape serves two logs.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SamplePoints
{
    /// <summary>
    /// SiteId is a plain int here, unlike the nullable SiteId on the group responses, so every
    /// sample point response carries a site id, with 0 when none is set.
    /// </summary>
    public class SamplePointResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? LongName { get; set; }

        public string? ShortName { get; set; }

        public int SiteId { get; set; }

        public int UpdateUserId { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Two coordinate triples, main and secondary, each with every axis nullable, so one axis
        /// can be absent while the others are set.
        /// </summary>
        public double? MainLocX { get; set; }

        public double? MainLocY { get; set; }

        public double? MainLocZ { get; set; }

        public double? SecLocX { get; set; }

        public double? SecLocY { get; set; }

        public double? SecLocZ { get; set; }

        public int? SamplePointTypeId { get; set; }

        public string? Comment { get; set; }

        public int? ResultSamplePointId { get; set; }

        public int? ContactId { get; set; }

        public string? Projection { get; set; }

        public string? Datum { get; set; }

        /// <summary>
        /// Nullable, so a response can leave the key flag unset instead of reporting false.
        /// </summary>
        public bool? IsKey { get; set; }

        public StatusState Status { get; set; }

        public bool IsManagedBySystem { get; set; }

        public string? FieldInstruction { get; set; }

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public ICollection<AliasResponse> Aliases { get; } = [];

        /// <summary>
        /// Threshold ids are long, while every other id list in this class holds int.
        /// </summary>
        public ICollection<long> ThresholdIds { get; } = [];

        /// <summary>
        /// Pairs an int key with a CalculationType; as a list of pairs, one key can appear with
        /// more than one type.
        /// </summary>
        public ICollection<KeyValuePair<int, CalculationType>> Calculations { get; } = [];

        public ICollection<int> CalculationGroupIds { get; } = [];

        public ICollection<DocumentResponse> Documents { get; } = [];

        /// <summary>
        /// Lithology and Fill both use SamplePointLogItemResponse, so any change to that class
        /// changes both logs.
        /// </summary>
        public ICollection<SamplePointLogItemResponse> Lithology { get; } = [];

        public ICollection<ConstructionResponse> Construction { get; } = [];

        public ICollection<SamplePointLogItemResponse> Fill { get; } = [];
    }

    /// <summary>
    /// One construction row of a sample point; its depth, thickness and diameter are non-nullable,
    /// so an unset value arrives as 0.
    /// </summary>
    public class ConstructionResponse
    {
        public int Id { get; set; }

        public double DepthFrom { get; set; }

        public double DepthTo { get; set; }

        /// <summary>
        /// Thickness is stored as its own value; nothing here works it out from DepthFrom and
        /// DepthTo.
        /// </summary>
        public double Thickness { get; set; }

        public double Diameter { get; set; }

        public string? DrillingMethod { get; set; }

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public string? Material { get; set; }

        public string? Opening { get; set; }

        public DateTime? ConstructionDate { get; set; }

        public string? ConstructedBy { get; set; }

        public string? Comment { get; set; }
    }

    /// <summary>
    /// One log row used for both lithology and fill; unlike construction rows, both depths are
    /// nullable, so a row can give only one end or neither.
    /// </summary>
    public class SamplePointLogItemResponse
    {
        public int Id { get; set; }

        public double? DepthFrom { get; set; }

        public double? DepthTo { get; set; }

        public string? Code { get; set; }

        public string? Description { get; set; }

        public DateTime? SurveyDate { get; set; }

        public string? Surveyor { get; set; }

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];
    }
}
