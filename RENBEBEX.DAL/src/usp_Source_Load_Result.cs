/*
 * Carries one source row with its description, contact name and the updating user's name beside
 * the usual source members.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	public partial class usp_Source_Load_Result
	{
		public int lSourceID { get; set; }

		public string sName { get; set; }

		public int lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public int lContactID { get; set; }

		public string sDescription { get; set; }

		public string sComment { get; set; }

        /// <summary>
        /// Marking bDeleted as Computed tells Entity Framework that the database sets this column.
        /// The value assigned here is therefore left out of inserts and updates, and it is read
        /// back after saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

		public bool bPreset { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public bool bShowInMPField { get; set; }

		public string sContact { get; set; }

		public string sUpdateUser { get; set; }

	}
}
