/*
 * Tree node with an id, name, type, description, optional parent id and type, and a Children list
 * that is null until set. NumOfChildren is stored separately and is not tied to the Children list.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Obligations
{
    public class ObligationTypeGraphNode
    {
        public int lNodeID { get; set; }
        public string sName { get; set; }
        public int? lNodeParentID { get; set; }
        public string sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public List<ObligationTypeGraphNode> Children { get; set; }
        public string sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
