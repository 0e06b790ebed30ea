/*
 * Handles variable suites in the data layer: reading, listing, naming, restoring, deleting,
 * saving, linking to selections and assigning to groups. Almost every member wraps one or two
 * DataDBContext calls in AsyncHelper.Async and maps the returned rows to domain types with
 * AutoMapper. GetByNameAsync is the exception and queries tblSuites directly. Calls that change
 * data pass the acting user as userPrincipalities.GetUpdateDesktopUserId(). AddAsync and
 * UpdateAsync share SaveVariableSuite, which takes the suite fields and five user-defined values.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.DAL.Entities.VariableSuites;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Variables;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Variables;

public class VariableSuiteRepository : BaseRepository, IVariableSuiteRepository
{
    #region Fields
    private readonly IMapper _mapper;
    #endregion

    #region Constructors
    public VariableSuiteRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => _mapper = mapper;
    #endregion

    #region Interface IVariableSuiteRepository Methods
    /// <summary>
    /// The suite is removed first, then its favourites entries filed under the "SUITE" object type;
    /// both run in order inside one delegate.
    /// </summary>
    public Task DeleteAsync(int id, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() =>
        {
            Context.RemoveVariableSuite(id, userPrincipalities.GetUpdateDesktopUserId(), 1);
            Context.RemoveFromFavourites("SUITE", id);
        });

    public Task<IEnumerable<VariableSuiteListItem>> GetDeletedAsync() =>
        AsyncHelper.Async(() => 
        {
            IEnumerable<DeletedVariableSuiteResult> result = Context.usp_Suite_ListDeleted(1);

            return _mapper.Map<IEnumerable<VariableSuiteListItem>>(result);
        });

    /// <summary>
    /// Only the first row of the procedure result is used, and the mapping names both source and
    /// destination types explicitly.
    /// </summary>
    public Task<VariableSuite> GetAsync(int variableSuiteId) =>
        AsyncHelper.Async(() =>
        {
            sp_LoadSuite_Result? result = Context.sp_LoadSuite(variableSuiteId).FirstOrDefault();

            return _mapper.Map<sp_LoadSuite_Result, VariableSuite>(result);
        });

    public async Task<VariableSuite?> GetByNameAsync(string name)
    {
        // Trimming lets " ABC " match a stored "ABC"; a null name stays null because of the
        // null-conditional call.
        name = name?.Trim();

        // A match on either the long or the short name counts, and the first matching row wins if
        // several suites qualify.
        tblSuite? entity = await Context.tblSuites.Where(s => s.sLongName == name || s.sShortName == name).FirstOrDefaultAsync().ConfigureAwait(false);
        return _mapper.Map<VariableSuite?>(entity);
    }

    public Task<IEnumerable<VariableSuite>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() =>
        {
            // The role is taken for the context's DatabaseId, so the same principal can give
            // different results against a different database; the status filter is sent as its int
            // form.
            IEnumerable<GetVariableSuiteWithStatusResult> result = Context.GetVariableSuitesForUserWithStatusFilter(statusFilter.ToInt()
                                                                                                                    , userPrincipalities.GetUserId()
                                                                                                                    , userPrincipalities.GetRole(Context.DatabaseId).RoleName
                                                                                                                    , userPrincipalities.GetUserGroupIds()
                                                                                                                    , userPrincipalities.GetDesktopUserId());

            return _mapper.Map<IEnumerable<VariableSuite>>(result);
        });

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int variableSuiteId) =>
        AsyncHelper.Async(() => 
        {
            IEnumerable<ListAssociationsResult> result = Context.GetVariableSuiteAssociations(variableSuiteId);
            return _mapper.Map<IEnumerable<AssociatedObject>>(result);
        });

    public Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync() =>
        AsyncHelper.Async(() =>
        {
            IEnumerable<VariableSuiteListResult> result = Context.GetAllVariableSuites();
            return _mapper.Map<IEnumerable<EntityNamePairWithChildren>>(result);
        });

    public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId) =>
        AsyncHelper.Async(() =>
        {
            // Null is passed as the second argument.
            IEnumerable<usp_Suite_ListSelected_Result> result = Context.GetVariableSuitesForSelection(selectionId, null);

            // Only suite ids are returned; Enumerable.Select is deferred, so the projection runs
            // when the caller enumerates the sequence.
            return result.Select(s => s.lSuiteID);
        });

    public Task<IEnumerable<int>> GetForVariableAsync(int variableId) =>
        AsyncHelper.Async(() =>
        {
            IEnumerable<VariableSuiteForVariableResult> result = Context.GetSuitesForVariable(variableId);

            return result.Select(x => x.lSuiteID);
        });

    public Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId) =>
        AsyncHelper.Async(() => Context.usp_Lists_Selection_DerivedSuites(selectionId));

    public Task<bool> RestoreAsync(int id, UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                // The procedure returns a decimal that is read as a flag: 0 gives false, and any
                // other value, such as 1, gives true.
                decimal result = Context.sp_RestoreObject("SUITE", id, userPrincipalities.GetUpdateDesktopUserId());
                return result != 0;
            });

    public Task<int> AddAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() =>
        {
            // The id argument is 0 here, where UpdateAsync passes variableSuite.Id; the int
            // returned by the procedure becomes the task result.
            int result = Context.SaveVariableSuite(0
                                                    , variableSuite.LongName
                                                    , variableSuite.ShortName
                                                    , userPrincipalities.GetUpdateDesktopUserId()
                                                    , variableSuite.Comment
                                                    , variableSuite.SampleTypeId
                                                    , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value
                                                    , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value
                                                    , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value
                                                    , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value
                                                    , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value);
            return result;
        });

    /// <summary>
    /// Sends the same fields as AddAsync but with the existing Id, and any result of
    /// SaveVariableSuite is discarded.
    /// </summary>
    public Task UpdateAsync(VariableSuite variableSuite, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() => Context.SaveVariableSuite(variableSuite.Id
                                                            , variableSuite.LongName
                                                            , variableSuite.ShortName
                                                            , userPrincipalities.GetUpdateDesktopUserId()
                                                            , variableSuite.Comment
                                                            , variableSuite.SampleTypeId
                                                            , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value
                                                            , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value
                                                            , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value
                                                            , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value
                                                            , variableSuite.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value));


    public Task<List<KeyValuePair<int, string>>> GetAssignedSuitesForGroupAsync(int groupId) =>
        AsyncHelper.Async(() =>
        {
            // Rows with a null lSuiteID are filtered out before the null-forgiving .Value read, so
            // only rows with an id become pairs; ToList builds the list inside the delegate.
            return Context.sproc_WEB_GroupSuite_List(groupId)
                          .Where(x => x.lSuiteID != null)
                          .Select(x => new KeyValuePair<int, string>(x.lSuiteID!.Value, x.sLongName))
                          .ToList();
        });

    public Task<List<KeyValuePair<int, string>>> GetUnassignedSuitesForGroupAsync(int groupId) =>
            AsyncHelper.Async(() =>
            {
                // No null filter is needed because lSuiteID on these rows is used directly as an
                // int key.
                return Context.sproc_WEB_GroupSuite_ListFree(groupId)
                              .Select(x => new KeyValuePair<int, string>(x.lSuiteID, x.sLongName))
                              .ToList();
            });

    public Task UnassignSuiteFromGroupAsync(int groupId, int variableSuiteId) =>
        AsyncHelper.Async(() =>
        {
           Context.sproc_WEB_GroupSuite_Remove(groupId, variableSuiteId);
        });

    public Task AssignSuiteToGroupAsync(int groupId, int variableSuiteId) =>
        AsyncHelper.Async(() =>
        {
            Context.sproc_WEB_GroupSuite_Add(groupId, variableSuiteId);
        });

    /// <summary>
    /// The third flag is always false, while clearExisting and the suite ids are passed through
    /// unchanged.
    /// </summary>
    public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> suiteIds, bool clearExisting, UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(() => Context.sp_SelectionAddSuites(selectionId, suiteIds, false, clearExisting, userPrincipalities.GetUpdateDesktopUserId()));
    #endregion
}
