/*
 * Carries a threshold table: a comparison type, the sample points and variables it spans or All
 * flags in their place, and a list of values. Each value is tied to one sample point and one
 * variable and has optional lower and upper limits.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Thresholds
{
    public class ThresholdTableResponse
    {
        public ComparisonType ComparisonType { get; set; }
        public bool AllSamplePoints { get; set; }
        public bool AllVariables { get; set; }
        /// <summary>
        /// These collections have no setter and start empty, so they are never null.
        /// </summary>
        public ICollection<int> SamplePoints { get; } = new List<int>();
        public ICollection<int> Variables { get; } = new List<int>();
        public ICollection<ThresholdTableValueResponse> Values { get; } = new List<ThresholdTableValueResponse>();
    }

    public class ThresholdTableValueResponse
    {
        public int SamplePointId { get; set; }
        public int VariableId { get; set; }
        /// <summary>
        /// Either bound may be null, so a value can have a lower limit, an upper limit, both or
        /// neither.
        /// </summary>
        public double? Lower { get; set; }
        public double? Upper { get; set; }
    }
}
