/*
 * Sample type id and name. The id is nullable and may be empty.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result
    {
        public int? lSampleTypeID { get; set; }
        public string sSampleTypeName { get; set; }
    }
}
