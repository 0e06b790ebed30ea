/*
 * Holds the fields for creating or updating an obligation condition. Model validation requires
 * Name and caps it at 255 characters, and caps Comment at 4000.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ObligationConditionRequest
    {
        public int Id { get; set; }
        [Required,StringLength(255)]
        public string Name { get; set; }
        [StringLength(4000)]
        public string Comment { get; set; }
        public int? TypeId { get; set; }
        public int? ResponsibleContact { get; set; }
        public int? SelectionId { get; set; }
        public int? DashboardId { get; set; }
        public int ObligationId { get; set; }
        /// <summary>
        /// Null unless set, since it has no initializer.
        /// </summary>
        public IEnumerable<int> Links { get; set; }
        public int? UdfGroupId { get; set; }
        public bool IsSignificant { get; set; }
        /// <summary>
        /// Nullable, so an unset compliance state stays distinct from false.
        /// </summary>
        public bool? IsCompliant { get; set; }
    }
}
