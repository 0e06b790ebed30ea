/*
 * Holds a data qualifier code and its description, copied from either a selected or an unselected
 * compliance-grid qualifier result, so both lists share one shape.
 */
namespace RENBEBEX.BOL.ClientData
{
    public class DataQualifierShort
    {
        public DataQualifierShort(RENBEBEX.DAL.usp_ComplianceGrid_ListDataQualifierSelected_Result pItem)
        {
            sDataQualifier = pItem.sDataQualifier;
            sDescription = pItem.sDescription;
        }

        public DataQualifierShort(RENBEBEX.DAL.usp_ComplianceGrid_ListDataQualifierUnselected_Result pItem)
        {
            sDataQualifier = pItem.sDataQualifier;
            sDescription = pItem.sDescription;
        }


        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
    }
}
