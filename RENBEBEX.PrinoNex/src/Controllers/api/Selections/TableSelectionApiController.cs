/*
 * Serves one selection's data as paged list and grid tables, grid column headers, and CSV or Excel
 * downloads of either view. Every action that sorts builds the same expression: a fallback of
 * "[SamplePoint] ASC" that is replaced by "[sort] dir" only when the sort is not the literal route
 * default "sort" and ValidateSortParameters accepts the pair. The list actions read paged data
 * from the selection repository and the pagination service. The grid actions go through the
 * selection table manager. Each export first works out a row count, then sets the attachment
 * header and an optional completion cookie, renders into a memory stream through the export
 * manager, and returns that stream.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using RENBEBEX.PrinoNex.Models.ViewModels.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using BooleanCondition = RENBEBEX.BOL.Domain.Enums.Security.BooleanCondition;
using FeatureCode = RENBEBEX.BOL.Domain.Enums.Security.FeatureCode;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// Provides endpoints for data entry and data viewing
    /// </summary>
    [Route("api/{databaseId}/selection/{selectionId}/table")]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class TableSelectionApiController : ControllerBase
    {
        /// <summary>
        /// Provides paged list data, grid headers, cross-tab row counts, the selection itself for
        /// the download file name, and list row counts.
        /// </summary>
        private readonly ISelectionRepository _selectionRepository;
        private readonly IMapper _mapper;
        private readonly IPaginationService _paginationService;
        /// <summary>
        /// Builds the paged grid payload for the grid view; the list view does not use it.
        /// </summary>
        private readonly ISelectionTableManager _selectionTableManager;
        /// <summary>
        /// Renders a stored procedure's result into a stream in the format named by an
        /// ExportConfiguration.
        /// </summary>
        private readonly IExportManager _exportManager;
        /// <summary>
        /// Sets the cookie that marks the end of a download when the caller passes a token.
        /// </summary>
        private readonly Interfaces.Services.Infrastructure.ICookieService _cookieService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selectionRepository"></param>
        /// <param name="mapper"></param>
        /// <param name="paginationService"></param>
        /// <param name="selectionTableManager"></param>
        /// <param name="exportManager"></param>
        /// <param name="cookieService"></param>
        public TableSelectionApiController(ISelectionRepository selectionRepository, IMapper mapper, IPaginationService paginationService, ISelectionTableManager selectionTableManager, IExportManager exportManager, Interfaces.Services.Infrastructure.ICookieService cookieService)
        {
            _selectionRepository = selectionRepository;
            _paginationService = paginationService;
            _selectionTableManager = selectionTableManager;
            _exportManager = exportManager;
            _mapper = mapper;
            _cookieService = cookieService;
        }

        #region GET Actions

        /// <summary>
        /// Gets the list table page record
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="page">page number of the page to retrieve (1 based +)</param>
        /// <param name="size">size of page (# of rows)</param>
        /// <param name="sort">default sorting name.. Can be overridden.. with a column name like [SamplePoint] or column name [Site] ..etc.. Default is sort</param>
        /// <param name="dir">sorting direction is lowercase.. Or uppercase.. It is dir or DIR.. Default is dir</param>
        [UnchangedCase]
        [HttpGet]
        [Route("list/{page=page}/{size=size}/{dir=dir}/{sort=sort}")]
        public async Task<IActionResult> GetListAsync(int selectionId, int page, int size, string sort, string dir)
        {
            // Fallback sort when the caller gave no usable sort; ValidateSortParameters can only
            // replace it.
            string sortColumn = "[SamplePoint] ASC";

            // The route fills sort with the literal "sort" when the segment is missing, so that
            // value always keeps the fallback.
            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                // Both values are inserted as given. For example, sort "site" and dir "desc"
                // produce "[site] desc", and an empty dir produces "[Site] " with no direction.
                sortColumn = "[" + sort + "] " + dir;
            }

            // The current thread culture name is passed on, so the repository returns
            // culture-specific data for the caller.
            BOL.Domain.PagedResult<BOL.Domain.Data.DataListItem> data = await _selectionRepository.GetPagedDataAsync(
                selectionId, page, size, sortColumn, Thread.CurrentThread.CurrentCulture.Name).ConfigureAwait(false);

            System.Collections.Generic.List<ListTableRow> result = _mapper.Map<System.Collections.Generic.List<ListTableRow>>(data.Page);
            // The last page number is derived from the requested page size and the total row count
            // of the whole result, not from the rows on this page.
            long lastPage = _paginationService.GetLastPageNumber(size, data.TotalRows);
            // Unlike the breach table response, this one carries only the rows and the last page
            // number, without the total row count.
            ListTablePageResponse listTablePageResponse = new ListTablePageResponse(result, lastPage);

            return Ok(listTablePageResponse);
        }

        /// <summary>
        /// Gets the grid column
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        [UnchangedCase]
        [HttpGet]
        [Route("grid/columns/{merge:bool}")]
        public IActionResult GetGridColumns(int selectionId, bool merge)
        {
            // The headers are copied into a List so that an entry can be removed below.
            System.Collections.Generic.List<string> columns = _selectionRepository.GridTableHeaders(selectionId, Thread.CurrentThread.CurrentCulture.Name).ToList();

            if (merge)
            {
                // List.Remove drops only the first "Sources" entry and does nothing when the
                // header is absent.
                columns.Remove("Sources");
            }
            
            return Ok(columns);
        }

        /// <summary>
        /// Gets the grid table page record
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="merge"></param>
        /// <param name="page">page number of the page to retrieve (1 based +)</param>
        /// <param name="size">size of page (# of rows)</param>
        /// <param name="sort">default sorting name.. Can be overridden.. with a column name like [SamplePoint] or column name [Site] ..etc.. Default is sort</param>
        /// <param name="dir">sorting direction is lowercase.. Or uppercase.. It is dir or DIR.. Default is dir</param>
        [UnchangedCase]
        [HttpGet]
        [Route("grid/{merge:bool}/{page=page}/{size=size}/{dir=dir}/{*sort=sort}")]
        public async Task<IActionResult> GetGridAsync(int selectionId, bool merge, int page, int size, string sort, string dir)
        {
            // Same sort rules as the list view. Because the route ends with the catch-all {*sort},
            // a sort value may contain slashes, but it still has to match a known column name.
            string sortColumn = "[SamplePoint] ASC";

            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                sortColumn = "[" + sort + "] " + dir;
            }

            // Paging, the merge flag and the sort are all passed to the table manager, which
            // returns both rows and paging data in one object.
            SelectionTableGridData result = await _selectionTableManager.GetGridDataAsync(selectionId, merge, page, size, sortColumn).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Gets grid data export to CSV
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="merge"></param>
        /// <param name="suppress"></param>
        /// <param name="dir"></param>
        /// <param name="sort"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [UnchangedCase]
        [HttpGet]
        [Route("grid/export/csv/{merge:bool}/{suppress:bool}/{dir=dir}/{*sort=sort}")]
        public async Task<IActionResult> ExportGridToCsvAsync(int selectionId, bool merge, string dir, string sort, bool suppress, string token = null)
        {
            // Grid CSV export settings. The cross-tab procedure is called with eight positional
            // parameters under the Maintenance parameter type.
            ExportConfiguration exportConfiguration = new()
            {
                Format = BOL.Domain.Enums.Exports.FormatType.Csv,
                FileExtension = "csv",
                StoredProcedure = "sproc_WEB_Data_CrossTab",
                Name = "MP5_GridViewExport",
                IncludeHeader = true,
                ExportParameters = ExportParameterType.Maintenance,
                UpdateHeaderNames = true,
                CultureInfo = Thread.CurrentThread.CurrentCulture
            };

            // Stays at 1 when the count query returns no table.
            int totalCount = 1; // Total rows in the table
            // This call requests a single-row page with an empty sort only to learn the table
            // size. The result is read in the next block and disposed in the finally clause.
            DataTable query = await _selectionRepository.GetSelectionDataCrossTabAsync(selectionId, false, 1, 1, "", Thread.CurrentThread.CurrentCulture.Name, merge, suppress).ConfigureAwait(false);
            try
            {
                if (query != null)
                {
                    // The first cell of the first row holds the total row count; it is converted
                    // with the invariant culture.
                    totalCount = Convert.ToInt32(query.Rows[0][0], CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                // The finally clause disposes the count table even when the conversion throws.
                query?.Dispose();
            }

            string sortExpression = "[SamplePoint] ASC"; // Fallback sort column expression if sort paramters are invalid.
            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                sortExpression = "[" + sort + "] " + dir;
            }

            // The selection is loaded only to build the download file name.
            Selection selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);

            // The status and headers are set before any content is written to the response.
            Response.StatusCode = StatusCodes.Status200OK;
            // Overwrites the name on the loaded object. It is used only for the file name below.
            selection.Name = ToHeaderSafeName(selection.Name);
            string outputFilename = $"{selection.Name}-{exportConfiguration.Name}.{exportConfiguration.FileExtension}";
            // The file name sits inside double quotes. ToHeaderSafeName has already removed any
            // quote that would close the value early. For example, the name Ro A gives Ro
            // A-MP5_GridViewExport.csv.
            Response.Headers.Append("Content-Disposition", "attachment; filename=\"" + outputFilename + "\"");

            // add a download completion indication cookie 
            if (!string.IsNullOrEmpty(token))
            {
                // With httpOnly set to false, script in the page can read the cookie and tell that
                // the download has finished.
                _cookieService.SetCookie(Response.Cookies, "export-complete-token", token, httpOnly: false);
            }

            // The whole export is buffered in memory before anything is sent. The stream is handed
            // to PushStreamResult rather than disposed here.
            MemoryStream outputStream = new MemoryStream();
            // The parameter array is positional, so its order must match the procedure's
            // parameters. Index three is the end row; with a count of 250 it requests rows 1 to
            // 251.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, [
                selectionId,
                false,
                1,
                totalCount + 1, // This includes the summary and average data values as well.
                sortExpression,
                Thread.CurrentThread.CurrentCulture.Name,
                merge,
                suppress
            ]).ConfigureAwait(false);
            // Rewinds after writing. Without this step the result would read from the end of the
            // stream and send an empty body.
            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Gets list data export to CSV
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="dir"></param>
        /// <param name="sort"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [UnchangedCase]
        [HttpGet]
        [Route("list/export/csv/{dir=dir}/{sort=sort}")]
        public async Task<IActionResult> ExportListToCsvAsync(int selectionId, string dir, string sort, string token = null)
        {
            // List CSV export settings. The paged selection procedure is called with five
            // positional parameters under the Batch parameter type, and the output format is
            // tabbed text.
            ExportConfiguration exportConfiguration = new()
            {
                Format = BOL.Domain.Enums.Exports.FormatType.TabbedText,
                FileExtension = "csv",
                StoredProcedure = "sproc_WEB_Selection_Data_Paged",
                Name = "MP5_ListViewExport",
                IncludeHeader = true,
                ExportParameters = ExportParameterType.Batch,
                UpdateHeaderNames = true,
                CultureInfo = CultureInfo.CurrentCulture
            };

            // Same sort selection as the grid exports. List routes have no catch-all, so the sort
            // value is a single path segment.
            string sortExpression = "[SamplePoint] ASC"; // Fallback sort column expression if sort parameters are invalid.
            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                sortExpression = "[" + sort + "] " + dir;
            }

            Selection selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);
            // A null count from the repository becomes 1, so the export still asks for at least
            // one row.
            int? totalCount = _selectionRepository.GetDataCount(selectionId) ?? 1;

            Response.StatusCode = StatusCodes.Status200OK;
            selection.Name = ToHeaderSafeName(selection.Name);
            string outputFilename = $"{selection.Name}-{exportConfiguration.Name}.{exportConfiguration.FileExtension}";
            Response.Headers.Append("Content-Disposition", "attachment; filename=\"" + outputFilename + "\"");

            // add a download completion indication cookie 
            if (!string.IsNullOrEmpty(token))
            {
                _cookieService.SetCookie(Response.Cookies, "export-complete-token", token, httpOnly: false);
            }
            
            MemoryStream outputStream = new MemoryStream();
            // Here the count itself is the end row, with no extra row added. The list procedure
            // has no summary rows to include.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, [
                selectionId,
                1,
                totalCount,
                sortExpression,
                Thread.CurrentThread.CurrentCulture.Name
            ]).ConfigureAwait(false);
            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Gets grid data export to Excel
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="merge"></param>
        /// <param name="suppress"></param>
        /// <param name="dir"></param>
        /// <param name="sort"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [UnchangedCase]
        [HttpGet]
        [Route("grid/export/excel/{merge:bool}/{suppress:bool}/{dir=dir}/{*sort=sort}")]
        public async Task<IActionResult> ExportGridToExcelAsync(int selectionId, bool merge, string dir, string sort, bool suppress, string token = null)
        {
            // These settings match the grid CSV export except for the Excel format and the xlsx
            // extension. The rest of the action follows the same steps.
            ExportConfiguration exportConfiguration = new()
            {
                Format = BOL.Domain.Enums.Exports.FormatType.Excel,
                FileExtension = "xlsx",
                StoredProcedure = "sproc_WEB_Data_CrossTab",
                Name = "MP5_GridViewExport",
                IncludeHeader = true,
                ExportParameters = ExportParameterType.Maintenance,
                UpdateHeaderNames = true,
                CultureInfo = Thread.CurrentThread.CurrentCulture
            };

            int totalCount = 1; // Total rows in the table
            // This is the same single-row count query as in the CSV grid export. Its first cell
            // becomes totalCount.
            DataTable query = await _selectionRepository.GetSelectionDataCrossTabAsync(selectionId, false, 1, 1, "", Thread.CurrentThread.CurrentCulture.Name, merge, suppress).ConfigureAwait(false);
            try
            {
                if (query != null)
                {
                    totalCount = Convert.ToInt32(query.Rows[0][0], CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                query?.Dispose();
            }

            string sortExpression = "[SamplePoint] ASC"; // Fallback sort column expression if sort paramters are invalid.
            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                sortExpression = "[" + sort + "] " + dir;
            }

            Selection selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);

            Response.StatusCode = StatusCodes.Status200OK;
            selection.Name = ToHeaderSafeName(selection.Name);
            string outputFilename = $"{selection.Name}-{exportConfiguration.Name}.{exportConfiguration.FileExtension}";
            Response.Headers.Append("Content-Disposition", "attachment; filename=\"" + outputFilename + "\"");

            // add a download completion indication cookie 
            if (!string.IsNullOrEmpty(token))
            {
                _cookieService.SetCookie(Response.Cookies, "export-complete-token", token, httpOnly: false);
            }

            MemoryStream outputStream = new MemoryStream();
            // As in the CSV grid export, the end row is the count plus one, and the eight values
            // keep the cross-tab procedure's order.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, [
                selectionId,
                false,
                1,
                totalCount + 1, // This includes the summary and average data values as well.
                sortExpression,
                Thread.CurrentThread.CurrentCulture.Name,
                merge,
                suppress
            ]).ConfigureAwait(false);
            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        /// <summary>
        /// Gets list data export to Excel
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="dir"></param>
        /// <param name="sort"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [UnchangedCase]
        [HttpGet]
        [Route("list/export/excel/{dir=dir}/{sort=sort}")]
        public async Task<IActionResult> ExportListToExcelAsync(int selectionId, string dir, string sort, string token = null)
        {
            // List Excel export uses the merged tabbed text format with an xlsx extension. The
            // procedure and parameters are the same as for list CSV.
            ExportConfiguration exportConfiguration = new()
            {
                Format = BOL.Domain.Enums.Exports.FormatType.MergedTabbedText,
                FileExtension = "xlsx",
                StoredProcedure = "sproc_WEB_Selection_Data_Paged",
                Name = "MP5_ListViewExport",
                IncludeHeader = true,
                ExportParameters = ExportParameterType.Batch,
                UpdateHeaderNames = true,
                CultureInfo = Thread.CurrentThread.CurrentCulture
            };

            string sortExpression = "[SamplePoint] ASC"; // Fallback sort column expression if sort paramters are invalid.
            if (!sort.Equals("sort", StringComparison.InvariantCultureIgnoreCase) && ValidateSortParameters(sort, dir))
            {
                sortExpression = "[" + sort + "] " + dir;
            }

            Selection selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);
            // As in list CSV, a missing count falls back to one row.
            int? totalCount = _selectionRepository.GetDataCount(selectionId) ?? 1;
            
            Response.StatusCode = StatusCodes.Status200OK;
            selection.Name = ToHeaderSafeName(selection.Name);
            string outputFilename = $"{selection.Name}-{exportConfiguration.Name}.{exportConfiguration.FileExtension}";
            Response.Headers.Append("Content-Disposition", "attachment; filename=\"" + outputFilename + "\"");

            // add a download completion indication cookie 
            if (!string.IsNullOrEmpty(token))
            {
                _cookieService.SetCookie(Response.Cookies, "export-complete-token", token, httpOnly: false);
            }
            
            MemoryStream outputStream = new MemoryStream();
            // These five positional values are identical to the list CSV call; only the format in
            // the configuration differs.
            await _exportManager.ExportAsync(exportConfiguration, outputStream, [
                selectionId,
                1,
                totalCount,
                sortExpression,
                Thread.CurrentThread.CurrentCulture.Name
            ]).ConfigureAwait(false);
            outputStream.Seek(0, SeekOrigin.Begin);

            return new PushStreamResult(outputStream, exportConfiguration.MediaType());
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Keeps only printable ASCII characters other than double quotes, so the name can be
        /// placed in a quoted header value.
        /// </summary>
        private static string ToHeaderSafeName(string name)
        {
            // Keeps only the characters from space to tilde, excluding the double quote. For
            // example, a name made of R, an accented i, o, space and a quoted A becomes Ro A.
            return new string(name.Where(c => c >= ' ' && c <= '~' && c != '"').ToArray());
        }

        /// <summary>
        /// Returns true only when the column is one of the known names, compared in upper case, and
        /// the direction is empty or is ASC or DESC in any case.
        /// </summary>
        private bool ValidateSortParameters(string columnName, string direction)
        {
            // A null or blank direction skips the direction check, so the column name alone
            // decides the result.
            if (!string.IsNullOrWhiteSpace(direction))
            {
                // The route default "dir" fails this check. So a sort given without a direction
                // falls back to "[SamplePoint] ASC".
                if (!(direction.Equals("ASC", StringComparison.OrdinalIgnoreCase) || direction.Equals("DESC", StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            // Matching ignores case: "SamplePoint" and "samplepoint" both match, while "Sources"
            // and "[Site]" do not match any name in the list.
            return new[] { "SITE", "SAMPLEPOINT", "SOURCE", "DATE", "SAMPLEREFERENCE", "LABREFERENCE", "SAMPLETYPE", "VARIABLE", "VALUE", "SAMPLEREF", "LABREF", "QUALIFIER", "COMMENT" }.Contains(columnName.ToUpperInvariant());
        }

        #endregion
    }
}
