/*
 * Describes a sample point under a ParentName, with site long name, sample type id, ordering
 * number and a status.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class HierarchicalSamplePointResult
    {
        public int Id { get; set; }
        public string ParentName { get; set; }
        public string sSiteLongName { get; set; }
        public int lSampleTypeId { get; set; }
        /// <summary>
        /// The status is nullable, unlike lSampleTypeId and lOrder, so an absent status stays null
        /// rather than reading 0.
        /// </summary>
        public int? lSampleStatus { get; set; }
        public int lOrder { get; set; }
    }
}
