/*
 * Maps tblDBLogDatabaseVersion as an Entity Framework entity: a numeric key, a required version
 * string of at most 19 characters, and the collection of tblDBLog rows tied to that version.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace RENBEBEX.DAL.Gateway
{
	[Table("tblDBLogDatabaseVersion")]
	public class tblDBLogDatabaseVersion
    {
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public tblDBLogDatabaseVersion()
		{
			// Starting with an empty set lets a new instance take tblDBLog rows without a null
			// check.
			this.tblDBLogs = new HashSet<tblDBLog>();
		}
		[Key]
        public int lVersionID  { get; set; }
        [Required]
        [StringLength(19)]
        public string sVersion  { get; set; }
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual ICollection<tblDBLog> tblDBLogs { get; set; }
    }
}
