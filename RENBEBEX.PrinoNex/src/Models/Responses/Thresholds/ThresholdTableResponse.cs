/*
 * Holds a comparison table: a comparison type, sample point and variable scope with All flags, and
 * one row per sample point and variable pair giving lower and upper values.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class ThresholdTableResponse
    {
        // Properties
        public ComparisonType ComparisonType { get; set; }

        public bool AllSamplePoints { get; set; }

        public ICollection<int> SamplePoints { get; } = [];

        public bool AllVariables { get; set; }

        public ICollection<int> Variables { get; } = [];

        public ICollection<ThresholdTableValueResponse> Values { get; } = [];
    }

    /// <summary>
    /// One cell of the table, keyed by sample point id and variable id.
    /// </summary>
    public class ThresholdTableValueResponse
    {
        // Properties
        public int SamplePointId { get; set; }

        public int VariableId { get; set; }

        /// <summary>
        /// Either bound may be null, so a cell can set only a lower bound, only an upper bound, or
        /// neither.
        /// </summary>
        public double? Lower { get; set; }

        public double? Upper { get; set; }
    }
}
