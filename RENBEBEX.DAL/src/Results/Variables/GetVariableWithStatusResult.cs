/*
 * Plain values; lStatusId is a non-nullable byte, so it reads 0 when unset and is never null.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class GetVariableWithStatusResult
    {
        public int lVariableId { get; set; }
        public string sLongNameAndUnit { get; set; }
        public string sShortNameAndUnit { get; set; }
        public byte lStatusId { get; set; }
    }
}
