/*
 * Holds only a nullable start date and a nullable end date; neither is required, and nothing
 * orders them.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadSelection_Result
	{
		public System.Nullable<System.DateTime> dtStart { get; set; }

		public System.Nullable<System.DateTime> dtEnd { get; set; }

	}
}
