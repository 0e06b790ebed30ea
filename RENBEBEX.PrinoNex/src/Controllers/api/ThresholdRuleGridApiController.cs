/*
 * Accepts a PUT of threshold rule grid edits in which each column of values arrives as one
 * pipe-delimited string. Each string is split into an array on the domain grid. The grid is handed
 * to the grid manager together with the user id from settings.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Compliance;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [RoutePrefix("api/{databaseId:int}/threshold/grid")]
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [ApiRoleCheck(Role.PowerUser)]
    [ApiFeatureCheck(FeatureCode.Threshold_Rule_Parameter_Editing)]
    public class ThresholdRuleGridApiController : ApiController
    {
        /// <summary>
        /// Shared by every Split call in Save.
        /// </summary>
        private const char ListSeparator = '|';
        private readonly IThresholdRuleGridManager _gridManager;
        private readonly ISettings _settings;

        public ThresholdRuleGridApiController(IThresholdRuleGridManager gridManager, ISettings settings)
        {
            this._gridManager = gridManager;
            this._settings = settings;
        }

        [Route("")]
        [HttpPut]
        public IHttpActionResult Save(SaveGridRequest gridToSave)
        {
            // Each list property must be non-null because Split is called on it directly. Split
            // keeps empty entries, so "a||b" yields three items with an empty middle one, and an
            // empty string yields one empty item rather than an empty array.
            ThresholdRuleGrid grid = new ThresholdRuleGrid
            {
                ThresholdRuleId = gridToSave.ThresholdRuleId,
                Id = gridToSave.ThresholdRuleGridId,
                Actions = gridToSave.ActionList.Split(ListSeparator),
                Comments = gridToSave.CommentList.Split(ListSeparator),
                ThresholdLevels = gridToSave.ThresholdLevelList.Split(ListSeparator),
                ThresholdLevelTypes = gridToSave.ThresholdLevelTypeList.Split(ListSeparator),
                ThresholdRuleInstances = gridToSave.ThresholdRuleInstanceList.Split(ListSeparator),
                DeletedValues = gridToSave.DeleteValueList.Split(ListSeparator),
                InsertedValues = gridToSave.InsertValueList.Split(ListSeparator),
                Names = gridToSave.NameList.Split(ListSeparator),
                ColumnNames = gridToSave.ColumnNameList.Split(ListSeparator),
                SamplePoints = gridToSave.SamplePointList.Split(ListSeparator),
                Variables = gridToSave.VariableList.Split(ListSeparator),
            };

            // The acting user comes from injected settings, not from anything in the request body.
            this._gridManager.Save(grid, this._settings.MP5UserID);

            // Returns 200 with no body; any result of the save is not reported back.
            return Ok();
        }
    }
}
