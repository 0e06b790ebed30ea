/*
 * Reads and changes the business areas that belong to an obligation policy. Reads query the
 * business area table, filtered by policy id, and project each row into a BusinessArea. Add,
 * delete and update each call a stored procedure instead. Every method wraps its work in
 * AsyncHelper.Async and returns a task.
 */
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionBusinessAreaRepository : BaseRepository, IObligationConditionBusinessAreaRepository
    {
        public ObligationConditionBusinessAreaRepository(System.Lazy<DataDBContext> lazyContext)
            : base(lazyContext)
        {
        }

        public Task<ObligationTypeGraphTableRow> AddAsync(string name, string description, int nodeParentId, string nodeParentType)
        {
            return AsyncHelper.Async(() =>
            {
                // Each row the procedure returns becomes a graph-table row, and only the first is
                // returned. First throws if the procedure returns no row, so the task faults.
                return Context.sproc_Obligation_BusinessArea_AddNew(name, description, nodeParentId, nodeParentType).Select(b => new ObligationTypeGraphTableRow
                {
                    lNodeID = b.lNodeID,
                    sName = b.sName,
                    lNodeParentID = b.lNodeParentID,
                    sNodeParentType = b.sNodeParentType,
                    sNodeType = b.sNodeType,
                    sDescription = b.sDescription
                }).First();
            });
        }

        public Task DeleteAsync(int businessAreaId)
        {
            return AsyncHelper.Async(() =>
            {
                // Deletion is left entirely to the stored procedure, and nothing here checks that
                // the id exists.
                Context.sproc_Obligation_DeleteBusinessArea(businessAreaId);
            });
        }

        public Task<System.Collections.Generic.IEnumerable<BusinessArea>> GetForAsync(int policyId)
        {
            return AsyncHelper.Async(() =>
            {
                // AsEnumerable does not run the query, so it only executes when the caller
                // enumerates the result, and the context must still be usable then.
                return Context.tblBusinessAreas.Where(x => x.lPolicyID == policyId).Select(x => new BusinessArea
                {
                    Id = x.lBusinessAreaID,
                    Name = x.sBusinessAreaName,
                    Description = x.sDescription
                }).AsEnumerable();
            });
        }

        public Task<BusinessArea> GetAsync(int policyId, int businessAreaId)
        {
            return AsyncHelper.Async(() =>
            {
                // Matching on both the policy id and the area id means an area that sits under
                // another policy gives null.
                return Context.tblBusinessAreas.Where(x => x.lPolicyID == policyId && x.lBusinessAreaID == businessAreaId).Select(x => new BusinessArea
                {
                    Id = x.lBusinessAreaID,
                    Name = x.sBusinessAreaName,
                    Description = x.sDescription
                }).FirstOrDefault();
            });
        }

        public Task UpdateAsync(int businessAreaId, string name, string description)
        {
            return AsyncHelper.Async(() =>
            {
                // As with delete, the procedure alone decides what happens for an unknown id.
                Context.sproc_Obligation_BusinessAreaUpdateDetails(businessAreaId, name, description);
            });
        }
    }
}
