/*
 * Tree form of an obligation-type graph node, holding a parent link, node types, a description, a
 * child count and a recursive Children list.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL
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
