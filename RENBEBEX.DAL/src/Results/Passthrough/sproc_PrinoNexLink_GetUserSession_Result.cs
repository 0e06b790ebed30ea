/*
 * Three plain values with no logic; lRoleId is a non-nullable byte, so it only spans 0 to 255 and
 * reads 0 when unset.
 */
namespace RENBEBEX.DAL.Results.Passthrough
{
    public class sproc_PrinoNexLink_GetUserSession_Result
    {
        public int lMP5UserID { get; set; }
        public byte lRoleId { get; set; }
        public string sName { get; set; }
    }
}
