/*
 * Main asynchronous contract for selections. It counts them, checks deletion and deletes, and
 * reads them in several shapes. It serves paged and cross-tab data, links selections to reports,
 * validates names, adds and updates, and works out date ranges. GridTableHeaders and GetDataCount
 * are its only synchronous members. Add and update take a Selection, an isPermanentSelection flag
 * and the acting user's principalities.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using System.Data;
using RENBEBEX.DAL.Results.Selections;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionRepository
{
    Task<int> CountForUserAsync(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns DeleteCheckError items separately from DeleteAsync, which takes only the id and
    /// returns nothing.
    /// </summary>
    Task<IEnumerable<DeleteCheckError>> CheckDeletionAsync(int selectionId);

    Task DeleteAsync(int selectionId);

    Task<IEnumerable<SelectionAssociatedPrincipalitiesResult>> GetAssociatedPrincipalitiesAsync(int selectionId);

    Task<Selection> GetAsync(int selectionId);

    Task<IEnumerable<Selection>> GetAllPublicAsync();

    Task<PagedResult<DataListItem>> GetPagedDataAsync(int selectionId, int page, int size, string sortString, string cultureName);

    /// <summary>
    /// Returns an untyped System.Data DataTable, so column names and types are known only at run
    /// time.
    /// </summary>
    Task<DataTable> GetSelectionDataCrossTabAsync(int selectionId, bool ignoreTime, int startRow, int maxRows, string sortExpression, string culture, bool aggregateSourceAndRefs, bool suppressEmptyColumns);

    Task<IEnumerable<KeyValuePair<int, string>>> GetForReportAsync(string reportName);

    Task<IEnumerable<KeyValuePair<int, string>>> GetUnassignedForReportAsync(string reportName);

    IEnumerable<string> GridTableHeaders(int selectionId, string culture);

    /// <summary>
    /// Returns a nullable int, so callers must handle null.
    /// </summary>
    int? GetDataCount(int selectionId);

    Task<SelectionInfo> GetInfoAsync(int selectionId);

    Task<RENBEBEX.BOL.ClientData.Selection> GetDetailsAsync(int selectionId);

    Task UpdateAsync(Selection updatedSelection, bool isPermanentSelection, UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.ClientData.DuplicateEntity> ValidateNameAsync(string name, int selectionId);

    Task<int> AddAsync(Selection newSelection, bool isPermanentSelection, UserPrincipalities userPrincipalities);

    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int selectionId);

    Task<SelectionSummary> GetSummaryAsync(int selectionId);

    /// <summary>
    /// Each end of the range is described by a DateOption, a multiple with its DateMultipleUnit,
    /// and a nullable fixed date.
    /// </summary>
    Task<SelectionDateRange> GetDateRangeAsync(DateOption startDateOption, int startDateMultiple, DateMultipleUnit startDateUnit, DateTime? startDateFixed, DateOption endDateOption, int endDateMultiple, DateMultipleUnit endDateUnit, DateTime? endDateFixed);
}
