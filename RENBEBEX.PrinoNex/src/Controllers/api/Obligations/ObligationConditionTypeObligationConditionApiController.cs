/*
 * Returns the obligation conditions of one condition type, fetched with the caller's
 * principalities, each enriched with its documents, its owning obligation's name, dashboard and
 * selection access and a derived compliance status. The repository result is mapped to
 * ObligationConditionResponse and materialised with ToList, so the per-item changes in the loop
 * stay on the list that is returned. Each item then makes up to four awaited lookups one after
 * another, so request time grows with the number of conditions.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// The route nests under a condition type, and conditionTypeId binds from this template. This
    /// controller requires the Obligations2 feature.
    /// </summary>
    [Route("api/{databaseId:int}/obligationconditiontypes/{conditionTypeId:int}/conditions")]
    [RoleAuthorize(Role.Mp)]
    [FeatureAuthorize([FeatureCode.Obligations2])]
    [ApiController]
    public class ObligationConditionTypeObligationConditionApiController(
        IObligationConditionRepository obligationConditionRepository,
        IMapper mapper,
        IObligationConditionManager obligationConditionManager,
        IDocumentRepository documentRepository,
        IObligationRepository obligationRepository,
        IObjectAccessRepository objectAccessRepository,
        IUserPrincipalityFactory userPrincipalityFactory) : ControllerBase
    {
        private readonly IObligationConditionRepository _obligationConditionRepository = obligationConditionRepository;
        private readonly IMapper _mapper = mapper;
        private readonly IObligationConditionManager _obligationConditionManager = obligationConditionManager;
        private readonly IDocumentRepository _documentRepository = documentRepository;
        private readonly IObligationRepository _obligationRepository = obligationRepository;
        private readonly IObjectAccessRepository _objectAccessRepository = objectAccessRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;

        [HttpGet("details")]
        public async Task<IActionResult> GetObligationConditionsAsync(int conditionTypeId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The repository receives the principalities together with the type id, so the
            // caller's identity is part of the query.
            var conditions = await _obligationConditionRepository.GetByConditionTypeAsync(userPrincipalities, conditionTypeId).ConfigureAwait(false);
            var conditionResponse = _mapper.Map<IEnumerable<ObligationConditionResponse>>(conditions).ToList();

            foreach (var item in conditionResponse)
            {
                // Documents are appended to whatever the mapping already put in the list.
                // Documents must therefore be a non-null list after mapping.
                item.Documents.AddRange(await _documentRepository.GetByIdAndTypeAsync(item.Id, ObjectType.ObligationCondition).ConfigureAwait(false));

                // The obligation is fetched per item, so conditions that share an obligation fetch
                // it again each time.
                var linkedObligation = await _obligationRepository.GetObligationAsync(item.ObligationId).ConfigureAwait(false);
                item.ObligationName = linkedObligation.Name;

                if (item.DashboardId.HasValue)
                {
                    // Dashboard access is computed without awaiting, while selection access below
                    // is awaited. When an id is absent its access field keeps its mapped default.
                    item.DashboardAccess = _obligationConditionManager.GetDashboardAccess(userPrincipalities, item.DashboardId.Value);
                }

                if (item.SelectionId.HasValue)
                {
                    item.SelectionAccess = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Selection, item.SelectionId.Value).ConfigureAwait(false);
                }

                // Compliance is derived from two flags, and significance matters only when
                // IsCompliant is false. IsCompliant null gives null and true gives Compliant.
                // False with IsSignificant false gives NonCompliantButNotSignificant, and false
                // with IsSignificant true gives NonCompliant.
                if (!item.IsCompliant.HasValue)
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
            }

            return Ok(conditionResponse);
        }
    }
}
