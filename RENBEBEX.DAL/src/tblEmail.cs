/*
 * Maps tblEmail: a required subject of up to 998 characters, a required body with no length limit,
 * a creation time, object type and ID values, an HTML flag and an optional alert ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblEmail")]
	public partial class tblEmail
	{
		[Key]
		public int lEmailID { get; set; }

		[Required]
		[StringLength(998)]
		public string sSubject { get; set; }

		[Required]
		public string sBody { get; set; }

		public DateTime dtCreated { get; set; }

		public int lObjectTypeID { get; set; }

		public int lObjectID { get; set; }

		public bool bHTMLEmail { get; set; }

		public int? lEmailAlertID { get; set; }
	}
}
