/*
 * Builds the obligation filter options and fills UDF-backed properties on filtered obligations. It
 * also stores saved filters together with the UDF mappings they use. Options join fixed filter
 * items, whose value lists come from repositories by FilterObjectType, with items for both
 * obligation and condition UDFs. The filter service's cached mapping links each UDF id to a
 * FilteredObligation property name. That mapping drives the reflection in
 * AssignUDFValuesToPropertiesAsync and is stored with a filter on save and update. Filter rules
 * are kept as JSON, and FlattenRules walks nested rule groups so mapping collection and
 * CheckUdfMapping reach every rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Filters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Filters;

namespace RENBEBEX.PrinoNex.Managers.Obligations
{
    public class ObligationFilterManager : IObligationFilterManager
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
        private readonly IIssuingAuthorityRepository _issuingAuthorityRepository;

        public ObligationFilterManager(IObligationRepository obligationRepository, IMapper mapper,
            IObligationConditionTypeRepository obligationConditionTypeRepository, ISelectionManager selectionManager,
            IContactRepository contactRepository, IFilterItemRepository filterItemRepository,
            IUserDefinedFieldRepository userDefinedFieldRepository, ITranslationService translationService,
            IUdfValueRepository udfValueRepository, IFilterService filterService, IFilterRepository filterRepository,
            IUserManager userManager, IIssuingAuthorityRepository issuingAuthorityRepository)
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
            _issuingAuthorityRepository = issuingAuthorityRepository;
        }

        /// <summary>
        /// Fills each fixed filter item in place: its Id string is parsed into a FilterObjectType,
        /// its value list is fetched for that type, and its label is translated. An Id that names
        /// no enum member makes Enum.Parse throw.
        /// </summary>
        private async Task<IEnumerable<FilterItem>> GetFilterOptionsAsync(UserPrincipalities userPrincipalities)
        {
            var filterOptions = await _filteritemRepository.GetObligationFilterOptionsAsync().ConfigureAwait(false);
            foreach (var option in filterOptions.ToList())
            {
                option.FilterObjectType = (FilterObjectType)Enum.Parse(typeof(FilterObjectType), option.Id);
                // Each fetch is awaited in turn, so value lists load one after another. Types with
                // no case in GetFilterValuesAsync get null Values.
                option.Values = await GetFilterValuesAsync(userPrincipalities, option.FilterObjectType).ConfigureAwait(false);
                option.Label = _translationService.GetTranslation(option.Label);
            }

            return filterOptions;
        }

        /// <summary>
        /// Returns one UdfFilterItem per obligation UDF, followed by one per condition UDF. The
        /// filter service's tuple supplies the input kind (Item1) and the filter type (Item2) for
        /// each UDF type id.
        /// </summary>
        private async Task<IEnumerable<UdfFilterItem>> GetFilterUDFOptionsAsync()
        {
            var udfs = await _userDefinedFieldRepository.GetUDFsByObjectTypeAsync(ObjectType.Obligation)
                .ConfigureAwait(false);
            var udfsCondition = await _userDefinedFieldRepository
                .GetUDFsByObjectTypeAsync(ObjectType.ObligationCondition)
                .ConfigureAwait(false);
            var allUdfs = udfs.ToList();
            allUdfs.AddRange(udfsCondition);

            var result = new List<UdfFilterItem>();
            foreach (var u in allUdfs)
            {
                var filterType = _filterService.GetFilterTypeData(u.TypeId);
                result.Add(new UdfFilterItem
                {
                    UdfId = u.Id,
                    Label = u.Name,
                    Input = filterType.Item1,
                    Type = filterType.Item2,
                    Values = _filterService.GetFilterValuesForUdf(u.Choices),
                    ObjectTypeId = u.ObjectTypeId
                });
            }

            return result;
        }

        /// <summary>
        /// Returns the fixed options first and the UDF options after them, all as FilterOption.
        /// </summary>
        public async Task<IEnumerable<FilterOption>> GetAllFilterOptionsAsync(UserPrincipalities userPrincipalities)
        {
            var filterItems = await GetFilterOptionsAsync(userPrincipalities).ConfigureAwait(false);

            var udfItems = await GetFilterUDFOptionsAsync().ConfigureAwait(false);
            // This is called before the mapper copies the UDF items, so anything it sets on them
            // reaches the mapped options.
            _filterService.SetupPropertyMapping(udfItems, userPrincipalities);

            var filterOptions = _mapper.Map<IEnumerable<FilterOption>>(filterItems).ToList();
            filterOptions.AddRange(_mapper.Map<IEnumerable<FilterOption>>(udfItems));

            foreach (var option in filterOptions)
            {
                // Translation runs over the merged list, so fixed and UDF options get their
                // Optgroup labels translated alike.
                option.Optgroup = _translationService.GetTranslation(option.Optgroup);
            }

            return filterOptions;
        }

        /// <summary>
        /// Copies each obligation's UDF values into the properties named by the cached mapping,
        /// using reflection, and returns the same sequence with its items changed. The candidate
        /// UDFs are those in the obligation's group, those in its condition's group, and all
        /// ungrouped obligation and condition UDFs. A mapped UDF outside that set is skipped for
        /// that obligation.
        /// </summary>
        public async Task<IEnumerable<FilteredObligation>> AssignUDFValuesToPropertiesAsync(
            IEnumerable<FilteredObligation> data, UserPrincipalities userPrincipalities)
        {
            var udfFilterMapping = _filterService.GetCachedUdfMapping(userPrincipalities);

            foreach (var obligation in data)
            {
                var userDefinedFields = new List<UserDefinedField>();

                if (obligation.UdfGroupId.HasValue)
                    userDefinedFields.AddRange(await _userDefinedFieldRepository
                        .GetUdfsForGroupAsync(obligation.UdfGroupId.Value)
                        .ConfigureAwait(false));

                if (obligation.ConditionUdfGroupId.HasValue)
                    userDefinedFields.AddRange(await _userDefinedFieldRepository
                        .GetUdfsForGroupAsync(obligation.ConditionUdfGroupId.Value)
                        .ConfigureAwait(false));

                userDefinedFields.AddRange(await _userDefinedFieldRepository
                    .GetUngroupedUDFsByObjectTypeAsync(ObjectType.Obligation)
                    .ConfigureAwait(false));
                userDefinedFields.AddRange(await _userDefinedFieldRepository
                    .GetUngroupedUDFsByObjectTypeAsync(ObjectType.ObligationCondition)
                    .ConfigureAwait(false));

                // Each mapping entry pairs a UDF id (Key) with a FilteredObligation property name
                // (Value).
                foreach (var item in udfFilterMapping)
                {
                    // SingleOrDefault throws if the gathered lists hold the same UDF id more than
                    // once.
                    var chosenUdf = userDefinedFields.Where(x => x.Id == item.Key).SingleOrDefault();
                    if (chosenUdf is not null)
                    {
                        int obligationId;
                        // Condition UDF values are read against the condition id, falling back to
                        // the obligation id when there is no condition. Example: an obligation
                        // with Id 12 and ConditionId 40 reads condition UDFs under 40 and
                        // obligation UDFs under 12.
                        if (chosenUdf.ObjectTypeId == (int)ObjectType.ObligationCondition)
                        {
                            obligationId = obligation.ConditionId.HasValue ? obligation.ConditionId.Value : obligation.Id;
                        }
                        else
                        {
                            obligationId = obligation.Id;
                        }

                        var udfValue = await _udfValueRepository.GetUdfValueByIdAsync(item.Key, obligationId).ConfigureAwait(false);
                        
                        // A missing or empty value leaves the property as it was.
                        if (udfValue is not null && !udfValue.IsEmpty)
                        {
                            // The type decides which value field is read, and types with no case
                            // here are skipped. GetProperty returns null for a name that
                            // FilteredObligation lacks, so each mapped name must be one of its
                            // properties with a type that accepts the value.
                            switch (chosenUdf.TypeId)
                            {
                                case (int)UserDefinedFieldType.Radio:
                                case (int)UserDefinedFieldType.Dropdown:
                                    obligation.GetType().GetProperty(item.Value)
                                        .SetValue(obligation, udfValue.UdfChoice);
                                    break;
                                case (int)UserDefinedFieldType.Text:
                                case (int)UserDefinedFieldType.ParagraphOfText:
                                    obligation.GetType().GetProperty(item.Value)
                                        .SetValue(obligation, udfValue.TextValue);
                                    break;
                                case (int)UserDefinedFieldType.Date:
                                    obligation.GetType().GetProperty(item.Value)
                                        .SetValue(obligation, udfValue.DateValue);
                                    break;
                                case (int)UserDefinedFieldType.Number:
                                    obligation.GetType().GetProperty(item.Value)
                                        .SetValue(obligation, udfValue.NumberValue);
                                    break;
                            }
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Returns the choices for one fixed filter type: either a repository list mapped to
        /// FilterValue, or a translated Yes/No pair with values "true" and "false" for the two
        /// boolean types. The selection list is the one returned for the given user. Any other type
        /// returns null.
        /// </summary>
        private async Task<IEnumerable<FilterValue>> GetFilterValuesAsync(UserPrincipalities userPrincipalities,
            FilterObjectType filterObject)
        {
            switch (filterObject)
            {
                case FilterObjectType.TypeId:
                    return _mapper.Map<IEnumerable<FilterValue>>(
                        await _obligationRepository.GetObligationTypesAsync().ConfigureAwait(false));
                case FilterObjectType.IssuingBodyId:
                    return _mapper.Map<IEnumerable<FilterValue>>(
                        await _issuingAuthorityRepository.GetAsync().ConfigureAwait(false));
                case FilterObjectType.ConditionTypeId:
                    return _mapper.Map<IEnumerable<FilterValue>>(
                        await _obligationConditionTypeRepository.GetAsync().ConfigureAwait(false));
                case FilterObjectType.ConditionSelectionId:
                    return _mapper.Map<IEnumerable<FilterValue>>(
                        await _selectionManager.GetForUserAsync(userPrincipalities)
                            .ConfigureAwait(false));
                case FilterObjectType.ConditionResponsibleContact:
                    return _mapper.Map<IEnumerable<FilterValue>>(
                        await _contactRepository.GetAllContactsAsync().ConfigureAwait(false));
                case FilterObjectType.RevieweeRequired:
                case FilterObjectType.NotifyWhenAllConditionsReviewed:
                    return new List<FilterValue>
                    {
                        new FilterValue { Label = _translationService.GetTranslation("Yes"), Value = "true" },
                        new FilterValue { Label = _translationService.GetTranslation("No"), Value = "false" }
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the filters the repository lists for the user. Filters owned by someone else get
        /// the owner's username appended, so "Overdue" owned by "ops" shows as "Overdue (ops)". If
        /// the owner lookup returns null the name stays unchanged, and a null list is returned as
        /// null.
        /// </summary>
        public async Task<IEnumerable<Filter>> GetSavedFiltersAsync(UserPrincipalities userPrincipalities)
        {
            var userId = userPrincipalities.GetUserId();
            var filters = await _filterRepository.GetFiltersForObligationsAsync(userId).ConfigureAwait(false);

            if (filters is not null)
            {
                foreach (var filter in filters)
                {
                    if (filter.OwnerId != userId)
                    {
                        var user = await _userManager.GetUserAsync(filter.OwnerId).ConfigureAwait(false);
                        if (user is not null)
                            filter.Name = $"{filter.Name} ({user.Username})";
                    }
                }
            }

            return filters;
        }

        public async Task<Filter> GetFilterAsync(int filterId)
        {
            return await _filterRepository.GetFilterAsync(filterId).ConfigureAwait(false); ;
        }

        /// <summary>
        /// Sets the current user as owner and updates the filter row, then replaces its UDF
        /// mapping. The mapping is written only after the row update reports success. The method
        /// returns the filter only when both writes succeed, and null otherwise.
        /// </summary>
        public async Task<Filter> UpdateFilterAsync(Filter filter, UserPrincipalities userPrincipalities)
        {
            Filter result = null;
            filter.OwnerId = userPrincipalities.GetUserId();
            if (await _filterRepository.UpdateFilterAsync(filter).ConfigureAwait(false))
            {
                var mappings = GetMappingsToSave(filter, userPrincipalities);
                if (await _filterRepository.UpdateMappingAsync(filter.Id, mappings).ConfigureAwait(false))
                    result = filter;
            }

            return result;
        }

        /// <summary>
        /// Sets the current user as owner and saves the filter together with the UDF mappings its
        /// rules reference, in a single repository call. The repository's result is returned as is.
        /// </summary>
        public async Task<Filter> SaveFilterAsync(Filter filter, UserPrincipalities userPrincipalities)
        {
            filter.OwnerId = userPrincipalities.GetUserId();
            var mappings = GetMappingsToSave(filter, userPrincipalities);
            return await _filterRepository.SaveFilterForObligationsAsync(filter, mappings).ConfigureAwait(false);
        }

        /// <summary>
        /// Brings a saved filter's rules in line with the current UDF mapping. For each given
        /// property name it compares the UDF id now mapped to that name with the id saved for it.
        /// When they differ, rules using the name move to the property the saved UDF id now maps
        /// to. If that UDF id maps to no property any more, the method returns an empty string and
        /// true at once and saves nothing. Otherwise it stores the rewritten JSON with the current
        /// mapping and returns that JSON with false.
        /// </summary>
        public async Task<(string, bool)> CheckUdfMapping(int filterId, IEnumerable<string> udfPropertyName,
            UserPrincipalities userPrincipalities)
        {
            var currentMapping = _filterService.GetCachedUdfMapping(userPrincipalities);
            var filter = await GetFilterAsync(filterId).ConfigureAwait(false);

            var isDeleted = false;
            var udfMapping = await _filterRepository.GetFilterMapping(filterId).ConfigureAwait(false);
            var filterInfo = JsonSerializer.Deserialize<JsonNetFilterRule>(filter.FilterInfo,
                new JsonSerializerOptions
                {
                    DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                });

            var renames = new List<(JsonNetFilterRule Rule, string Field)>();
            foreach (var propertyName in udfPropertyName)
            {
                var udfId = currentMapping.FirstOrDefault(x => x.Value == propertyName);
                var savedFilter = udfMapping.FirstOrDefault(x => x.Value == propertyName);

                // Example: with saved {5: UDF1} and current {7: UDF1, 5: UDF2}, the keys for UDF1
                // are 7 and 5, so rules on UDF1 move to UDF2. A name missing from both mappings
                // gets default pairs with key 0 on both sides and is left alone.
                if (udfId.Key != savedFilter.Key)
                {
                    var newUdfProperty = currentMapping.FirstOrDefault(x => x.Key == savedFilter.Key).Value;

                    if (newUdfProperty is not null)
                    {
                        // Renamed after every property is checked, so two that trade places do not collide.
                        renames.AddRange(FlattenRules(filterInfo.Rules).Where(x => x.Field == propertyName).Select(x => (x, newUdfProperty)));
                    }
                    else
                    {
                        isDeleted = true;
                        return (string.Empty, isDeleted);
                    }
                }
            }

            foreach (var (rule, field) in renames)
            {
                rule.Field = field;
                rule.Id = field;
            }

            // The serializer options drop null properties from the stored JSON.
            filter.FilterInfo = JsonSerializer.Serialize(filterInfo, new JsonSerializerOptions
            {
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            });
            // The filter row is rewritten first, then its mapping is replaced with the whole
            // current cached mapping.
            var result = await _filterRepository.UpdateFilterAsync(filter).ConfigureAwait(false);
            var result2 = await _filterRepository.UpdateMappingAsync(filter.Id, currentMapping).ConfigureAwait(false);
            return (filter.FilterInfo, isDeleted);
        }

        /// <summary>
        /// Returns the id it was given once the delete call completes.
        /// </summary>
        public async Task<int> DeleteFilterAsync(int filterId)
        {
            await _filterRepository.DeleteFilter(filterId).ConfigureAwait(false);
            return filterId;
        }

        /// <summary>
        /// Collects the UDF mappings that a filter's rules use. Every rule, nested ones included,
        /// whose Field contains "UDF" is looked up by property name in the cached mapping. TryAdd
        /// keeps the first entry per UDF id, so a UDF used in several rules is stored once. A field
        /// absent from the cache yields the default pair: key 0 with a null name.
        /// </summary>
        private Dictionary<int, string> GetMappingsToSave(Filter filter, UserPrincipalities userPrincipalities)
        {
            var cachedMappings = _filterService.GetCachedUdfMapping(userPrincipalities);
            var filterInfo = JsonSerializer.Deserialize<JsonNetFilterRule>(filter.FilterInfo,
                new JsonSerializerOptions
                {
                    DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                });
            var listToReturn = new Dictionary<int, string>();

            foreach (var item in FlattenRules(filterInfo.Rules))
            {
                // Contains is case-sensitive, so a field written with lowercase "udf" is not
                // collected.
                if (item.Field is not null && item.Field.Contains("UDF"))
                {
                    var udfProperty = cachedMappings.FirstOrDefault(x => x.Value == item.Field);
                    listToReturn.TryAdd(udfProperty.Key, udfProperty.Value);
                }
            }

            return listToReturn;
        }

        /// <summary>
        /// Walks a rule tree depth first, yielding each rule before the rules nested inside it. A
        /// null list yields nothing, which stops the recursion at rules with no children. Example:
        /// [A, B[C, D[E]]] yields A, B, C, D, E.
        /// </summary>
        private static IEnumerable<JsonNetFilterRule> FlattenRules(IEnumerable<JsonNetFilterRule> rules)
        {
            if (rules is null)
                yield break;

            foreach (var rule in rules)
            {
                yield return rule;
                foreach (var nested in FlattenRules(rule.Rules))
                    yield return nested;
            }
        }
    }
}
