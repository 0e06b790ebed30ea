/*
 * Exposes contacts over HTTP: lists, single details, audit history, soft-deleted entries, name
 * checks and associations, plus add, update, delete and restore. Reads mostly go straight to the
 * contact repository and are shaped by AutoMapper. Writes and single-contact reads go through the
 * contact manager. Every write first collects the caller's principalities from the principality
 * factory and passes them along with the contact or id. The detailed and deleted listings then
 * fill in assigned user names with one user-repository lookup per user id. Association results are
 * passed through the object access manager before they are returned.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Contacts;
using RENBEBEX.BOL.Interfaces.Managers.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Contacts;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Contacts;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Contacts
{
    [Route("api/{databaseId:int}/contacts")]
    [ApiController]
    public class ContactApiController : ControllerBase
    {
        private readonly IContactRepository _contactRepository;
        private readonly IMapper _mapper;
        private readonly IUsersRepository _usersRepository;
        private readonly IAuditHistoryFactory _auditHistoryFactory;
        /// <summary>
        /// The using alias at the top binds this field to the PrinoNex.Interfaces.Managers.Security
        /// version of the interface.
        /// </summary>
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IContactManager _contactManager;

        public ContactApiController(IContactRepository contactRepository, IMapper mapper, IUsersRepository usersRepository, IAuditHistoryFactory auditHistoryFactory, IObjectAccessManager objectAccessManager, IUserPrincipalityFactory userPrincipalityFactory, IContactManager contactManager)
        {
            _contactRepository = contactRepository;
            _mapper = mapper;
            _usersRepository = usersRepository;
            _auditHistoryFactory = auditHistoryFactory;
            _objectAccessManager = objectAccessManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _contactManager = contactManager;
        }

        /// <summary>
        /// Neither this action nor the class declares a role or feature attribute. The endpoint
        /// returns a lightweight key/value list rather than full contact responses.
        /// </summary>
        [HttpGet("")]
        public async Task<IActionResult> GetAsync(bool withEmail = false)
        {
            var contacts = await _contactRepository.GetAllContactsAsync().ConfigureAwait(false);

            // When withEmail is true, only contacts whose Emails string is neither null nor empty
            // are kept. When it is false, every contact is returned.
            if (withEmail)
            {
                contacts = contacts.Where(x => !string.IsNullOrEmpty(x.Emails)).ToList();
            }
            
            var response = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(contacts);

            return Ok(response);
        }

        [HttpGet("{contactId:int}")]
        [RoleAuthorize(Role.ReadOnly)]
        [FeatureAuthorize(FeatureCode.Contacts, FeatureCode.Monitoring, FeatureCode.Help, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetContactAsync(int contactId)
        {
            var contact = await _contactManager.GetByIdAsync(contactId).ConfigureAwait(false);
            var response = _mapper.Map<ContactDetailResponse>(contact);
            return Ok(response);
        }

        [HttpGet("{contactId:int}/history")]
        [RoleAuthorize(Role.ReadOnly)]
        [FeatureAuthorize(FeatureCode.Contacts, FeatureCode.Monitoring, FeatureCode.Help, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAuditHistoryAsync(int contactId)
        {
            // The factory picks an audit history manager by domain type, so passing the Contact
            // type is what makes the id below refer to a contact.
            var manager = _auditHistoryFactory.CreateManager(typeof(RENBEBEX.BOL.Domain.Contacts.Contact));
            var auditHistories = await manager.GetHistoryAsync(contactId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistories);

            return Ok(response);
        }

        [HttpGet("details")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts, FeatureCode.ContactDetails, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetDetailedAsync(bool? hasEmail = null)
        {
            var contacts = await _contactRepository.GetAllContactsWithUsersAsync().ConfigureAwait(false);

            // hasEmail is a tri-state filter. Null keeps every contact. True keeps contacts with a
            // non-empty Emails string. False keeps those whose Emails is null or empty. For
            // example, with hasEmail = false, a contact whose Emails is "" matches because false
            // == false.
            if(hasEmail != null)
            {
                contacts = contacts.Where(x => !string.IsNullOrEmpty(x.Emails) == hasEmail).ToList();
            }

            var contactResponse = _mapper.Map<IEnumerable<ContactResponse>>(contacts);

            // Add Users Assigned to this Contact
            foreach (var contact in contacts)
            {
                // First throws InvalidOperationException if the mapping produced no response with
                // this contact's Id.
                var response = contactResponse.First(x => x.Id == contact.Id);

                foreach (var userId in contact.Users)
                {
                    // One awaited repository call is made per assigned user id. A contact with
                    // three users therefore costs three sequential lookups. The result is
                    // dereferenced with no null check.
                    var user = await _usersRepository.GetByIdAsync(userId).ConfigureAwait(false);
                    response.Users.Add(new KeyValuePair<int, string>(user.Id, user.Name));
                }
            }

            return Ok(contactResponse);
        }

        [HttpGet("deleted")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> GetDeletedContactsAsync()
        {
            // The flow matches GetDetailedAsync but reads soft-deleted contacts and applies no
            // email filter.
            var contacts = await _contactRepository.GetAllDeletedContactsWithUsersAsync().ConfigureAwait(false);
            var contactResponse = _mapper.Map<IEnumerable<ContactResponse>>(contacts);

            // Add Users Assigned to this Contact
            foreach (var contact in contacts)
            {
                var response = contactResponse.First(x => x.Id == contact.Id);

                foreach (var userId in contact.Users)
                {
                    var user = await _usersRepository.GetByIdAsync(userId).ConfigureAwait(false);
                    response.Users.Add(new KeyValuePair<int, string>(user.Id, user.Name));
                }
            }

            return Ok(contactResponse);
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> AddContactAsync([FromBody] ContactRequest contactRequest)
        {
            // The request body is mapped into a domain Contact. The manager then receives it
            // together with the caller's principalities, and its result is returned as-is.
            var contact = _mapper.Map<RENBEBEX.BOL.Domain.Contacts.Contact>(contactRequest);
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var result = await _contactManager.AddContactAsync(contact, principalities).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPut("{contactId:int}")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> UpdateContactAsync([FromBody] ContactRequest contactRequest)
        {
            var contact = _mapper.Map<RENBEBEX.BOL.Domain.Contacts.Contact>(contactRequest);
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var result = await _contactManager.UpdateContactAsync(contact, principalities).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpDelete("{contactId:int}")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> DeleteContactAsync(int contactId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Deletion and restore return an empty 200 once the manager call completes. Any
            // exception it raises propagates out of the action.
            await _contactManager.DeleteContactAsync(contactId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("restore/{contactId:int}")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> RestoreContactAsync(int contactId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _contactManager.RestoreContactAsync(contactId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.Viewer)]
        [FeatureAuthorize(FeatureCode.Contacts)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // The lookup is by name alone. A match fills all three fields, and the response
            // reports whether the existing contact is soft-deleted so a caller can offer a
            // restore. For example, a deleted contact with Id 12 gives Exists = true,
            // ExistingObjectId = 12 and IsDeleted = true. With no match, only Exists is set, and
            // the other fields keep their defaults.
            var objectExists = new ObjectExistsResponse();
            var contact = await _contactRepository.GetContactByNameAsync(validateObject.Name).ConfigureAwait(false);

            if (contact != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = contact.Id;
                objectExists.IsDeleted = contact.Status == RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState.Deleted;
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        /// <summary>
        /// Unlike the other contact routes, {contactId} has no int constraint here. A non-numeric
        /// value therefore reaches model binding instead of failing route matching. databaseId is
        /// bound from the controller's route prefix.
        /// </summary>
        [HttpGet("{contactId}/associations")]
        [RoleAuthorize(Role.ReadOnly)]
        [FeatureAuthorize(FeatureCode.Contacts, FeatureCode.Monitoring, FeatureCode.Help, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAssociationsAsync(int contactId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var associations = await _contactRepository.GetAssociationsAsync(contactId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
            // The mapped associations are replaced by whatever the access manager returns for this
            // caller's principalities and database, and that result is what the client receives.
            response = await _objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId).ConfigureAwait(false);
            
            return Ok(response);
        }
    }
}
