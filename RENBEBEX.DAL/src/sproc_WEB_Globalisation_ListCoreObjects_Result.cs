/*
 * Pairs an object identifier with a type name; its shape is identical to
 * sproc_WEB_Globalisation_ListObjectTypes_Result.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Globalisation_ListCoreObjects_Result
    {
        public int lObjectID { get; set; }
        public string sObjectType { get; set; }
    }
}
