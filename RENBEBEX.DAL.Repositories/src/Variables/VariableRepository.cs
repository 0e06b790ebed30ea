using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.DAL.Results.Variables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VariableOptionsListResult = RENBEBEX.DAL.Results.Variables.VariableOptionsListResult;

namespace RENBEBEX.DAL.Repositories.Variables
{
    /// <summary>
    /// provides and handles <see cref="Variable"/> access/modifications
    /// </summary>
    public class VariableRepository : BaseRepository, IVariableRepository
    {
        private readonly IMapper _mapper;

        public VariableRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) 
        {
            _mapper = mapper;
        }


        public Task<Variable> GetByIdAsync(int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the first row is taken; when no row matches, null is passed to the mapper.
                var vReturn = Context.GetVariable(variableId).FirstOrDefault();
                return _mapper.Map<Variable>(vReturn);
            });
        }


        /// <summary>
        /// get variables for selected user
        /// </summary>
        /// <param name="userPrincipalities"></param>     
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The user's role is looked up for this context's database, so the list is
                // filtered by that database's role, groups and desktop user. Results are projected
                // lazily and not materialised before returning.
                return Context.GetVariablesForUser(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId())
                    .Select(s => new KeyValuePair<int, string>(s.lVariableID, s.sLongName));
            });
        }

        /// <summary>
        /// get variables for selected user
        /// </summary>
        /// <param name="statusFilter"><see cref="StatusFilter"/> filter</param>
        /// <param name="userPrincipalities"></param>      
        /// <returns></returns>
        public Task<IEnumerable<Variable>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async (() =>
            {
                // StatusFilter is converted to its integer code for the procedure; names and the
                // filtering are in the current culture.
                var variables = Context.GetVariablesForUserWithStatusFilter(statusFilter.ToInt(), CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<Variable>>(variables);
            });
        }

        /// <summary>
        /// get variables for selected selection id
        /// </summary>
        /// <param name="selectionId"></param>
        /// <returns><see cref="IEnumerable{T}"/> of <see cref="OrderedItem"/></returns>
        public Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Rows with a null lVariableOrder sort by OrderBy's null handling, ahead of
                // ordered rows, and get Ordering 0. Ties on order are broken by lVariableId, so
                // output order is stable across calls.
                return Context.GetVariablesForSelection(selectionId)
                  .OrderBy(x => x.lVariableOrder).ThenBy(x => x.lVariableId)
                  .Select(x => new OrderedItem { Id = x.lVariableId, Ordering = (int) (x.lVariableOrder ?? 0) });
            });
        }
        /// <summary>
        /// Get the variables in a suite
        /// </summary>
        /// <param name="suiteId">the id of the suite</param>
        /// <returns>List of variable in the suite</returns>
        public Task<IEnumerable<Variable>> GetForSuiteAsync(int suiteId)
        {
            return AsyncHelper.Async(() =>
            {
                var variableItems = Context.GetVariablesBySuite(suiteId);
                return _mapper.Map<IEnumerable<Variable>>(variableItems);
            });
        }

        /// <summary>
        /// gets a <see cref="List{T}"/> of all variables in the database
        /// </summary>
        /// <returns></returns>
        public Task<List<Variable>> GetAllVariablesAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // ToList runs the procedure before mapping, so the query finishes inside the async
                // call.
                var vReturn = Context.sp_ListVariable().ToList();
                return _mapper.Map<List<Variable>>(vReturn);
            });
        }
        #region Results
        /// <summary>
        /// Get variables for selected sample point
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="selectionId"></param>
        /// <param name="samplePointId"></param>
        /// <param name="sampleDate"></param>
        /// <param name="showAllVariables"></param>
        /// <returns>Task of IEnumerable of VariableForDataEntry</returns>
        public Task<IEnumerable<VariableForDataEntry>> GetForDataEntryAsync(
            UserPrincipalities userPrincipalities,
            int selectionId,
            int samplePointId,
            DateTime sampleDate,
            bool showAllVariables)
        {
            return AsyncHelper.Async(() =>
            {
                var dataEntries = Context.GetSelectionVariableListBySamplePointAndDate(selectionId, CurrentCultureName, samplePointId, sampleDate, showAllVariables, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<VariableForDataEntry>>(dataEntries);
            });
        }

        /// <summary>
        /// Gets variable ids of all the variables in a suite
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="suiteId">the suite that the variables are in that you want</param>
        /// <returns>ids of all the variables in the suite</returns>
        public Task<IEnumerable<int>> GetInSuiteForUserAsync(UserPrincipalities userPrincipalities, int suiteId)
        {
            return AsyncHelper.Async(() =>
            {
                    return Context.GetSuiteVariablesForUser(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), suiteId).Select(x => x.lVariableID);   
            });
        }
        #endregion

        public Task<IEnumerable<EntityNamePair>> GetInSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async (() =>
            {
                var variables = Context.GetVariablesForSelection(selectionId);
                return _mapper.Map<IEnumerable<EntityNamePair>>(variables);
            });
        }

        /// <summary>
        /// update an existing variable
        /// </summary>
        /// <param name="variable"><see cref="Variable"/></param>
        /// <param name="userPrincipalities"/>
        /// <returns></returns>
        public Task<int> UpdateAsync(Variable variable, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Each of UserDefinedValues keys 1 to 5 maps to its own stored-procedure argument.
                // A missing key gives the default pair, so that argument is sent as the value
                // type's default (null for a string). Keys outside 1 to 5 are never sent.
                var variableId = Context.SaveVariable(
                                variable.Id,
                                variable.LongName,
                                variable.ShortName,
                                userPrincipalities.GetUpdateDesktopUserId(),
                                variable.LessThanMultiplier,
                                variable.PhysicalMin,
                                variable.PhysicalMax,
                                variable.UnitId,
                                variable.DecimalPlaces,
                                variable.Comment,
                                variable.CASNumber,
                                variable.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                                variable.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                                variable.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                                variable.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                                variable.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                                variable.IsKey,
                                variable.VariableTypeId,
                                variable.Colour,
                                variable.FieldInstruction);
                // Returned as given by SaveVariable with no null check, unlike AddAsync, which
                // maps a null result to 0.
                return variableId;
            });  
        }

        /// <summary>
        /// Archive the <see cref="Variable"/>
        /// </summary>
        /// <param name="variableId"></param>
        /// <param name="userPrincipalities"/>
        /// <returns></returns>
        public Task ArchiveAsync(int variableId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async (() =>
            {
                // The third argument picks the removal kind: 2 here, matching
                // usp_Variable_ListDeleted((byte)2) in GetArchivedAsync, so archived rows are
                // listed there. The variable is removed before its favourites; if RemoveVariable
                // throws, favourites stay untouched.
                Context.RemoveVariable(variableId, userPrincipalities.GetUpdateDesktopUserId(), 2);
                // "VARIA" is the object-type code also passed to sp_RestoreObject; both must use
                // the same code for the variable.
                Context.RemoveFromFavourites("VARIA", variableId);
            });
        }

        /// <summary>
        /// delete a variable
        /// </summary>
        /// <param name="variableId"></param>
        /// <param name="userPrincipalities"/>
        /// <returns></returns>
        public Task DeleteAsync(int variableId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async (() =>
            {
                // Kind 1 marks a delete and matches usp_Variable_ListDeleted((byte)1) in
                // GetDeletedAsync. Keep these codes in step with the listing methods.
                Context.RemoveVariable(variableId, userPrincipalities.GetUpdateDesktopUserId(), 1);
                Context.RemoveFromFavourites("VARIA", variableId);
            });
        }

        /// <summary>
        /// Get a list of the archived variables
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<VariableListItem>> GetArchivedAsync()
        {
            return AsyncHelper.Async (() =>
            {
                // Unlike GetDeletedAsync, this result is not materialised with ToList before
                // mapping, so evaluation may be deferred to mapping or later enumeration.
                var vReturn = Context.usp_Variable_ListDeleted((byte)2);
                return _mapper.Map<IEnumerable<VariableListItem>>(vReturn);
            });
        }

        /// <summary>
        /// Get list of deleted variables
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<VariableListItem>> GetDeletedAsync()
        {
            return AsyncHelper.Async (() =>
            {
                var vReturn = Context.usp_Variable_ListDeleted((byte)1).ToList();
                return _mapper.Map<IEnumerable<VariableListItem>>(vReturn);
            });
        }

        public Task<IEnumerable<VariableOption>> GetVariableOptionsForVisitRecordAsync(int visitRecordId, string culture)
        {
            return AsyncHelper.Async(() =>
            {
                return Context
                    .usp_VisitRecord_ListVariableOptions(visitRecordId, culture)
                    .Select(vr => new VariableOption()
                    {
                        Id = vr.lVariableID,
                        OptionValue = vr.sOptionText,
                        DisplayName = vr.DisplayName
                    });
            });
        }

        /// <summary>
        /// restore a deleted or archived variable
        /// </summary>
        /// <param name="variableId"/>
        /// <param name="userPrincipalities"/>
        /// <returns></returns>
        public Task RestoreAsync(int variableId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async (() =>
            {
                // Restore does not add the variable back to favourites; the entries cleared on
                // archive or delete stay cleared.
                Context.sp_RestoreObject("VARIA", variableId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// save the new variable
        /// </summary>
        /// <param name="variableToSave"></param>
        /// <param name="userPrincipalities"/>
        /// <returns></returns>
        public Task<int> AddAsync(Variable variableToSave, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the same SaveVariable call as UpdateAsync; Id is passed through, so a new
                // variable's Id decides whether a row is inserted. A null result is returned as 0,
                // so callers must treat 0 as "no id returned".
                int? lReturn = Context.SaveVariable(
                    variableToSave.Id,
                    variableToSave.LongName,
                    variableToSave.ShortName,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    variableToSave.LessThanMultiplier,
                    variableToSave.PhysicalMin,
                    variableToSave.PhysicalMax,
                    variableToSave.UnitId,
                    variableToSave.DecimalPlaces,
                    variableToSave.Comment,
                    variableToSave.CASNumber,
                    variableToSave.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    variableToSave.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    variableToSave.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    variableToSave.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    variableToSave.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    variableToSave.IsKey,
                    variableToSave.VariableTypeId,
                    variableToSave.Colour,
                    variableToSave.FieldInstruction);
                return lReturn ?? 0;
            });
        }

        [Obsolete("Do not use this function. It has been converted from the old code however for how it gets used there are better ways to achieve it")]
        public Task<IEnumerable<VariableShort>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                return Context.usp_Lists_Variables(CurrentCultureName)
                                .Select(s => new VariableShort()
                                {
                                    ID = s.lVariableID,
                                    sLongName = s.sLongName,
                                    sShortName = s.sShortName,
                                    lDecimals = s.lDecimalPlaces != null ? s.lDecimalPlaces : null,
                                    lUnitID = s.lUnitID,
                                    dMultipler = s.dLessThanMultiplier,
                                    dMin = s.dPhysicalMin,
                                    dMax = s.dPhysicalMax,
                                    sUnit = s.sUnit,
                                    sLongNameWithoutUnit = s.sLongNameWithoutUnit,
                                    sShortNameWithoutUnit = s.sShortNameWithoutUnit
                                });
            });
        }

        public Task<IEnumerable<VariableSuiteVariableShortForSearch>> InSuitesExcludingThoseInOtherSuitesAsync(string suiteIds, string excludeVariablesInSuiteIds)
        {
            return AsyncHelper.Async(() =>
            {
                // "," is the separator used to split both id-list strings, so suiteIds and
                // excludeVariablesInSuiteIds must be comma-separated, e.g. "3,7,12".
                return Context.sp_ListVariableBySelectedSuitesExceptNotSelected(suiteIds, excludeVariablesInSuiteIds, ",")
                            .Select(sites => new VariableSuiteVariableShortForSearch(sites));
            });
        }

        /// <summary>
        /// Deletes all dropdown options for a variable
        /// </summary>
        /// <param name="variableId">the variable id to delete all dropdown options for</param>
        /// <returns></returns>
        public Task DeleteDropdownOptionsAsync(int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ClearVariableOptions(variableId);
            });
        }

        /// <summary>
        /// Adds a new dropdown option to a variable
        /// </summary>
        /// <param name="variableId">the variable id to add the dropdown option to</param>
        /// <param name="variableDropdownOption">the dropdown option to add</param>
        /// <returns></returns>
        public Task AddDropdownOptionAsync(int variableId, string variableDropdownOption)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddVariableOption(variableId, variableDropdownOption);
            });
        }

        /// <summary>
        /// Retrieves an IEnumerable of <see cref="VariableOption"/> for a given <see cref="Variable"/>
        /// </summary>
        /// <param name="variableId">The ID of the <see cref="Variable"/></param>
        /// <returns></returns>
        public Task<IEnumerable<VariableOption>> GetVariableOptionsAsync(int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                // An empty culture string is passed, unlike the overload that takes a culture;
                // display names here depend on how the procedure handles an empty culture.
                var list = Context.GetVariableOptionsList(variableId, string.Empty);
                return _mapper.Map<IEnumerable<VariableOption>>(list);
            });
        }

        public Task<IEnumerable<KeyValuePair<string, string>>> GetVariableOptionsAsync(int variableId, string culture)
        {
            return AsyncHelper.Async(() =>
            {
                // The key is the stored option text and the value its display name; duplicate
                // option texts become duplicate keys, as nothing here dedupes them.
                return Context.GetVariableOptionsList(variableId, culture)
                             .Select(x =>
                             new KeyValuePair<string, string>(x.sOptionText, x.DisplayName));
            });
        }

        /// <summary>
        /// Adds variables to a selection
        /// </summary>
        /// <param name="selectionId">the selection to add the variables to</param>
        /// <param name="variableIds">the variables to add to the selection</param>
        /// <param name="clearExisting">if it should delete all existing variables for the selection first and then add the new ones or keep the existing</param>
        /// <param name="userPrincipalities"/>
        public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> variableIds, bool clearExisting, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // When clearExisting is true, the existing variables in the selection are replaced
                // by variableIds; when false, they are kept and the new ones added.
                Context.sp_SelectionAddVariables(selectionId, variableIds, clearExisting, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// checks variable name and or autoimport is valid
        /// </summary>
        /// <param name="name">the variable name</param>
        /// <param name="autoImportId">the variable autoimport id</param>
        /// <param name="unitId">the variable unit id</param>
        /// <param name="variableId">the variable id</param>
        /// <returns>list of <see cref="DuplicateEntity"/></returns>
        public Task<List<DuplicateEntity>> CheckVariableNameAsync(string name, int? autoImportId, int? unitId, int? variableId)
        {
            return AsyncHelper.Async(() =>
            {
                // The variable being edited is dropped from its own duplicate list. When
                // variableId is null, the comparison with a non-null lVariableID is always true,
                // so every match is kept. ToList runs the query inside the async call.
                return Context.VariableCheckName(name, autoImportId, unitId)
                    .Where(x => x.lVariableID != variableId)
                    .Select(variable => new DuplicateEntity
                    {
                        ID = variable.lVariableID,
                        LongName = variable.sLongName,
                        ShortName = variable.sShortName,
                        bAlias = variable.bAlias,
                        bDeleted = variable.bDeleted,
                        lStatusID = variable.lStatusID
                    })
                    .ToList();
            });
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetVariableAssociations(variableId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(result);
            });
        }

        /// <summary>
        /// Validates whether there is an existing resolution request for the selected variable
        /// </summary>
        /// <param name="name">the name to validate resolution for</param>
        /// <returns></returns>
        public Task<bool> ValidateResolutionAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Returns true only when the procedure yields no rows, meaning no resolution
                // request exists for the name yet.
                return !Context.ValidateVariableResolution(name, null, null, false).Any();
            });
        }

        /// <summary>
        /// Resolve a variable
        /// </summary>
        /// <param name="userPrincipalities"/>
        /// <param name="name">the name of the variable to resolve</param>
        /// <param name="variableId">the id of the variable to resolve</param>
        /// <returns></returns>
        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId)
        {
            // A batchId of 0 is passed for resolutions outside any data record.
            return ResolveAsync(userPrincipalities, name, variableId, 0);
        }

        /// <summary>
        /// Resolve a variable within a data record
        /// </summary>
        /// <param name="userPrincipalities"/>
        /// <param name="name">the name of the variable to resolve</param>
        /// <param name="variableId">the id of the variable to resolve</param>
        /// <param name="batchId">the record id the variable was in</param>
        /// <returns></returns>
        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId, int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                // A batch resolution passes no sample: empty references and sample point 0, as the other resolutions do.
                Context.ResolveVariable(userPrincipalities.GetUpdateDesktopUserId(), name, batchId, variableId, string.Empty, 0, string.Empty);
            });
        }

        /// <summary>
        /// Resolve a variable within a sample
        /// </summary>
        /// <param name="name">the variable name</param>
        /// <param name="sampleReference">the sample reference</param>
        /// <param name="samplePointId">the sample point id</param>
        /// <param name="labReference">the lab reference</param>
        /// <returns></returns>
        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? variableId, string sampleReference, int samplePointId, string labReference)
        {
            return AsyncHelper.Async(() =>
                {
                    // batchId 0 separates a sample resolution from a batch one, as the other resolutions do.
                    Context.ResolveVariable(userPrincipalities.GetUpdateDesktopUserId(), name, 0, variableId, sampleReference, samplePointId, labReference);
                }); 
        }
    }
}
