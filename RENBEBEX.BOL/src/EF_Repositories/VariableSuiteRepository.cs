/*
 * Manages which variable suites belong to a group. It lists suites already assigned and suites
 * still free, and adds or removes one suite at a time, each through its own stored procedure.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class VariableSuiteRepository : baseMP5DBRepository
    {
        public VariableSuiteRepository(int databaseId)
            : base(databaseId)
        { }

        #region Variable Suite Methods

        public IReadOnlyList<BOL.ClientData.Variables.VariableSuite> ListSuitesForGroup(int groupId)
        {
            // Rows with a null suite ID are skipped, so Value is read only when it exists. The
            // free-suite list below reads a non-nullable ID and needs no filter.
            return m_MP5DB.sproc_WEB_GroupSuite_List(groupId).Where(x => x.lSuiteID.HasValue).Select(x => new BOL.ClientData.Variables.VariableSuite
            {
                VariableSuiteId = x.lSuiteID.Value,
                LongName = x.sLongName
            }).ToList();
        }

        public IReadOnlyList<BOL.ClientData.Variables.VariableSuite> ListUnassignedSuitesForGroup(int groupId)
        {
            return m_MP5DB.sproc_WEB_GroupSuite_ListFree(groupId).Select(x => new BOL.ClientData.Variables.VariableSuite
            {
                VariableSuiteId = x.lSuiteID,
                LongName = x.sLongName
            }).ToList();
        }

        /// <summary>
        /// Adding and removing each run their procedure at once with the group and suite IDs and
        /// return nothing.
        /// </summary>
        public void RemoveSuiteFromGroup(int groupId, int variableSuiteId)
        {
            m_MP5DB.sproc_WEB_GroupSuite_Remove(groupId, variableSuiteId);
        }

        public void AddSuiteToGroup(int groupId, int variableSuiteId)
        {
            m_MP5DB.sproc_WEB_GroupSuite_Add(groupId, variableSuiteId);
        }

        #endregion
    }
}
