/*
 * Pairs an object identifier with a type name, with the same properties as
 * sproc_WEB_Globalisation_ListCoreObjects_Result.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Globalisation_ListObjectTypes_Result
    {
        public int lObjectID { get; set; }
        public string sObjectType { get; set; }
    }
}
