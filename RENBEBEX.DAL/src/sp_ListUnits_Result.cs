/*
 * Carries one unit row; bDeleted is an int, not a bool, so callers compare it numerically.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListUnits_Result
	{
		public int lUnitID { get; set; }

		public string sUnit { get; set; }

		public int bDeleted { get; set; }

		public System.DateTime dtChanged { get; set; }

	}
}
