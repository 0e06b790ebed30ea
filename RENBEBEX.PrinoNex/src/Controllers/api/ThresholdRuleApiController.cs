/*
 * Manages the rules of one threshold under api/{databaseId}/thresholds/{thresholdId}/rules:
 * listing, loading, saving, deleting, and pausing or resuming them. Rule lists and the breach
 * check go through the legacy threshold repository, while single-rule loads and all writes go
 * through the compliance grid manager. Save flattens the request's selection arrays into
 * comma-separated strings and passes them with the scalar fields in one parameter object. It then
 * re-runs the breach check for the parent threshold. Pause formats the manager's resume time into
 * strings, and PauseFromCopy builds pause and resume DateTime values from the client's date parts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Threshold;
using RENBEBEX.PrinoNex.Models.Api.Response.Threshold;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// Only the write actions carry role and feature checks. GetRules, GetDetailedRules and Get
    /// need only the class-level authentication, XSRF and database checks.
    /// </summary>
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholds/{thresholdId:int}/rules")]
    public class ThresholdRuleApiController : ApiController
    {
        /// <summary>
        /// Holds the legacy threshold repository, which is used for rule lists and for the breach
        /// check after a save.
        /// </summary>
        private readonly ILegacyThresholdRepository _thresholdRepository;
        private readonly ISettings _settings;
        private readonly IMapper _mapper;
        private readonly IComplianceGridManager _complianceGridManager;

        public ThresholdRuleApiController(ILegacyThresholdRepository thresholdRepository, ISettings settings, IMapper mapper, IComplianceGridManager complianceGridManager)
        {
            _thresholdRepository = thresholdRepository;
            _settings = settings;
            _mapper = mapper;
            _complianceGridManager = complianceGridManager;
        }

        [HttpGet]
        [Route]
        public IHttpActionResult GetRules(int thresholdId)
        {
            var rules = _thresholdRepository.GetThresholdList(thresholdId);
            // Rules are projected to int ID–name pairs. Unlike GetDetailedRules, any exception
            // here is not caught and goes to Web API's error handling.
            return Ok(_mapper.Map<List<KeyValuePair<int, string>>>(rules));
        }
        [HttpGet]
        [Route("details")]
        public IHttpActionResult GetDetailedRules(int thresholdId)
        {
            // Returns the rule objects without mapping. Any failure becomes a 400 with a fixed
            // message, and the exception details are dropped.
            try
            {
                var rules = _thresholdRepository.GetThresholdList(thresholdId);
                return Ok(rules);
            }
            catch (Exception )
            {
                return BadRequest("Error retrieving list");
            }
        }

        /// <summary>
        /// As with the threshold Save, the route id is not bound. The rule is identified by
        /// plThresholdRuleID and its threshold by plThresholdID in the body.
        /// </summary>
        [HttpPut]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Save(SaveThresholdRuleRequest saveRequest)
        {
            // Each of the nine selection arrays is joined with commas, so variables 3 and 7 become
            // "3,7". An empty array gives an empty string, and a null one makes string.Join throw.
            var ddlArraySelectedFilterConstaints = string.Join(",", saveRequest.ddlArraySelectedFilterConstaints);
            var cbArraySelectedVariables = string.Join(",", saveRequest.cbArraySelectedVariables);
            var cbArraySelectedSources = string.Join(",", saveRequest.cbArraySelectedSources);
            var cbArraySelectedSampleTypes = string.Join(",", saveRequest.cbArraySelectedSampleTypes);
            var cbArraySelectedDataQualifiers = string.Join(",", saveRequest.cbArraySelectedDataQualifiers);
            var ddlArraySelectedSamplePoints = string.Join(",", saveRequest.ddlArraySelectedSamplePoints);
            var ddlArraySelectedSamplePointsRelatedLocations = string.Join(",", saveRequest.ddlArraySelectedSamplePointsRelatedLocations);
            var ddlArraySelectedSamplePointsRelatedLocationsFilter = string.Join(",", saveRequest.ddlArraySelectedSamplePointsRelatedLocationsFilter);
            var ddlArraySelectedSamplePointsRelatedLocationsCompare = string.Join(",", saveRequest.ddlArraySelectedSamplePointsRelatedLocationsCompare);

            // Every field is passed by name, so a renamed parameter on
            // ThresholdRuleSaveOneGoParameters must be renamed here too. Start and end dates and
            // the filter times are forwarded both as whole values and as separate parts. The copy
            // source ID and the order number are forwarded unchanged.
            var ruleSaveResult = _complianceGridManager.ThresholdRuleObject_SaveOneGo(new BOL.Domain.Thresholds.ThresholdRuleSaveOneGoParameters(pName: saveRequest.psRuleName,
                pByMP5UserID: _settings.MP5UserID,
                pyLevelType: saveRequest.plThresholdLevelTypeID,
                pConsecutiveBreaches: saveRequest.plConsecutiveBreaches,
                pConsecutiveBreachWindow: saveRequest.plConsecutiveBreachWindow,
                pConsecutiveBreachPeriod: saveRequest.pyConsecutiveBreachPeriod,
                pConsecutiveBreachMode: saveRequest.pyConsecutiveBreachMode,
                pComparisonType: saveRequest.pyComparisonType,
                pComparisonObjectID: saveRequest.plComparisonObjectID,
                pyComparisonOperator: saveRequest.pyComparisonOperator,
                pyComparisonInterpolation: saveRequest.pyComparisonInterpolation,
                pyComparisonLocationMapping: saveRequest.pyComparisonLocationMapping,
                pComparisonSamplePointID: saveRequest.plComparisonSamplePointID,
                pdtStartDate: saveRequest.pdtStartDate,
                pdtStartDateDay: saveRequest.pdtStartDateDay,
                pdtStartDateMonth: saveRequest.pdtStartDateMonth,
                pdtStartDateYear: saveRequest.pdtStartDateYear,
                pdtStartDateHours: saveRequest.pdtStartDateHours,
                pdtStartDateMinutes: saveRequest.pdtStartDateMinutes,
                pdtStartDateSeconds: saveRequest.pdtStartDateSeconds,
                pdtEndDate: saveRequest.pdtEndDate,
                pdtEndDateDay: saveRequest.pdtEndDateDay,
                pdtEndDateMonth: saveRequest.pdtEndDateMonth,
                pdtEndDateYear: saveRequest.pdtEndDateYear,
                pdtEndDateHours: saveRequest.pdtEndDateHours,
                pdtEndDateMinutes: saveRequest.pdtEndDateMinutes,
                pdtEndDateSeconds: saveRequest.pdtEndDateSeconds,
                pbFilterTime: saveRequest.pbFilterTime,
                pdtFilterStartTime: saveRequest.pdtFilterStartTime,
                pdtFilterStartTimeHours: saveRequest.pdtFilterStartTimeHours,
                pdtFilterStartTimeMinutes: saveRequest.pdtFilterStartTimeMinutes,
                pdtFilterStartTimeSeconds: saveRequest.pdtFilterStartTimeSeconds,
                pdtFilterEndTime: saveRequest.pdtFilterEndTime,
                pdtFilterEndTimeHours: saveRequest.pdtFilterEndTimeHours,
                pdtFilterEndTimeMinutes: saveRequest.pdtFilterEndTimeMinutes,
                pdtFilterEndTimeSeconds: saveRequest.pdtFilterEndTimeSeconds,
                pbFilterMonth: saveRequest.pbFilterMonth,
                pyStartMonth: saveRequest.pyStartMonth,
                pyEndMonth: saveRequest.pyEndMonth,
                pbFilterMonday: saveRequest.pbFilterMonday,
                pbFilterTuesday: saveRequest.pbFilterTuesday,
                pbFilterWednesday: saveRequest.pbFilterWednesday,
                pbFilterThursday: saveRequest.pbFilterThursday,
                pbFilterFriday: saveRequest.pbFilterFriday,
                pbFilterSaturday: saveRequest.pbFilterSaturday,
                pbFilterSunday: saveRequest.pbFilterSunday,
                pyNumericFilter: saveRequest.pyNumericFilter,
                pNumericFilterObjectSpecific: saveRequest.plNumericFilterObjectID,
                pyNumericFilterType: saveRequest.pyNumericFilterType,
                pdFilterLow: saveRequest.pdFilterLow,
                pdFilterHigh: saveRequest.pdFilterHigh,
                pddlArraySelectedFilterConstaints: ddlArraySelectedFilterConstaints,
                pyNumericFilterInterpolation: saveRequest.pyNumericFilterInterpolation,
                pyNumericFilterLocationMapping: saveRequest.pyNumericFilterLocationMapping,
                pNumericFilterSamplePointID: saveRequest.plNumericFilterSamplePointID,
                pbAllVariables: saveRequest.pbAllVariables,
                pbAllSamplePoints: saveRequest.pbAllSamplePoints,
                pbAllSources: saveRequest.pbAllSources,
                pbAllSampleTypes: saveRequest.pbAllSampleTypes,
                pbAllDataQualifiers: saveRequest.pbAllDataQualifiers,
                pcbArraySelectedVariables: cbArraySelectedVariables,
                pcbArraySelectedSources: cbArraySelectedSources,
                pcbArraySelectedSampleTypes: cbArraySelectedSampleTypes,
                pcbArraySelectedDataQualifiers: cbArraySelectedDataQualifiers,
                pddlArraySelectedSamplePoints: ddlArraySelectedSamplePoints,
                pddlArraySelectedSamplePointsRelatedLocations: ddlArraySelectedSamplePointsRelatedLocations,
                pddlArraySelectedSamplePointsRelatedLocationsFilter: ddlArraySelectedSamplePointsRelatedLocationsFilter,
                pddlArraySelectedSamplePointsRelatedLocationsCompare: ddlArraySelectedSamplePointsRelatedLocationsCompare,
                pThresholdRuleID: saveRequest.plThresholdRuleID,
                pThresholdID: saveRequest.plThresholdID,
                originatingThresholdRuleIDIfRequestingCopy: saveRequest.originatingThresholdRuleIDIfRequestingCopy,
                orderNumber: saveRequest.orderNumber
            ));   
            // The breach check runs after every save, whatever ruleSaveResult holds, on
            // plThresholdID, or 0 when it is null.
            _thresholdRepository.ThresholdBreach_CheckThreshold(saveRequest.plThresholdID ?? default);
            return Ok(ruleSaveResult);
        }


        [HttpGet]
        [Route("{id:int}")]
        public IHttpActionResult Get(int id)
        {
            // Loads a single rule by the route id; the thresholdId in the prefix is not used.
            var rule = _complianceGridManager.ComplianceGrid_ThresholdRule_Load(id);
            return Ok(rule);
        }
                      
        [HttpDelete]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Delete(int id)
        {
            // Passes false, a fixed 1 and the user from settings, and returns the manager's result
            // unchanged.
            var result = _complianceGridManager.ThresholdRule_Delete(id, false, 1, _settings.MP5UserID);
            return Ok(result);
        }
       
        [HttpPut]
        [Route("{id:int}/resume")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Resume(int id)
        {
            // Answers true once the manager call returns; a failure shows up only as an exception.
            _complianceGridManager.ThresholdRule_Resume(id);
            return Ok(true);
        }
        [HttpPut]
        [Route("{id:int}/pause")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult Pause(int id)
        {
            // The response holds six strings: year, month, day, hour and minute as unpadded
            // invariant-culture numbers, then one combined yyyy/MM/dd HH:mm string.
            List<string> pause = new List<string>();
            var newResumeTime = _complianceGridManager.ThresholdRule_Pause(id, _settings.MP5UserID);


            pause.Add(newResumeTime.Year.ToString(CultureInfo.InvariantCulture));
            pause.Add(newResumeTime.Month.ToString(CultureInfo.InvariantCulture));
            pause.Add(newResumeTime.Day.ToString(CultureInfo.InvariantCulture));
            pause.Add(newResumeTime.Hour.ToString(CultureInfo.InvariantCulture));
            pause.Add(newResumeTime.Minute.ToString(CultureInfo.InvariantCulture));

            // Each part except the year is zero-padded by prefixing "00" and keeping the last two
            // characters. For example, month 3 gives "003" and then "03", and month 11 gives
            // "0011" and then "11".
            var newTimeToString = newResumeTime.Year.ToString() + "/" + ("00" + newResumeTime.Month.ToString()).Substring(("00" + newResumeTime.Month.ToString()).Length - 2, 2) + "/" + ("00" + newResumeTime.Day.ToString()).Substring(("00" + newResumeTime.Day.ToString()).Length - 2, 2) + " " + ("00" + newResumeTime.Hour.ToString()).Substring(("00" + newResumeTime.Hour.ToString()).Length - 2, 2) + ":" + ("00" + newResumeTime.Minute.ToString()).Substring(("00" + newResumeTime.Minute.ToString()).Length - 2, 2);
            pause.Add(newTimeToString);
            return Ok(pause);
        }

        [HttpPut]
        [Route("pauseresume")]
        [ApiRoleCheck(Role.User)]
        [ApiFeatureCheck(FeatureCode.ComplianceGrid)]
        public IHttpActionResult PauseFromCopy([FromBody] PauseResumeRulesRequest pauseResumeRulesRequest)
        {

            DateTime pauseDateTime;
            

            // The request's date is used only when day, month and year are all nonzero. Otherwise
            // the pause starts at midnight today.
            if (pauseResumeRulesRequest.Day != 0 && pauseResumeRulesRequest.Month != 0 && pauseResumeRulesRequest.Year != 0)
            {
                // The request month is shifted up by one, so a client month of 5 builds a DateTime
                // in month 6. A shifted value above 12, or a day past the end of that month, makes
                // the constructor throw.
                pauseDateTime = new DateTime(pauseResumeRulesRequest.Year,
                (pauseResumeRulesRequest.Month + 1),(pauseResumeRulesRequest.Day),
                (00),(00),(00));
            }
            else
            {
                pauseDateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
            }

            // Stepping back a day and adding 23:59:59 lands one second before pauseDateTime. A
            // pause at midnight therefore gives a resume time of 23:59:59 on the previous day.
            DateTime resumeDateTime = Convert.ToDateTime(pauseDateTime.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59));

            // PauseRuleId and ResumeRuleId are passed together with both times and the user from
            // settings, and the response is an empty 200.
            _complianceGridManager.ThresholdRule_Pause_FromCopy(pauseResumeRulesRequest.PauseRuleId,pauseResumeRulesRequest.ResumeRuleId, pauseDateTime , resumeDateTime , _settings.MP5UserID);
            return Ok();
        }
    }
}
