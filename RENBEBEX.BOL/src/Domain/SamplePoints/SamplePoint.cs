/*
 * Describes a sample point: its names, site, update details, main and secondary X/Y/Z locations,
 * projection and datum, status, and linked aliases, thresholds, calculations, groups, documents
 * and user-defined values. Depth detail sits in three lists: lithology and fill entries share
 * SamplePointLogItem, while construction entries use Construction. Every collection is get-only
 * and starts empty, so code adds to it rather than assigning a new one.
 */
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Sites;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.SamplePoints
{
    public class SamplePoint
    {
        public int Id { get; set; }

        public string? LongName { get; set; }

        public string? ShortName { get; set; }

        public int SiteId { get; set; }

        public int UpdateUserId { get; set; }

        public DateTime UpdateDate { get; set; }

        public string? UpdateUsername { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Nullable, so a point can exist without a main location; the secondary set is separate.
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

        /// <summary>
        /// Starts as a new Site rather than null; nothing here keeps it in step with SiteId.
        /// </summary>
        public Site Site { get; set; } = new Site();

        public ICollection<Alias> Aliases { get; } = new List<Alias>();

        public ICollection<int> ThresholdIds { get; } = new List<int>();

        /// <summary>
        /// Each pair joins an int key to a CalculationType value.
        /// </summary>
        public ICollection<KeyValuePair<int, CalculationType>> Calculations { get; } = new List<KeyValuePair<int, CalculationType>>();

        /// <summary>
        /// 15 is only the initial list capacity; more values can be added.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(15);

        public string? Projection { get; set; }

        public string? Datum { get; set; }

        public bool? IsKey { get; set; }

		/// <summary>
		/// Determines the status of the sample point
		/// </summary>
		public StatusState Status { get; set; }

        public ICollection<int> CalculationGroupIds { get; } = new List<int>();

        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();

        public ICollection<Document> Documents { get; } = new List<Document>();

        public ICollection<SamplePointLogItem> Lithology { get; } = new List<SamplePointLogItem>();

        public ICollection<Construction> Construction { get; } = new List<Construction>();

        public ICollection<SamplePointLogItem> Fill { get; } = new List<SamplePointLogItem>();

        public bool IsManagedBySystem { get; set; }

        public string? FieldInstruction { get; set; }
    }
}
