/*
 * Builds chart title text: names of sample points, sites, sample types, data sources and
 * variables, looked up by database id and id lists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IChartTitleHelper
{
    Task<string> SamplePointNamesAsync(int databaseId, IEnumerable<int> samplePointIds);

    Task<string> SiteNamesAsync(int databaseId, IEnumerable<int> siteIds);

    Task<string> SampleTypeNamesAsync(int databaseId, IEnumerable<int> sampleTypeIds);

    Task<string> DataSourceNamesAsync(int databaseId, IEnumerable<int> sourceIds);

    /// <summary>
    /// includeUnit decides whether each variable's unit is added to the name text.
    /// </summary>
    Task<string> VariableNamesAsync(int databaseId, IEnumerable<int> variableIds, bool includeUnit);

    /// <summary>
    /// The two summary helpers are synchronous and map a string code to its display text.
    /// </summary>
    string GetSummaryTypeText(string type);

    string GetSummaryPeriod(string period);
}
