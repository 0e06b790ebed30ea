/*
 * Builds the filter options offered for obligations, stores and reloads users' saved filters, and
 * copies user-defined field (UDF) values onto filtered obligations. Filter rules are held as JSON
 * in Filter.FilterInfo and read as a tree of JsonNetFilterRule, which GetAllRules flattens so that
 * nested rules are seen too. A per-user cached mapping from UDF id to property name, obtained from
 * the filter service, links UDFs to obligation properties. GetMappingsToSave stores the part of
 * that mapping a filter uses, and CheckUdfMapping later compares it with the current cache to
 * rename or drop rules. Saving and updating set the calling user as owner before the rules are
 * read.
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Filters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Domain.Obligations;
using Castle.DynamicLinqQueryBuilder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace RENBEBEX.PrinoNex.Managers.Filters
{
    public class ObligationFilterManager: IObligationFilterManager
    {
        private readonly IObligationRepository _obligationRepository;
        private readonly IMapper _mapper;
        private readonly IObligationConditionTypeRepository _obligationConditionTypeRepository;
        private readonly ISelectionManager _selectionManager;
        private readonly IContactRepository _contactRepository;
        private readonly IFilterItemRepository _filteritemRepository;
        private readonly IUserDefinedFieldRepository _userDefinedFieldRepository;
        private readonly ITranslationService _translationService;
        private readonly IUdfValueRepository _udfValueRepository;
        private readonly IFilterService _filterService;
        private readonly IFilterRepository _filterRepository;
        private readonly IUserManager _userManager;

        public ObligationFilterManager(
            IObligationRepository obligationRepository,
            IMapper mapper,
            IObligationConditionTypeRepository obligationConditionTypeRepository,
            ISelectionManager selectionManager,
            IContactRepository contactRepository,
            IFilterItemRepository filterItemRepository,
            IUserDefinedFieldRepository userDefinedFieldRepository,
            ITranslationService translationService,
            IUdfValueRepository udfValueRepository,
            IFilterService filterService,
            IFilterRepository filterRepository,
            IUserManager userManager)
        {
            _obligationRepository = obligationRepository;
            _mapper = mapper;
            _obligationConditionTypeRepository = obligationConditionTypeRepository;
            _selectionManager = selectionManager;
            _contactRepository = contactRepository;
            _filteritemRepository = filterItemRepository;
            _userDefinedFieldRepository = userDefinedFieldRepository;
            _translationService = translationService;
            _udfValueRepository = udfValueRepository;
            _filterService = filterService;
            _filterRepository = filterRepository;
            _userManager = userManager;
        }

        private async Task<IEnumerable<FilterItem>> GetFilterOptionsAsync(UserPrincipalities userPrincipalities)
        {
            // Each option's Id must be the name or numeric value of a FilterObjectType member,
            // otherwise Enum.Parse throws; the parsed type then selects the values loaded for the
            // option, and its label is replaced with its translation.
            var filterOptions = await _filteritemRepository.GetObligationFilterOptionsAsync().ConfigureAwait(false);
            foreach (var option in filterOptions.ToList())
            {
                option.FilterObjectType = (FilterObjectType)Enum.Parse(typeof(FilterObjectType), option.Id);
                option.Values = await GetFilterValues(userPrincipalities, option.FilterObjectType).ConfigureAwait(false);
                option.Label = _translationService.GetTranslation(option.Label);
            }

            return filterOptions;
        }

        private async Task<IEnumerable<UdfFilterItem>> GetFilterUDFOptionsAsync()
        {
            // Obligation UDFs come first and condition-type UDFs after them, so the resulting
            // filter items keep that order.
            var udfs = await _userDefinedFieldRepository.GetUDFsByObjectTypeAsync((BOL.ObjectType)ObjectType.Obligation).ConfigureAwait(false);
            var conditionUdfs = await _userDefinedFieldRepository.GetUDFsByObjectTypeAsync((BOL.ObjectType)ObjectType.BaConditionType).ConfigureAwait(false);
            var udfList = udfs.ToList();
            udfList.AddRange(conditionUdfs);

            var udfFilters = new List<UdfFilterItem>();
            foreach (var udf in udfList)
            {
                // The UDF's type id gives a pair whose first item becomes the filter item's input
                // kind and whose second becomes its value type; the UDF's choices supply its
                // selectable values.
                var filterConfiguration = _filterService.GetFilterTypeData(udf.TypeId);
                udfFilters.Add(new UdfFilterItem
                {
                    UdfId = udf.Id,
                    Label = udf.Name,
                    Input = filterConfiguration.Item1,
                    Type = filterConfiguration.Item2,
                    Values = _filterService.GetFilterValuesForUdf(udf.Choices),
                    ObjectTypeId = udf.ObjectTypeId
                });
            }

            return udfFilters;
        }

        public async Task<IEnumerable<FilterOption>> GetAllFilterOptionsAsync(UserPrincipalities userPrincipalities)
        {
            // Fixed options are loaded and mapped before the UDF options, so in the returned list
            // all fixed options come before all UDF ones.
            var filterItems = await GetFilterOptionsAsync(userPrincipalities)
                .ConfigureAwait(false);
            var udfOptions = await GetFilterUDFOptionsAsync()
                .ConfigureAwait(false);
            // The filter service receives the UDF options together with the user's principalities
            // before they are mapped to FilterOption.
            _filterService.SetupPropertyMapping(udfOptions, userPrincipalities);

            var filterOptions = _mapper.Map<IEnumerable<FilterOption>>(filterItems).ToList();
            var udfsToAdd = _mapper.Map<IEnumerable<FilterOption>>(udfOptions);
            filterOptions.AddRange(udfsToAdd);
            // Group names of both fixed and UDF options are translated here, after the two lists
            // are merged.
            foreach (var item in filterOptions)
            {
                item.Optgroup = _translationService.GetTranslation(item.Optgroup);
            }

            return filterOptions;
        }

        /// <summary>
        /// Fills each obligation's UDF-backed properties in place and returns the same sequence.
        /// For every obligation the candidate UDFs are those of its own group, those of its
        /// condition group, and the ungrouped UDFs of both object types; the ungrouped ones are
        /// fetched again for each obligation.
        /// </summary>
        public async Task<IEnumerable<FilteredObligation>> AssignUDFValuesToPropertiesAsync(IEnumerable<FilteredObligation> data, UserPrincipalities userPrincipalities) 
        {
            // Each entry maps a UDF id (Key) to the name of a property on the obligation (Value);
            // every Value must name an existing property, since GetProperty returns null otherwise
            // and SetValue is then called on null.
            var udfFilterMapping = _filterService.GetCachedUdfMapping(userPrincipalities);

            foreach (var obligation in data)
            {
                var userDefinedFields = new List<UserDefinedField>();
                if (obligation.UdfGroupId.HasValue)
                {
                    userDefinedFields.AddRange(await _userDefinedFieldRepository.GetUdfsForGroupAsync(obligation.UdfGroupId.Value).ConfigureAwait(false));
                }
                if (obligation.ConditionUdfGroupId.HasValue)
                {
                    userDefinedFields.AddRange(await _userDefinedFieldRepository.GetUdfsForGroupAsync(obligation.ConditionUdfGroupId.Value).ConfigureAwait(false));
                }
                userDefinedFields.AddRange(await _userDefinedFieldRepository.GetUngroupedUDFsByObjectTypeAsync((BOL.ObjectType)ObjectType.Obligation).ConfigureAwait(false));
                userDefinedFields.AddRange(await _userDefinedFieldRepository.GetUngroupedUDFsByObjectTypeAsync((BOL.ObjectType)ObjectType.BaConditionType).ConfigureAwait(false));

                foreach (var item in udfFilterMapping)
                {
                    // SingleOrDefault throws if the collected list holds the same UDF id more than
                    // once; a mapped UDF not among this obligation's candidates is skipped.
                    var chosenUdf = userDefinedFields.Where(x => x.Id == item.Key).SingleOrDefault();
                    if (chosenUdf != null)
                    {
                        // When the UDF's ObjectTypeId is 175 and the obligation has a ConditionId,
                        // the value is looked up by that condition id; otherwise the obligation's
                        // own Id is used. For obligation 40 with condition 7, a UDF of object type
                        // 175 reads the value for (udfId, 7) and any other reads (udfId, 40).
                        var verId = chosenUdf.ObjectTypeId == 175 && obligation.ConditionId.HasValue ? obligation.ConditionId.Value : obligation.Id;
                        var udfValue = await _udfValueRepository.GetUdfValueByIdAsync(item.Key, verId).ConfigureAwait(false);

                        // Missing or empty values leave the property untouched, so it keeps
                        // whatever it already held.
                        if (udfValue != null && !udfValue.IsEmpty)
                        {
                            // Type ids 1 and 2 take the choice, 3 and 4 the text, 5 the date and 6
                            // the number; any other type id sets nothing. The chosen value must be
                            // assignable to the target property's type or SetValue throws.
                            switch (chosenUdf.TypeId)
                            {
                                case 1:
                                case 2:
                                    obligation.GetType().GetProperty(item.Value).SetValue(obligation, udfValue.UdfChoice);
                                    break;
                                case 3:
                                case 4:
                                    obligation.GetType().GetProperty(item.Value).SetValue(obligation, udfValue.TextValue);
                                    break;
                                case 5:
                                    obligation.GetType().GetProperty(item.Value).SetValue(obligation, udfValue.DateValue);
                                    break;
                                case 6:
                                    obligation.GetType().GetProperty(item.Value).SetValue(obligation, udfValue.NumberValue);
                                    break;
                            }
                        }

                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Loads the selectable values for one fixed filter type. Location values come from the
        /// user's own selections, so they can differ per user, while Starred and Deleted get a
        /// translated Yes/No pair with the values "true" and "false".
        /// </summary>
        private async Task<IEnumerable<FilterValue>> GetFilterValues(UserPrincipalities userPrincipalities, FilterObjectType filterObject)
        {
            switch (filterObject)
            {
                case FilterObjectType.ObligationType:
                    return _mapper.Map<IEnumerable<FilterValue>>(await _obligationRepository.GetObligationTypesAsync().ConfigureAwait(false));
                case FilterObjectType.Issuer:
                    return _mapper.Map<IEnumerable<FilterValue>>
                        (await _obligationRepository.GetIssuingAuthoritiesAsync().ConfigureAwait(false));
                case FilterObjectType.ConditionType:
                    return _mapper.Map<IEnumerable<FilterValue>>
                        (await _obligationConditionTypeRepository.GetObligationConditionTypesAsync().ConfigureAwait(false));
                case FilterObjectType.Location:
                    return _mapper.Map<IEnumerable<FilterValue>>
                        (await _selectionManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false));
                case FilterObjectType.Owner:
                    return _mapper.Map<IEnumerable<FilterValue>>
                        (await _contactRepository.GetAllContactsAsync().ConfigureAwait(false));
                case FilterObjectType.Starred:
                case FilterObjectType.Deleted:
                    {
                        return new List<FilterValue>()
                        {
                            new FilterValue()
                            {
                                Label = _translationService.GetTranslation("Yes"),
                                Value = "true"
                            },
                            new FilterValue()
                            {
                                Label = _translationService.GetTranslation("No"),
                                Value = "false"
                            }
                        };
                    }
                // Filter types without a case here get null as their values.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns the obligation filters the repository gives for the user's id; filters owned by
        /// someone else get the owner's username appended, so "Open items" becomes "Open items
        /// (owner's username)". A null result is returned as is, and an owner the user manager
        /// cannot find leaves the name unchanged.
        /// </summary>
        public async Task<IEnumerable<Filter>> GetSavedFiltersAsync(UserPrincipalities userPrincipalities)
        {
            var userId = userPrincipalities.GetUserId();
            var filters = await _filterRepository.GetFiltersForObligationsAsync(userId).ConfigureAwait(false);
            if (filters != null)
            {
                foreach (var filter in filters)
                {
                    if (filter.OwnerId != userId)
                    {
                        var owner = await _userManager.GetUserAsync(filter.OwnerId).ConfigureAwait(false);
                        if (owner != null)
                        {
                            // The renamed text lives only on the returned objects; nothing in this
                            // method writes it back.
                            filter.Name += " (" + owner.Username + ")";
                        }
                    }
                }
            }

            return filters;
        }

        public async Task<Filter> GetFilterAsync(int filterId)
        {
            var filter = await _filterRepository.GetFilterAsync(filterId).ConfigureAwait(false);
            return filter;
        }

        /// <summary>
        /// Returns the filter only when both the filter update and its UDF mapping update succeed,
        /// otherwise null. If the filter update fails the mapping is left alone, but a failed
        /// mapping update comes after a filter update that has already been applied.
        /// </summary>
        public async Task<Filter> UpdateFilterAsync(Filter filter, UserPrincipalities userPrincipalities)
        {
            Filter result = null;
            filter.OwnerId = userPrincipalities.GetUserId();

            var updateFilterResult = await _filterRepository.UpdateFilterAsync(filter).ConfigureAwait(false);
            if (updateFilterResult)
            {
                // The mapping is rebuilt from the new FilterInfo, so it follows the UDFs the
                // updated rules use.
                var mappingToSave = GetMappingsToSave(filter, userPrincipalities);
                var updateMapping = await _filterRepository.UpdateMappingAsync(filter.Id, mappingToSave).ConfigureAwait(false);
                if (updateMapping)
                {
                    result = filter;
                }
            }

            return result;
        }
        /// <summary>
        /// The owner is set to the caller before the mapping is derived from the rules and both are
        /// passed to the repository together; its result is returned unchanged.
        /// </summary>
        public async Task<Filter> SaveFilterAsync(Filter filter, UserPrincipalities userPrincipalities)
        {
            filter.OwnerId = userPrincipalities.GetUserId();
            var mappingToSave = GetMappingsToSave(filter, userPrincipalities);
            var savedFilter = await _filterRepository.SaveFilterForObligationsAsync(filter, mappingToSave).ConfigureAwait(false);
            return savedFilter;
        }

        /// <summary>
        /// Brings a saved filter's rules in line with the current UDF mapping. Returns the updated
        /// FilterInfo JSON with false, or an empty string with true as soon as a UDF the filter
        /// relied on no longer has a mapping.
        /// </summary>
        public async Task<(string, bool)> CheckUdfMapping(int filterId, IEnumerable<string> udfPropertyName, UserPrincipalities userPrincipalities)
        {
            var currentMapping = _filterService.GetCachedUdfMapping(userPrincipalities);
            var filter = await GetFilterAsync(filterId).ConfigureAwait(false);

            //check if passed udf exist in mapping
            var isDeleted = false;
            // The saved mapping is the id-to-property dictionary stored for this filter when it
            // was saved or updated.
            var savedMapping = await _filterRepository.GetFilterMapping(filterId).ConfigureAwait(false);

            JsonNetFilterRule filterObject = JsonSerializer.Deserialize<JsonNetFilterRule>(filter.FilterInfo, new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
            });

            var allRules = GetAllRules(filterObject.Rules).ToList();
            var renames = new List<(JsonNetFilterRule Rule, string Field)>();
            foreach (string propertyName in udfPropertyName)
            {
                // A property name absent from a mapping yields the default pair with Key 0, so a
                // name missing from both mappings compares equal and is skipped.
                var item = currentMapping.FirstOrDefault(x => x.Value == propertyName);
                KeyValuePair<int, string> savedFilter = savedMapping.FirstOrDefault(x => x.Value == propertyName);
                //match to saved filter
                if (item.Key != savedFilter.Key) 
                {
                    //if udf mapping exists, then update
                    var currentFilter = currentMapping.FirstOrDefault(x => x.Key == savedFilter.Key).Value;
                    // Example: saved {12:"UDF1"}, current {12:"UDF2", 15:"UDF1"}; for "UDF1" the
                    // keys 15 and 12 differ, key 12 now maps to "UDF2", so every rule on "UDF1" is
                    // queued to become "UDF2".
                    if (currentFilter != null)
                    {
                        // Rules at every level are searched. Renames are applied after all UDFs
                        // are checked, so properties that trade places do not collide.
                        renames.AddRange(allRules.Where(x => x.Field == propertyName).Select(x => (x, currentFilter)));
                    } 
                    else // if udf mapping is deleted, then mark the filter as deleted
                    {
                        // Returning here skips the renames and both database updates, so the
                        // stored filter keeps its old rules.
                        isDeleted = true;
                        return (string.Empty, isDeleted);
                    }
                }
            }
            // Both Field and Id of each queued rule are set to the new property name.
            foreach (var rename in renames)
            {
                rename.Rule.Field = rename.Field;
                rename.Rule.Id = rename.Field;
            }
            // serialize and update filter and mapping in db
            filter.FilterInfo = JsonSerializer.Serialize(filterObject, new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
            });

            var updateRes = await _filterRepository.UpdateFilterAsync(filter).ConfigureAwait(false);
            // The whole current cached mapping, not only the UDFs this filter uses, is stored as
            // the filter's mapping.
            var updateMapping = await _filterRepository.UpdateMappingAsync(filter.Id, currentMapping).ConfigureAwait(false);

            return (filter.FilterInfo, isDeleted);
        }

        /// <summary>
        /// The id passed in is returned once the repository call completes.
        /// </summary>
        public async Task<int> DeleteFilterAsync(int filterId)
        {
            await _filterRepository.DeleteFilter(filterId).ConfigureAwait(false);
            return filterId;
        }

        /// <summary>
        /// Collects the UDF id and property pairs used by the filter's rules at every level. Fields are
        /// recognised by a case-sensitive "UDF" substring.
        /// </summary>
        private Dictionary<int, string> GetMappingsToSave(Filter filter, UserPrincipalities userPrincipalities)
        {
            var udfMapping = _filterService.GetCachedUdfMapping(userPrincipalities);

            JsonNetFilterRule filterObject = JsonSerializer.Deserialize<JsonNetFilterRule>(filter.FilterInfo, new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
            });
            var filterUdfMapping = new Dictionary<int, string>();

            foreach (var item in GetAllRules(filterObject.Rules))
            {
                if (item.Field != null && item.Field.Contains("UDF"))
                {
                    var mappingData = udfMapping.FirstOrDefault(x => x.Value == item.Field);
                    // A field missing from the cached mapping gives the default pair with key 0
                    // and a null value; TryAdd keeps only the first pair per id, so repeated
                    // fields add a single entry.
                    filterUdfMapping.TryAdd(mappingData.Key, mappingData.Value);
                }
            }

            return filterUdfMapping;
        }

        /// <summary>
        /// Flattens the rule tree depth first, each rule before its children: A with children B
        /// (which holds D) and C yields A, B, D, C. A null list at any level contributes nothing.
        /// </summary>
        private static IEnumerable<JsonNetFilterRule> GetAllRules(IEnumerable<JsonNetFilterRule> rules)
        {
            if (rules == null) return Enumerable.Empty<JsonNetFilterRule>();
            return rules.SelectMany(x => new[] { x }.Concat(GetAllRules(x.Rules)));
        }
    }
}
