/*
 * Returns the sites with data for one selection straight from the procedure, without copying them
 * into a list. It uses the context for the constructor's database ID.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class SiteRepository : baseMP5DBRepository
    {
        public SiteRepository(int databaseId)
            : base(databaseId)
        { }

        #region Site Methods

        public IEnumerable<sproc_WEB_Selection_Site_List_WithData_Result> GetSelectionSites(int selectionId)
        {
            return MP5DB.sproc_WEB_Selection_Site_List_WithData(selectionId);
        }

        #endregion
    }
}
