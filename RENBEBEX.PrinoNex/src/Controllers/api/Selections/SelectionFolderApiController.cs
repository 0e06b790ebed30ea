/*
 * Handles selection folders: create, update, delete, folder trees, unassigned selections and
 * duplicate-name checks. Create and update build a SelectionFolder from the request, pairing each
 * selection id with an empty name, and pass it to the manager with the caller's principalities.
 * The tree actions map the manager's folders to SelectionFolderResponse. Validation looks up a
 * duplicate by name and folder id and reports the outcome as an ObjectExistsResponse.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [Route("api/{databaseId:int}/selectionfolders")]
    [ApiController]
    public class SelectionFolderApiController : ControllerBase
    {
        private readonly ISelectionFolderManager _selectionFolderManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        public SelectionFolderApiController(
            ISelectionFolderManager selectionFolderManager,
            IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory
        )
        {
            _selectionFolderManager = selectionFolderManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpPost]
        public async Task<IActionResult> CreateAsync(AddUpdateSelectionFolderRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // A null Id marks a new folder; the update action builds the same object but takes Id
            // from the route.
            var selectionFolder = new SelectionFolder
            {
                Id = null,
                Name = request.Name
            };
            // Only ids arrive in the request, so names are left empty; a null Selections list
            // makes Select throw ArgumentNullException.
            selectionFolder.Selections.AddRange(
                request.Selections.Select(x => new KeyValuePair<int, string>(x, string.Empty))
            );

            await _selectionFolderManager.AddAsync(
                                             selectionFolder,
                                             userPrincipalities
                                         )
                                         .ConfigureAwait(false);

            // Responds with an empty 200, so the caller does not get the new folder's id back.
            return Ok();
        }

        /// <summary>
        /// The update uses POST with the folder id in the route, not PUT, and carries an
        /// object-level check on that id.
        /// </summary>
        [HttpPost("{selectionFolderId:int}")]
        [ObjectAuthorize(ObjectType.SelectionFolder, "selectionFolderId")]
        public async Task<IActionResult> UpdateAsync(
            int selectionFolderId,
            AddUpdateSelectionFolderRequest request
        )
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var selectionFolder = new SelectionFolder
            {
                Id = selectionFolderId,
                Name = request.Name
            };

            // The whole selection list is sent, so the caller must include every selection the
            // folder should keep, not just the changes.
            selectionFolder.Selections.AddRange(
                request.Selections.Select(x => new KeyValuePair<int, string>(x, string.Empty))
            );

            await _selectionFolderManager.UpdateAsync(
                                             selectionFolder,
                                             userPrincipalities
                                         )
                                         .ConfigureAwait(false);

            return Ok();
        }

        [HttpDelete("{selectionFolderId:int}")]
        [ObjectAuthorize(ObjectType.SelectionFolder, "selectionFolderId")]
        public async Task<IActionResult> DeleteAsync(int selectionFolderId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Only the id and principalities are passed; nothing else about the folder is loaded
            // here.
            await _selectionFolderManager.DeleteAsync(
                                             selectionFolderId,
                                             userPrincipalities
                                         )
                                         .ConfigureAwait(false);

            return Ok();
        }

        [HttpGet]
        [Route("tree")]
        [ObjectCache(ObjectType = ObjectType.SelectionFolder)]
        public async Task<IActionResult> GetSelectionFoldersAndSelectionsForUserAsync()
        {
            // Not using RoleType and User Role for security.  
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Returns the folders available through the caller's principalities; compare the
            // all-folders action below, which also requires the Publish role.
            var selectionFolders = await _selectionFolderManager.GetForUserAsync(userPrincipalities)
                                                                .ConfigureAwait(false);
            var folderResponse = _mapper.Map<IEnumerable<SelectionFolderResponse>>(selectionFolders);

            return Ok(folderResponse);
        }

        [HttpGet]
        [Route("tree/all")]
        [RoleAuthorize(Role.Publish)]
        [ObjectCache(ObjectType = ObjectType.SelectionFolder)]
        public async Task<IActionResult> GetAllSelectionFoldersAndSelectionsAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Principalities are still passed even though this action is limited to the Publish
            // role.
            var selectionFolders = await _selectionFolderManager.GetAllAsync(userPrincipalities)
                                                                .ConfigureAwait(false);
            var folderResponse = _mapper.Map<IEnumerable<SelectionFolderResponse>>(selectionFolders);

            return Ok(folderResponse);
        }

        [HttpGet("{selectionFolderId:int}/selections/unselected")]
        [ObjectAuthorize(ObjectType.SelectionFolder, "selectionFolderId")]
        public async Task<IActionResult> UnselectedSelectionsAsync(int selectionFolderId)
        {
            // The manager's result is returned as is, without mapping.
            var unselectedFolders = await _selectionFolderManager.UnselectedSelectionsAsync(selectionFolderId)
                                                                 .ConfigureAwait(false);
            return Ok(unselectedFolders);
        }

        [HttpPost("validate")]
        public async Task<IActionResult> ValidateFolderAsync(ValidateFolderRequest request)
        {
            // Any non-null result counts as an existing folder, and its value becomes
            // ExistingObjectId.
            var duplicate = await _selectionFolderManager.GetDuplicateAsync(request.Name, request.FolderId)
                                                         .ConfigureAwait(false);

            // In the not-found branch only Exists is set, so ExistingObjectId and IsDeleted keep
            // their default values.
            var response = duplicate != null
                               ? new ObjectExistsResponse
                                 {
                                     ExistingObjectId = duplicate,
                                     Exists           = true,
                                     IsDeleted        = false
                                 }
                               : new ObjectExistsResponse
                                 {
                                     Exists = false
                                 };

            return Ok(response);
        }
    }
}
