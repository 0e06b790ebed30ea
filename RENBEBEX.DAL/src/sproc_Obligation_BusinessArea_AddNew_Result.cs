/*
 * Describes one node: its id, name and type, an optional parent id, the parent type, a description
 * and an optional child count.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_BusinessArea_AddNew_Result
    {
        public int lNodeID { get; set; }
        public string sName { get; set; }
        public int? lNodeParentID { get; set; }
        public string sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public string sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
