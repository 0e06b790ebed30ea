using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Exports
{
    /// <summary>
    /// Loads export configurations and streams their output.
    /// </summary>
    public interface IExportManager
    {
        /// <summary>
        /// Gets single Export configuration
        /// </summary>
        /// <param name="exportId">Primary key</param>
        /// <param name="format">Desired format can override export format - null returns export's FormatType</param>
        /// <returns>ExportConfiguration records</returns>
        /// <exception cref="FormatException">Unexpected FormatType requested</exception>
        Task<ExportConfiguration> GetExportAsync(int exportId, FormatType? format);

        /// <summary>
        /// Get Selection Export summaries
        /// </summary>
        /// <returns>ExportConfiguration summaries</returns>
        Task<IEnumerable<ExportConfiguration>> GetSelectionExportsAsync();

        /// <summary>
        /// Execute export and write to out parameter
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="outputStream"></param>
        /// <param name="procedureArguments"></param>
        /// <exception cref="InvalidOperationException">Configuration registered as disabled</exception>
        Task ExportAsync(ExportConfiguration configuration, Stream outputStream, params object[] procedureArguments);

        /// <summary>
        /// Same as ExportAsync, but the rows come from the supplied function instead of the
        /// configuration's own source.
        /// </summary>
        Task ExportFromFunctionAsync(ExportConfiguration configuration, Stream outputStream, Func<Task<IEnumerable<ExportData>>> exportFunc, params object[] procedureArguments);
    }
}
