/*
 * Lists all sample point groups for the constructor's database as the procedure's own result rows,
 * copied into a read-only list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class SamplePointGroupRepository : baseMP5DBRepository
    {
        public SamplePointGroupRepository(int databaseId)
            : base(databaseId)
        { }

        #region Sample Point Group Methods

        public IReadOnlyList<sproc_WEB_Group_List_Result> GetAllSamplePointGroups()
        {
            return m_MP5DB.sproc_WEB_Group_List().ToList();
        }

        #endregion
    }
}
