/*
 * One obligation type, with its id, name, deleted flag, status byte and update user id. It holds
 * data only.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_Type_List_Result
    {
        //Список типов обязательств
        public int lObligationTypeID { get; set; }
        public string sObligationTypeName { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
    }
}
