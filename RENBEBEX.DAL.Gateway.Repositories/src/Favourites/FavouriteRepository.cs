/*
 * Manages one user's favourites. Each call first takes the user id from
 * UserPrincipalities.GetUserId() and passes it with the favourite's fields to a context operation
 * inside the Async helper. Reads are mapped to Favourite objects with AutoMapper, while writes
 * pass the fields straight through.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Favourites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Favourites;

public class FavouriteRepository : BaseRepository, IFavouriteRepository
{
    private readonly IMapper _mapper;

    public FavouriteRepository(Lazy<GatewayContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<Favourite>> GetForUserAsync(UserPrincipalities userPrincipalities)
    {
        return Async(() =>
        {
            var objs = Context.GetFavouritesForUser(
                userPrincipalities.GetUserId());
            return _mapper.Map<IEnumerable<Favourite>>(objs);
        });
    }

    public Task<int> AddAsync(UserPrincipalities userPrincipalities, Favourite favourite)
    {
        return Async(() =>
        {
            // The returned integer is whatever AddFavourite yields; nothing is mapped back onto
            // the favourite object.
            return Context.AddFavourite(
                userPrincipalities.GetUserId(),
                favourite.DatabaseId,
                favourite.SelectionId,
                favourite.SelectionDisplayName,
                favourite.BackgroundColour,
                favourite.Description,
                favourite.Icon);
        });
    }

    public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Favourite favourite)
    {
        return Async(() =>
        {
            // favourite.Id is not passed here. Only the user id, DatabaseId, SelectionId and the
            // display fields reach UpdateFavourite.
            Context.UpdateFavourite(
                userPrincipalities.GetUserId(),
                favourite.DatabaseId,
                favourite.SelectionId,
                favourite.SelectionDisplayName,
                favourite.BackgroundColour,
                favourite.Description,
                favourite.Icon);
            // This is the caller's own Id echoed back, not a value read from the context, so it
            // shows nothing about whether a row actually changed.
            return favourite.Id;
        });
    }

    public Task DeleteAsync(UserPrincipalities userPrincipalities, int favouriteId)
    {
        return Async(() =>
        {
            // The delete is scoped by the user id as well as favouriteId.
            Context.DeleteFavourite(
                userPrincipalities.GetUserId(),
                favouriteId);
        });
    }
}
