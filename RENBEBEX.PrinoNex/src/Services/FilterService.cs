/*
 * Supports obligation list filtering for a database and user. The current filter is read from the
 * obligation page state kept for each database. User-defined filter fields get sequential property
 * names for each data type, and each name is written back onto its filter item. The id-to-name
 * mapping is cached per user with a sliding expiry; GetCachedUdfMapping returns it later, or null
 * once it has expired or was never set up. The remaining methods turn choice pairs into filter
 * values and map a type id to an input kind and a data type.
 */
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.PrinoNex.Domain;
using RENBEBEX.PrinoNex.Domain.Enums;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Services.Interfaces;
using System.Globalization;
using System.Runtime.Caching;

namespace RENBEBEX.PrinoNex.Services
{
    public class FilterService : IFilterService
    {
        /// <summary>
        /// Cache keys join this prefix to the user id, so user 42 maps to UdfMapping_42 and each
        /// user keeps a separate mapping.
        /// </summary>
        private const string _cacheKeyPrefix = "UdfMapping_";
        private readonly IMemoryCacheService _memoryCacheService;
        private readonly IPageStateService _pageStateService;

        public FilterService(IMemoryCacheService memoryCacheService, IPageStateService pageStateService)
        {
            _memoryCacheService = memoryCacheService;
            _pageStateService = pageStateService;
        }

        public IFilterRule GetCurrentFilter(int databaseId)
        {
            ObligationPageState obligationPageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation);
            IFilterRule currentFilter = null;

            // With no saved obligation page state there is no filter, and null is returned.
            if (obligationPageState != null)
            {
                currentFilter = obligationPageState.ListFilter;
            }

            return currentFilter;
        }

        public bool HasCurrentFilter(int databaseId)
        {
            ObligationPageState obligationPageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation);

            return (obligationPageState != null) && (obligationPageState.ListFilter != null);
        }

        public Dictionary<int, string> GetCachedUdfMapping(UserPrincipalities userPrincipalities)
        {
            string mappingKey = _cacheKeyPrefix + userPrincipalities.GetUserId().ToString();
            return _memoryCacheService.MemoryCache[mappingKey] as Dictionary<int, string>;
        }

        public void SetupPropertyMapping(IEnumerable<UdfFilterItem> udfFilterOptions, UserPrincipalities userPrincipalities)
        {
            string mappingKey = _cacheKeyPrefix + userPrincipalities.GetUserId().ToString();
            // The entry expires 15 minutes after it was last accessed.
            CacheItemPolicy policy = new CacheItemPolicy() { SlidingExpiration = new TimeSpan(0, 15, 00) };

            // The old mapping is removed before the new one is built, so if building fails, no
            // mapping is cached for the user.
            _memoryCacheService.MemoryCache.Remove(mappingKey);

            Dictionary<int, string> udfMapping = new Dictionary<int, string>();

            foreach (var udf in udfFilterOptions)
            {
                IEnumerable<KeyValuePair<int, string>> mapping = new List<KeyValuePair<int, string>>();
                string udfMappingName = "";

                // Numbers are assigned per type by counting the names already mapped for that
                // type, so items typed Int, Double, Int become UDF_Int_1, UDF_Double_1 and
                // UDF_Int_2. An Unknown or unlisted type keeps an empty name.
                switch (udf.Type)
                {
                    case FilterType.Int:
                        mapping = udfMapping.Where(kvp => kvp.Value.Contains("Int"));
                        udfMappingName = GetPropertyName(mapping, "UDF_Int_");
                        break;
                    case FilterType.Double:
                        mapping = udfMapping.Where(kvp => kvp.Value.Contains("Double"));
                        udfMappingName = GetPropertyName(mapping, "UDF_Double_");
                        break;
                    case FilterType.String:
                        mapping = udfMapping.Where(kvp => kvp.Value.Contains("String"));
                        udfMappingName = GetPropertyName(mapping, "UDF_String_");
                        break;
                    case FilterType.DateTime:
                        mapping = udfMapping.Where(kvp => kvp.Value.Contains("DateTime"));
                        udfMappingName = GetPropertyName(mapping, "UDF_DateTime_");
                        break;
                    case FilterType.Unknown:
                        break;
                    default:
                        break;
                }

                udf.Field = udfMappingName;
                // Writing the name back onto the item changes the caller's objects, and a repeated
                // UdfId makes Dictionary.Add throw.
                udfMapping.Add((int)udf.UdfId, udfMappingName);
            }

            _memoryCacheService.MemoryCache.Set(mappingKey, udfMapping, policy);
        }

        private static string GetPropertyName(IEnumerable<KeyValuePair<int, string>> mapping, string propertyIdentifier)
        {
            // The next number is one more than the count of existing names, counted before the new
            // entry is added.
            return propertyIdentifier + (mapping.Count() + 1).ToString();
        }

        public IEnumerable<FilterValue> GetFilterValuesForUdf(IEnumerable<KeyValuePair<int, string>> choices)
        {
            List<FilterValue> values = new List<FilterValue>();

            // An empty input gives an empty list. For each pair, the key becomes the value,
            // formatted with the invariant culture, and the text becomes the label.
            if (choices.Any())
            {
                foreach (var c in choices)
                {
                    values.Add(new FilterValue()
                    {
                        Label = c.Value,
                        Value = c.Key.ToString(CultureInfo.InvariantCulture)
                    });
                }
            }

            return values;
        }

        public (FilterInputType, FilterType) GetFilterTypeData(int typeId)
        {
            FilterInputType inputType = FilterInputType.Input;
            FilterType udfFilterType = FilterType.Unknown;

            // Type ids 3 and 4 share one branch, and any id not listed, such as 0 or 7, becomes a
            // multiselect Int filter. Since every branch assigns both values, the Input and
            // Unknown starting values are never returned.
            switch (typeId)
            {
                case 1:
                    inputType = FilterInputType.Numeric;
                    udfFilterType = FilterType.Int;
                    break;
                case 2:
                    inputType = FilterInputType.Text;
                    udfFilterType = FilterType.Int;
                    break;
                case 6:
                    udfFilterType = FilterType.Double;
                    inputType = FilterInputType.Multiselect;
                    break;
                case 3:
                case 4:
                    inputType = FilterInputType.Multiselect;
                    udfFilterType = FilterType.String;
                    break;
                case 5:
                    udfFilterType = FilterType.DateTime;
                    inputType = FilterInputType.Date;
                    break;
                default:
                    inputType = FilterInputType.Multiselect;
                    udfFilterType = FilterType.Int;
                    break;
            }

            return (inputType, udfFilterType);
        }
    }
}
