/*
 * Carries one sample point row as plain settable properties, with joined text for its type, its
 * site names and the updating user. Two coordinate sets, main and secondary, sit beside
 * sProjection and sDatum, followed by fifteen string slots from sUDF1 to sUDF15. No member has
 * logic, so any link between the coordinates and the projection is kept by the code that fills or
 * reads the row.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadSamplePoint_Result
	{
		public int lSamplePointID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		public int lSiteID { get; set; }

		public int lUpdateUserID { get; set; }

		public System.DateTime dtUpdate { get; set; }

		public int lOrder { get; set; }

		/// <summary>
		/// Each of the six coordinates is nullable on its own, so a point may have a main location
		/// without a secondary one.
		/// </summary>
		public System.Nullable<double> dMainLocX { get; set; }

		public System.Nullable<double> dMainLocY { get; set; }

		public System.Nullable<double> dMainLocZ { get; set; }

		public System.Nullable<double> dSecLocX { get; set; }

		public System.Nullable<double> dSecLocY { get; set; }

		public System.Nullable<double> dSecLocZ { get; set; }

		public int lSamplePointTypeID { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<int> lResultSPTID { get; set; }

		public bool bPreset { get; set; }

		public System.Nullable<int> lContactID { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public string sProjection { get; set; }

		public string sDatum { get; set; }

		public string sUDF6 { get; set; }

		public string sUDF7 { get; set; }

		public string sUDF8 { get; set; }

		public string sUDF9 { get; set; }

		public string sUDF10 { get; set; }

		public string sUDF11 { get; set; }

		public string sUDF12 { get; set; }

		public string sUDF13 { get; set; }

		public string sUDF14 { get; set; }

		public string sUDF15 { get; set; }

		public System.Nullable<bool> bKey { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public string sUpdateUser { get; set; }

		public string sSamplePointType { get; set; }

		public string sSiteLongName { get; set; }

		public string sSiteShortName { get; set; }

	}
}
