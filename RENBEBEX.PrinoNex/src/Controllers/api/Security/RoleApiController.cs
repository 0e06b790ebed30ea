/*
 * Provides role administration endpoints. The role option list is open to administrators or to
 * users with the client-roles feature, and any other caller gets 401. Every other action requires
 * the GatewayAdmin role: the detailed role table, the users in a role, saving a role's database
 * assignments and object access, and looking up a role's data id. Role lists pass through the role
 * service for filtering and translation before they are returned. Database assignments live in the
 * role repository, and users and ids come from the role manager.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Roles;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Roles;
using RENBEBEX.PrinoNex.Models.Requests.Security;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security
{
    [Route("api/roles")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class RoleApiController : ControllerBase
    {
        private readonly IRoleManager _roleManager;
        private readonly IRoleRepository _roleRepository;
        private readonly IRoleService _roleService;
        private readonly IUserManager _userManager;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IRoleChecker _roleChecker;
        private readonly IFeatureCheckManager _featureCheckManager;
        public RoleApiController(
            IRoleManager roleManager,
            IRoleRepository roleRepository,
            IRoleService roleService,
            IUserManager userManager,
            IObjectAccessManager objectAccessManager,
            IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory,
            IRoleChecker roleChecker,
            IFeatureCheckManager featureCheckManager)
        {
            _roleManager = roleManager;
            _roleRepository = roleRepository;
            _roleService = roleService;
            _userManager = userManager;
            _objectAccessManager = objectAccessManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _roleChecker = roleChecker;
            _featureCheckManager = featureCheckManager;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAllOptionsAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The || short-circuits, so the feature check is awaited only when HasAdmin is false.
            if (_roleChecker.HasAdmin(principalities) || await _featureCheckManager.HasAccessAsync(principalities, FeatureCode.ClientRoles).ConfigureAwait(false))
            {
                var roles = _roleService.FilterAndTranslateRoles(_roleManager.GetAll());
                // Each filtered role is mapped to a pair of its Guid and its display name.
                return Ok(_mapper.Map<IEnumerable<KeyValuePair<Guid, string>>>(roles));
            }
            return Unauthorized();
        }

        [HttpGet("detailed")]
        [RoleAuthorize(Role.GatewayAdmin)]
        public async Task<IActionResult> AllRolesAsync()
        {
            var roleDtos = _roleManager.GetAll();
            var roles = _roleService.FilterAndTranslateRoles(roleDtos).Select(x => new RoleTableRow
            {
                Id = x.Id,
                Name = x.Name,
            }).ToList();
            // Databases are fetched one role at a time, one awaited call per role. For example, 20
            // roles cost 20 sequential repository calls.
            foreach (var role in roles)
            {
                var databases = await _roleRepository.GetDatabasesAssignedToRoleAsync(role.Id).ConfigureAwait(false);
                // Only the Value of each assigned database pair is kept for the table row.
                role.Databases = databases.Select(x => x.Value);
            }
            return Ok(roles);
        }

        [HttpGet]
        [Route("{roleId:Guid}/users")]
        [RoleAuthorize(Role.GatewayAdmin)]
        public async Task<IActionResult> UsersInRoleAsync(Guid roleId)
        {
            var users = await _roleManager.GetUsersInRoleAsync(roleId).ConfigureAwait(false);
            // The whole user list is sent as a single page. Last_page is fixed at 1, and Surname
            // fills LastName.
            var response = new DataTableResponse<UsersGeneralDetailsResponse>
            {
                Data = users.Select(x => new UsersGeneralDetailsResponse
                {
                    Comment = x.Comment,
                    Email = x.Email,
                    FirstName = x.FirstName,
                    LastName = x.Surname,
                    UserName = x.Username,
                }).ToList(),
                Last_page = 1,
            };
            return Ok(response);
        }

        [HttpPost]
        [Route("{roleId:Guid}")]
		[RoleAuthorize(Role.GatewayAdmin)]
		public async Task<IActionResult> SaveRoleAsync(Guid roleId, SaveRoleRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Database assignments are synchronised in two passes: first existing assignments
            // missing from the request are removed, then requested databases not yet assigned are
            // added.
            var dbs = request.Databases;
            var existingDbs = await _roleRepository.GetDatabasesAssignedToRoleAsync(roleId).ConfigureAwait(false);
            foreach (var db in existingDbs.Where(x => !dbs.Contains(x.Key)))
            {
                await _roleRepository.UnassignDatabaseFromRoleAsync(roleId, db.Key).ConfigureAwait(false);
            }
            // FirstOrDefault over KeyValuePair returns a default pair whose Key is 0 when nothing
            // matches, so Key == 0 means "not yet assigned". For example, existing {3, 7} and
            // requested {7, 9} unassign 3 and assign 9, while 7 is left alone.
            foreach (var db in dbs.Where(x => existingDbs.FirstOrDefault(y => x == y.Key).Key == 0))
            {
                await _roleRepository.AssignDatabaseToRoleAsync(roleId, db).ConfigureAwait(false);
            }

			// Object access is mapped from the request and saved with the caller's principalities
			// only after the database assignments are done.
			var objectAccess = _mapper.Map<BOL.Domain.Security.ObjectAccess>(request.ObjectAccess);
			await _objectAccessManager.SaveAsync(objectAccess, principalities).ConfigureAwait(false);
			return Ok(true);
        }

        [HttpGet]
        [Route("{roleUId:Guid}/id")]
        [RoleAuthorize(Role.GatewayAdmin)]
        public async Task<IActionResult> GetRoleIdAsync(Guid roleUId)
        {
            var role = await _roleManager.GetAsync(roleUId).ConfigureAwait(false);
            if (role == null)
            {
                // An unknown role uid gives 400 rather than 404.
                return BadRequest();
            }
            // Only the role's numeric DataId is returned, not the whole role.
            return Ok(role.DataId);
        }
    }
}
