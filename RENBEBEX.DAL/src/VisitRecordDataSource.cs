/*
 * Maps tblVisitRecord_Source rows linking a visit record to a source, with both IDs forming a
 * composite key that the caller assigns, not the database.
 */
namespace RENBEBEX.DAL
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	
	[Table("tblVisitRecord_Source")]
	public class VisitRecordDataSource
	{
	
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int lVisitRecordID { get; set; }
	
		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int lSourceID { get; set; }
	}
}
