/*
 * Maps tblObligation: a named obligation of up to 1200 characters with issue and optional review
 * dates, reference, type, issuing body, comment, status and UDF group. It reaches groups,
 * conditions and documents through three collections, and its issuing authority and type through
 * single navigations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblObligation")]
	public partial class tblObligation
	{
		/// <summary>
		/// All three collections start empty so code can add related rows to a new obligation
		/// without null checks.
		/// </summary>
		public tblObligation()
		{
			this.tblObligationGroup_Obligation = new HashSet<tblObligationGroup_Obligation>();
			this.tblObligation_Condition = new HashSet<tblObligation_Condition>();
			this.tblObligation_Document = new HashSet<tblObligation_Document>();
		}

		[Key]
		public int lObligationID { get; set; }

		[Required]
		[StringLength(1200)]
		public string sObligationName { get; set; }

		public DateTime dtObligationIssue { get; set; }

		public DateTime? dtObligationReview { get; set; }

		[StringLength(500)]
		public string? sObligationReference { get; set; }

		public int lObligationTypeID { get; set; }

		public int lIssuingBodyID { get; set; }

		public string? sObligationComment { get; set; }

		/// <summary>
		/// Computed by the database; values set here are not saved.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		public bool bDeleted { get; set; }

		public byte lStatusID { get; set; }

		public int lUpdateUserID { get; set; }

		public int? lUdfGroupId { get; set; }

		public virtual ICollection<tblObligationGroup_Obligation> tblObligationGroup_Obligation { get; set; }

		public virtual ICollection<tblObligation_Condition> tblObligation_Condition { get; set; }

		public virtual ICollection<tblObligation_Document> tblObligation_Document { get; set; }

		public virtual tblObligation_IssuingAuthority tblObligation_IssuingAuthority { get; set; }

		public virtual tblObligation_Type tblObligation_Type { get; set; }
	}
}
