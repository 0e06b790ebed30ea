/*
 * Exposes the calling user's favourites over HTTP for listing, adding, updating and removing.
 * Every action first asks the principality factory for the current principalities and passes them
 * to the favourite manager with the request data, so the manager decides what the caller may see
 * or change. AutoMapper turns request models into domain favourites on the way in and domain
 * favourites into response models on the way out.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.Favourites;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Models.Requests.Favourites;
using RENBEBEX.PrinoNex.Models.Responses.Favourites;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Favourites;

[Route("api/favourites")]
[ApiController]
[IgnoreDatabaseValidation]
public class FavouriteApiController : ControllerBase
{
    private readonly IFavouriteManager _favouriteManager;
    private readonly IMapper _mapper;
    /// <summary>
    /// Supplies the caller's principalities, read afresh in each action.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public FavouriteApiController(IFavouriteManager favouriteManager, IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory)
    {
        _favouriteManager = favouriteManager;
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    [HttpGet("")]
    public async Task<IActionResult> GetAsync()
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var favourites = await _favouriteManager.GetForUserAsync(principalities).ConfigureAwait(false);
        // The manager's result is mapped as a whole into a sequence of response models.
        return Ok(_mapper.Map<IEnumerable<FavouriteResponse>>(favourites));
    }

    [HttpPost("")]
    public async Task<IActionResult> AddAsync(FavouriteRequest request)
    {
        var favourite = _mapper.Map<BOL.Domain.Favourites.Favourite>(request);
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // The manager produces the identifier, which is returned as the response body.
        var id = await _favouriteManager.AddAsync(principalities, favourite).ConfigureAwait(false);
        return Ok(id);
    }

    [HttpPut("{favouriteId:int}")]
    public async Task<IActionResult> UpdateAsync(FavouriteRequest request)
    {
        var favourite = _mapper.Map<BOL.Domain.Favourites.Favourite>(request);
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var id = await _favouriteManager.UpdateAsync(principalities, favourite).ConfigureAwait(false);
        return Ok(id);
    }

    [HttpDelete("{favouriteId:int}")]
    public async Task<IActionResult> DeleteAsync(int favouriteId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // Once the manager's delete completes, a plain 200 with no body is returned.
        await _favouriteManager.DeleteAsync(principalities, favouriteId).ConfigureAwait(false);
        return Ok();
    }
}
