/*
 * Exposes policy create, read, update and delete, plus the obligation type graph, under a
 * database-scoped route. Every action needs the contributor role; the write actions also need the
 * reviewer role and the manage-policy feature. Policy reads go straight to the policy repository
 * and are mapped through AutoMapper into response models. Creates, edits and deletes go through
 * the obligation type graph manager. The graph action loads nodes for the caller's principalities
 * and HTML-encodes each node's name and description, recursively and in place, before returning
 * them.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Obligation;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    [Route("api/{databaseId:int}/policies")]
    [RoleAuthorize(Role.Contributor)]
    [ApiController]
    public class PolicyApiController : ControllerBase
    {
        #region Private Members
        private readonly IObligationTypeGraphManager _obligationTypeGraphManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObligationPolicyRepository _policyRepository;
        private readonly IMapper _mapper;
        #endregion

        #region Constructor
        public PolicyApiController
            (IObligationTypeGraphManager obligationTypeGraphManager
            , IUserPrincipalityFactory userPrincipalityFactory
            , IObligationPolicyRepository policyRepository
            , IMapper mapper)
        {
            _obligationTypeGraphManager = obligationTypeGraphManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _policyRepository = policyRepository;
            _mapper = mapper;
        }
        #endregion

        [Route("")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ClientObligationManagePolicy)]
        public async Task<IActionResult> Get()
        {
            // Fetches every policy without the caller's principalities and maps the whole sequence
            // to PolicyResponse in one call.
            var policies = await _policyRepository.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<PolicyResponse>>(policies));
        }

        [Route("{policyId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ClientObligationManagePolicy)]
        public async Task<IActionResult> GetPolicyAsync(int policyId)
        {
            // The single entity is mapped to PolicyResponse; the variable holds one policy despite
            // its plural name.
            var policies = await _policyRepository.GetAsync(policyId).ConfigureAwait(false);
            return Ok(_mapper.Map<PolicyResponse>(policies));
        }

        [Route("")]
        [HttpPost]
        [RoleAuthorize(Role.Reviewer)]
        [FeatureAuthorize(FeatureCode.ClientObligationManagePolicy)]
        [UnchangedCase]
        public async Task<IActionResult> Post([FromBody] PolicyRequest obligationPolicyRequest)
        {
            // The object the manager returns is sent back as the response body, so callers see
            // whatever the manager builds for the new policy.
            var policy = await _obligationTypeGraphManager.AddNewObligationPolicyAsync(obligationPolicyRequest.Name,
                obligationPolicyRequest.Description).ConfigureAwait(false);
            return Ok(policy);
        }

        [Route("{policyId:int}")]
        [HttpPut]
        [RoleAuthorize(Role.Reviewer)]
        [FeatureAuthorize(FeatureCode.ClientObligationManagePolicy)]
        [UnchangedCase]
        public async Task<IActionResult> Put(int policyId, PolicyRequest obligationPolicyRequest)
        {
            // The policy id comes from the route, and the name and description come from the
            // request model. Success returns an empty 200.
            await _obligationTypeGraphManager.EditPolicyAsync(policyId, obligationPolicyRequest.Name, obligationPolicyRequest.Description).ConfigureAwait(false);
            return Ok();
        }

        [Route("{policyId:int}")]
        [HttpDelete]
        [RoleAuthorize(Role.Reviewer)]
        [FeatureAuthorize(FeatureCode.ClientObligationManagePolicy)]
        [UnchangedCase]
        public async Task<IActionResult> Delete(int policyId)
        {
            // Deletion goes through the graph manager rather than the policy repository, which
            // keeps it on the same path as create and edit.
            await _obligationTypeGraphManager.DeletePolicyAsync(policyId).ConfigureAwait(false);
            return Ok();
        }

        [Route("graph")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ClientObligationModifyPolicy)]
        [UnchangedCase]
        public async Task<IActionResult> GetGraph()
        {
            // The current user's principalities go to the manager, so the nodes returned depend on
            // who is calling.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var nodes = await _obligationTypeGraphManager.GetNodesAsync(principalities).ConfigureAwait(false);
            // Encodes the node objects in place before serialization, so the JSON carries encoded
            // text; for example, "A & B" becomes "A &amp; B". Running it twice over the same nodes
            // would encode the text again.
            HtmlEncodeTree(nodes);
            return Ok(nodes);
        }

        /// <summary>
        /// Walks the tree depth-first through Children. A node whose Children is null ends that
        /// branch, but the top-level sequence itself is used without a null check.
        /// </summary>
        private void HtmlEncodeTree(IEnumerable<BOL.Domain.Obligations.ObligationTypeGraphNode> graphNode)
        {
            foreach (var node in graphNode)
            {
                // Only sName and sDescription are encoded; any other string fields on the node
                // pass through unchanged.
                node.sName = WebUtility.HtmlEncode(node.sName);
                node.sDescription = WebUtility.HtmlEncode(node.sDescription);
                if (node.Children != null)
                {
                    HtmlEncodeTree(node.Children);
                }
            }
        }
    }
}
