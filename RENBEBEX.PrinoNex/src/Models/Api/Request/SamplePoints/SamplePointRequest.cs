/*
 * Holds a full sample point for saving: names, site, order, primary and secondary coordinates,
 * type, contact, aliases and linked ids, plus nested lithology, construction and fill entries. The
 * get-only collections start as empty lists and are never null, while the settable ones stay null
 * unless assigned.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Enums;
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class SamplePointRequest
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int? SiteId { get; set; }
        public int? Order { get; set; }
        /// <summary>
        /// Each coordinate is optional on its own, so a point may have X and Y without Z, and the
        /// secondary set is independent of the main one.
        /// </summary>
        public double? MainLocX { get; set; }
        public double? MainLocY { get; set; }
        public double? MainLocZ { get; set; }
        public double? SecLocX { get; set; }
        public double? SecLocY { get; set; }
        public double? SecLocZ { get; set; }
        public int? SamplePointTypeId { get; set; }
        public string Comment { get; set; }
        public int? ResultSamplePointId { get; set; }
        public int? ContactId { get; set; }
        public string Projection { get; set; }
        public string Datum { get; set; }
        public bool? IsKey { get; set; }
        /// <summary>
        /// Each entry pairs an int key with a CalculationType value; callers add entries, since
        /// there is no setter.
        /// </summary>
        public ICollection<KeyValuePair<int, CalculationType>> Calculations { get; } = new List<KeyValuePair<int, CalculationType>>();
        public ICollection<int> CalculationGroupIds { get; } = new List<int>();
        /// <summary>
        /// Holds long ids, unlike the int ids elsewhere. It is typed IEnumerable with no setter, so
        /// it cannot be added to through this property without a cast.
        /// </summary>
        public IEnumerable<long> ThresholdIds { get; } = new List<long>();
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
        public IEnumerable<AliasRequest> Aliases { get; set; }
        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
        public IEnumerable<int> DocumentIds { get; set; }
        /// <summary>
        /// Lithology and Fill share the same log item type.
        /// </summary>
        public IEnumerable<SamplePointLogItemRequest> Lithology { get; set; }
        public IEnumerable<ConstructionRequest> Construction { get; set; }
        public IEnumerable<SamplePointLogItemRequest> Fill { get; set; }
        public bool UpdateSelections { get; set; }
    }
}
