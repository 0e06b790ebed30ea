/*
 * One link row: a type id, an object id and a status byte, an optional sub id, and name and
 * sub-type text.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_Condition_ListLinks_Result
    {
        public int lTypeID { get; set; }
        public int ObjectID { get; set; }
        public byte lStatusID { get; set; }
        public int? SubID { get; set; }
        public string sName { get; set; }
        public string sSubType { get; set; }
    }
}
