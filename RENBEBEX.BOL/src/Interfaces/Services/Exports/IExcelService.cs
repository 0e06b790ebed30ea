/*
 * Declares creation of an Excel document service for a full file path and culture.
 */
using System.Globalization;

namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IExcelService
{
    IExcelDocumentService CreateDocument(string fullPath, CultureInfo cultureInfo);
}
