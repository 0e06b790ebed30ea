/*
 * Stores chart print settings in the session under a key built from an MD5-based hash, then
 * returns that hash so a later print view can find them. One action hashes and stores whatever
 * body the client posts. The other loads a dashboard widget's chart settings, optionally for a
 * drill-down, and wraps them with the widget title before storing them. Both actions build the
 * session key from the same prefix plus the hash, and either of the two features named on the
 * class grants access.
 */
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.Api.Request.Charting;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Api.Response.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    [Route("api/charting/print")]
    [FeatureAuthorize(FeatureCode.ReCharts, FeatureCode.WindRose, Condition = BooleanCondition.Or)]
    [ApiController]
    [UnchangedCase]
    public class PrintingApiController : ControllerBase
    {
        /// <summary>
        /// Prefix for session keys, with the hash appended after it: a hash "abc" gives
        /// "PrintableGraphData-abc".
        /// </summary>
        private const string PrintableWidgetSessionKey = "PrintableGraphData-";

        private readonly IHashManager _hashManager;
        private readonly ISessionService _sessionService;
        private readonly IGraphWidgetGenerator _graphWidgetGenerator;

        public PrintingApiController(
            IHashManager hashManager,
            ISessionService sessionService,
            IGraphWidgetGenerator graphWidgetGenerator)
        {
            _hashManager = hashManager;
            _sessionService = sessionService;
            _graphWidgetGenerator = graphWidgetGenerator;
        }

        /// <summary>
        /// Toolkit :: Print chart
        /// </summary>
        /// <param name="printDetails"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("store")]
        public IActionResult GetPrintingHash(object printDetails)
        {
            // The body's ToString text is encoded as ASCII, so any non-ASCII character becomes '?'
            // in the bytes that are hashed.
            byte[] jsonBytes = Encoding.ASCII.GetBytes(printDetails.ToString());
            string hash;
            using (var md5 = MD5.Create())
            {
                // A new MD5 instance is created for each request and disposed once the manager has
                // produced the hash string.
                hash = _hashManager.GenerateHash(md5, ref jsonBytes);
            }

            // The stored value is the JSON serialization of the body, not the ASCII text that was
            // hashed.
            _sessionService.SetChartPrintPreviewSettings($"{PrintableWidgetSessionKey}{hash}", JsonConvert.SerializeObject(printDetails));
            return Ok(hash);
        }

        /// <summary>
        /// Dashboard Toolkit :: Print chart || Dashboard Toolkit :: Print Chart Drill-down
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("store/dashboard")]
        public async Task<IActionResult> GetDashboardPrintingHashAsync([FromBody] PrintWidgetRequest request)
        {
            IDrillDownDetails drillDownDetails = null;
            // Drill-down applies only when both CategoryId and SeriesId are present; with
            // CategoryId 3 and no SeriesId, null is passed and the widget's plain settings are
            // loaded.
            if (request.CategoryId.HasValue && request.SeriesId.HasValue)
            {
                drillDownDetails = new SummaryDrillDownDetails { CategoryId = request.CategoryId.Value, SeriesId = request.SeriesId.Value, StartDate = request.StartDate, EndDate = request.EndDate };
            }

            ChartSettings chartSettings = await _graphWidgetGenerator.LoadChartSettings(request.WidgetId, drillDownDetails).ConfigureAwait(false);
            // Selection and database ids are copied from the loaded settings, because this route
            // carries no databaseId.
            var data = new PrintDetailsResponse { SelectionId = chartSettings.SelectionId, DatabaseId = chartSettings.DatabaseId };
            // This action adds exactly one entry to the ChartSettings collection, titled with the
            // request's title.
            data.ChartSettings.Add(new PrintSettingsResponse { ChartSettings = chartSettings, Title = request.Title });
            byte[] jsonBytes = Encoding.ASCII.GetBytes(data.ToString());
            string hash;
            using (var md5 = MD5.Create())
            {
                hash = _hashManager.GenerateHash(md5, ref jsonBytes);
            }

            _sessionService.SetChartPrintPreviewSettings($"{PrintableWidgetSessionKey}{hash}", JsonConvert.SerializeObject(data));
            return Ok(hash);
        }
    }
}
