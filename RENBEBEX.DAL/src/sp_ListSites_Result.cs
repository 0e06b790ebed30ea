/*
 * Carries one site row as a partial class of plain settable properties, and nothing here checks or
 * links the values. The contact references differ in form: lContactID is a plain int that reads 0
 * when unset, while lPrimaryContactID and lTertiaryContactID are nullable and read null.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListSites_Result
	{
		public int lSiteID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		/// <summary>
		/// The three location coordinates are each nullable on their own, so a row may carry X and
		/// Y with no Z; check each one before use.
		/// </summary>
		public System.Nullable<double> dLocX { get; set; }

		public System.Nullable<double> dLocY { get; set; }

		public System.Nullable<double> dLocZ { get; set; }

		public string sClient { get; set; }

		public int lContactID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public int lUpdateUserID { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public string sAddress { get; set; }

		public string sTown { get; set; }

		public string sCounty { get; set; }

		public string sCountry { get; set; }

		public string sPostcode { get; set; }

		public string sEmail { get; set; }

		public string sPhone { get; set; }

		public string sMobile { get; set; }

		public string sPermitNumber { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public System.Nullable<int> lPrimaryContactID { get; set; }

		public System.Nullable<int> lTertiaryContactID { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public System.Nullable<int> lSpecialSiteCodeID { get; set; }

	}
}
