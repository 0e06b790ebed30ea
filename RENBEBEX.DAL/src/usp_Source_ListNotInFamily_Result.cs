/*
 * Carries only a source's name and ID.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Source_ListNotInFamily_Result
	{
		public string sName { get; set; }

		public int lSourceID { get; set; }

	}
}
