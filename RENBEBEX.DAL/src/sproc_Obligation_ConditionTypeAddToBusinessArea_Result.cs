/*
 * Has the same node shape as the business-area add result: an id, a name, an optional parent and a
 * child count. Here sDescription is a nullable int rather than a string.
 */
namespace RENBEBEX.DAL
{
    //Обязательства - Типы условий - Добавить к области
    public class sproc_Obligation_ConditionTypeAddToBusinessArea_Result
    {
        public int lNodeID { get; set; }
        public string sName { get; set; }
        public int? lNodeParentID { get; set; }
        public string sNodeParentType { get; set; }
        public string sNodeType { get; set; }
        public int? sDescription { get; set; }
        public int? NumOfChildren { get; set; }
    }
}
