/*
 * Flat row with the same fields as ObligationTypeGraphNode, but with no Children list and with a
 * nullable node id.
 */
namespace RENBEBEX.BOL.Domain.Obligations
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
