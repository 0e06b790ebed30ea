/*
 * Flat form of an obligation-type graph node, with ObligationTypeGraphNode's fields but a nullable
 * node ID and no Children list.
 */
namespace RENBEBEX.BOL
{
    public class ObligationTypeGraphTableRow
    {
        public int? lNodeID { get; set; }
        public string sName { get; set; }
        public int? lNodeParentID { get; set; }
        public string sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public string sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
