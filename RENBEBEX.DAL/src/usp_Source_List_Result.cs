/*
 * Carries one source row of plain settable properties. lContactID is a plain int that reads 0 when
 * unset, and lStatusID and dtUpdate are the only nullable members.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Source_List_Result
	{
		public int lSourceID { get; set; }

		public string sName { get; set; }

		public int lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public int lContactID { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public bool bPreset { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public bool bShowInMPField { get; set; }

	}
}
