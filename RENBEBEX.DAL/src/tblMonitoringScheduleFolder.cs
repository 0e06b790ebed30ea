/*
 * Entity Framework entity for table tblMonitoringScheduleFolder: a named folder holding a
 * collection of monitoring schedules. CODE_ANALYSIS is defined because SuppressMessage is
 * conditional on that symbol and would otherwise be left out of the build.
 */
#define CODE_ANALYSIS
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblMonitoringScheduleFolder")]
    public class tblMonitoringScheduleFolder
    {
        /// <summary>
        /// Each new folder starts with an empty set, so schedules can be added without a null
        /// check. CA2214 is suppressed because the assignment goes through a virtual property.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblMonitoringScheduleFolder()
        {
            this.tblMonitoringSchedules = new HashSet<tblMonitoringSchedule>();
        }
    
        [Key]
        public int lMonitoringScheduleFolderID { get; set; }
        /// <summary>
        /// A folder name is mandatory and is limited to 200 characters when validated.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string sFolderName { get; set; }

        /// <summary>
        /// Being virtual lets Entity Framework replace the collection with a lazy-loading proxy.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblMonitoringSchedule> tblMonitoringSchedules { get; set; }
    }
}
