/*
 * Lists variable types and edits the dropdown options of a variable through stored procedures on
 * the constructor's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class VariableTypeRepository : baseMP5DBRepository
    {
        public VariableTypeRepository(int databaseId)
            : base(databaseId)
        { }

        #region Variable Type Methods

        public IReadOnlyList<sproc_WEB_VariableType_List_Result> GetAllVariableTypes()
        {
            return m_MP5DB.sproc_WEB_VariableType_List().ToList();
        }

        #endregion

        #region Variable Value Methods

        /// <summary>
        /// Each call runs one procedure with the variable ID. Because options are added one per
        /// call, a full option list takes one AddDropdownOptionForVariableValue call per option.
        /// </summary>
        public void ClearDropdownOptionsForVariableValue(int variableId)
        {
            m_MP5DB.sproc_WEB_MDE_VariableOptions_Clear(variableId);
        }

        public void AddDropdownOptionForVariableValue(int variableId, string variableOption)
        {
            m_MP5DB.sproc_WEB_MDE_VariableOptions_Add(variableId, variableOption);
        }

        #endregion
    }
}
