/*
 * Declares a stateful data-entry object. One entry's fields are set as properties on the instance:
 * many ids are ints, but the batch and variable ids and every date and time are strings.
 * CommitData takes only the current selection name and id plus a variable repository, so the entry
 * values are not passed to it and live on the same instance. The remaining members create batches
 * and custom form entries, convert value text to numbers and list selection-scoped ids and sample
 * types.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Data
{
	using System.Collections.Generic;
	using RENBEBEX.BOL.ClientData.SitesSamplePoints;
	using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

    public interface ILegacyDataEntryRepository
    {
        string sUDF1 { get; set; }

        string sUDF2 { get; set; }

        string sUDF3 { get; set; }

        string sUDF4 { get; set; }

        string sUDF5 { get; set; }

        string method { get; set; }

        /// <summary>
        /// Date and time are separate strings, and so are analysis date and time, rather than
        /// DateTime values.
        /// </summary>
        string dtDate { get; set; }

        string dtTime { get; set; }

        string analysisDate { get; set; }

        string analysisTime { get; set; }

        int lUpdateUserID { get; set; }

        string sComment { get; set; }

        /// <summary>
        /// The batch id is a string although CreateMDEBatch returns an int.
        /// </summary>
        string lBatchID { get; set; }

        int lSampleTypeID { get; set; }

        string sText { get; set; }

        string sSampleRef { get; set; }

        int lSourceID { get; set; }

        int lSiteID { get; set; }

        string lVariableID { get; set; }

        int lSamplePointID { get; set; }

        double dLocationX { get; set; }

        double dLocationY { get; set; }

        double dLocationZ { get; set; }

        /// <summary>
        /// Settings arrive through this call rather than through a constructor, so they are
        /// instance state alongside the entry fields.
        /// </summary>
        void AssignSettings(ISettings settings);
        bool CommitData(string currentSelectionName, int currentSelectionId, IVariableRepository variableRepository);

        /// <summary>
        /// Returns a nullable double, so some value text yields no number instead of throwing.
        /// </summary>
        double? ConvertStringValueToNumericValue(string sValueText);

        int CreateMDEBatch(string strName, int currentSelectionId);

        int CreateCustomFormEntry(string sFileName);

        /// <summary>
        /// Both security checks take a selection id plus one sample point or variable id and return
        /// a list of ints.
        /// </summary>
        List<int> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(int selectionId, int samplePointId);

        List<int> sproc_WEB_Selection_List_VariableCHECKSECURITY(int selectionId, int variableId);

        List<SampleTypeShort> GetSampleTypeListBySelection(int selectionId);
    }
}
