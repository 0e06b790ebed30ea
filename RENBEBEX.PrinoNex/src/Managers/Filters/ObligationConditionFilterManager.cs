/*
 * Builds the condition responses for one obligation from one of two sources. If the filter service
 * holds a current filter for the database, the obligation's filter rows are loaded and their UDF
 * values are copied onto properties. The stored filter is then applied with the dynamic LINQ query
 * builder, and each remaining row that carries a condition is rebuilt as an ObligationCondition.
 * Without a filter, the conditions are read directly by obligation id. Either list then passes
 * through PopulateAsync, which maps it to responses and adds compliance status, document links,
 * dashboard and selection access, and the obligation name.
 */
#nullable enable

using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models.Api.Response.Obligation;
using ObjectType = RENBEBEX.BOL.ObjectType;

namespace RENBEBEX.PrinoNex.Managers.Filters
{
    /// <summary>
    /// Manager for `<see cref="ObligationCondition"/>` with Filter functionality
    /// </summary>
    public class ObligationConditionFilterManager : IObligationConditionFilterManager
    {
        private readonly IFilterService _filterService;
        private readonly IObligationFilterManager _obligationFilterManager;
        private readonly IObligationConditionManager _obligationConditionManager;
        private readonly IObligationManager _obligationManager;
        private readonly IMapper _mapper;
        private readonly IDocumentRepository _documentRepository;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly IObligationRepository _obligationRepository;

        public ObligationConditionFilterManager(
            IFilterService filterService,
            IObligationFilterManager obligationFilterManager,
            IObligationConditionManager obligationConditionManager,
            IObligationManager obligationManager,
            IMapper mapper,
            IDocumentRepository documentRepository,
            IObjectAccessRepository objectAccessRepository,
            IObligationRepository obligationRepository)
        {
            _filterService = filterService;
            _obligationFilterManager = obligationFilterManager;
            _obligationConditionManager = obligationConditionManager;
            _obligationManager = obligationManager;
            _mapper = mapper;
            _documentRepository = documentRepository;
            _objectAccessRepository = objectAccessRepository;
            _obligationRepository = obligationRepository;
        }

        /// <inheritdoc cref="IObligationConditionFilterManager.GetConditionsByObligationIdAsync(UserPrincipalities, int, int)"/>
        public async System.Threading.Tasks.Task<IEnumerable<ObligationConditionResponse>> GetConditionsByObligationIdAsync(
            UserPrincipalities userPrincipalities,
            int databaseId, int obligationId)
        {
            IEnumerable<ObligationCondition> items;

            // The filter state is kept per database by the filter service, so the same obligation
            // can take different paths in different databases.
            if (_filterService.HasCurrentFilter(databaseId))
            {
                var filter = _filterService.GetCurrentFilter(databaseId);
                var dbObligation = await _obligationManager.GetObligationWithFilterAsync(userPrincipalities, obligationId).ConfigureAwait(false);
                // The query builder only evaluates FilteredObligation properties, so UDF values
                // are written onto properties before the filter runs.
                var obligations = await _obligationFilterManager.AssignUDFValuesToPropertiesAsync(dbObligation.ToList(), userPrincipalities).ConfigureAwait(false);

                // CurrentCulture is used when the rule values in the filter are converted, so
                // numbers and dates in the filter are read in the user's culture.
                var filteredBy = QueryBuilder.BuildQuery<FilteredObligation>(
                    obligations.AsQueryable(),
                    filter,
                    new BuildExpressionOptions()
                    {
                        CultureInfo = System.Globalization.CultureInfo.CurrentCulture
                    });

                // Rows with a null ConditionId hold no condition. Without this step,
                // GetValueOrDefault below would turn such a row into a condition with Id 0.
                var filteredConditions = filteredBy
                    .Where(x => x.ConditionId != null)
                    .ToList();

                // Nullable row fields fall back to their defaults here: Status becomes 0,
                // LastUserUpdatedId becomes 0 and IsSignificant becomes false. IsCompliant stays
                // nullable so that PopulateAsync can tell "not assessed" apart from "not
                // compliant". Distinct compares with ObligationCondition's own equality, and the
                // whole projection is deferred until PopulateAsync maps it.
                items = filteredConditions
                    .Select(filterObligation => new ObligationCondition()
                    {
                        UdfGroupId = filterObligation.ConditionUdfGroupId,
                        TypeId = filterObligation.ConditionTypeId,
                        Status = filterObligation.ConditionStatus.GetValueOrDefault(),
                        SelectionId = filterObligation.ConditionSelectionId,
                        ResponsibleContact = filterObligation.ConditionResponsibleContact,
                        ObligationId = filterObligation.Id,
                        Name = filterObligation.ConditionName,
                        LastUserUpdatedId = filterObligation.ConditionLastUserUpdatedId.GetValueOrDefault(),
                        IsSignificant = filterObligation.ConditionSignificant.GetValueOrDefault(),
                        IsCompliant = filterObligation.ConditionCompliant,
                        Id = filterObligation.ConditionId.GetValueOrDefault(),
                        DashboardId = filterObligation.ConditionDashboardId,
                        Comment = filterObligation.ConditionComment
                    })
                    .Distinct();
            }
            else
            {
                // This path applies no filter and returns every condition of the obligation.
                items = await _obligationConditionManager.GetByObligationIdAsync(obligationId).ConfigureAwait(false);
            }

            return await PopulateAsync(items, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Each response is changed in place, and the same mapped collection is returned. The loop
        /// makes its repository calls one after another, so the cost grows with the number of
        /// conditions.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<ObligationConditionResponse>> PopulateAsync(
                                                                                IEnumerable<ObligationCondition> conditions,
                                                                                UserPrincipalities userPrincipalities)
        {
            var conditionResponse = _mapper.Map<IEnumerable<ObligationConditionResponse>>(conditions);

            foreach (var item in conditionResponse)
            {
                // Compliance is derived from two flags. A null IsCompliant gives null. True gives
                // Compliant. False with IsSignificant false gives NotCompliantMinor. False with
                // IsSignificant true gives NotCompliantMajor.
                if (item.IsCompliant == null)
                {
                    item.ObligationComplianceStatus = null;
                }
                else if (item.IsCompliant.Value)
                {
                    item.ObligationComplianceStatus = (int)BOL.Domain.Enums.Obligations.ComplianceStatus.Compliant;
                }
                else if (!item.IsSignificant)
                {
                    item.ObligationComplianceStatus = (int)BOL.Domain.Enums.Obligations.ComplianceStatus.NotCompliantMinor;
                }
                else
                {
                    item.ObligationComplianceStatus = (int)BOL.Domain.Enums.Obligations.ComplianceStatus.NotCompliantMajor;
                }

                // Links are looked up by the condition's own id under the ObligationCondition
                // object type.
                item.Links = await _documentRepository.GetByIdAndTypeAsync(item.Id, ObjectType.ObligationCondition).ConfigureAwait(false);
                // Without a DashboardId, DashboardAccess keeps whatever value the mapper gave it.
                if (item.DashboardId != null)
                {
                    item.DashboardAccess = _obligationConditionManager.GetDashboardAccess(userPrincipalities, item.DashboardId.Value);
                }

                if (item.SelectionId != null)
                {
                    // Selection access is checked against the Region object type, using the
                    // selection id as the object id.
                    item.SelectionAccess = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Region, item.SelectionId.Value).ConfigureAwait(false);
                }

                // The obligation is fetched once for each condition, and its Name is read straight
                // away, so the obligation is expected to exist.
                var obligation = await _obligationRepository.GetObligationAsync(item.ObligationId).ConfigureAwait(false);
                item.ObligationName = obligation.Name;
            }

            return conditionResponse;
        }

    }
}
