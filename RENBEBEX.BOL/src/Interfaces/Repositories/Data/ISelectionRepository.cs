/*
 * Contract for selections: counting and listing them, reading their details, data pages and
 * cross-tab tables, adding, updating, validating names, checking and performing deletion, and
 * listing associated principalities, reports and objects. Most members are asynchronous, but
 * GridTableHeaders and GetDataCount are synchronous.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISelectionRepository
    {
        Task<int> CountForUserAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<SelectionDeleteCheckResult>> CheckDeletionAsync(int selectionId);

        Task DeleteAsync(int selectionId);

        Task<IEnumerable<SelectionAssociatedPrincipalitiesResult>> GetAssociatedPrincipalitiesAsync(int selectionId);

        Task<Selection> GetAsync(int selectionId);

        Task<IEnumerable<Selection>> GetAllPublicAsync();

        /// <summary>
        /// Returns one page of data list items, given a page number, a page size, a sort string and
        /// a culture name.
        /// </summary>
        Task<PagedResult<DataListItem>> GetPagedDataAsync(int selectionId, int page, int size, string sortString, string cultureName);

        Task<DataTable> GetSelectionDataCrossTabAsync(int selectionId, bool ignoreTime, int startRow, int maxRows, string sortExpression, string culture, bool aggregateSourceAndRefs, bool suppressEmptyColumns);

        Task<IEnumerable<KeyValuePair<int, string>>> GetForReportAsync(string reportName);

        Task<IEnumerable<KeyValuePair<int, string>>> GetUnassignedForReportAsync(string reportName);

        IEnumerable<string> GridTableHeaders(int selectionId, string culture);

        int? GetDataCount(int selectionId);

        Task<SelectionInfo> GetInfoAsync(int selectionId);

        /// <summary>
        /// The return type is written in full to pick the JSONData Selection rather than the
        /// Selection that GetAsync returns.
        /// </summary>
        Task<RENBEBEX.BOL.JSONData.Selection> GetDetailsAsync(int selectionId);

        Task UpdateAsync(Selection updatedSelection, bool isPermanentSelection, UserPrincipalities userPrincipalities);

        Task<DuplicateEntity> ValidateNameAsync(string name, int selectionId);

        /// <summary>
        /// Add and update both take an isPermanentSelection flag and the caller's principalities;
        /// add returns an int.
        /// </summary>
        Task<int> AddAsync(Selection newSelection, bool isPermanentSelection, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int selectionId);
    }
}
