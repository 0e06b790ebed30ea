/*
 * Exposes three variable stored procedures of the database selected by databaseId: read one
 * variable, list all variables, and change a variable's type.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class VariableRepository : baseMP5DBRepository
    {
        #region Constructor

        public VariableRepository(int databaseId) : base(databaseId) { }
        #endregion

        #region Public Interface

        /// <summary>
        /// The procedure's rows are materialized into a list, which may hold any number of rows for
        /// the id.
        /// </summary>
        public IReadOnlyList<sproc_WEB_Variable_SelectByID_Result> GetVariable(int variableId)
        {
            return m_MP5DB.sproc_WEB_Variable_SelectByID(variableId).ToList();
        }

        /// <summary>
        /// Calls the update procedure directly, with no change tracking or SaveChanges involved.
        /// </summary>
        public void UpdateVariableTypeForVariable(int variableId, int typeId)
        {
            m_MP5DB.sproc_WEB_Variable_UpdateType(variableId, typeId);
        }

        public IReadOnlyList<sproc_WEB_Variable_ListAll_Result> GetAllVariables()
        {
            return m_MP5DB.sproc_WEB_Variable_ListAll().ToList();
        }

        #endregion
    }
}
