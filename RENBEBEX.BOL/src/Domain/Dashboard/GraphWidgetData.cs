/*
 * Holds the saved choices of one graph widget: a selection id, sample points, variables, sources
 * and sites kept as strings, optional start and end times, and update audit fields.
 */
using System;

namespace RENBEBEX.BOL.Domain.Dashboard
{
    public class GraphWidgetData
    {
        public int Id { get; set; }
        public int SelectionID { get; set; }
        public string SamplePoints { get; set; }
        public string Variables { get; set; }
        public string Sources { get; set; }
        public string Sites { get; set; }
        /// <summary>
        /// Both ends are nullable, so either end of the range may be left unset.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public DateTime Update { get; set; }
        public int UpdateUserID { get; set; }
        public bool Deleted { get; set; }
    }
}
