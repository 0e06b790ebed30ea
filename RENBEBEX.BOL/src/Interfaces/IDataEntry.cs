using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IDataEntry
	{
		string sUDF1 { get; set; }
		string sUDF2 { get; set; }
		string sUDF3 { get; set; }
		string sUDF4 { get; set; }
		string sUDF5 { get; set; }
		string method { get; set; }
		/// <summary>
		/// Dates and times are held as text and kept apart from each other.
		/// </summary>
		string dtDate { get; set; }

		string dtTime { get; set; }

		string analysisDate { get; set; }

		string analysisTime { get; set; }

		int lUpdateUserID { get; set; }

		string sComment { get; set; }

		/// <summary>
		/// Named as an id but typed as a string.
		/// </summary>
		string lBatchID { get; set; }

		int lSampleTypeID { get; set; }

		string sText { get; set; }

		string sSampleRef { get; set; }

		int lSourceID { get; set; }

		int lSiteID { get; set; }

		/// <summary>
		/// Typed as a string, unlike the int site and sample point ids.
		/// </summary>
		string lVariableID { get; set; }

		int lSamplePointID { get; set; }

		/// <summary>
		/// Location coordinates are doubles, with Z alongside X and Y.
		/// </summary>
		double dLocationX { get; set; }

		double dLocationY { get; set; }

		double dLocationZ { get; set; }

        /// <summary>
        /// Call this before committing, so the entry has the settings it needs.
        /// </summary>
        void AssignSettings(ISettings settings);

        /// <summary>
        /// Commit data to the relevant datasets (DBs) and return a status message.
        /// </summary>
        /// <param name="currentSelectionName">The current selection name that was present before the user went to the AdHocData DB.</param>
        /// <param name="currentSelectionId">The current selection Id that was present before the user went to the AdHocData DB.</param>
        /// <param name="variableRepository">The variable repository for the current user principalities.</param>
        /// <returns>A boolean that indicates whether the operation succeeded or not.</returns>
        bool CommitData(string currentSelectionName, int currentSelectionId, IVariableRepository variableRepository);

        /// <summary>
        /// Returns null when the text holds no numeric value.
        /// </summary>
        double? ConvertStringValueToNumericValue(string sValueText);

        /// <summary>
        /// Creates a manual data entry batch in the current selection and returns its id.
        /// </summary>
        int CreateMDEBatch(string strName, int currentSelectionId);

        int CreateCustomFormEntry(string sFileName);

        /// <summary>
        /// Returns a list of ints for a selection and a sample point; a matching check exists for
        /// variables.
        /// </summary>
        List<int> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(int selectionId, int samplePointId);

        List<int> sproc_WEB_Selection_List_VariableCHECKSECURITY(int selectionId, int variableId);

        List<SampleTypeShort> GetSampleTypeListBySelection(int selectionId);
    }
}
