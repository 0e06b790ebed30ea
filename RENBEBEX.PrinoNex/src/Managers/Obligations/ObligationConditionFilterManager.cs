/*
 * Returns the conditions of one obligation as response models, choosing between two sources. When
 * the database has a current filter, the obligation's rows are fetched with filter columns, filled
 * with user-defined field values and run through the filter rule. Only rows that carry a condition
 * are rebuilt into conditions. Otherwise the conditions are read directly by obligation id. Both
 * paths then share one enrichment step that adds a compliance status, documents, access flags and
 * the obligation name to each response.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using AutoMapper;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Filters;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Filters;
using RENBEBEX.PrinoNex.Interfaces.Services.Filters;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.PrinoNex.Services.Filters;

namespace RENBEBEX.PrinoNex.Managers.Obligations
{
    /// <summary>
    /// Both paths end in PopulateAsync, so every response is enriched the same way whichever source
    /// produced it.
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

        public ObligationConditionFilterManager(IFilterService filterService, IObligationFilterManager obligationFilterManager,
                                       IObligationConditionManager obligationConditionManager, IObligationManager obligationManager,
                                       IMapper mapper, IDocumentRepository documentRepository,
                                        IObjectAccessRepository objectAccessRepository, IObligationRepository obligationRepository)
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

        /// <summary>
        /// The filter state is looked up per databaseId, so the same obligation can return fewer
        /// conditions for a database that has an active filter rule.
        /// </summary>
        public async Task<IEnumerable<ObligationConditionResponse>> GetConditionsByObligationIdAsync(UserPrincipalities userPrincipalities,
                                                                                                        int databaseId, int obligationId)
        {
            IEnumerable<ObligationCondition> conditions;

            if (_filterService.HasCurrentFilter(databaseId))
            {
                IFilterRule filter = _filterService.GetCurrentFilter(databaseId);

                // Each FilteredObligation row is flattened: obligation columns plus
                // Condition-prefixed columns for one condition. This is what lets the filter rule
                // test condition fields.
                IEnumerable<FilteredObligation> filteredObligations = await _obligationManager.GetObligationWithFilterAsync(userPrincipalities, obligationId).ConfigureAwait(false);

                // UDF values are assigned before filtering so that a rule can refer to
                // user-defined fields as ordinary properties.
                IEnumerable<FilteredObligation> udfObligations = await _obligationFilterManager.AssignUDFValuesToPropertiesAsync(filteredObligations.ToList(), userPrincipalities).ConfigureAwait(false);

                // The rule is compiled into a LINQ expression over the in-memory rows, using the
                // current culture to parse values such as dates and numbers. Rows whose
                // ConditionId is null describe an obligation with no condition and are dropped
                // after filtering.
                List<FilteredObligation> finalResult = udfObligations
                    .AsQueryable()
                    .BuildQuery(filter, new BuildExpressionOptions { CultureInfo = System.Globalization.CultureInfo.CurrentCulture })
                    .Where(x => x.ConditionId != null)
                                    .ToList();

                // Nullable flattened columns become non-nullable condition fields through
                // GetValueOrDefault. For example, a null ConditionStatus gives 0 and a null
                // ConditionSignificant gives false. IsCompliant stays nullable so the later status
                // step can still tell an unknown value apart from false. Distinct removes
                // duplicate conditions using ObligationCondition's equality.
                conditions = finalResult.Select(filterObligation => new ObligationCondition
                {

                    UdfGroupId = filterObligation.ConditionUdfGroupId,
                    TypeId = filterObligation.ConditionTypeId,
                    Status = filterObligation.ConditionStatus.GetValueOrDefault(),
                    SelectionId = filterObligation.ConditionSelectionId,
                    ResponsibleContact = filterObligation.ConditionResponsibleContact,
                    ObligationId = filterObligation.Id,
                    Name = filterObligation.ConditionName,
                    UpdateUserId = filterObligation.ConditionLastUserUpdatedId.GetValueOrDefault(),
                    IsSignificant = filterObligation.ConditionSignificant.GetValueOrDefault(),
                    IsCompliant = filterObligation.ConditionCompliant,
                    Id = filterObligation.ConditionId.GetValueOrDefault(),
                    DashboardId = filterObligation.ConditionDashboardId,
                    Comment = filterObligation.ConditionComment,
                })
                                                  .Distinct();
            }
            else
            {
                // With no active filter, the full condition list for the obligation is used
                // without any UDF work.
                conditions = await _obligationConditionManager.GetByObligationIdAsync(obligationId).ConfigureAwait(false);
            }
            IEnumerable<ObligationConditionResponse> conditionResponse = await PopulateAsync(conditions, userPrincipalities).ConfigureAwait(false);

            return conditionResponse;
        }

        /// <summary>
        /// Maps the conditions to responses and fills in derived and related data for each one.
        /// This makes several awaited repository calls per condition, one after another.
        /// </summary>
        private async Task<IEnumerable<ObligationConditionResponse>> PopulateAsync(IEnumerable<ObligationCondition> conditions,
                                                                                    UserPrincipalities userPrincipalities)
        {
            IEnumerable<ObligationConditionResponse> conditionResponse = _mapper.Map<IEnumerable<ObligationConditionResponse>>(conditions);
            foreach (ObligationConditionResponse item in conditionResponse)
            {
                // Compliance status is derived from two flags. Null IsCompliant gives no status.
                // True gives Compliant. When it is false, significance decides the result:
                // IsSignificant false gives NonCompliantButNotSignificant, and true gives
                // NonCompliant.
                if (item.IsCompliant == null)
                {
                    item.ObligationComplianceStatus = null;
                }
                else if (item.IsCompliant.Value)
                {
                    item.ObligationComplianceStatus = (int)ObligationComplianceStatus.Compliant;
                }
                else if (!item.IsSignificant)
                {
                    item.ObligationComplianceStatus = (int)ObligationComplianceStatus.NonCompliantButNotSignificant;
                }
                else
                {
                    item.ObligationComplianceStatus = (int)ObligationComplianceStatus.NonCompliant;
                }

                // Any documents the mapper carried over are discarded, so the list holds exactly
                // what the repository returns for this condition id and the ObligationCondition
                // object type.
                item.Documents.Clear();
                foreach (var document in await _documentRepository.GetByIdAndTypeAsync(item.Id, ObjectType.ObligationCondition).ConfigureAwait(false))
                {
                    item.Documents.Add(document);
                }

                // DashboardAccess and SelectionAccess are set only when the matching id exists.
                // Otherwise they keep whatever value the mapper gave them.
                if (item.DashboardId != null)
                {
                    item.DashboardAccess = _obligationConditionManager.GetDashboardAccess(userPrincipalities, item.DashboardId.Value);
                }

                if (item.SelectionId != null)
                {
                    item.SelectionAccess = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Selection, item.SelectionId.Value).ConfigureAwait(false);
                }

                // The obligation is loaded again for every condition, even when all conditions
                // share the same ObligationId, just to copy its name.
                Obligation obligation = await _obligationRepository.GetObligationAsync(item.ObligationId).ConfigureAwait(false);

                item.ObligationName = obligation.Name;
            }

            return conditionResponse;
        }
    }
}
