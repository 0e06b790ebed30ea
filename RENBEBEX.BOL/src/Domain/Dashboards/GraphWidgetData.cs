/*
 * Holds a graph widget's selection, with sample points, variables, sources and sites each kept as
 * one nullable string.
 */
namespace RENBEBEX.BOL.Domain.Dashboards
{
    public class GraphWidgetData
    {
        public int Id { get; set; }
        public int SelectionID { get; set; }
        public string? SamplePoints { get; set; }
        public string? Variables { get; set; }
        public string? Sources { get; set; }
        public string? Sites { get; set; }
        /// <summary>
        /// Start and End may be null, while Update is a non-nullable DateTime.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public DateTime Update { get; set; }
        public int UpdateUserID { get; set; }
        public bool Deleted { get; set; }
    }
}
