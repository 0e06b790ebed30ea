/*
 * Supplies the filter builder with the current rule, per-user property names for user-defined
 * fields, and input data. The current filter comes from the obligation page state stored for a
 * database. SetupPropertyMapping names each field by its type, such as UDF_Int_1, writes that name
 * onto the item, and caches the id-to-name map per user with a 15-minute sliding expiry.
 * GetCachedUdfMapping reads the map back and returns null before setup has run or after the entry
 * expires. The remaining two methods turn option pairs and numeric type ids into builder data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Caching;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Domain.Obligations;
using RENBEBEX.PrinoNex.Interfaces.Services.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Services.Filters
{
    public class FilterService : IFilterService
    {
        /// <summary>
        /// Joined with the user id to form the single cache key shared by the setter and the
        /// getter.
        /// </summary>
        private const string _cacheKeyPrefix = "UdfMapping_";
        private readonly IMemoryCacheService _memoryCacheService;
        private readonly IPageStateService _pageStateService;

        public FilterService(IMemoryCacheService memoryCacheService, IPageStateService pageStateService)
        {
            _memoryCacheService = memoryCacheService;
            _pageStateService = pageStateService;
        }

        /// <summary>
        /// Returns the stored state's ListFilter, or null when no obligation state exists for this
        /// database.
        /// </summary>
        public IFilterRule GetCurrentFilter(int databaseId)
        {
            ObligationPageState obligationPageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation);

            IFilterRule? filter = null;

            if (obligationPageState != null)
            {
                filter = obligationPageState.ListFilter;
            }

            return filter;
        }

        /// <summary>
        /// True only when the state exists and its ListFilter is set.
        /// </summary>
        public bool HasCurrentFilter(int databaseId)
        {
            ObligationPageState obligationPageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation);

            return obligationPageState != null && obligationPageState.ListFilter != null;
        }

        public Dictionary<int, string> GetCachedUdfMapping(UserPrincipalities userPrincipalities)
        {
            string cacheKey = _cacheKeyPrefix + userPrincipalities.GetUserId().ToString();

            ObjectCache cache = _memoryCacheService.MemoryCache;

            // The as cast gives null when the key is absent or when the entry holds another type.
            return cache[cacheKey] as Dictionary<int, string>;
        }

        /// <summary>
        /// Names are numbered per type in input order, so int, string, int yields UDF_Int_1,
        /// UDF_String_1, UDF_Int_2. Each item's Field is overwritten with its name.
        /// </summary>
        public void SetupPropertyMapping(IEnumerable<UdfFilterItem> udfFilterOptions, UserPrincipalities userPrincipalities)
        {
            string cacheKey = _cacheKeyPrefix + userPrincipalities.GetUserId().ToString();

            CacheItemPolicy policy = new CacheItemPolicy();
            policy.SlidingExpiration = new TimeSpan(0, 0, 15, 0);

            ObjectCache cache = _memoryCacheService.MemoryCache;

            // Removed first, so an exception partway through leaves no old mapping behind.
            cache.Remove(cacheKey);

            Dictionary<int, string> mapping = new Dictionary<int, string>();

            foreach (UdfFilterItem udf in udfFilterOptions)
            {
                IEnumerable<KeyValuePair<int, string>> mappingForType = new List<KeyValuePair<int, string>>();

                // Stays empty for a Type the switch does not list, and that empty name is still
                // stored.
                string propertyName = "";

                switch (udf.Type)
                {
                    case FilterType.integer:
                        // Selects the names already issued for this type by case-sensitive
                        // substring match. The query runs lazily inside GetPropertyName, before
                        // the new entry is added.
                        mappingForType = mapping
                                .Where(kvp => kvp.Value.Contains("Int"));
                        propertyName = GetPropertyName(mappingForType, "UDF_Int_");
                        break;

                    case FilterType.@double:
                        mappingForType = mapping
                                .Where(kvp => kvp.Value.Contains("Double"));
                        propertyName = GetPropertyName(mappingForType, "UDF_Double_");
                        break;

                    case FilterType.@string:
                        mappingForType = mapping
                                .Where(kvp => kvp.Value.Contains("String"));
                        propertyName = GetPropertyName(mappingForType, "UDF_String_");
                        break;

                    case FilterType.date:
                        mappingForType = mapping
                                .Where(kvp => kvp.Value.Contains("DateTime"));
                        propertyName = GetPropertyName(mappingForType, "UDF_DateTime_");
                        break;
                }

                udf.Field = propertyName;

                // Value throws when UdfId is null, and Add throws on a repeated id; in either case
                // the cache entry stays removed.
                mapping.Add(udf.UdfId.Value, propertyName);
            }

            cache.Set(cacheKey, mapping, policy);
        }

        /// <summary>
        /// Numbering starts at 1 and follows the count of existing names, so two existing
        /// UDF_Double_ entries give UDF_Double_3.
        /// </summary>
        private static string GetPropertyName(IEnumerable<KeyValuePair<int, string>> mapping, string propertyIdentifier)
        {
            int count = mapping.Count();

            var nextId = count + 1;

            return $"{propertyIdentifier}{nextId}";
        }

        /// <summary>
        /// Label comes from the string and Value from the key in invariant culture, so 1500 stays
        /// "1500" in any locale. Empty input yields an empty list, and null input throws in Any.
        /// </summary>
        public IEnumerable<FilterValue> GetFilterValuesForUdf(IEnumerable<KeyValuePair<int, string>> choices)
        {
            List<FilterValue> filterValues = new List<FilterValue>();

            if (choices.Any())
            {
                foreach (KeyValuePair<int, string> choice in choices)
                {
                    filterValues.Add(new FilterValue()
                    {
                        Label = choice.Value,
                        Value = choice.Key.ToString(CultureInfo.InvariantCulture)
                    });
                }
            }

            return filterValues;
        }

        /// <summary>
        /// Maps a numeric field type id to an input kind and a data type: 1 gives select and
        /// integer, 5 gives date and date, and 7 falls to the default of number and integer.
        /// </summary>
        public (FilterInputType inputType, FilterType type) GetFilterTypeData(int typeId)
        {
            FilterInputType inputType = FilterInputType.text;

            FilterType filterType = FilterType.@string;

            // type integer that is in a drop down
            switch (typeId)
            {
                case 1:
                    inputType = FilterInputType.select;
                    filterType = FilterType.integer;
                    break;

                // any other type of integer
                case 2:
                    inputType = FilterInputType.radio;
                    filterType = FilterType.integer;
                    break;

                // doubles
                case 6:
                    filterType = FilterType.@double;
                    inputType = FilterInputType.number;
                    break;

                // strings
                case 3:
                case 4:
                    inputType = FilterInputType.number;
                    filterType = FilterType.@string;
                    break;

                // dates
                case 5:
                    inputType = FilterInputType.date;
                    filterType = FilterType.date;
                    break;

                // if we don't recognize the type, default to number
                default:
                    inputType = FilterInputType.number;
                    filterType = FilterType.integer;
                    break;
            }

            return (inputType, filterType);
        }
    }
}
