/*
 * Serves per-database email alert endpoints for listing active and deleted alerts and reading one
 * alert with its selection name. Further endpoints return audit history and associated objects,
 * create, update, delete and restore alerts, check name availability and list server reports for
 * alerts. Reads need the BasicUser role and writes need DatabaseAdministrator, each also gated by
 * feature codes. Create, update, delete and restore pass the caller's principalities from
 * IUserPrincipalityFactory to IEmailAlertManager, and AutoMapper shapes requests and responses.
 * Reading one alert adds lookups through ISelectionRepository and IUsersRepository, and
 * associations are filtered through IObjectAccessManager.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [Route("api/{databaseId:int}/emailalerts")]
    [ApiController]
    public class EmailAlertApiController : ControllerBase
    {
        private readonly IEmailAlertManager _emailAlertManager;
        private readonly IMapper _mapper;
        private readonly IUsersRepository _usersRepository;
        private readonly IEmailAlertAuditManager _emailAlertAuditManager;
        /// <summary>
        /// Supplies the current caller's principalities, which write actions pass to the manager
        /// and the associations read passes to the access check.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Through the using alias, this field has the
        /// RENBEBEX.PrinoNex.Interfaces.Managers.Security type of that name.
        /// </summary>
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IServerReportManager _serverReportManager;

        public EmailAlertApiController(IEmailAlertManager emailAlertManager, IMapper mapper, IUsersRepository usersRepository, IEmailAlertAuditManager emailAlertAuditManager, IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessManager objectAccessManager,
            ISelectionRepository selectionRepository, IServerReportManager serverReportManager)
        {
            _emailAlertManager = emailAlertManager;
            _mapper = mapper;
            _usersRepository = usersRepository;
            _emailAlertAuditManager = emailAlertAuditManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessManager = objectAccessManager;
            _selectionRepository = selectionRepository;
            _serverReportManager = serverReportManager;
        }

        #region Alert

        [Route("")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(new[] { FeatureCode.EmailAlerts, FeatureCode.EmailAlertsTab }, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetEmailAlertsAsync()
        {
            var result = await _emailAlertManager.GetAsync().ConfigureAwait(false);
            return Ok(result);
        }

        [Route("deleted")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> GetDeletedEmailAlertsAsync()
        {
            var result = await _emailAlertManager.GetDeletedAsync().ConfigureAwait(false);
            return Ok(result);
        }

        [Route("{alertId:int}")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> GetEmailAlertAsync(int alertId)
        {
            var emailAlert = await _emailAlertManager.GetAsync(alertId).ConfigureAwait(false);
            var result = _mapper.Map<EmailAlertResponse>(emailAlert);

            // add Selection name for recipients without access to selection
            if (emailAlert.SelectionId.GetValueOrDefault() > 0)
            {
                var selection = await _selectionRepository.GetDetailsAsync(emailAlert.SelectionId!.Value).ConfigureAwait(false);
                // If no selection is found, SelectionName stays as the mapper left it.
                if (selection != null)
                {
                    result.SelectionName = selection.L;

                    // if private, append the user name to the selection name
                    if (selection.isPrivate.GetValueOrDefault())
                    {
                        // selection.user is passed as the id to look up, and that lookup happens
                        // only for private selections.
                        var user = await _usersRepository.GetByIdAsync(selection.user).ConfigureAwait(false);
                        // A null isPrivate counts as not private. For example, a private selection
                        // whose L is Sales and whose user is named Admin yields the SelectionName
                        // "Sales (Admin)".
                        result.SelectionName += $" ({user.Name})";
                    }
                }
            }

            return Ok(result);
        }

        [Route("{alertId:int}/history")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> GetEmailAlertHistoryAsync(int alertId)
        {
            var result = await _emailAlertAuditManager.GetHistoryAsync(alertId).ConfigureAwait(false);
            // The audit entries for the alert are mapped to AuditHistoryResponse, and the alertId
            // is the only filter applied here.
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(result);
            return Ok(response);
        }

        [Route("{alertId:int}")]
        [HttpPut]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> UpdateEmailAlertsAsync(EmailAlertRequest emailAlertRequest)
        {
            var user = _userPrincipalityFactory.GetPrincipalities();
            // The alertId route value is not a method parameter, so the manager receives only the
            // alert mapped from the request body together with the caller's principalities.
            var emailAlert = _mapper.Map<BOL.Domain.Emails.EmailAlert>(emailAlertRequest);
            var result = await _emailAlertManager.UpdateAsync(emailAlert, user).ConfigureAwait(false);
            return Ok(result);
        }

        [Route("{alertId:int}/associations")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> GetAssociationsAsync(int alertId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var result = await _emailAlertManager.GetAssociationsAsync(alertId).ConfigureAwait(false);
            var mapped = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(result);
            // The mapped list is replaced by whatever CheckObjectAccessAsync returns for the
            // caller's principalities in the route's databaseId, so the response reflects the
            // access manager's view of each associated object.
            mapped = await _objectAccessManager.CheckObjectAccessAsync(mapped, userPrincipalities, databaseId).ConfigureAwait(false);
            return Ok(mapped);
        }

        [Route("")]
        [HttpPost]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> CreateEmailAlertAsync(EmailAlertRequest emailAlertRequest)
        {
            var user = _userPrincipalityFactory.GetPrincipalities();
            var emailAlert = _mapper.Map<BOL.Domain.Emails.EmailAlert>(emailAlertRequest);
            var result = await _emailAlertManager.AddAsync(emailAlert, user).ConfigureAwait(false);
            return Ok(result);
        }

        [Route("validatename")]
        [HttpPost]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> NameAvailableAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // The lookup is by name alone, and the route's databaseId is not passed to it.
            var emailAlert = await _emailAlertManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            var response = new ObjectExistsResponse();

            // A null result means the name is free. Otherwise the response carries the existing
            // alert's Id and IsDeleted, so the client can tell a clash with a live alert from one
            // that RestoreEmailAlertAsync could bring back.
            if (emailAlert == null)
            {
                response.Exists = false;
            }
            else
            {
                response.Exists = true;
                response.ExistingObjectId = emailAlert.Id;
                response.IsDeleted = emailAlert.IsDeleted;
            }

            return Ok(response);
        }

        [Route("reports")]
        [HttpGet]
        [RoleAuthorize(Role.BasicUser)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> GetReportsForEmailsAsync()
        {
            var serverReports = await _serverReportManager
                .GetEmailAlertServerReportsAsync()
                .ConfigureAwait(false);


            // Server reports are mapped to string key/value pairs for the client to list.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<string, string>>>(serverReports));
        }

        [Route("{id:int}")]
        [HttpDelete]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> DeleteEmailAlertAsync(int id)
        {
            var user = _userPrincipalityFactory.GetPrincipalities();
            // Delete and restore both take the id from the route plus the caller's principalities,
            // and both return an empty 200 once the manager completes.
            await _emailAlertManager.DeleteAsync(id, user).ConfigureAwait(false);
            return Ok();
        }

        [Route("restore/{id:int}")]
        [HttpPut]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.EmailAlerts)]
        public async Task<IActionResult> RestoreEmailAlertAsync(int id)
        {
            var user = _userPrincipalityFactory.GetPrincipalities();
            await _emailAlertManager.RestoreAsync(id, user).ConfigureAwait(false);
            return Ok();
        }

        #endregion
    }
}
