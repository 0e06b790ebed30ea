/*
 * Synchronous selection reads that return DAL result types and ClientData lists for one selection.
 * The interface exposes its DataDBContext through MP5DB. It declares Dispose directly rather than
 * through IDisposable, so a using statement on this interface type does not compile and callers
 * call Dispose themselves.
 */
using RENBEBEX.BOL.ClientData.DataSources;
using RENBEBEX.BOL.ClientData.ManualDataEntry;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Results.Selections;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ILegacySelectionRepository
{
    sproc_WEB_Selection_CurrentSelectionRow_Result GetSelection(int selectionId);

    List<VariableShort> GetVariables(int p_iSelectionID);

    List<ufnSelectedSiteList_Result> GetSelectionSites(int selectionId);

    /// <summary>
    /// Takes both a selection id and a suite id, unlike the other list reads, which take only the
    /// selection.
    /// </summary>
    List<VariableShort> GetVariablesInSuiteInSelectionOrder(int p_iSelectionID, int p_iSuiteID);

    List<SamplePointShort> GetSamplePoints(int selectionId);

    List<SuiteShort> GetSuites(int p_iSelectionID);

    List<VariableSuiteSuiteShort> GetSuitesLong(int p_iSelectionID);

    List<DataSourceShort> GetDataSources(int selectionId);

    /// <summary>
    /// Adds the user's principalities, a sample point id, a sample date and a showAllVariables flag
    /// to the selection id.
    /// </summary>
    List<VariableEntry> GetVariablesForManualDataEntry(UserPrincipalities userPrincipalities, int selectionId, int samplePointId, bool showAllVariables, DateTime sampleDate);

    RENBEBEX.BOL.Domain.Selections.LegacySelectionSummary GetSummaryData(int selectionId);

    RENBEBEX.DAL.DataDBContext MP5DB { get; }

    void Dispose();
}
