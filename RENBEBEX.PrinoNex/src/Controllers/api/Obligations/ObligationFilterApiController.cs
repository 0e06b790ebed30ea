using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Controllers.api.Infrastruture;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Domain.Obligations;
using RENBEBEX.PrinoNex.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Requests.Filters;
using RENBEBEX.PrinoNex.Models.Responses.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Mvc;
using static RENBEBEX.BOL.Domain.Enums.Security.FeatureCode;
using static RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    [Route("api/{databaseId:int}/obligations/filter")]
    [RoleAuthorize(Debu)]
    [FeatureAuthorize(ObligationListings)]
    [ApiController]
    public class ObligationFilterApiController : ControllerBase, IFilterController
    {
        private readonly IObligationFilterManager _obligationFilterManager;
        private readonly IObligationManager _obligationManager;
        private readonly IMapper _mapper;
        private readonly ICheckNameManager _checkNameManager;
        private readonly IPageStateService _pageStateService;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// Create an API Controller for the Obligation Filtering functionality.
        /// </summary>
        /// <param name="obligationFilterManager">Dependency injection - Filter Manager with Obligation context</param>
        /// <param name="obligationManager">Dependency injection - Obligation related logic manager</param>
        /// <param name="mapper">Dependency injection - AutoMapper class used to translate object across domains</param>
        /// <param name="checkNameManager">Dependency injection - Manager used to check names for duplicates.</param>
        /// <param name="pageStateService">Dependency injection - Service used to handle the current page state.</param>
        public ObligationFilterApiController(IObligationFilterManager obligationFilterManager,
            IObligationManager obligationManager,
            IMapper mapper,
            ICheckNameManager checkNameManager,
            IPageStateService pageStateService,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _obligationFilterManager = obligationFilterManager;
            _obligationManager = obligationManager;
            _mapper = mapper;
            _checkNameManager = checkNameManager;
            _pageStateService = pageStateService;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        /// Gets all filterable columns for the Obligation page.
        /// </summary>
        /// <returns>List of <see cref="FilterOption"/> sorted on Optgroup and Label.</returns>
        [HttpGet("options")]
        public async Task<IActionResult> GetFilterOptions()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var filteredResult = await _obligationFilterManager.GetAllFilterOptionsAsync(userPrincipalities).ConfigureAwait(false);
            var result = filteredResult.OrderBy(x => x.Optgroup).ThenBy(x => x.Label);
            return Ok(result);
        }

        /// <summary>
        /// Get all filters that can be applied on the Obligation page.
        /// </summary>
        /// <returns>A list of <see cref="Filter"/>, sorted by name.</returns>
        [HttpGet("saved")]
        public async Task<IActionResult> GetSavedFilters()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var filters = await _obligationFilterManager.GetSavedFiltersAsync(userPrincipalities).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<FilterResponse>>(filters);
            response = response.OrderBy(x => x.Name);
            return Ok(response);
        }

        /// <summary>
        /// Save the selected filters provided by the user.
        /// </summary>
        /// <param name="filterId">Optional id, when an id is provided the filter gets updated.</param>
        /// <param name="filterRequest">Set of request properties where the name and data is included.</param>
        /// <returns><see cref="FilterResponse"/></returns>
        [HttpPost("save/{filterId:int=0}")]
        public async Task<IActionResult> SaveFilter(int filterId, int databaseId, [FromBody] FilterRequest filterRequest)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var filter = _mapper.Map<BOL.Domain.Filters.Filter>(filterRequest);
            BOL.Domain.Filters.Filter returnFilter = null;

            // If the filterId is not 0 then the user is updating an existing filter.
            if (filterId != 0)
            {
                // Assign the filter's id.
                filter.Id = filterId;

                var updatedlFilter = await _obligationFilterManager.UpdateFilterAsync(filter, userPrincipalities).ConfigureAwait(false);
                returnFilter = updatedlFilter;
            }
            else
            {
                var savedFilter = await _obligationFilterManager.SaveFilterAsync(filter, userPrincipalities).ConfigureAwait(false);
                returnFilter = savedFilter;
            }

            var pageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation) ?? new ObligationPageState();
            pageState.ListFilter = filterRequest.FilterRules;

            if (returnFilter != null)
            {
                pageState.FilterId = returnFilter.Id;
                _pageStateService.SetPageState(databaseId, Page.Obligation, pageState);
                return Ok(_mapper.Map<FilterResponse>(returnFilter));
            }
            else
            {
                return BadRequest();
            }
        }

        /// <summary>
        /// Use the provided filterData to filter the dataset in the Obligation page.
        /// </summary>
        /// <param name="databaseId">Obligation database id.</param>
        /// <param name="filter"><see cref="JsonNetFilterRule"/>.</param>
        /// <param name="filterId">Unique Id to identify a filter, when no id is present the provided filter will be applied ad-hoc.</param>
        [HttpPost("apply/{filterId:int=0}")]
        public async Task<IActionResult> GetDataWithFilter(int databaseId, JsonNetFilterRule filter, int filterId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Save the filter in the obligaton page state.
            var pageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation) ?? new ObligationPageState();
            pageState.ListFilter = filter;

            var obligations = await _obligationManager.GetObligationsWithFilterAsync(userPrincipalities).ConfigureAwait(false);
            if (filterId != 0)
            {
                // User has selected an user created filter, get the users filter.
                pageState.FilterId = filterId;
                var udfNumbers = new List<string>();
                foreach (var rule in filter.Rules)
                {
                    udfNumbers.Add(rule.Field);
                }

                var validatedFilter = await _obligationFilterManager.CheckUdfMapping(filterId, udfNumbers, userPrincipalities).ConfigureAwait(false);
                if (validatedFilter.Item2)
                {
                    return BadRequest("FilterInvalidSinceUserDefinedFieldDeleted");
                }
                else
                {
                    var result = System.Text.Json.JsonSerializer.Deserialize<JsonNetFilterRule>(validatedFilter.Item1);
                    filter.Rules = result.Rules;
                }
            }

            _pageStateService.SetPageState(databaseId, Page.Obligation, pageState);
            var results = await _obligationFilterManager.AssignUDFValuesToPropertiesAsync(obligations.ToList(), userPrincipalities).ConfigureAwait(false);
            var resultsQueryable = results.AsQueryable();

            // Apply the provided filter, ad-hoc or from the database.


            // Use DynamicLinqQueryBuilder
            var returnValue = resultsQueryable.BuildQuery(filter, new() { CultureInfo = System.Globalization.CultureInfo.CurrentCulture })
                .ToList();

            // Within each obligation group keep a single entry per obligation.
            var groupedValues = returnValue.GroupBy(x => x.ObligationGroupName).SelectMany(x => x.GroupBy(y => y.Id).Select(y => y.FirstOrDefault()));
            var orderedValues = groupedValues.OrderBy(x => string.IsNullOrEmpty(x.ObligationGroupName) ? 1 : 0).ThenBy(x => x.ObligationGroupName).ThenBy(x => x.Name);
            return Ok(orderedValues);
        }

        /// <summary>
        /// Method to retrieve the Filter that is currently applied, this could be an ad-hoc or user created filter.
        /// </summary>
        /// <returns>Rule or Filter JSON</returns>
        [HttpGet("current")]
        public async Task<IActionResult> GetCurrentFilterAsync(int databaseId)
        {
            var pageState = _pageStateService.GetPageState<ObligationPageState>(databaseId, Page.Obligation);
            IFilterRule rule = null;
            int? filterId = null;
            var name = string.Empty;
            if (pageState != null)
            {
                if (pageState.ListFilter != null)
                {
                    pageState.ListFilter.Rules = pageState.ListFilter.Rules.Select(x => { x.Value = x.Value?.ToString(); return x; }).ToList();
                }
                rule = pageState.ListFilter;
                filterId = pageState.FilterId;

                if (filterId.HasValue)
                {
                    var filter = await _obligationFilterManager.GetFilterAsync(filterId.Value).ConfigureAwait(false);
                    if (filter != null)
                    {
                        name = filter.Name;
                    }
                }
            }
            var response = new CurrentFilterResponse
            {
                Rule = rule,
                FilterId = filterId,
                Name = name,
            };
            return Ok(response);
        }

        /// <summary>
        /// Check whether the provided name of the Obligation Filter already exists.
        /// </summary>
        /// <param name="name">Filter name</param>
        /// <param name="filterId">Filter id of the current filter in case of an update</param>
        /// <returns>True when the name does not exist or match the filterId, otherwise false.</returns>
        [HttpPost("validatename/{filterId:int=0}")]
        public async Task<IActionResult> ValidateName([FromBody] string name, int filterId)
        {
            int? filterIdParam = null;

            if (filterId != 0)
            {
                filterIdParam = filterId;
            }

            var checkResult = await _checkNameManager.CheckForFilterNameAsync(name, filterIdParam).ConfigureAwait(false);
            return Ok(checkResult == 0);
        }

        /// <summary>
        /// Delete the filter based on the provided id, when the filter isn't found for the provided id then a bad request is returned.
        /// </summary>
        /// <param name="obligationFilterId"><see cref="int"/></param>
        [HttpDelete("{obligationFilterId:int}")]
        public async Task<IActionResult> DeleteAsync(int obligationFilterId)
        {
            var filter = await _obligationFilterManager.GetFilterAsync(obligationFilterId).ConfigureAwait(false);

            // Check if filter exists.
            if (filter == null)
            {
                return BadRequest();
            }

            await _obligationFilterManager.DeleteFilterAsync(obligationFilterId).ConfigureAwait(false);

            return Ok(obligationFilterId);
        }
    }
}
