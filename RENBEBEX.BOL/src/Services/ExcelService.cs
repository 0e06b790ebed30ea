/*
 * Creates a new Excel document service for a given file path and culture, giving each document the
 * same injected reference service.
 */
using System.Globalization;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Services.Exports;

namespace RENBEBEX.BOL.Services
{
    public class ExcelService :  IExcelService
    {
        private readonly IExcelReferenceService _excelReferenceService;

        public ExcelService(IExcelReferenceService excelReferenceService)
        {
            _excelReferenceService = excelReferenceService;
        }

        public IExcelDocumentService CreateDocument(string fullPath, CultureInfo cultureInfo)
        {
            // Each call returns a separate instance, and nothing is cached between documents.
            return new ExcelDocumentService(fullPath, _excelReferenceService, cultureInfo);
        }
    }
}
