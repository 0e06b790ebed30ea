/*
 * Options are exposed as typed async getters and setters, mostly in pairs. These cover wind rose
 * segments (int) and speed min and max (double), field history download, report folder path, the
 * map table trend indicator, minimum correlation value, trend stability percentage and managing
 * selections by folders. Long-name flags are split between charting and field use for variables
 * and sample points. Name length limits are read-only here.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    /// <summary>
    /// Async contract for reading and writing application options. It has the same name as the
    /// options interface in RENBEBEX.BOL.Interfaces, so the namespace decides which one is meant.
    /// </summary>
    public interface IOptionsRepository
    {
        Task<string> GetLocalValueByDefaultAsync(string defaultValue);

        Task<bool> UseVariableLongNameInChartingAsync();
        Task<bool> UseVariableLongNameInFieldAsync();

        Task<bool> UseSamplePointLongNameInChartingAsync();
        Task<bool> UseSamplePointLongNameInFieldAsync();

        Task<int> GetWindRoseSegmentsAsync();

        Task SetWindRoseSegmentsAsync(int segments);

        Task<double> GetWindRoseSpeedMinAsync();

        Task SetWindRoseSpeedMinAsync(double minSpeed);

        Task<double> GetWindRoseSpeedMaxAsync();

        Task SetWindRoseSpeedMaxAsync(double maxSpeed);

        Task SetHistoryDownloadForFieldAsync(bool downloadHistory);

        Task<bool> GetHistoryDownloadForFieldAsync();

        Task<int> GetVariableLongNameMaxLengthAsync();

        Task<int> GetVariableShortNameMaxLengthAsync();

        Task<string> GetReportFolderAsync();

        Task SaveReportFolderAsync(string filePath);

        Task<bool> ShowMapTableTrendIndicatorAsync();

        /// <summary>
        /// Setter paired with ShowMapTableTrendIndicatorAsync.
        /// </summary>
        Task SetShowMapTableIndicatorAsync(bool showIndicator);

        Task SetMinCorrelationValueAsync(double value);

        Task<double> GetMinCorrelationValueAsync();

        Task SetTrendStabilityPercentageAsync(double percentage);

        Task<double> GetTrendStabilityPercentageAsync();

        Task SetManageSelectionsByFoldersAsync(bool value);

        Task<bool> GetManageSelectionsByFoldersAsync();

        /// <summary>
        /// Takes the setting name as a free string, unlike the typed members.
        /// </summary>
        Task<bool> GetBooleanOptionAsync(string setting);

        /// <summary>
        /// Returns a nullable int, so null is a possible result.
        /// </summary>
        Task<int?> Schedule6SubmissionContactAsync();
    }
}
