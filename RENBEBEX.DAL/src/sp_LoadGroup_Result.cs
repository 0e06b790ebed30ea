/*
 * Carries one group row with its site's long name and the updating user's name; dtUpdate is
 * non-nullable here and reads DateTime.MinValue when not set.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadGroup_Result
	{
		public int lGroupID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		public int lSiteID { get; set; }

		public int lUpdateUserID { get; set; }

		public System.DateTime dtUpdate { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public string sUpdateUser { get; set; }

		public string sSiteLongName { get; set; }

	}
}
