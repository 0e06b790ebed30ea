namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Exports
{
	using System.Collections.Generic;
	using RENBEBEX.BOL.Domain.Exports;

    /// <summary>
    /// Runs an export configuration and returns its rows; the params array is forwarded as
    /// procedure arguments.
    /// </summary>
    public interface IExportDataRepository
    {
        IEnumerable<ExportData> GetData(ExportConfiguration configuration, params object[] procedureArguments);
    }
}
