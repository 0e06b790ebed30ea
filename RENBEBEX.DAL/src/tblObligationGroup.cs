/*
 * Maps tblObligationGroup: a named group, required and up to 100 characters, whose members are
 * reached through tblObligationGroup_Obligation link rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblObligationGroup")]
	public partial class tblObligationGroup
	{
		/// <summary>
		/// Starts the link collection empty so members can be added at once.
		/// </summary>
		public tblObligationGroup()
		{
			this.tblObligationGroup_Obligation = new HashSet<tblObligationGroup_Obligation>();
		}

		[Key]
		public int lObligationGroupId { get; set; }

		[Required]
		[StringLength(100)]
		public string sName { get; set; }

		public virtual ICollection<tblObligationGroup_Obligation> tblObligationGroup_Obligation { get; set; }
	}
}
