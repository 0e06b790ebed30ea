/*
 * Carries one row of user settings. The b-prefixed members are ints, some of them nullable, rather
 * than bools, so callers compare them numerically and must handle null for bDoubleClickEntry.
 * lDefaultQuickView is non-nullable and reads 0 when unset.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadUser_Result
	{
		public int lUserID { get; set; }

		public string sName { get; set; }

		public System.Nullable<int> bDoubleClickEntry { get; set; }

		public System.Nullable<int> lCurrentSelectionID { get; set; }

		public int lDefaultQuickView { get; set; }

		public string sStartUpItem { get; set; }

		public int bDeleted { get; set; }

		public string sStartUpTitle { get; set; }

		public int bSortAlpha { get; set; }

		public System.Nullable<int> lUserLevelID { get; set; }

		public System.Nullable<int> lDefaultSourceID { get; set; }

		public System.Nullable<int> lExplorerView { get; set; }

		public System.Nullable<int> lContactID { get; set; }

	}
}
