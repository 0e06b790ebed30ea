/*
 * Manages an obligation type graph made of policies, business areas and condition types. The
 * condition type repository returns all of them as flat rows, limited by the user's
 * principalities. Add, edit and delete calls pass straight to the policy, business area and
 * condition type repositories. GetNodesAsync rebuilds the flat rows into a tree. Each POLICY row
 * becomes a root, business areas attach recursively under the policy or business area given by
 * their parent id and parent type, and condition types attach as leaves only under business areas.
 * Node kinds are matched by exact, case-sensitive comparison with the literals POLICY,
 * BUSINESSAREA and CONDITIONTYPE.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationTypeGraphManager : IObligationTypeGraphManager
    {
        /// <summary>
        /// Supplies the whole graph as flat rows for both GetConditionTypesAsync and GetNodesAsync,
        /// besides adding condition types to business areas.
        /// </summary>
        readonly IObligationConditionTypeRepository _obligationConditionTypeRepository;
        readonly IObligationPolicyRepository _obligationPolicyRepository;
        readonly IObligationConditionBusinessAreaRepository _obligationConditionBusinessAreaRepository;

        #region Constructor(s)

        public ObligationTypeGraphManager(
            IObligationConditionTypeRepository obligationConditionTypeRepository, 
            IObligationPolicyRepository obligationPolicyRepository, 
            IObligationConditionBusinessAreaRepository obligationConditionBusinessAreaRepository)
        {
            _obligationConditionTypeRepository = obligationConditionTypeRepository;
            _obligationPolicyRepository = obligationPolicyRepository;
            _obligationConditionBusinessAreaRepository = obligationConditionBusinessAreaRepository;
        }
        #endregion

        #region Adding and getting policies, business areas and condition types
        public Task<ObligationTypeGraphTableRow> AddNewObligationPolicyAsync(string name, string description) {
            return _obligationPolicyRepository.AddAsync(name, description);
        }

        /// <summary>
        /// The parent id and parent type together choose the new business area's place in the tree.
        /// The parent can be a policy or another business area.
        /// </summary>
        public Task<ObligationTypeGraphTableRow> AddNewObligationBusinessAreaAsync(string name, string description, int nodeParentId, string nodeParentType)
        {
            return _obligationConditionBusinessAreaRepository.AddAsync(name, description, nodeParentId, nodeParentType);
        }

        /// <summary>
        /// Loads the full graph and keeps only condition types that sit directly under the business
        /// area with the given id. Rows whose parent type is not BUSINESSAREA are excluded even if
        /// the id matches.
        /// </summary>
        public async Task<IEnumerable<ObligationTypeGraphTableRow>> GetConditionTypesAsync(UserPrincipalities userPrincipalities, int parentId)
        {
            return (await _obligationConditionTypeRepository.GetObligationTypeGraph(userPrincipalities).ConfigureAwait(false))
                        .Where(x => x.sNodeType == "CONDITIONTYPE" 
                            && x.sNodeParentType == "BUSINESSAREA" && x.lNodeParentID == parentId);
        }

        public Task<ObligationTypeGraphTableRow> AddConditionTypeToBusinessAreaAsync(int? conditionTypeId, int? businessAreaId)
        {
            return _obligationConditionTypeRepository.AddToBusinessAreaAsync(conditionTypeId, businessAreaId);
        }
 #endregion

        #region Editing and deleting policies and business areas
        public Task EditPolicyAsync(int policyId, string name, string description)
        {
            return _obligationPolicyRepository.UpdateAsync(policyId, name, description);
        }

        public Task EditBusinessAreaAsync(int businessAreaId, string name, string description)
        {
            return _obligationConditionBusinessAreaRepository.UpdateAsync(businessAreaId, name, description);
        }

        public Task DeleteBusinessAreaAsync(int businessAreaId)
        {
            return _obligationConditionBusinessAreaRepository.DeleteAsync(businessAreaId);
        }

        public Task DeletePolicyAsync(int policyId)
        {
            return _obligationPolicyRepository.DeleteAsync(policyId);
        }
        #endregion

        #region Build tree
        /// <summary>
        /// The full graph is fetched once and the tree is built in memory from that single result.
        /// </summary>
        public async Task<IEnumerable<ObligationTypeGraphNode>> GetNodesAsync(UserPrincipalities userPrincipalities)
        {
            var obligationNodes = await _obligationConditionTypeRepository.GetObligationTypeGraph(userPrincipalities).ConfigureAwait(false);
            return ProcessNodes(obligationNodes);
        }

        /// <summary>
        /// Builds the root level. Each POLICY row becomes one node, and its business area subtree
        /// is attached below it.
        /// </summary>
        private IEnumerable<ObligationTypeGraphNode> ProcessNodes(IEnumerable<ObligationTypeGraphTableRow> nodes)
        {
            var result = new List<ObligationTypeGraphNode>();

            // Each policy row is copied field by field into a new row and the copies are listed
            // before the loop. Only the listed fields carry over.
            foreach (var node in nodes.Where(p => p.sNodeType == "POLICY")
                .Select(p => new ObligationTypeGraphTableRow()
                {
                    lNodeID = p.lNodeID,
                    sName = p.sName,
                    lNodeParentID = p.lNodeParentID,
                    sNodeParentType = p.sNodeParentType,
                    sNodeType = p.sNodeType,
                    sDescription = p.sDescription,
                    NumOfChildren = p.NumOfChildren

                })
                .ToList()
            )
            {
                var graphNode = new ObligationTypeGraphNode()
                {
                    lNodeID = Convert.ToInt32(node.lNodeID.Value),
                    sName = node.sName,
                    sNodeType = node.sNodeType,
                    sNodeParentType = node.sNodeParentType,
                    lNodeParentID = node.lNodeParentID,
                    sDescription = node.sDescription,
                    NumOfChildren = node.NumOfChildren,
                    Children = ProcessBusinessAreaTree(nodes, Convert.ToInt32(node.lNodeID.Value), "POLICY").ToList()
                };

                result.Add(graphNode);
            }

            return result;
        }

        /// <summary>
        /// startLevel is the parent node's id, and parentType says whether that parent is a policy
        /// or a business area. Take a policy 5 and a business area 5: a business area row with
        /// parent 5 and parent type POLICY goes only under the policy. The rows are rescanned at
        /// every level. Business area parent links must not form a cycle, or the recursion never
        /// ends.
        /// </summary>
        private IEnumerable<ObligationTypeGraphNode> ProcessBusinessAreaTree(IEnumerable<ObligationTypeGraphTableRow> nodes, int startLevel, string parentType)
        {
            var tempList = new List<ObligationTypeGraphNode>();

            // Child business areas are matched on node type, parent id and parent type together.
            foreach (var level in nodes.Where(x => x.sNodeType == "BUSINESSAREA" && x.lNodeParentID == startLevel && x.sNodeParentType == parentType)
                .Select(b => new ObligationTypeGraphTableRow()
                {
                    lNodeID = b.lNodeID,
                    sName = b.sName,
                    lNodeParentID = b.lNodeParentID,
                    sNodeParentType = b.sNodeParentType,
                    sNodeType = b.sNodeType,
                    sDescription = b.sDescription,
                    NumOfChildren = b.NumOfChildren
                })
                .ToList()
            )
            {
                var node = new ObligationTypeGraphNode()
                {
                    lNodeID = level.lNodeID.Value,
                    sName = level.sName,
                    sNodeType = level.sNodeType,
                    sNodeParentType = level.sNodeParentType,
                    lNodeParentID = level.lNodeParentID,
                    sDescription = level.sDescription,
                    NumOfChildren = level.NumOfChildren,
                    Children = ProcessBusinessAreaTree(nodes, level.lNodeID.Value, "BUSINESSAREA").ToList()
                };

                tempList.Add(node);
            }

            // Condition types attach only below business areas, never directly below a policy. In
            // Children they come after any child business areas.
            if (parentType == "BUSINESSAREA")
            {
                // The rows are copied the same way as above and listed before the nodes are built.
                var linksWithTypesOnLastLevel = nodes.Where(x => x.sNodeType == "CONDITIONTYPE" 
                        && x.lNodeParentID == startLevel && x.sNodeParentType == "BUSINESSAREA")
                    .Select(c => new ObligationTypeGraphTableRow()
                    {
                        lNodeID = c.lNodeID,
                        sName = c.sName,
                        lNodeParentID = c.lNodeParentID,
                        sNodeParentType = c.sNodeParentType,
                        sNodeType = c.sNodeType,
                        sDescription = c.sDescription,
                        NumOfChildren = c.NumOfChildren
                    })
                    .ToList();
                foreach (var link in linksWithTypesOnLastLevel)
                {
                    var lastNode = new ObligationTypeGraphNode()
                    {
                        lNodeID = link.lNodeID.Value,
                        sName = link.sName,
                        sNodeType = link.sNodeType,
                        sNodeParentType = link.sNodeParentType,
                        lNodeParentID = link.lNodeParentID,
                        sDescription = link.sDescription,
                        NumOfChildren = link.NumOfChildren,
                        Children = null
                    };

                    tempList.Add(lastNode);
                }
            }

            return tempList;
        }
        #endregion
    }
}
