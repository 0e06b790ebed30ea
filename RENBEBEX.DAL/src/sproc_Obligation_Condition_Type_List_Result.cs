/*
 * One condition type, with its id, name, deleted flag, status byte and update user id. It holds
 * data only.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_Condition_Type_List_Result
    {
        public int lObligationConditionTypeID { get; set; }
        public string sObligationConditionTypeName { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
    }
}
