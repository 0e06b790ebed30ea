/*
 * Serves admin-only reading and writing of grouped system options under a database-scoped route.
 * Nearly every group follows one pattern: a GET loads a domain options object from its repository
 * or manager and maps it to a response DTO with AutoMapper, and a PUT maps the request DTO back to
 * the domain type and hands it to UpdateAsync, returning an empty 200. Reporting options differ by
 * passing the route's databaseId to the report manager. Email account writes first fetch
 * principalities from the factory and pass them to the manager along with the settings.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Options;
using RENBEBEX.PrinoNex.Models.Responses.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Options
{
    /// <summary>
    /// The class-level RoleAuthorize(Role.Admin) covers every action below, so a new endpoint added
    /// here falls under that check without an attribute of its own.
    /// </summary>
    [Route("api/{databaseId:int}/adminoptions")]
    [RoleAuthorize(Role.Admin)]
    [ApiController]
    public class AdminOptionsApiController : ControllerBase
    {
        /// <summary>
        /// Each options repository field backs exactly one GET/PUT pair below; the reporting and
        /// email account groups go through managers instead.
        /// </summary>
        private readonly IMappingOptionsRepository _mappingOptionsRepository;
        private readonly IGraphingOptionsRepository _graphingOptionsRepository;
        private readonly IDataEntryOptionsRepository _dataEntryOptionsRepository;
        private readonly IDataOptionsRepository _dataOptionsRepository;
        private readonly IObjectOptionsRepository _objectOptionsRepository;
        private readonly IFieldOptionsRepository _fieldOptionsRepository;
        /// <summary>
        /// Serves both the reporting GET/PUT, which are keyed by databaseId, and the synchronous
        /// path validation POST.
        /// </summary>
        private readonly IReportManager _reportManager;
        private readonly IObjectAccessOptionsRepository _objectAccessOptionsRepository;
        private readonly IMonitoringScheduleOptionsRepository _monitoringScheduleOptionsRepository;
        private readonly IImportProcessorOptionsRepository _importProcessorOptionsRepository;
        private readonly IEmailAlertOptionsRepository _emailAlertOptionsRepository;
        private readonly IEmailAccountOptionsManager _emailAccountOptionsManager;
        private readonly IMapper _mapper;
        private readonly IThresholdOptionsRepository _thresholdOptionsRepository;
        private readonly ICalculatorOptionsRepository _calculatorOptionsRepository;
        /// <summary>
        /// Used only by the email account update and delete actions, which pass its principalities
        /// on to the manager.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// All sixteen dependencies are stored exactly as given, with no null checks made here.
        /// </summary>
        public AdminOptionsApiController(IMappingOptionsRepository mappingOptionsRepository, IGraphingOptionsRepository graphingOptionsRepository, IDataEntryOptionsRepository dataEntryOptionsRepository,
            IDataOptionsRepository dataOptionsRepository, IObjectOptionsRepository objectOptionsRepository, IFieldOptionsRepository fieldOptionsRepository, IReportManager reportManager, IObjectAccessOptionsRepository objectAccessOptionsRepository,
            IMonitoringScheduleOptionsRepository monitoringScheduleOptionsRepository, IImportProcessorOptionsRepository importProcessorOptionsRepository, IEmailAlertOptionsRepository emailAlertOptionsRepository,
            IEmailAccountOptionsManager emailAccountOptionsManager, IMapper mapper, IThresholdOptionsRepository thresholdOptionsRepository, ICalculatorOptionsRepository calculatorOptionsRepository, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _mappingOptionsRepository = mappingOptionsRepository;
            _graphingOptionsRepository = graphingOptionsRepository;
            _dataEntryOptionsRepository = dataEntryOptionsRepository;
            _dataOptionsRepository = dataOptionsRepository;
            _objectOptionsRepository = objectOptionsRepository;
            _fieldOptionsRepository = fieldOptionsRepository;
            _reportManager = reportManager;
            _objectAccessOptionsRepository = objectAccessOptionsRepository;
            _monitoringScheduleOptionsRepository = monitoringScheduleOptionsRepository;
            _importProcessorOptionsRepository = importProcessorOptionsRepository;
            _emailAlertOptionsRepository = emailAlertOptionsRepository;
            _emailAccountOptionsManager = emailAccountOptionsManager;
            _mapper = mapper;
            _thresholdOptionsRepository = thresholdOptionsRepository;
            _calculatorOptionsRepository = calculatorOptionsRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet("mapping")]
        public async Task<IActionResult> GetMappingAsync()
        {
            var options = await _mappingOptionsRepository.GetAsync().ConfigureAwait(false);
            // The domain object is never returned directly: mapping to MappingOptionsResponse
            // fixes the JSON shape, and AutoMapper throws if no map exists for that pair.
            return Ok(_mapper.Map<MappingOptionsResponse>(options));
        }

        [HttpPut("mapping")]
        public async Task<IActionResult> UpdateMappingAsync(MappingOptionsRequest request)
        {
            // With [ApiController], a request that fails model binding or validation is answered
            // with 400 before this body runs. Otherwise the DTO is mapped to the domain type and
            // then saved.
            var options = _mapper.Map<MappingOptions>(request);
            await _mappingOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            // Returns 200 with no body, so the client does not see the stored values unless it
            // issues the GET again.
            return Ok();
        }

        [HttpGet("graphing")]
        public async Task<IActionResult> GetGraphingAsync()
        {
            // OptionsApiController also returns GraphingOptionsResponse, read through
            // IOptionsManager, so changes to this DTO affect both endpoints.
            var options = await _graphingOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<GraphingOptionsResponse>(options));
        }

        [HttpPut("graphing")]
        public async Task<IActionResult> UpdateGraphingAsync(GraphingOptionsRequest request)
        {
            var options = _mapper.Map<GraphingOptions>(request);
            await _graphingOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// The "data" route and the "dataentry" route further down are separate groups backed by
        /// different repositories.
        /// </summary>
        [HttpGet("data")]
        public async Task<IActionResult> GetDataAsync()
        {
            var options = await _dataOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<DataOptionsResponse>(options));
        }

        [HttpPut("data")]
        public async Task<IActionResult> UpdateDataAsync(DataOptionsRequest request)
        {
            var options = _mapper.Map<DataOptions>(request);
            await _dataOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("object")]
        public async Task<IActionResult> GetObjectAsync()
        {
            var options = await _objectOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<ObjectOptionsResponse>(options));
        }

        [HttpPut("object")]
        public async Task<IActionResult> UpdateObjectAsync(ObjectOptionsRequest request)
        {
            // Same map-then-save pattern: the whole mapped object from the request is passed to
            // UpdateAsync.
            var options = _mapper.Map<ObjectOptions>(request);
            await _objectOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("dataentry")]
        public async Task<IActionResult> GetDataEntryAsync()
        {
            // OptionsApiController exposes a dataentry GET with the same response type, but
            // reached through IOptionsManager and without the admin role requirement.
            var options = await _dataEntryOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<DataEntryOptionsResponse>(options));
        }

        [HttpPut("dataentry")]
        public async Task<IActionResult> UpdateDataEntryAsync(DataEntryOptionsRequest request)
        {
            var options = _mapper.Map<DataEntryOptions>(request);
            await _dataEntryOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("field")]
        public async Task<IActionResult> GetFieldAsync()
        {
            var options = await _fieldOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<FieldOptionsResponse>(options));
        }

        [HttpPut("field")]
        public async Task<IActionResult> UpdateFieldAsync(FieldOptionsRequest request)
        {
            // Field options are mapped and saved the same way; the repository's UpdateAsync takes
            // no other arguments.
            var options = _mapper.Map<FieldOptions>(request);
            await _fieldOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Unlike the repository-backed groups, reporting options are read per database: databaseId
        /// is bound from the route segment and passed to the report manager.
        /// </summary>
        [HttpGet("reporting")]
        public async Task<IActionResult> GetReportingAsync(int databaseId)
        {
            var options = await _reportManager.GetReportingOptionsAsync(databaseId).ConfigureAwait(false);
            return Ok(_mapper.Map<ReportingOptionsResponse>(options));
        }

        [HttpPut("reporting")]
        public async Task<IActionResult> UpdateReportingAsync(int databaseId, ReportingOptionsRequest request)
        {
            // The route's databaseId, not anything in the request body, selects which database the
            // reporting options are saved for.
            var options = _mapper.Map<ReportingOptions>(request);
            await _reportManager.SaveReportingOptionsAsync(databaseId, options).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Takes the path from the request body, and the manager call is synchronous. Its return
        /// value is sent as the 200 body, so a path the manager rejects still yields 200 carrying
        /// whatever value it returns.
        /// </summary>
        [HttpPost("validatereportpath")]
        public IActionResult ValidateReportPath(ValidatePathRequest request)
        {
            return Ok(_reportManager.ValidateReportPath(request.Path));
        }

        [HttpGet("objectaccess")]
        public async Task<IActionResult> GetObjectAccessAsync()
        {
            // As with most groups here, the repository call takes no argument and no databaseId is
            // passed explicitly.
            var options = await _objectAccessOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<ObjectAccessOptionsResponse>(options));
        }

        [HttpPut("objectaccess")]
        public async Task<IActionResult> UpdateObjectAccessAsync(ObjectAccessOptionsRequest request)
        {
            var options = _mapper.Map<ObjectAccessOptions>(request);
            await _objectAccessOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("monitoringschedule")]
        public async Task<IActionResult> GetMonitoringScheduleAsync()
        {
            var options = await _monitoringScheduleOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<MonitoringScheduleOptionsResponse>(options));
        }

        [HttpPut("monitoringschedule")]
        public async Task<IActionResult> UpdateMonitoringScheduleAsync(MonitoringScheduleOptionsRequest request)
        {
            var options = _mapper.Map<MonitoringScheduleOptions>(request);
            // The monitoring schedule options follow the same map-then-UpdateAsync pattern, with
            // no extra validation in this action.
            await _monitoringScheduleOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("importprocessor")]
        public async Task<IActionResult> GetImportProcessorAsync()
        {
            var options = await _importProcessorOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<ImportProcessorOptionsResponse>(options));
        }

        [HttpPut("importprocessor")]
        public async Task<IActionResult> UpdateImportProcessorAsync(ImportProcessorOptionsRequest request)
        {
            var options = _mapper.Map<ImportProcessorOptions>(request);
            // Import processor options are mapped and handed to the repository as-is.
            await _importProcessorOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("emailalert")]
        public async Task<IActionResult> GetEmailAlertAsync()
        {
            // Email alert options are a separate group from the email account options below and go
            // through a plain repository.
            var options = await _emailAlertOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<EmailAlertOptionsResponse>(options));
        }

        [HttpPut("emailalert")]
        public async Task<IActionResult> UpdateEmailAlertAsync(EmailAlertOptionsRequest request)
        {
            var options = _mapper.Map<EmailAlertOptions>(request);
            await _emailAlertOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("emailaccount")]
        public async Task<IActionResult> GetEmailAccountAsync()
        {
            // Reads through the email account manager rather than a repository, and no
            // principalities are fetched for this read.
            var options = await _emailAccountOptionsManager.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<EmailAccountOptionsResponse>(options));
        }

        [HttpPut("emailaccount")]
        public async Task<IActionResult> UpdateEmailAccountAsync(EmailAccountOptionsRequest request)
        {
            // Principalities are gathered before the request is mapped and are handed to the
            // manager with the new settings. This action performs no check of its own on them.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var updatesettings = _mapper.Map<EmailAccountOptions>(request);
            await _emailAccountOptionsManager.UpdateAsync(updatesettings, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpDelete("emailaccount")]
        public async Task<IActionResult> DeleteEmailAccountAsync()
        {
            // DELETE takes no body: it calls the manager's DeleteAsync with principalities
            // obtained the same way as in the update, then returns an empty 200.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _emailAccountOptionsManager.DeleteAsync(principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("threshold")]
        public async Task<IActionResult> GetThresholdAsync()
        {
            // Threshold options read here are distinct from the showthresholdaction flag in
            // OptionsApiController, which comes from IOptionsManager.
            var options = await _thresholdOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<ThresholdOptionsResponse>(options));
        }

        [HttpPut("threshold")]
        public async Task<IActionResult> UpdateThresholdAsync(ThresholdOptionsRequest request)
        {
            var options = _mapper.Map<ThresholdOptions>(request);
            await _thresholdOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("calculator")]
        public async Task<IActionResult> GetCalculatorAsync()
        {
            var options = await _calculatorOptionsRepository.GetAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<CalculatorOptionsResponse>(options));
        }

        [HttpPut("calculator")]
        public async Task<IActionResult> UpdateCalculatorAsync(CalculatorOptionsRequest request)
        {
            // Last of the map-then-UpdateAsync pairs. A new group needs its own AutoMapper entries
            // for both the request-to-domain and the domain-to-response direction.
            var options = _mapper.Map<CalculatorOptions>(request);
            await _calculatorOptionsRepository.UpdateAsync(options).ConfigureAwait(false);
            return Ok();
        }
    }
}
