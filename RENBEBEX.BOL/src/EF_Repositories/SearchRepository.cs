/*
 * Searches object names and maps each hit to a SearchResult holding its ID, object type and name.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class SearchRepository : baseMP5DBRepository, ISearchRepository
    {
        public SearchRepository(MPCurrentDB currentDB) : base(currentDB){ }
        public List<SearchResult> FindMatches(string searchQuery, int? userId, ObjectType? objectType)
        {
            // The query is wrapped in % on both sides, so a null query becomes "%%". A null
            // objectType passes null, and the third argument is always false.
            return MP5DB.usp_Search_NamesOnly("%" + searchQuery + "%", userId, false, (int?)objectType).Select(FromDb).ToList();
        }

        private SearchResult FromDb(usp_Search_NamesOnly_Result db)
        {
            // The object type ID is cast straight to ObjectType.
            var searchResult = new SearchResult
            {
                Id = db.lId,
                ItemType = (ObjectType)db.lObjectTypeId,
                Text = db.sName
            };

            return searchResult;
        }

    }
    
}
