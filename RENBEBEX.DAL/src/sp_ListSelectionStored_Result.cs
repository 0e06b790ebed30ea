/*
 * Holds one row of selection settings as a partial class of settable auto-properties with no
 * logic, so any rule on the values lives in the code that fills or reads it. Non-nullable members
 * such as lSelectionID or lDateTypeOption read as 0 or false when nothing was assigned. The
 * Nullable members read as null instead, so callers can tell an absent value from zero.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListSelectionStored_Result
	{
		public int lSelectionID { get; set; }

		public int lSiteID { get; set; }

		public int lUserID { get; set; }

		public System.Nullable<System.DateTime> dtStart { get; set; }

		public System.Nullable<System.DateTime> dtEnd { get; set; }

		/// <summary>
		/// bBlankSources is a nullable int rather than a bool, unlike the bInclude flags below, so
		/// callers test it against numbers and must handle null.
		/// </summary>
		public System.Nullable<int> bBlankSources { get; set; }

		public string sSelectionStoreName { get; set; }

		public System.Nullable<int> lDateOption { get; set; }

		public System.Nullable<int> lDateMultiple { get; set; }

		public System.Nullable<int> lDateUnitsID { get; set; }

		/// <summary>
		/// lRecordsRaw and lRecordsSummary are nullable decimals despite their l prefix, so reading
		/// .Value or casting to int throws when they are null.
		/// </summary>
		public System.Nullable<decimal> lRecordsRaw { get; set; }

		public System.Nullable<decimal> lRecordsSummary { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public string sComment { get; set; }

		public bool bIncludeAllSites { get; set; }

		public bool bIncludeAllSamplePoints { get; set; }

		public bool bIncludeAllDates { get; set; }

		public bool bIncludeAllVariables { get; set; }

		public bool bIncludeAllSources { get; set; }

		public string sLabRef { get; set; }

		public string sSampleRef { get; set; }

		public bool bIncludeAllSampleTypes { get; set; }

		public System.Nullable<bool> bReadOnlySite { get; set; }

		public System.Nullable<bool> bReadOnlySamplePoint { get; set; }

		public System.Nullable<bool> bReadOnlyVariable { get; set; }

		public System.Nullable<bool> bReadOnlySource { get; set; }

		public System.Nullable<bool> bReadOnlySampleType { get; set; }

		public System.Nullable<System.DateTime> dtLastUpdateFrom { get; set; }

		public System.Nullable<System.DateTime> dtLastUpdateBefore { get; set; }

		public System.Nullable<double> dValueLessThan { get; set; }

		public System.Nullable<int> lLastUpdateDateOption { get; set; }

		public System.Nullable<int> lLastUpdateDateMultiple { get; set; }

		public System.Nullable<int> lLastUpdateDateUnitsID { get; set; }

		public int lDateTypeOption { get; set; }

		public System.Nullable<double> dValueGreaterThan { get; set; }

		public System.Nullable<int> lThresholdType { get; set; }

		public int lStatusFilterID { get; set; }

		public System.Nullable<int> lBaseSelectionID { get; set; }

		public bool bIncludeAllDataQualifiers { get; set; }

	}
}
