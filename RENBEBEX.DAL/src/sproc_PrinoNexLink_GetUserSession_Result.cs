/*
 * Holds a user id, a byte role id and a name; it has no logic.
 */
namespace RENBEBEX.DAL
{
    public class sproc_PrinoNexLink_GetUserSession_Result
    {
        public int lMP5UserID { get; set; }
        public byte lRoleId { get; set; }
        public string sName { get; set; }
    }
}
