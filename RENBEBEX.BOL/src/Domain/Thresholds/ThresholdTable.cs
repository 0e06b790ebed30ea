/*
 * Table of lower and upper values per variable and optional sample point. It is scoped by All*
 * flags and get-only id lists for sample points and variables.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdTable
    {
        public ICollection<ThresholdTableValue> Values { get; } = new List<ThresholdTableValue>();

        public ComparisonType ComparisonType { get; set; }

        public bool AllSamplePoints { get; set; }

        public ICollection<int> SamplePoints { get; } = new List<int>();

        public bool AllVariables { get; set; }

        public ICollection<int> Variables { get; } = new List<int>();
    }
}
