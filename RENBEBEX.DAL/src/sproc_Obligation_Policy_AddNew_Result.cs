/*
 * Node row with the same shape as the business-area add result, except that sNodeParentType is a
 * nullable int.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_Policy_AddNew_Result
    {
        public int lNodeID { get; set; }
        public string sName { get; set; }
        public int? lNodeParentID { get; set; }
        public int? sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public string sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
