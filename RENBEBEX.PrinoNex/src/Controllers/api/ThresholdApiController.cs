/*
 * Exposes HTTP endpoints under api/{databaseId}/thresholds for saving, copying, deleting, clearing
 * and reading thresholds, handing each operation to the compliance grid manager or to one of two
 * threshold repositories. Save is the most involved path. It flattens the request's ID lists into
 * comma-separated strings and saves any rules for an existing threshold through the legacy
 * repository. It then saves the threshold itself in one manager call and runs a breach check when
 * that save yields exactly one result. Where a user ID is passed, it comes from
 * _settings.MP5UserID rather than from the request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Threshold;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// These class-level filters apply to every action. Role and feature checks are added per
    /// action, so the three GET actions get no role or feature check.
    /// </summary>
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds")]
    public class ThresholdApiController : ApiController
    {
        /// <summary>
        /// The legacy repository handles rule saving and breach checks. The IThresholdRepository
        /// below is used only by GetAllAsync.
        /// </summary>
        private readonly ILegacyThresholdRepository _legacyThresholdRepository;
        private readonly IThresholdRepository _thresholdRepository;
        private readonly ISettings _settings;
        private readonly IMapper _mapper;
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdApiController(ILegacyThresholdRepository legacyThresholdRepository, IThresholdRepository thresholdRepository, ISettings settings, IMapper mapper, IComplianceGridManager complianceGridManager)
        {
            _legacyThresholdRepository = legacyThresholdRepository;
            _thresholdRepository = thresholdRepository;
            _settings = settings;
            _mapper = mapper;
            _complianceGridManager = complianceGridManager;
        }

        /// <summary>
        /// The route id is not bound here. The threshold to update comes from pIDParam in the body,
        /// and a missing value is passed on as 0.
        /// </summary>
        [HttpPut]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Save(SaveThresholdRequest saveRequest)
        {
            List<ThresholdSaveUpdateResult> listResults = new List<ThresholdSaveUpdateResult>();

            //Unpack the request 
            var sListSamplePoints = string.Join(",", saveRequest.listsamplepoints);
            // Each list is joined into a comma-separated string for the manager call, so IDs 4, 9
            // and 12 become "4,9,12". An empty list gives an empty string, and a null list makes
            // string.Join throw, so the client must send every list.
            var sListSamplePointGroups = string.Join(",", saveRequest.listsamplepointgroups);
            var sListVariables = string.Join(",", saveRequest.listsvariables);
            var sListVariableSuites = string.Join(",", saveRequest.listsvariablesuites);
            var sListSources = string.Join(",", saveRequest.listsources);
            var sListSourceFamilies = string.Join(",", saveRequest.listsourcefamilies);
            var sListSampleTypes = string.Join(",", saveRequest.listsampletypes);
            var sListDataQualifier = string.Join(",", saveRequest.listdataqualifier);

            // Rules are saved only for an existing threshold (nonzero pIDParam) and only when at
            // least one rule is sent. This happens before the threshold itself is saved.
            if (saveRequest.pIDParam.GetValueOrDefault() != 0 && saveRequest.thresholdRules.Count > 0)
            {
                _legacyThresholdRepository.SaveThresholdRules(saveRequest.thresholdRules, (int)saveRequest.pIDParam);
            }

            //Save all the changes in one go
            listResults = _complianceGridManager.ThresholdObject_SaveOneGo(new ThresholdSaveOneGoParameters(pLongName: saveRequest.longName, pShortName: saveRequest.shortName, pComment: saveRequest.comment, pbAllSamplePoints: saveRequest.bAllSamplePoints, pbAllVariables: saveRequest.bAllVariables, pbAllSources: saveRequest.bAllSources, pbAllSampleTypes: saveRequest.bAllSampleTypes, pbAllDataQualifiers: saveRequest.bAllDataQualifiers, pByMP5UserID: _settings.MP5UserID, sListVariables, sListVariableSuites, sListSamplePoints, sListSamplePointGroups, sListSources, sListSourceFamilies, sListSampleTypes, sListDataQualifier, pbRestoreName: saveRequest.restoreName, pIDParam: saveRequest.pIDParam.GetValueOrDefault()));


            //Run a basic Breach Check on the Original one if the save was ok 
            if (listResults.Count == 1)
            {
                // The breach check runs only when the save returned exactly one result, using that
                // result's pID, or 0 if it is null. With any other count the check is skipped and
                // the results are still returned.
                _legacyThresholdRepository.ThresholdBreach_CheckThreshold(listResults[0].pID.GetValueOrDefault());
            }

            return Ok(listResults);

        }
        [HttpPost]
        [Route("copy/{selectionId:int}")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        [ApiPermissionCheck(ObjectType.Selection, "selectionId")]
        public IHttpActionResult CreateFromSelection(int selectionId)
        {
            // ApiPermissionCheck verifies access to the source selection, using the selectionId
            // route value, before this call runs.
            var result = _complianceGridManager.SaveThresholdAndCopyFromSelection(selectionId);
            return Ok(result);
        }


        [HttpDelete]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Delete(int id)
        {
            // Passes the user from settings and a fixed third argument, and returns the manager's
            // result unchanged.
            var result = _complianceGridManager.DeleteThresholdFull(id, _settings.MP5UserID, 1);
            return Ok(result);
        }

        [HttpDelete]
        [Route("{id:int}/clear")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Clear(int id)
        {
            // The manager call returns nothing, so the response is an empty 200 whether or not
            // anything was cleared.
            _complianceGridManager.ClearThresholdObjectIfNotSaved(id, _settings.MP5UserID);
            return Ok();
        }

        [Route("{id:int}/objects")]
        [HttpDelete]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult CheckAndDelete(int id, ThresholdRemoveObjectRequest removeRequest)
        {
            string objectIds = string.Join(",", removeRequest.ObjectIds);

            // The object IDs arrive as a comma-separated string and the ObjectType enum as its int
            // value. DeleteConfirmed is forwarded unchanged.
            var result = _complianceGridManager.Threshold_CheckAndDelete(id, objectIds, (int)removeRequest.ObjectType, removeRequest.DeleteConfirmed, _settings.MP5UserID);
            return Ok(result);
        }

        [HttpGet]
        [Route("old")]
        public IHttpActionResult GetThresholds()
        {
            var thresholds = _complianceGridManager.GetThresholds();
            // Thresholds are projected to long ID–name pairs through AutoMapper, the same shape
            // GetAllAsync returns, but this version loads synchronously through the manager.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<long, string>>>(thresholds));
        }

        [HttpGet]
        [Route("")]
        [CamelCaseMethod]
        public async Task<IHttpActionResult> GetAllAsync()
        {
            // ConfigureAwait(false) lets the continuation run without the request context, so code
            // after the await must not rely on HttpContext.Current.
            var thresholds = await _thresholdRepository.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<long, string>>>(thresholds));
        }

        [HttpGet]
        [Route("{id:int}")]
        public IHttpActionResult GetThreshold(int id)
        {
            var threshold = _complianceGridManager.LoadThreshold(id);
            // Only the first loaded element is returned. The load must yield at least one entry or
            // the indexing throws.
            return Ok(threshold[0]);
        }
    }

}
