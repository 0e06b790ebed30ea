/*
 * Runs a name-only search through the SearchNamesOnly database call and turns each returned row
 * into a SearchResult holding id, object type and name. The search is scoped by the user's desktop
 * id, user id, role for the current database and group ids.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.BOL.EF_Repositories;

public class SearchRepository : BaseRepository, ISearchRepository
{
    public SearchRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }

    public IEnumerable<SearchResult> FindMatches(UserPrincipalities userPrincipalities, string searchQuery, ObjectType? objectType)
    {
        Contract.Ensures(Contract.Result<IEnumerable<SearchResult>>() != null);

        var db = Context;

        // Defer to operate Null and Empty Case in done in database

        var searchQueryFormatted = '%' + searchQuery + '%';

        var result = db.SearchNamesOnly(searchQueryFormatted,
                                                   userPrincipalities.GetDesktopUserId(),
                                                   (int?)objectType,
                                                   userPrincipalities.GetUserId(),
                                                   userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                                                   userPrincipalities.GetUserGroupIds()).Select(this.FromDb);

        // ToList runs the database call and FromDb for every row before returning, giving the
        // non-null list that the contract above requires.
        return result.ToList();
    }
    private SearchResult FromDb(usp_Search_NamesOnly_Result db)
    {
        SearchResult result;
        result = new SearchResult
        {
            Id = db.lId,
            ItemType = (ObjectType)(db.lObjectTypeId),
            Text = db.sName
        };

        return result;
    }

}
