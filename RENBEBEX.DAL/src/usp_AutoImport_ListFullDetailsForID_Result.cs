/*
 * Carries the full settings of one auto import row as plain settable properties. These include
 * separators, replacement values, flag columns, source and format settings strings, embedding
 * switches, and optional default IDs for variable, unit, site, sample point, source and sample
 * type. Nothing here reads or applies the values; the code that consumes the row decides what each
 * one means.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_AutoImport_ListFullDetailsForID_Result
	{
		public int lAutoImportID { get; set; }

		public string sName { get; set; }

		public string sLocation { get; set; }

		public string sBaseStyle { get; set; }

		public string sComment { get; set; }

		public System.Nullable<int> lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public string sSeperator { get; set; }

		public string sStringIndicator { get; set; }

		/// <summary>
		/// bTrim through bForceResolveColumn are plain ints that read 0 when unset. bImportWizard
		/// and bHorizontal are nullable ints, and bDoNotOverwrite onward are nullable bools, so
		/// each group must be tested its own way.
		/// </summary>
		public int bTrim { get; set; }

		public int bCreateMissedResolves { get; set; }

		public string sBlankReplacementValue { get; set; }

		public string sErrorValue { get; set; }

		public string sErrorReplacement { get; set; }

		public int bCommit { get; set; }

		public int bAllFail { get; set; }

		public int bClearAll { get; set; }

		public string sRecordComment { get; set; }

		public bool bDeleted { get; set; }

		public int bForceResolveColumn { get; set; }

		public string sDataSourceProgID { get; set; }

		public string sDataFormatProgID { get; set; }

		public string sDataSourceSettings { get; set; }

		public string sDataFormatSettings { get; set; }

		public System.Nullable<int> bImportWizard { get; set; }

		public System.Nullable<int> bHorizontal { get; set; }

		public System.Nullable<int> lTypeOfData { get; set; }

		public string sFieldsAssigned { get; set; }

		public System.Nullable<int> lLinesToRemove { get; set; }

		public System.Nullable<int> lHeaderRows { get; set; }

		public string sPreProcessScript { get; set; }

		public System.Nullable<bool> bDoNotOverwrite { get; set; }

		public System.Nullable<int> lDateFormat { get; set; }

		public System.Nullable<bool> bAutoApproved { get; set; }

		public string sEmbedFilter { get; set; }

		public System.Nullable<bool> bEmbedBatch { get; set; }

		public System.Nullable<bool> bEmbedSamplePoint { get; set; }

		public System.Nullable<bool> bEmbedSampleReference { get; set; }

		public System.Nullable<bool> bEmbedLabReference { get; set; }

		public System.Nullable<int> lDataTypeID { get; set; }

		public System.Nullable<bool> bDropDown { get; set; }

		public System.Nullable<bool> bClearDuplicates { get; set; }

		public string UpdateUsername { get; set; }

		/// <summary>
		/// The default IDs from lVariableID to lSampleTypeID are all nullable, so a row may fix
		/// none, some or all of them.
		/// </summary>
		public System.Nullable<int> lVariableID { get; set; }

		public System.Nullable<int> lUnitID { get; set; }

		public System.Nullable<int> lSiteID { get; set; }

		public System.Nullable<int> lSamplePointID { get; set; }

		public System.Nullable<int> lSourceID { get; set; }

		public System.Nullable<int> lSampleTypeID { get; set; }

	}
}
