/*
 * Declares an export formatter. ExportStart takes the export configuration and optional arguments.
 * The other methods write an optional header for the given columns, data rows and a completion
 * step to an output stream.
 */
using System.Collections.Generic;
using System.IO;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IFormatter
{
    void ExportStart(ExportConfiguration configuration, object?[]? arguments);

    void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader);

    void ExportRow(Stream outputStream, ExportData data);

    void ExportComplete(Stream outputStream);
}
