/*
 * Maps tblSelectedSite rows linking a site to a selection; the two caller-assigned IDs form the
 * composite key, and virtual navigation properties reach both related entities.
 */
namespace RENBEBEX.DAL
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using RENBEBEX.DAL.Entities.Sites;
	
	[Table("tblSelectedSite")]
	public class tblSelectedSite
	{
	
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int lSiteID { get; set; }
	
		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int lSelectionID { get; set; }
	
		public virtual tblSelection tblSelection { get; set; }

        public virtual Site Site { get; set; }

    }
}
