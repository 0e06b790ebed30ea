/*
 * Holds one node row with its ID, name and type text, plus a nullable parent ID and a nullable
 * NumOfChildren, so both the parent and the child count may be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_ConditionTypesNotInBusinessArea_Result
    {
        public int lNodeID { get; set; } // lNodeID
        public string sName { get; set; } // sName
        public int? lNodeParentID { get; set; } // lNodeParentID
        public int? sNodeParentType { get; set; } // sNodeParentType
        public string sNodeType { get; set; } // sNodeType
        public int? sDescription { get; set; } // sDescription
        public int? NumOfChildren { get; set; } // NumOfChildren
    }
}
