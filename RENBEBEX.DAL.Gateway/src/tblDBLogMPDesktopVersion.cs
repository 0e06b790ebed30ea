/*
 * Maps tblDBLogMPDesktopVersion with the same shape: an integer key, a required version string of
 * up to 19 characters, and a virtual collection of the tblDBLog rows linked to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace RENBEBEX.DAL.Gateway
{
	[Table("tblDBLogMPDesktopVersion")]
	public class tblDBLogMPDesktopVersion
    {
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public tblDBLogMPDesktopVersion()
		{
			this.tblDBLogs = new HashSet<tblDBLog>();
		}
        [Key]
        public int lVersionID  { get; set; }
        [Required]
        [StringLength(19)]
        public string sVersion  { get; set; }
		/// <summary>
		/// Left settable, so Entity Framework or a caller can replace the set created in the
		/// constructor.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public virtual ICollection<tblDBLog> tblDBLogs { get; set; }
    }
}
