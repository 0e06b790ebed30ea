/*
 * One depth interval entry with code, description and survey details, plus its user-defined
 * values.
 */
namespace RENBEBEX.BOL.Domain.SamplePoints
{
    public class SamplePointLogItem
    {
        public int Id { get; set; }

        public double DepthFrom { get; set; }

        public double DepthTo { get; set; }

        public string? Code { get; set; }

        public string? Description { get; set; }

        public DateTime? SurveyDate { get; set; }

        public string? Surveyor { get; set; }

        /// <summary>
        /// Capacity 5 is a starting size, not a cap.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
    }
}
