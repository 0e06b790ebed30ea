/*
 * Describes a node with an Id, a Name, an optional ParentId and three optional frequency fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleHierarchyResult
    {
        public int Id { get; set; }
        /// <summary>
        /// The required modifier forces every object initializer to set Name, even though nullable
        /// checks are off in this file.
        /// </summary>
        public required string Name { get; set; }
        public int? ParentId { get; set; }
        public int? lFrequency { get; set; }
        public double? dCustomFrequency { get; set; }
        public int? lCustomFrequencyUnit { get; set; }
    }
}
