/*
 * Declares asynchronous edits to the obligation type graph. Policies and business areas are added,
 * edited and deleted, and the add calls return an ObligationTypeGraphTableRow. Condition types are
 * listed under a parent id or attached to a business area. GetNodesAsync returns graph nodes for
 * the caller.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
    public interface IObligationTypeGraphManager
    {
        Task<ObligationTypeGraphTableRow> AddNewObligationPolicyAsync(string name, string description);

        /// <summary>
        /// Besides a name and description, a business area takes a parent node id and a parent type
        /// string.
        /// </summary>
        Task<ObligationTypeGraphTableRow> AddNewObligationBusinessAreaAsync(string sName, string sDescription, int nodeParentId, string sNodeParentType);

        Task<IEnumerable<ObligationTypeGraphTableRow>> GetConditionTypesAsync(UserPrincipalities userPrincipalities, int parentId);

        /// <summary>
        /// Both ids are nullable ints.
        /// </summary>
        Task<ObligationTypeGraphTableRow> AddConditionTypeToBusinessAreaAsync(int? conditionTypeId, int? businessAreaId);

        Task EditPolicyAsync(int policyId, string sName, string sDescription);

        Task EditBusinessAreaAsync(int businessAreaId, string sName, string sDescription);

        Task DeleteBusinessAreaAsync(int businessAreaId);

        Task DeletePolicyAsync(int policyId);

		Task<IEnumerable<ObligationTypeGraphNode>> GetNodesAsync(UserPrincipalities userPrincipalities);
	}
}
