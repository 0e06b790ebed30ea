/*
 * Maps each tblActivityLog row to an Entity Framework entity for one logged user action, with its
 * page, time and parameters, a required Activity text, length caps, and navigation to the related
 * aspnet_Users row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace RENBEBEX.DAL.Gateway
{
    [Table("tblActivityLog")]
    public class tblActivityLog
    {
        [Key]
        public Guid ActivityLogID { get; set; }

        public Guid UserId { get; set; }

        [Required]
        [StringLength(1000)]
        public string Activity { get; set; }

        [StringLength(1000)]
        public string PageUrl { get; set; }

        public DateTime ActivityDate { get; set; }
        
        /// <summary>
        /// Capped at 100 characters, far below the 1000 allowed for Activity and PageUrl.
        /// </summary>
        [StringLength(100)]
        public string ActivityParameters { get; set; }
        public virtual aspnet_Users aspnet_Users { get; set; }


    }
}
