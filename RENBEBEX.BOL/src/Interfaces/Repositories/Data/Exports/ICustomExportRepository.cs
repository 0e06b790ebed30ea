namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Exports
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Enums.Exports;
	using RENBEBEX.BOL.Domain.Exports;

    /// <summary>
    /// Loads export configurations singly by id, or as the selection and visit record sets.
    /// </summary>
    public interface ICustomExportRepository
    {
        /// <summary>
        /// Format is nullable, so an export can be requested with or without a FormatType.
        /// </summary>
        Task<ExportConfiguration> GetExportAsync(int exportId, FormatType? format);

        Task<IEnumerable<ExportConfiguration>> GetSelectionExportsAsync();

        Task<IEnumerable<ExportConfiguration>> GetVisitRecordExportsAsync();
    }
}
