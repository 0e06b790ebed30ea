/*
 * Serves the import log screen over Web API. A POST returns filtered import batches together with
 * a flag saying whether the caller may manage them. A DELETE removes a web file upload, but only
 * for callers with the manage feature. The class-level feature check requires
 * ViewImportBatchProcesses for both actions; deletion also checks ManageImportBatchProcesses
 * inside the action through IFeatureCheckManager.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [RoutePrefix("api/ImporterLog")]
    [ApiFeatureCheck(BOL.Domain.Enums.Security.FeatureCode.ViewImportBatchProcesses)]
    public class ImporterLogApiController : ApiController
    {
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IWebFileUploadManager _webFileUploadManager;
        private readonly IImportProcessorBatchRepository _importBatchRepository;

        public ImporterLogApiController(
            IImportProcessorBatchRepository importProcessorBatchRepository,
            IFeatureCheckManager featureCheckManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IWebFileUploadManager webFileUploadManager)
        {
            _featureCheckManager = featureCheckManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _webFileUploadManager = webFileUploadManager;
            _importBatchRepository = importProcessorBatchRepository;
        }

        [HttpPost]
        [Route("GetImportLog")]
        public async Task<IHttpActionResult> GetImporterLog([FromBody] ImporterFileLogViewModel fileLogViewModel)
        {
            var context = _userPrincipalityFactory.GetPrincipalities();
            // lastQueryRetrievalDate stays null unless the client supplies OnlyUpdatesAfter, and
            // dtRetrievalDate is filled by the repository through its out parameter.
            DateTime? lastQueryRetrievalDate = null, dtRetrievalDate = null;
            var result = new ImporterLogsViewModel();

            // set import status group to null if 0
            if (fileLogViewModel.ImportStatusGroupId != null && fileLogViewModel.ImportStatusGroupId == 0)
            {
                fileLogViewModel.ImportStatusGroupId = null;
            }

            ImportLog logs = new ImportLog();
            // Viewing is already gated by the class attribute; this flag only reports whether
            // manage actions are allowed.
            result.FeatureEnabled = await _featureCheckManager.HasAccessAsync(context, FeatureCode.ManageImportBatchProcesses).ConfigureAwait(false);

            // DateTime.MinValue is the default of an unset DateTime, so an omitted value is not
            // passed on as a filter.
            if (fileLogViewModel.OnlyUpdatesAfter != DateTime.MinValue)
            {
                lastQueryRetrievalDate = fileLogViewModel.OnlyUpdatesAfter;
            }

            logs.batches = _importBatchRepository.ListImportLog(
                                    fileLogViewModel.DateFrom, 
                                    fileLogViewModel.DateTo, 
                                    fileLogViewModel.AutoImportId, 
                                    fileLogViewModel.ImportStatusGroupId, 
                                    lastQueryRetrievalDate, 
                                    out dtRetrievalDate);

            // The "s" format yields the sortable pattern yyyy-MM-ddTHH:mm:ss with no offset; when
            // the repository reports no date, an empty string is returned.
            logs.dtRetrievalDate = (dtRetrievalDate == null ? string.Empty : dtRetrievalDate.Value.ToString("s"));
            result.Importers = logs;

            return this.Ok(result);
        }

        [Route("{webFileUploadId}")]
        [HttpDelete]
        public async Task<IHttpActionResult> DeleteWebFileUploadAsync(int webFileUploadId)
        {
            var context = _userPrincipalityFactory.GetPrincipalities();
            var canManage = await _featureCheckManager.HasAccessAsync(context, FeatureCode.ManageImportBatchProcesses).ConfigureAwait(false);

            // An authenticated caller without the manage feature gets 403 and nothing is deleted.
            if (!canManage)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // On success the caller receives 200 with an empty body.
            await _webFileUploadManager.DeleteAsync(webFileUploadId).ConfigureAwait(false);
            return Ok();
        }
    }
}
