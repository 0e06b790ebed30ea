/*
 * Serves the caller's favourites over Web API. Its actions list, add, update, reorder and delete
 * favourites, share a selection with other users, and accept or reject favourites shared with the
 * caller. Every action takes the caller's identity from IRetrieveCurrentUser or from the
 * principalities of IUserPrincipalityFactory, never from the request body. That id, together with
 * the request data, is then passed to the favourite repository or the managers. The class-level
 * ValidateXsrfToken check applies to the POST, PUT and DELETE actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.HomeAndFavourites;
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Extensions;
using RENBEBEX.PrinoNex.Models.Api.Request.Favourites;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [RoutePrefix("api/favourites")]
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    public class FavouriteApiController : ApiController
    {
        private readonly IFavouriteManager _favouriteManager;
        private readonly IFavouriteRepository _favouriteRepository;
        private readonly IMapper _mapper;
        private readonly ISelectionFolderManager _selectionFolderManager;
        /// <summary>
        /// Principalities are used where a manager needs the caller's full security context instead
        /// of a bare id.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IRetrieveCurrentUser _currentUserProvider;

        public FavouriteApiController(IFavouriteManager favouriteManager, IRetrieveCurrentUser currentUserProvider, IFavouriteRepository favouriteRepository, IMapper mapper, ISelectionFolderManager selectionFolderManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _favouriteManager = favouriteManager;
            _favouriteRepository = favouriteRepository;
            _mapper = mapper;
            _selectionFolderManager = selectionFolderManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _currentUserProvider = currentUserProvider;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult GetFavourites()
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();
            var favourites = _favouriteRepository.GetForUser(userId);

            return Ok(favourites);
        }

        [HttpGet]
        [Route("usersfavouritecanbesharedwith/{databaseId:int}/{selectionId:int}")]
        [ApiDatabaseCheck]
        [ApiPermissionCheck(ObjectType.Selection, "selectionId")]
        public async Task<IHttpActionResult> GetUsersFavouriteCanBeSharedWithAsync(int databaseId, int selectionId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            IEnumerable<GatewayUser> usersSharedWith = await _favouriteManager.GetUsersFavouriteCanBeSharedWithAsync(userPrincipalities, databaseId, selectionId).ConfigureAwait(false);
            IEnumerable<GatewayUser> users = usersSharedWith;
            // AutoMapper turns each GatewayUser into a Guid/name pair for the response.
            IEnumerable<KeyValuePair<Guid, string>> option = _mapper.Map<IEnumerable<KeyValuePair<Guid, string>>>(users);

            return Ok(option);
        }

        [HttpPost]
        [Route("sharewithusers")]
        public async Task ShareWithUsersAsync(ShareFavouriteRequest favourite)
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();

            await _favouriteRepository.ShareWithUsersAsync(userId, favourite.DatabaseId,
                                                                                favourite.SelectionId,
                                                                                favourite.UserIds).ConfigureAwait(false);
        }

        [HttpPost]
        [Route("acceptfromuser")]
        public void AcceptAllNewFavourites([FromBody] Guid userFrom)
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();
            // userFrom is the sharer and userId the recipient; every pending favourite from that
            // sharer is accepted in one call.
            _favouriteRepository.AcceptAll(userFrom, userId);
        }

        [HttpPost]
        [Route("rejectall")]
        public void RejectAllNewFavourites([FromBody] Guid userFrom)
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();
            _favouriteRepository.RejectAll(userFrom, userId);
        }

        [HttpPost]
        [Route("accept")]
        public void AcceptFavourite(FavouriteRequest request)
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();
            // A single shared favourite is identified by its database and selection ids.
            _favouriteRepository.Accept(request.DatabaseId, request.SelectionId, userId);
        }

        [HttpPost]
        [Route("reject")]
        public void RejectFavourite(FavouriteRequest request)
        {
            Guid userId = _currentUserProvider.GetUser().GetUserId();
            _favouriteRepository.Reject(request.DatabaseId, request.SelectionId, userId);
        }

        [HttpPost]
        [Route("add")]
        public IHttpActionResult AddFavourite(AddFavouriteRequest request)
        {
            // The mapped favourite carries no owner; the owner id is read from the server-side
            // user and passed separately to Add.
            var mapped = _mapper.Map<Favourite>(request);
            Guid userid = _currentUserProvider.GetUser().GetUserId();

            var id = _favouriteRepository.Add(userid, mapped);

            return Ok(id);
        }

        [HttpPut]
        [Route("update")]
        public void UpdateFavourite(AddFavouriteRequest request)
        {
            var mapped = _mapper.Map<Favourite>(request);
            Guid userid = _currentUserProvider.GetUser().GetUserId();
            _favouriteRepository.Update(userid, mapped);
        }

        [HttpGet]
        [Route("unapproved")]
        public async Task<IHttpActionResult> GetUnapprovedFavourites()
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var userId = userPrincipalities.GetUserId();
            var unapproved = _favouriteRepository.GetUnapprovedShared(userId);

            var selectionFolders = await _selectionFolderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

            // Flattens the selections of all the caller's folders so they can be matched against
            // each shared item.
            var allSelections = selectionFolders.SelectMany(x => x.Selections);

            // Each shared item gets HasAccessTo set when one of the caller's selections has a Key
            // equal to its lSelectionID; for example, with keys {5, 9}, an item for selection 9
            // gets true and one for selection 7 gets false.
            foreach (var unapprovedSharedFavourite in unapproved.SelectMany(x => x.sharedItems))
            {

                unapprovedSharedFavourite.HasAccessTo = allSelections.Any(x => x.Key == unapprovedSharedFavourite.lSelectionID);
            }

            return Ok(unapproved);
        }

        [HttpDelete]
        [Route("delete")]
        public IHttpActionResult DeleteFavourite(FavouriteRequest request)
        {
            // The request body of this DELETE identifies the favourite by database and selection
            // ids.
            var userId = _currentUserProvider.GetUser().GetUserId();

            _favouriteRepository.DeleteFavourite(userId, request.DatabaseId, request.SelectionId);

            return Ok();
        }

        [HttpPut]
        [Route("updateorder")]
        public void UpdateFavouritesOrder(IEnumerable<Favourite> favouritesInOrder)
        {
            var userId = _currentUserProvider.GetUser().GetUserId();

            // The favourites are passed on in the order the client sent them.
            _favouriteRepository.UpdateOrder(userId, favouritesInOrder);

        }
    }
}
