/*
 * Serves obligation policies. Reads go through the Policies set and are mapped to domain Policy
 * objects with the injected AutoMapper mapper. Add, delete and update call stored procedures
 * instead. Each method runs its work inside AsyncHelper.Async and returns a task.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.DAL.Repositories.Mappings;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationPolicyRepository : BaseRepository, IObligationPolicyRepository
    {
        /// <summary>
        /// Set once in the constructor and used by both read methods.
        /// </summary>
        private readonly IMapper _mapper;
        public ObligationPolicyRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<System.Collections.Generic.IEnumerable<Policy>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Policies are sorted by name before mapping, and mapping the sequence keeps that
                // order.
                return _mapper.Map<System.Collections.Generic.IEnumerable<Policy>>(Context.Policies.OrderBy(x => x.Name));
            });
        }

        public Task<Policy> GetAsync(int policyId)
        {
            return AsyncHelper.Async(() =>
            {
                // FirstOrDefault yields null when no policy has the id, and that null is what gets
                // passed to Map.
                return _mapper.Map<Policy>(Context.Policies.FirstOrDefault(x => x.Id == policyId));
            });
        }

        public Task<ObligationTypeGraphTableRow> AddAsync(string name, string description)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the node id, name, type and description are copied, so the parent fields
                // stay unset. First throws if the procedure returns no row.
                return Context.sproc_Obligation_Policy_AddNew(name, description).Select(p => new ObligationTypeGraphTableRow
                {
                    lNodeID = p.lNodeID,
                    sName = p.sName,
                    sNodeType = p.sNodeType,
                    sDescription = p.sDescription,
                }).First();
            });
        }

        public Task DeleteAsync(int policyId)
        {
            return AsyncHelper.Async(() =>
            {
                // The stored procedure decides what deleting a policy removes.
                Context.sproc_Obligation_DeletePolicy(policyId);
            });
        }

        public Task UpdateAsync(int policyId, string name, string description)
        {
            return AsyncHelper.Async(() =>
            {
                // Name and description are passed straight to the procedure, with no checks made
                // here.
                Context.sproc_Obligation_PolicyUpdateDetails(policyId, name, description);
            });
        }
    }
}
