/*
 * Chooses and builds the formatter for an export type. GetFormatter creates a new instance on
 * every call, so per-export state held by a formatter, such as the Excel formatter's file path,
 * open document and pending comments, is never shared between exports. The injected services are
 * only held here and handed to the formatters whose constructors take them.
 */
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports;

public class FormatterFactory : IFormatterFactory
{
    private readonly IWebExcelDirectoryService _webExcelDirectoryService;
    private readonly IExcelService _excelService;
    private readonly ITranslationService _translationService;
    private readonly IExcelReferenceService _excelReferenceService;
    /// <summary>
    /// Takes a string and returns a GatewayUser; only the completeness report formatter receives
    /// it.
    /// </summary>
    private readonly System.Func<string, GatewayUser> _userFactory;

    public FormatterFactory(
        IWebExcelDirectoryService webExcelDirectoryService, 
        IExcelService excelService, 
        ITranslationService translationService, 
        IExcelReferenceService excelReferenceService,
        System.Func<string, GatewayUser> userFactory)
    {
        _webExcelDirectoryService = webExcelDirectoryService;
        _excelService = excelService;
        _translationService = translationService;
        _excelReferenceService = excelReferenceService;
        _userFactory = userFactory;
    }
    
    public IFormatter GetFormatter(FormatType exportType)
    {
        switch (exportType)
        {
            // The CSV formatters take no services, except the list variant, which needs
            // translations to resolve its column names.
            case FormatType.Csv:
                return new CsvFormatter();
            case FormatType.GridCsv:
                return new GridCsvFormatter();
            case FormatType.ListCsv:
                return new ListCsvFormatter(_translationService);
            case FormatType.Mpr:
                return new MprFormatter();
            case FormatType.GridExcel:
                return new GridExcelFormatter(_webExcelDirectoryService, _excelService, _translationService);
            case FormatType.ListExcel:
                return new ListExcelFormatter(_webExcelDirectoryService, _excelService, _translationService);
            case FormatType.VisitRecordPlan:
                return new VisitRecordPlanExcelFormatter(_webExcelDirectoryService, _excelService, _translationService);
            case FormatType.VisitRecordCompletenessReport:
                return new VisitRecordCompletenessExcelFormatter(_webExcelDirectoryService, _excelService, _translationService, _excelReferenceService, _userFactory);
            // Any other value of exportType falls back to the base Excel formatter rather than
            // raising an error.
            default:
                return new ExcelFormatter(_webExcelDirectoryService, _excelService, _translationService);
        }
    }
}
