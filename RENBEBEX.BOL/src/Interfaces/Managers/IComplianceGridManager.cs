/*
 * Contract for building and maintaining compliance grids, their thresholds and their rules. Most
 * list methods come in selected and unselected pairs for a nullable threshold ID, giving both
 * sides of a membership list for sample points, variables, suites, data sources, source families,
 * sample types and data qualifiers. Writes go through SaveThreshold and the SaveOneGo methods for
 * thresholds and rules, with separate calls to delete, pause and resume rules. Level types are
 * managed alongside, and cleanup calls clear unsaved threshold objects and temporary folders.
 */
using BOL.ClientData;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Data.SqlClient;
using System;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IComplianceGridManager
	{
		IEnumerable<ComplianceGrid> GetThresholds();
		/// <summary>
		/// bShowDeleted is optional and is false when a caller leaves it out.
		/// </summary>
		List<ThresholdLevelType> GetThresholdLevelTypes(bool bShowDeleted = false);
		List<ThresholdShort> LoadThreshold(int? thresholdId);
		List<ThresholdHistoryShort> LoadThresholdHistory(int? thresholdHistoryId);
		List<SamplePoint> ListSamplePointByThreshold(int? thresholdId);

		/// <summary>
		/// Rule-scoped variant: adds a non-nullable rule ID next to the nullable threshold ID.
		/// </summary>
		List<SamplePoint> ListSamplePointByThresholdRule(int? thresholdId, int thresholdRuleId);

		List<SamplePoint> ListSamplePointByThresholdUnselected(int? thresholdId);
		List<Threshold_GroupShort> Threshold_ListGroup(int? thresholdId);
		List<Threshold_GroupShort> Threshold_ListGroupUnselected(int? thresholdId);
		List<Variable> ComplianceGrid_ListVariableByThresholdUnselected(int? thresholdId);
		List<Variable> ComplianceGrid_ListVariableByThresholdSelected(int? thresholdId);
		/// <summary>
		/// Unlike the other variable lists, both IDs here are non-nullable.
		/// </summary>
		List<Variable> ComplianceGrid_ListVariableByThresholdRuleSelected(int thresholdId, int thresholdRuleId);
		List<SuiteShort> Threshold_ListSuite(int? thresholdId);
		List<SuiteShort> Threshold_ListSuiteUnselected(int? thresholdId);
		List<DataSourceShort> ThresholdListDataSourcesSelected(int? thresholdId);
		List<DataSourceShort> ThresholdListDataSourcesUnselected(int? thresholdId);
		IEnumerable<ThresholdDataSourceFamilyShort> ThresholdListDataSourceFamilies(int? thresholdId);
		IEnumerable<ThresholdDataSourceFamilyShort> ThresholdListDataSourceFamiliesUnselected(int? thresholdId);
		List<SampleTypeShort> ComplianceGrid_ListSampleTypeSelected(int? thresholdId);
		List<SampleTypeShort> ComplianceGrid_ListSampleTypeUnselected(int? thresholdId);
		List<DataQualifierShort> ComplianceGrid_ListDataQualifierSelected(int? thresholdId);
		List<DataQualifierShort> ComplianceGrid_ListDataQualifierUnselected(int? thresholdId);
		List<ThresholdRuleShort> ThresholdRule_List(int? thresholdId);
		/// <summary>
		/// The search variants take a free-text argument in addition to the threshold ID.
		/// </summary>
		List<SiteGroupSamplePointShortForSearch> ListSamplePointByThresholdUnselectedFastForSearch(int? thresholdId, string text);
		List<VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdUnselectedForSearch(int? thresholdId, string text);
		/// <summary>
		/// Keyed by a nullable group and a nullable site instead of by threshold.
		/// </summary>
		List<SiteGroupSamplePointFastShort> ListSamplePointByGroupFast(int? groupId, int? siteId);
		List<VariableSuiteVariableShortForSearch> ListVariableBySuite(int? suiteId);
		List<VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdUnselectedFast(int? thresholdId);
		List<VariableSuiteVariableShortForSearch> ComplianceGrid_ListVariableByThresholdSelectedFast(int? thresholdId);
		IEnumerable<DataSourceShort> ListSourceByFamily(int? sourceFamilyId);

		/// <summary>
		/// thresholdId is a SqlParameter rather than an int, so an implementation can hand an ID
		/// back through its Value when the parameter is declared for output. The include-all flags
		/// are all nullable.
		/// </summary>
		void SaveThreshold(SqlParameter thresholdId, string longName, string shortName, int? updateUserId, DateTime? dateTimeUpdate, string comment,
						   bool? isComplianceGrid, bool? includeAllVariables, bool? includeAllSamplePoints, bool? includeAllSources, bool? includeAllSampleTypes, bool? includeAllDataQualifiers);
		void ComplianceGrid_CopyFromSelection(int? selectionId, int? thresholdId, bool? recalcThresholdsIfNeeded);
		/// <summary>
		/// Returns an int, unlike ComplianceGrid_CopyFromSelection, which takes an existing
		/// threshold ID and returns nothing.
		/// </summary>
		int SaveThresholdAndCopyFromSelection(int? selectionId);
		/// <summary>
		/// Returns a list of int IDs.
		/// </summary>
		List<int> ThresholdBreach_ClearThreshold(int thresholdId);
		/// <summary>
		/// statusId is a nullable byte here, while DeleteThresholdFull takes a non-nullable byte
		/// and returns save results.
		/// </summary>
		void DeleteThreshold(int? thresholdId, int? updateUserId, byte?  statusId);
		void ClearThresholdObjectIfNotSaved(int thresholdId, int? updateUserId);
		List<ThresholdSaveUpdateResult> ThresholdObject_SaveOneGo(ThresholdSaveOneGoParameters thresholdSaveOneGoParameters);
		/// <summary>
		/// Returns an int and also takes thresholdLevelTypeId by ref, so the implementation can
		/// overwrite the caller's variable.
		/// </summary>
		int SaveNewLevelType(string name, int category, string comments, ref int thresholdLevelTypeId);
		/// <summary>
		/// Unlike SaveNewLevelType, this takes the caller's UserPrincipalities and an
		/// applyToExisting flag.
		/// </summary>
		int SaveExistingLevelType(UserPrincipalities userPrincipalities, int thresholdLevelTypeId, string name, int category, bool applyToExisting, string comments);
		ThresholdLevelTypeDetails GetThresholdLevelTypeDetails(int id);
		void DeleteThresholdLevelType(int id);
		/// <summary>
		/// All inputs travel in one parameter object, and the result is a list of per-item save
		/// results.
		/// </summary>
		List<ThresholdRuleSaveUpdateResult> ThresholdRuleObject_SaveOneGo(ThresholdRuleSaveOneGoParameters thresholdRuleSaveOneGoParameters);
		IEnumerable<ThresholdRule_FilterList> ComplianceGrid_ThresholdRule_ListFilterListSelected(int? thresholdRuleId);
		List<ThresholdRule> ComplianceGrid_ThresholdRule_Load(int? thresholdRuleId);
		List<ThresholdRule_ListVariableUnselected> ThresholdRule_ListVariableUnSelected(int? thresholdId);
		IEnumerable<ThresholdRuleListDataSourceUnselected> ThresholdRuleListDataSourceUnSelected(int? thresholdId);
		IEnumerable<ThresholdRule_ListSampleTypeUnselected> ThresholdRule_ListSampleTypeUnSelected(int? thresholdId);
		IEnumerable<ThresholdRule_ListDataQualifierUnselected> ThresholdRule_ListDataQualifierUnSelected(int? thresholdId);
		IEnumerable<ThresholdRule_ListSamplePointUnselected> ThresholdRule_ListSamplePointUnSelected(int? thresholdId);
		IEnumerable<ThresholdRule_ListSamplePointSelectedrefined> ThresholdRule_ListSamplePointSelectedRefined(int? thresholdId);
		/// <summary>
		/// Returns a list of strings; pbPermanent, statusId and updateUserId are all nullable.
		/// </summary>
		List<string> ThresholdRule_Delete(int? thresholdRuleId, bool? pbPermanent, int? statusId, int? updateUserId);
		void ThresholdRule_Resume(int thresholdRuleId);
		/// <summary>
		/// Pausing returns a DateTime and needs the updating user, while ThresholdRule_Resume takes
		/// only the rule ID and returns nothing.
		/// </summary>
		DateTime ThresholdRule_Pause(int thresholdRuleId, int updateUserId);
		/// <summary>
		/// Takes both the rule ID copied from and the newly created rule ID, plus explicit start
		/// and end dates.
		/// </summary>
		void ThresholdRule_Pause_FromCopy(int thresholdRuleIdFromCopy, int thresholdRuleIdCreated, DateTime startDate, DateTime endDate, int updateUserId);
		/// <summary>
		/// Object IDs arrive as a single string rather than a collection, and bDoYouWantToDelete is
		/// a nullable flag.
		/// </summary>
		List<ThresholdRuleFast> Threshold_CheckAndDelete(int? thresholdId, string ddlArraySelectedObjectIDs, int? pTypeOfObject, bool? bDoYouWantToDelete, int? mp5UserId);
		List<ThresholdSaveUpdateResult> DeleteThresholdFull(int? thresholdId, int? updateUserId, byte statusId);
		void Threshold_CleanFromTempFoldersYouCreated();
		/// <summary>
		/// Returns a read-only list, so callers cannot add or remove rows through it.
		/// </summary>
		IReadOnlyList<usp_ComplianceGrid_CellDetailsForRULE_Result> GetCellDetailsForRule(int thresholdId, int thresholdRuleId);
		void CopySourceSettingsForComplianceGridFromParent(int thresholdId);
		void UpdateThresholdInstance(int? userId, int? thresholdLevelId);
		void CheckThresholdForComplianceBreaches(int thresholdId);
	}
}
